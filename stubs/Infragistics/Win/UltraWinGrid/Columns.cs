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
        /// <summary>The grid that shows the column; null while a designer column is not yet in a grid's band.</summary>
        internal UltraGrid Grid;
        string caption;
        int width = 100;
        bool hidden;
        Activation activation;
        Type dataType;
        string valueListKey;
        IValueList valueList;
        Appearance cellAppearance;
        string maskInput;
        internal UltraGridColumn(UltraGrid grid, UltraGridBand band, string key)
        {
            Grid = grid; Band = band; Key = key; Header = new ColumnHeader(this);
        }
        /// <summary>A column made by the designer, before its band is handed to a grid (BandsSerializer / Columns.AddRange).</summary>
        public UltraGridColumn(string key) : this(null, null, key) { }
        public UltraGridColumn(string key, int index) : this(key) { }
        /// <summary>valueList: the key (name) of the value list or drop down the column shows its values through.</summary>
        public UltraGridColumn(string key, int index, object valueList) : this(key)
        {
            if (valueList is IValueList vl) ValueList = vl; else valueListKey = valueList as string;
        }
        /// <summary>An unbound column made by the designer.</summary>
        public UltraGridColumn(string key, int index, object valueList, int sortedIndex, SortIndicator sortIndicator, bool hidden) : this(key, index, valueList)
        {
            Unbound = true; SortIndicator = sortIndicator; this.hidden = hidden;
        }
        string key;
        /// <summary>Setting the key renames the shown column too.</summary>
        public override string Key
        {
            get { return key; }
            set { DataGridViewColumn c = ViewColumn; key = value; if (c != null) c.Name = value; }
        }
        public UltraGridBand Band { get; internal set; }
        public UltraGridLayout Layout { get { return Grid == null ? null : Grid.DisplayLayout; } }
        internal bool Unbound;
        public ColumnHeader Header { get; }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
        /// <summary>True when the column reads a field of the bound table.</summary>
        public bool IsBound { get { return Grid != null && Grid.Table != null && Grid.Table.Columns.Contains(Key); } }
        /// <summary>The type of the field; an unbound column keeps the type it is given.</summary>
        public Type DataType
        {
            get { return IsBound ? Grid.Table.Columns[Key].DataType : dataType ?? typeof(object); }
            set { dataType = value; Sync(); }
        }
        public SortIndicator SortIndicator { get; set; }
        /// <summary>The list the values show through; a designer key is looked up among the controls of the grid's form.</summary>
        public IValueList ValueList
        {
            get
            {
                if (valueList == null && valueListKey != null && Grid != null && Grid.FindForm() != null)
                    foreach (Control c in Grid.FindForm().Controls.Find(valueListKey, true)) if (c is IValueList vl) { valueList = vl; break; }
                return valueList;
            }
            set { valueList = value; valueListKey = null; }
        }
        public string Format { get; set; }
        /// <summary>Look of the column's cells: colours, font and alignment show on the DataGridView column.</summary>
        public Appearance CellAppearance
        {
            get { if (cellAppearance == null) CellAppearance = new Appearance(); return cellAppearance; }
            set { cellAppearance = value; if (value != null) value.Changed += (s, e) => Sync(); Sync(); }
        }
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public Appearance FilterCellAppearance { get; set; } = new Appearance();
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public ColumnStyle Style { get; set; }
        /// <summary>The control that edits the column's cells (a drop down or combo).</summary>
        public object EditorComponent { get; set; }
        /// <summary>Casing of the text typed into the column's cells.</summary>
        public CharacterCasing CharacterCasing { get; set; }
        /// <summary>Input mask: with digit placeholders (n, #, 9) only digits, a sign and the decimal point may be typed;
        /// a number shows with group separators and as many decimals as the mask has after its point.</summary>
        public string MaskInput { get { return maskInput; } set { maskInput = value; Sync(); } }
        public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public char PromptChar { get; set; } = '_';
        public DefaultableBoolean IgnoreMultiCellOperation { get; set; }
        public DefaultableBoolean SupportDataErrorInfo { get; set; }
        /// <summary>The value a new row takes in this column.</summary>
        public object DefaultCellValue { get; set; }
        public GroupByMode GroupByMode { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }

        /// <summary>True when the mask holds only digit placeholders, group separators and a point.</summary>
        internal bool NumericMask
        {
            get
            {
                string m = (maskInput ?? "").Replace("{LOC}", "");
                if (m.Length == 0) return false;
                foreach (char ch in m) if ("n#9,.-".IndexOf(ch) < 0) return false;
                return true;
            }
        }

        /// <summary>The display format of a numeric mask: "#,##0" with the mask's decimals.</summary>
        string MaskFormat
        {
            get
            {
                string m = maskInput.Replace("{LOC}", "");
                int p = m.IndexOf('.');
                string f = m.Contains(",") ? "#,##0" : "0";
                return p < 0 ? f : f + "." + new string('0', m.Length - p - 1);
            }
        }

        /// <summary>Joins the column to a grid's band.</summary>
        internal void Attach(UltraGrid grid, UltraGridBand band) { Grid = grid; Band = band; Sync(); }

        internal string Caption { get { return caption ?? Key; } set { caption = value; Sync(); } }
        public int Width { get { return width; } set { width = value; Sync(); } }
        public bool Hidden { get { return hidden; } set { hidden = value; Sync(); } }
        public Activation CellActivation { get { return activation; } set { activation = value; Sync(); } }

        /// <summary>The column the grid shows for this one, or null before it is shown.</summary>
        internal DataGridViewColumn ViewColumn { get { return Grid != null && Grid.View.Columns.Contains(Key) ? Grid.View.Columns[Key] : null; } }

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
            else if (NumericMask && IsNumber(DataType)) c.DefaultCellStyle.Format = MaskFormat;
            if (cellAppearance != null) Show(cellAppearance, c.DefaultCellStyle);
            if (Header.HasAppearance) Show(Header.Appearance, c.HeaderCell.Style);
        }

        static bool IsNumber(Type t)
        {
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short);
        }

        /// <summary>Copies the set colours, font and horizontal alignment of an appearance onto a cell style.</summary>
        internal static void Show(Appearance a, DataGridViewCellStyle st)
        {
            if (!a.BackColor.IsEmpty) st.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) st.ForeColor = a.ForeColor;
            if (a.HasFontData) st.Font = a.FontData.ToFont(st.Font);
            if (a.TextHAlign != HAlign.Default)
                st.Alignment = a.TextHAlign == HAlign.Center ? DataGridViewContentAlignment.MiddleCenter
                    : a.TextHAlign == HAlign.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>Sets up the text box that edits a cell of this column: its casing, and the keys a numeric mask lets through.</summary>
        internal void SetUpEditor(TextBox box)
        {
            box.CharacterCasing = CharacterCasing;
            box.KeyPress -= NumericKeyPress;
            if (NumericMask) box.KeyPress += NumericKeyPress;
        }

        void NumericKeyPress(object sender, KeyPressEventArgs e)
        {
            // The handler stays on the shared editing box: it acts only while a cell of this column is edited.
            UltraGridCell cell = Grid == null ? null : Grid.ActiveCell;
            if (cell == null || cell.Column != this || !NumericMask) return;
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool point = maskInput.Contains(".") && e.KeyChar.ToString() == sep;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && !point) e.Handled = true;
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

    /// <summary>A header: its caption, look and place.</summary>
    public abstract partial class HeaderBase
    {
        public abstract string Caption { get; set; }
        public abstract int VisiblePosition { get; set; }
        Appearance appearance;
        /// <summary>Look of the header: colours, font and alignment show on the DataGridView's header cell.</summary>
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) value.Changed += (s, e) => OnAppearanceChanged(); OnAppearanceChanged(); }
        }
        internal bool HasAppearance { get { return appearance != null; } }
        protected virtual void OnAppearanceChanged() { }
        public TextOrientationInfo TextOrientation { get; set; }
    }

    public partial class ColumnHeader : HeaderBase
    {
        readonly UltraGridColumn column;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public override string Caption { get { return column.Caption; } set { column.Caption = value; } }
        public UltraGridColumn Column { get { return column; } }
        protected override void OnAppearanceChanged() { column.Sync(); }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        int position;
        /// <summary>True once a place is given: the grid then orders its shown columns by it.</summary>
        internal bool PositionSet;
        internal int Position { get { return position; } }
        /// <summary>The column's place among the shown columns (the DataGridView's DisplayIndex once it is shown).</summary>
        public override int VisiblePosition
        {
            get { DataGridViewColumn c = column.ViewColumn; return c == null ? position : c.DisplayIndex; }
            set { position = value; PositionSet = true; DataGridViewColumn c = column.ViewColumn; if (c != null && value >= 0) c.DisplayIndex = System.Math.Min(value, c.DataGridView.Columns.Count - 1); }
        }
    }

    public partial class ColumnsCollection : Infragistics.Shared.DisposableObjectCollectionBase, IEnumerable<UltraGridColumn>
    {
        UltraGrid grid;
        readonly UltraGridBand band;
        readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        /// <summary>Columns the designer handed on whose field the bound table does not have (yet): they join when it does.</summary>
        readonly List<UltraGridColumn> designed = new List<UltraGridColumn>();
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
            if (grid != null) grid.ShowColumn(c);
            return c;
        }
        public UltraGridColumn Add(string key, string caption) { UltraGridColumn c = Add(key); c.Header.Caption = caption; return c; }
        /// <summary>Adds an unbound column under a key not used yet.</summary>
        public UltraGridColumn Add()
        {
            int n = list.Count;
            while (Exists("Column " + n)) n++;
            return Add("Column " + n);
        }
        /// <summary>Every column, as the caller can enumerate while changing the collection.</summary>
        public UltraGridColumn[] All { get { return list.ToArray(); } }

        /// <summary>Removes the unbound columns (and their DataGridView columns).</summary>
        public void ClearUnbound()
        {
            foreach (UltraGridColumn c in list.ToArray())
                if (c.Unbound) { DataGridViewColumn vc = c.ViewColumn; list.Remove(c); if (vc != null) vc.DataGridView.Columns.Remove(vc); }
        }

        /// <summary>Adds the designer's columns (made alone with new UltraGridColumn(key)) to this band.</summary>
        public void AddRange(object[] columns)
        {
            foreach (object o in columns) if (o is UltraGridColumn c) Take(c);
            if (grid != null) grid.SyncColumns();
        }

        /// <summary>
        /// Joins a designer column: it takes the place of the column of the same key; an unbound one is added and shown;
        /// a bound one whose field the table lacks waits until a table has it.
        /// </summary>
        internal void Take(UltraGridColumn c)
        {
            c.Attach(grid, band);
            designed.RemoveAll(o => string.Equals(o.Key, c.Key, StringComparison.OrdinalIgnoreCase));
            designed.Add(c);
            int i = IndexOf(c.Key);
            if (i >= 0) { c.Unbound |= list[i].Unbound; list[i] = c; }
            else if (c.Unbound || grid == null || grid.Table == null) list.Add(c);
            if (grid != null && c.Unbound) grid.ShowColumn(c);
            else c.Sync();
        }

        /// <summary>Makes the columns follow the fields of the bound table, keeping the settings of columns that stay.</summary>
        internal void Rebuild(System.Data.DataTable table, bool hideNew = false)
        {
            List<UltraGridColumn> old = new List<UltraGridColumn>(list);
            list.Clear();
            if (table != null)
                foreach (System.Data.DataColumn dc in table.Columns)
                {
                    UltraGridColumn c = old.Find(o => string.Equals(o.Key, dc.ColumnName, StringComparison.OrdinalIgnoreCase))
                        ?? designed.Find(o => string.Equals(o.Key, dc.ColumnName, StringComparison.OrdinalIgnoreCase));
                    list.Add(c ?? new UltraGridColumn(grid, band, dc.ColumnName));
                    if (c == null && hideNew) list[list.Count - 1].Hidden = true;
                }
            foreach (UltraGridColumn c in old) if (c.Unbound && !list.Contains(c)) list.Add(c);
        }
        /// <summary>Hands the columns of a band made by the designer to this band (of a grid).</summary>
        internal void TakeAll(ColumnsCollection from)
        {
            foreach (UltraGridColumn c in from.list.ToArray()) Take(c);
        }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
