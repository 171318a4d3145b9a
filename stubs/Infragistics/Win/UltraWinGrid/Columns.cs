// Stand-in for Infragistics (UltraGridColumn and its collection, Infragistics.Win.UltraWinGrid), written from the callers in this repo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A grid column: a field of the bound table (or an unbound column); its settings show on the DataGridView column.</summary>
    public partial class UltraGridColumn : Infragistics.Shared.KeyedSubObjectBase
    {
        internal readonly UltraGrid Grid;
        string caption;
        int width = 100;
        bool hidden;
        Activation activation;
        internal UltraGridColumn(UltraGrid grid, UltraGridBand band, string key)
        {
            Grid = grid; Band = band; Key = key; Header = new ColumnHeader(this);
        }
        public override string Key { get; }
        public UltraGridBand Band { get; }
        internal bool Unbound;
        public ColumnHeader Header { get; }
        public int Index { get { return Band.Columns.IndexOf(this); } }
        /// <summary>True when the column reads a field of the bound table.</summary>
        public bool IsBound { get { return Grid.Table != null && Grid.Table.Columns.Contains(Key); } }
        public Type DataType { get { return IsBound ? Grid.Table.Columns[Key].DataType : typeof(object); } }
        public SortIndicator SortIndicator { get; set; }
        public IValueList ValueList { get; set; }
        public string Format { get; set; }

        internal string Caption { get { return caption ?? Key; } set { caption = value; Sync(); } }
        public int Width { get { return width; } set { width = value; Sync(); } }
        public bool Hidden { get { return hidden; } set { hidden = value; Sync(); } }
        public Activation CellActivation { get { return activation; } set { activation = value; Sync(); } }

        /// <summary>The column the grid shows for this one, or null before it is shown.</summary>
        internal DataGridViewColumn ViewColumn { get { return Grid.View.Columns.Contains(Key) ? Grid.View.Columns[Key] : null; } }

        internal void Sync()
        {
            DataGridViewColumn c = ViewColumn;
            if (c == null) return;
            c.HeaderText = Caption;
            if (Grid.DisplayLayout.AutoFitStyle == AutoFitStyle.None) c.Width = Math.Max(width, c.MinimumWidth);
            else c.FillWeight = Math.Max(width, 1);
            c.Visible = !hidden;
            c.ReadOnly = activation != Activation.AllowEdit;
            if (Format != null) c.DefaultCellStyle.Format = Format;
        }

        /// <summary>The display text of a value: through the ValueList and Format when set.</summary>
        internal string TextOf(object value)
        {
            if (value == null || value is DBNull) return "";
            if (ValueList != null) { int i = -1; string t = ValueList.GetText(value, ref i); if (t != null) return t; }
            if (!string.IsNullOrEmpty(Format) && value is IFormattable f) return f.ToString(Format, null);
            return value.ToString();
        }
    }

    public partial class ColumnHeader
    {
        readonly UltraGridColumn column;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public string Caption { get { return column.Caption; } set { column.Caption = value; } }
        public UltraGridColumn Column { get { return column; } }
        int position;
        /// <summary>The column's place among the shown columns (the DataGridView's DisplayIndex once it is shown).</summary>
        public int VisiblePosition
        {
            get { DataGridViewColumn c = column.ViewColumn; return c == null ? position : c.DisplayIndex; }
            set { position = value; DataGridViewColumn c = column.ViewColumn; if (c != null && value >= 0) c.DisplayIndex = System.Math.Min(value, c.DataGridView.Columns.Count - 1); }
        }
    }

    public partial class ColumnsCollection : Infragistics.Shared.DisposableObjectCollectionBase, IEnumerable<UltraGridColumn>
    {
        readonly UltraGrid grid;
        readonly UltraGridBand band;
        readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGrid grid, UltraGridBand band) { this.grid = grid; this.band = band; }

        public override int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0) throw new ArgumentException("Key not found: " + key, "key");
                return list[i];
            }
        }
        public bool Exists(string key) { return IndexOf(key) >= 0; }
        public int IndexOf(UltraGridColumn c) { return list.IndexOf(c); }
        public int IndexOf(string key)
        {
            for (int i = 0; i < list.Count; i++) if (string.Equals(list[i].Key, key, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
        /// <summary>Adds an unbound column (its values are kept by the grid rows).</summary>
        public UltraGridColumn Add(string key)
        {
            int i = IndexOf(key);
            if (i >= 0) return list[i];
            UltraGridColumn c = new UltraGridColumn(grid, band, key);
            c.Unbound = true;
            list.Add(c);
            grid.ShowColumn(c);
            return c;
        }
        public UltraGridColumn Add(string key, string caption) { UltraGridColumn c = Add(key); c.Header.Caption = caption; return c; }

        /// <summary>Makes the columns follow the fields of the bound table, keeping the settings of columns that stay.</summary>
        internal void Rebuild(System.Data.DataTable table)
        {
            List<UltraGridColumn> old = new List<UltraGridColumn>(list);
            list.Clear();
            if (table != null)
                foreach (System.Data.DataColumn dc in table.Columns)
                {
                    UltraGridColumn c = old.Find(o => string.Equals(o.Key, dc.ColumnName, StringComparison.OrdinalIgnoreCase));
                    list.Add(c ?? new UltraGridColumn(grid, band, dc.ColumnName));
                }
            foreach (UltraGridColumn c in old) if (c.Unbound && !list.Contains(c)) list.Add(c);
        }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
