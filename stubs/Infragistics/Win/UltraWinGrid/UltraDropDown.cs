// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid.UltraDropDown), written from the callers in this repo.
using System;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A grid of choices that a grid column uses as its ValueList: ValueMember is stored, DisplayMember shown.</summary>
    public class UltraDropDown : UltraGrid, UltraDropDownBase, IValueList
    {
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        /// <summary>Width of the opened list; 0 keeps the column's width.</summary>
        public int DropDownWidth { get; set; }
        public DropDownSearchMethod DropDownSearchMethod { get; set; }
        /// <summary>The row last chosen (the active row).</summary>
        public UltraGridRow SelectedRow { get { return ActiveRow; } set { ActiveRow = value; } }

        public string GetText(object dataValue, ref int index)
        {
            index = Find(ValueMember, dataValue == null ? null : dataValue.ToString());
            return index < 0 ? null : Convert.ToString(Rows[index].Cells[Key(DisplayMember)].Value);
        }

        public object GetValue(string text, ref int index)
        {
            index = Find(DisplayMember, text);
            return index < 0 ? null : Rows[index].Cells[Key(ValueMember)].Value;
        }

        string Key(string member) { return string.IsNullOrEmpty(member) && Table != null && Table.Columns.Count > 0 ? Table.Columns[0].ColumnName : member; }

        int Find(string member, string text)
        {
            string key = Key(member);
            if (text == null || Table == null || !Table.Columns.Contains(key)) return -1;
            for (int i = 0; i < Rows.Count; i++)
                if (Convert.ToString(Rows[i].Cells[key].Value) == text) return i;
            return -1;
        }
    }
}
