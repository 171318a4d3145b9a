// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid.UltraCombo), written from the callers in this repo.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A drop down over a bound table (ComboBox with DataSource/ValueMember/DisplayMember); its rows are grid rows of that table.</summary>
    public partial class UltraCombo : ComboBox, UltraDropDownBase, IValueList, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; the stand-in applies each setting as it is made.
        public void BeginInit() { }
        public void EndInit() { }
        readonly UltraGrid rows = new UltraGrid();
        AutoCompleteMode autoComplete;
        public UltraCombo()
        {
            DataSourceChanged += (s, e) => rows.DataSource = DataSource;
            SelectedIndexChanged += (s, e) => RowSelected?.Invoke(this, new RowSelectedEventArgs(ActiveRow));
            SelectedValueChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
            SelectionChangeCommitted += (s, e) => ToggleChecked();
            rows.InitializeLayout += (s, e) => InitializeLayout?.Invoke(this, e);
        }
        public RowsCollection Rows { get { return rows.Rows; } }
        /// <summary>The layout of the rows' grid: its columns and their look.</summary>
        public UltraGridLayout DisplayLayout { get { return rows.DisplayLayout; } }
        /// <summary>Raised when the chosen row changes (its Row is null when the choice is cleared).</summary>
        public event RowSelectedEventHandler RowSelected;
        /// <summary>Raised when Value changes.</summary>
        public event EventHandler ValueChanged;
        /// <summary>Raised after a data source is bound, so the caller can set up the columns of the list.</summary>
        public event InitializeLayoutEventHandler InitializeLayout;
        public UltraGridRow SelectedRow { get { return ActiveRow; } set { ActiveRow = value; } }

        /// <summary>The row chosen, or null; null clears the choice.</summary>
        public UltraGridRow ActiveRow
        {
            get { return SelectedIndex >= 0 && SelectedIndex < Rows.Count ? Rows[SelectedIndex] : null; }
            set { SelectedIndex = value == null ? -1 : value.Index; }
        }
        UltraGridCell UltraGridBase.ActiveCell { get { return rows.ActiveCell; } set { rows.ActiveCell = value; } }

        /// <summary>The value (ValueMember) of the chosen row; setting it chooses the row with that value.</summary>
        public object Value
        {
            get { return SelectedValue; }
            set { if (value == null) SelectedIndex = -1; else SelectedValue = value; }
        }

        /// <summary>Completion of typed text from the items' texts.</summary>
        public new AutoCompleteMode AutoCompleteMode
        {
            get { return autoComplete; }
            set
            {
                autoComplete = value;
                base.AutoCompleteMode = value == AutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                    : value == AutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest
                    : value == AutoCompleteMode.SuggestAppend ? System.Windows.Forms.AutoCompleteMode.SuggestAppend : System.Windows.Forms.AutoCompleteMode.None;
                if (base.AutoCompleteMode != System.Windows.Forms.AutoCompleteMode.None) AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public Infragistics.Win.ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        /// <summary>True keeps the user from typing or choosing another row.</summary>
        public bool ReadOnly { get; set; }
        /// <summary>Casing of the typed text.</summary>
        public CharacterCasing CharacterCasing { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Delete || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown || (e.Alt && e.KeyCode == Keys.Down)))
                e.Handled = e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ReadOnly) e.Handled = true;
            else if (CharacterCasing == CharacterCasing.Upper) e.KeyChar = char.ToUpper(e.KeyChar);
            else if (CharacterCasing == CharacterCasing.Lower) e.KeyChar = char.ToLower(e.KeyChar);
            base.OnKeyPress(e);
        }
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (ReadOnly) BeginInvoke((MethodInvoker)(() => DroppedDown = false));
        }

        /// <summary>How the rows are checked: CheckStateMember names the (bool) column that holds each row's check.</summary>
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();

        /// <summary>The rows whose CheckStateMember cell is true.</summary>
        public List<UltraGridRow> CheckedRows
        {
            get
            {
                List<UltraGridRow> l = new List<UltraGridRow>();
                string m = CheckedListSettings.CheckStateMember;
                if (string.IsNullOrEmpty(m) || !DisplayLayout.Bands[0].Columns.Exists(m)) return l;
                foreach (UltraGridRow r in Rows) if (r.Cells[m].Value is bool b && b) l.Add(r);
                return l;
            }
        }

        /// <summary>With a CheckStateMember, choosing a row turns its check over and the text lists the checked rows.</summary>
        void ToggleChecked()
        {
            string m = CheckedListSettings.CheckStateMember;
            UltraGridRow row = ActiveRow;
            if (row == null || string.IsNullOrEmpty(m) || !DisplayLayout.Bands[0].Columns.Exists(m)) return;
            row.Cells[m].Value = !(row.Cells[m].Value is bool b && b);
            List<string> texts = new List<string>();
            foreach (UltraGridRow r in CheckedRows) texts.Add(Convert.ToString(r.Cells[Member(DisplayMember)].Value));
            string text = string.Join(CheckedListSettings.ListSeparator, texts);
            BeginInvoke((MethodInvoker)(() => { if (DropDownStyle != ComboBoxStyle.DropDownList) Text = text; }));
        }

        public string GetText(object dataValue, ref int index)
        {
            index = Find(ValueMember, dataValue == null ? null : dataValue.ToString());
            return index < 0 ? null : Convert.ToString(Rows[index].Cells[Member(DisplayMember)].Value);
        }

        public object GetValue(string text, ref int index)
        {
            index = Find(DisplayMember, text);
            return index < 0 ? null : Rows[index].Cells[Member(ValueMember)].Value;
        }

        string Member(string member)
        {
            System.Data.DataTable t = rows.Table;
            return string.IsNullOrEmpty(member) && t != null && t.Columns.Count > 0 ? t.Columns[0].ColumnName : member;
        }

        int Find(string member, string text)
        {
            string key = Member(member);
            if (text == null || rows.Table == null || !rows.Table.Columns.Contains(key)) return -1;
            for (int i = 0; i < Rows.Count; i++)
                if (Convert.ToString(Rows[i].Cells[key].Value) == text) return i;
            return -1;
        }
    }

    /// <summary>How the rows of a combo are checked, and how the checked rows make its value.</summary>
    public partial class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
        public EditorWithComboValueSource EditorValueSource { get; set; }
        public ItemCheckArea ItemCheckArea { get; set; }
        public string ListSeparator { get; set; } = ", ";
    }
}
