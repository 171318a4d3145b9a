// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid.UltraCombo), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A drop down over a bound table (ComboBox with DataSource/ValueMember/DisplayMember); its rows are grid rows of that table.</summary>
    public partial class UltraCombo : ComboBox
    {
        readonly UltraGrid rows = new UltraGrid();
        public UltraCombo()
        {
            DataSourceChanged += (s, e) => rows.DataSource = DataSource;
            SelectedIndexChanged += (s, e) => RowSelected?.Invoke(this, new RowSelectedEventArgs(ActiveRow));
        }
        public RowsCollection Rows { get { return rows.Rows; } }
        /// <summary>The layout of the rows' grid: its columns and their look.</summary>
        public UltraGridLayout DisplayLayout { get { return rows.DisplayLayout; } }
        /// <summary>Raised when the chosen row changes (its Row is null when the choice is cleared).</summary>
        public event RowSelectedEventHandler RowSelected;
        public UltraGridRow SelectedRow { get { return ActiveRow; } set { ActiveRow = value; } }

        /// <summary>The row chosen, or null; null clears the choice.</summary>
        public UltraGridRow ActiveRow
        {
            get { return SelectedIndex >= 0 && SelectedIndex < Rows.Count ? Rows[SelectedIndex] : null; }
            set { SelectedIndex = value == null ? -1 : value.Index; }
        }

        /// <summary>The value (ValueMember) of the chosen row; setting it chooses the row with that value.</summary>
        public object Value
        {
            get { return SelectedValue; }
            set { if (value == null) SelectedIndex = -1; else SelectedValue = value; }
        }
    }
}
