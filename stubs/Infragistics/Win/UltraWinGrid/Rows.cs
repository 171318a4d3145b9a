// Stand-in for Infragistics (UltraGridRow, UltraGridCell and their collections, Infragistics.Win.UltraWinGrid), written from the callers in this repo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A row of the grid: one row of the bound DataView, in the order the view shows them.</summary>
    public partial class UltraGridRow
    {
        internal readonly UltraGrid Grid;
        internal readonly Dictionary<string, object> UnboundValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        bool selected, hidden;
        internal UltraGridRow(UltraGrid grid, DataRow row) { Grid = grid; DataRow = row; Cells = new CellsCollection(this); }

        /// <summary>The DataRow behind this grid row.</summary>
        public DataRow DataRow { get; }
        public object ListObject { get { int i = Index; return i < 0 ? null : Grid.DataView[i]; } }
        public CellsCollection Cells { get; }
        public UltraGridBand Band { get { return Grid.DisplayLayout.Bands[0]; } }
        public int Index { get { return Grid.Rows.IndexOf(this); } }
        public int ListIndex { get { return Index; } }
        public bool IsAddRow { get { return false; } }
        public bool IsDataRow { get { return true; } }
        Appearance appearance, cellAppearance;
        /// <summary>Look of the row; its colours and font show on the row's cells.</summary>
        public Appearance Appearance { get { return Look(ref appearance, null); } set { Look(ref appearance, value); } }
        /// <summary>Look of the row's cells; over the row's Appearance.</summary>
        public Appearance CellAppearance { get { return Look(ref cellAppearance, null); } set { Look(ref cellAppearance, value); } }
        /// <summary>Gets (made on first use) or sets an appearance whose changes repaint the row.</summary>
        internal Appearance Look(ref Appearance field, Appearance value)
        {
            if (value == null && field != null) return field;
            field = value ?? new Appearance();
            field.Changed += (s, e) => Refresh();
            Refresh();
            return field;
        }
        internal bool HasLook { get { return appearance != null || cellAppearance != null; } }
        internal void ShowLook(System.Windows.Forms.DataGridViewCellStyle st)
        {
            if (appearance != null) UltraGridColumn.Show(appearance, st);
            if (cellAppearance != null) UltraGridColumn.Show(cellAppearance, st);
        }
        public bool Selected { get { return selected; } set { selected = value; Grid.ShowSelected(this); } }
        public bool Hidden { get { return hidden; } set { hidden = value; Grid.ShowHidden(this); } }

        /// <summary>True when a row follows this one in its collection.</summary>
        public bool HasNextSibling() { int i = Index; return i >= 0 && i < Grid.Rows.Count - 1; }
        /// <summary>Makes this the active row.</summary>
        public bool Activate() { Grid.ActiveRow = this; return Grid.ActiveRow == this; }
        /// <summary>Deletes the DataRow behind this row from its table.</summary>
        public bool Delete() { return Delete(true); }
        public bool Delete(bool displayPrompt)
        {
            if (DataRow.RowState == DataRowState.Detached || DataRow.RowState == DataRowState.Deleted) return false;
            if (Grid.OnBeforeRowsDeleted(new[] { this }, displayPrompt)) return false;
            DataRow.Delete();
            return true;
        }
        /// <summary>Ends the edit of the DataRow.</summary>
        public bool Update() { Grid.View.EndEdit(); if (DataRow.RowState != DataRowState.Deleted) DataRow.EndEdit(); return true; }
        public void Refresh() { Grid.View.Invalidate(); }
    }

    /// <summary>The selected rows of a grid.</summary>
    public partial class Selected
    {
        readonly UltraGrid grid;
        internal Selected(UltraGrid grid) { this.grid = grid; }
        public SelectedRowsCollection Rows
        {
            get { List<UltraGridRow> l = new List<UltraGridRow>(); foreach (UltraGridRow r in grid.Rows) if (r.Selected) l.Add(r); return new SelectedRowsCollection(l); }
        }
    }

    public partial class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        readonly List<UltraGridRow> list;
        internal SelectedRowsCollection(List<UltraGridRow> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public UltraGridRow this[int index] { get { return list[index]; } }
        public IEnumerator<UltraGridRow> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The rows of the grid; built from the bound DataView and rebuilt when the view changes.</summary>
    public partial class RowsCollection : Infragistics.Shared.DisposableObjectCollectionBase, IEnumerable<UltraGridRow>
    {
        readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        List<UltraGridRow> List { get { return grid.RowList(); } }

        public override int Count { get { return List.Count; } }
        public UltraGridRow this[int index] { get { return List[index]; } }
        public int IndexOf(UltraGridRow row) { return List.IndexOf(row); }
        public UltraGridBand Band { get { return grid.DisplayLayout.Bands[0]; } }
        /// <summary>Every row, as the caller can enumerate while deleting.</summary>
        public UltraGridRow[] All { get { return List.ToArray(); } }
        public IEnumerator<UltraGridRow> GetEnumerator() { return ((IEnumerable<UltraGridRow>)List.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class CellsCollection : IEnumerable<UltraGridCell>
    {
        readonly UltraGridRow row;
        readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        ColumnsCollection Columns { get { return row.Grid.DisplayLayout.Bands[0].Columns; } }

        public int Count { get { return Columns.Count; } }
        public UltraGridCell this[int index] { get { return this[Columns[index]]; } }
        public UltraGridCell this[string key] { get { return this[Columns[key]]; } }
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell c;
                if (!cells.TryGetValue(column, out c)) { c = new UltraGridCell(row, column); cells[column] = c; }
                return c;
            }
        }
        public bool Exists(string key) { return Columns.Exists(key); }
        public IEnumerator<UltraGridCell> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A cell: reads and writes the field of the row's DataRow (unbound columns keep their value in the row).</summary>
    public partial class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public UltraGridBand Band { get { return Column.Band; } }
        Appearance appearance;
        /// <summary>Look of the cell; its colours and font show over the row's.</summary>
        public Appearance Appearance { get { return Row.Look(ref appearance, null); } set { Row.Look(ref appearance, value); } }
        /// <summary>Copies the row's and the cell's set looks onto the style the cell is drawn with.</summary>
        internal void ShowLook(System.Windows.Forms.DataGridViewCellStyle st)
        {
            Row.ShowLook(st);
            if (appearance != null) UltraGridColumn.Show(appearance, st);
        }
        internal bool HasLook { get { return appearance != null || Row.HasLook; } }
        public Activation Activation { get; set; }
        public bool Selected { get; set; }

        public object Value
        {
            get
            {
                if (IsInEditMode) return Row.Grid.EditText;
                if (Column.IsBound && Row.DataRow.RowState != DataRowState.Deleted && Row.DataRow.RowState != DataRowState.Detached)
                    return Row.DataRow[Column.Key];
                object v; return Row.UnboundValues.TryGetValue(Column.Key, out v) ? v : DBNull.Value;
            }
            set
            {
                if (Column.IsBound)
                {
                    DataColumn dc = Row.DataRow.Table.Columns[Column.Key];
                    Row.DataRow[dc] = Convert(value, dc.DataType);
                }
                else Row.UnboundValues[Column.Key] = value;
                Row.Grid.View.InvalidateRow(Row.Grid.ViewIndex(Row));
            }
        }
        public string Text { get { return IsInEditMode ? Row.Grid.EditText : Column.TextOf(Value); } }
        public object OriginalValue
        {
            get { return Column.IsBound && Row.DataRow.HasVersion(DataRowVersion.Original) ? Row.DataRow[Column.Key, DataRowVersion.Original] : Value; }
        }
        public bool DataChanged
        {
            get { return Column.IsBound && Row.DataRow.RowState == DataRowState.Modified && !Equals(OriginalValue, Value); }
        }

        public bool IsInEditMode { get { return Row.Grid.IsEditing(this); } }
        public bool CanEnterEditMode
        {
            get { return Activation == Activation.AllowEdit && Column.CellActivation == Activation.AllowEdit && Row.Grid.DisplayLayout.Override.AllowUpdate != DefaultableBoolean.False; }
        }
        /// <summary>The editor of the cell in edit mode (works on the grid's editing text box).</summary>
        public EmbeddableEditorBase EditorResolved { get { return new EmbeddableEditorBase(Row.Grid.EditingBox); } }
        public bool Activate() { Row.Grid.ActiveCell = this; return Row.Grid.ActiveCell == this; }
        /// <summary>The element that draws the cell: its Rect is where the cell shows in the grid.</summary>
        public UIElement GetUIElement() { return new UIElement(Row.Grid, Row.Grid.CellRect(this), this); }
        public void SetValue(object value, bool storeInUndo) { Value = value; }

        static object Convert(object value, Type t)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            if (t.IsInstanceOfType(value)) return value;
            if (value is string s && s.Length == 0 && t != typeof(string)) return DBNull.Value;
            return System.Convert.ChangeType(value, t);
        }
    }
}
