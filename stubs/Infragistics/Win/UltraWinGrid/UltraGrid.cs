// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid.UltraGrid), written from the callers in this repo.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A grid that binds a DataTable / DataView / DataSet (+DataMember) / UltraDataSource and shows it in a DataGridView.
    /// Rows are the rows of the bound DataView in view order; cell values read and write the DataRow.
    /// </summary>
    public partial class UltraGrid : Control, UltraGridBase, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; the stand-in applies each setting as it is made.
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>The DataGridView that shows the data.</summary>
        internal readonly GridView View;
        object dataSource;
        string dataMember = "";
        UltraGridRow activeRow;
        UltraGridCell activeCell;
        readonly Dictionary<DataRow, UltraGridRow> rowOf = new Dictionary<DataRow, UltraGridRow>();
        List<UltraGridRow> rows = new List<UltraGridRow>();
        bool rowsDirty = true;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            View = new GridView(this) { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, VirtualMode = true };
            View.DataBindingComplete += (s, e) => SyncColumns();
            View.CellValueNeeded += View_CellValueNeeded;
            View.CellValuePushed += View_CellValuePushed;
            View.CellFormatting += View_CellFormatting;
            View.CurrentCellChanged += (s, e) => OnViewCurrentCellChanged();
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.KeyPress += (s, e) => OnKeyPress(e);
            View.KeyUp += (s, e) => OnKeyUp(e);
            View.Enter += (s, e) => OnEnter(e);
            View.Leave += (s, e) => OnLeave(e);
            View.CellDoubleClick += (s, e) => OnDoubleClick(e);
            View.CellClick += (s, e) => OnClick(e);
            View.SelectionChanged += (s, e) => AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
            View.CellValueChanged += (s, e) => { UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex); if (c != null) AfterCellUpdate?.Invoke(this, new CellEventArgs(c)); };
            View.CellClick += (s, e) => { UltraGridCell c = e.RowIndex >= 0 ? ActiveCell : null; if (c != null) ClickCell?.Invoke(this, new ClickCellEventArgs(c)); };
            View.EditingControlShowing += (s, e) => { UltraGridCell c = ActiveCell; if (c != null && e.Control is TextBox tb) c.Column.SetUpEditor(tb); };
            View.CellMouseEnter += (s, e) => { UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex); if (c != null) MouseEnterElement?.Invoke(this, new UIElementEventArgs(c.GetUIElement())); };
            Controls.Add(View);
            ApplyLayout();
        }

        public UltraGridLayout DisplayLayout { get; }
        /// <summary>
        /// UseOsThemes, UseFlatMode and RowUpdateCancelAction below are only stored and are never
        /// read in this stub, so setting them changes nothing. In UltraGrid, the first two change
        /// how the grid is drawn and the third decides what happens to a row whose update is
        /// cancelled.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        /// <summary>What the grid does when a row's update is cancelled.</summary>
        public RowUpdateCancelAction RowUpdateCancelAction { get; set; }
        /// <summary>Raised before the active cell loses activation; a handler may cancel, keeping it active.</summary>
        public event CancelEventHandler BeforeCellDeactivate;
        /// <summary>Raised before the active row loses activation; a handler may cancel.</summary>
        public event CancelEventHandler BeforeRowDeactivate;
        /// <summary>Raised when the mouse enters a cell.</summary>
        public event UIElementEventHandler MouseEnterElement;

        /// <summary>Raises BeforeRowDeactivate / BeforeCellDeactivate when the current cell is to move to these view indexes; true when cancelled.</summary>
        internal bool OnBeforeDeactivate(int rowIndex, int colIndex)
        {
            System.Drawing.Point p = View.CurrentCellAddress;
            if (p.Y < 0 || p.X < 0 || (p.Y == rowIndex && p.X == colIndex)) return false;
            CancelEventArgs e = new CancelEventArgs();
            if (p.Y != rowIndex) BeforeRowDeactivate?.Invoke(this, e);
            if (!e.Cancel) BeforeCellDeactivate?.Invoke(this, e);
            return e.Cancel;
        }

        /// <summary>Where a cell shows, in the grid's client area (empty when it is not on screen).</summary>
        internal System.Drawing.Rectangle CellRect(UltraGridCell cell)
        {
            int y = ViewIndex(cell.Row);
            DataGridViewColumn vc = cell.Column.ViewColumn;
            if (y < 0 || vc == null) return System.Drawing.Rectangle.Empty;
            System.Drawing.Rectangle r = View.GetCellDisplayRectangle(vc.Index, y, false);
            r.Offset(View.Location);
            return r;
        }
        public RowsCollection Rows { get; }
        public GridKeyActionMappings KeyActionMappings { get; } = new GridKeyActionMappings();
        /// <summary>Raised after a data source is bound, so the caller can set up columns.</summary>
        public event InitializeLayoutEventHandler InitializeLayout;
        public event EventHandler AfterRowActivate;
        public event EventHandler AfterCellActivate;
        /// <summary>Raised when the user clicks a cell, after it becomes the active cell.</summary>
        public event ClickCellEventHandler ClickCell;
        /// <summary>Raised before rows are deleted; a handler may cancel, or turn the prompt off.</summary>
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        /// <summary>Raised after the selected rows or cells change.</summary>
        public event AfterSelectChangeEventHandler AfterSelectChange;

        /// <summary>Raised before a paste of several cells; a handler may cancel it.</summary>
        public event BeforeMultiCellOperationEventHandler BeforeMultiCellOperation;
        /// <summary>Raised when an operation fails; unless cancelled there, the message is shown.</summary>
        public event ErrorEventHandler Error;

        /// <summary>
        /// Pastes the clipboard's text (rows on lines, cells split by tabs) into the cells from the active cell
        /// right and down, when the layout allows pasting. True when the key was taken.
        /// </summary>
        internal bool PasteClipboard()
        {
            if ((DisplayLayout.Override.AllowMultiCellOperations & AllowMultiCellOperation.Paste) == 0) return false;
            UltraGridCell anchor = ActiveCell;
            string text = Clipboard.ContainsText() ? Clipboard.GetText() : "";
            if (anchor == null || text == "") return false;
            List<string[]> block = new List<string[]>();
            foreach (string line in text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n')) block.Add(line.Split('\t'));
            BeforeMultiCellOperationEventArgs be = new BeforeMultiCellOperationEventArgs(MultiCellOperation.Paste, new MultiCellOperationCells(block.Count, block[0].Length));
            BeforeMultiCellOperation?.Invoke(this, be);
            if (be.Cancel) return true;
            List<UltraGridColumn> cols = new List<UltraGridColumn>();
            bool from = false;
            foreach (UltraGridColumn c in DisplayLayout.Bands[0].Columns) { if (c == anchor.Column) from = true; if (from && !c.Hidden) cols.Add(c); }
            int first = anchor.Row.Index, free = Rows.Count - first;
            try
            {
                if (block.Count > free)
                    throw new InvalidOperationException("Contents being pasted have more rows than what's available starting from the anchor cell. Paste contents have "
                        + block.Count + " rows but only " + free + " rows are available.");
                for (int i = 0; i < block.Count; i++)
                    for (int j = 0; j < block[i].Length && j < cols.Count; j++) Rows[first + i].Cells[cols[j]].Value = block[i][j];
            }
            catch (Exception ex)
            {
                ErrorEventArgs ee = new ErrorEventArgs(new MultiCellOperationErrorInfo(MultiCellOperation.Paste, ex));
                Error?.Invoke(this, ee);
                if (!ee.Cancel) MessageBox.Show(ee.ErrorText);
            }
            View.Refresh();
            return true;
        }

        /// <summary>Raised before a grid action is done; a handler may cancel it.</summary>
        public event BeforeUltraGridPerformActionEventHandler BeforePerformAction;
        /// <summary>Raised before another row becomes the active row.</summary>
        public event RowEventHandler BeforeRowActivate;
        /// <summary>Raised before a cell becomes the active cell; a handler may cancel.</summary>
        public event CancelableCellEventHandler BeforeCellActivate;
        /// <summary>Raised after the user's edit of a cell is stored.</summary>
        public event CellEventHandler AfterCellUpdate;

        /// <summary>Raises BeforeCellActivate for the cell shown at these view indexes; true when cancelled.</summary>
        internal bool OnBeforeCellActivate(int rowIndex, int colIndex)
        {
            UltraGridCell c = BeforeCellActivate == null ? null : CellAt(rowIndex, colIndex);
            if (c == null) return false;
            CancelableCellEventArgs e = new CancelableCellEventArgs(c);
            // The cell's row is already the active row while the handlers run.
            rowActivating = c.Row;
            try { BeforeCellActivate(this, e); }
            finally { rowActivating = null; }
            return e.Cancel;
        }

        /// <summary>Raises BeforeRowsDeleted and, unless turned off there, asks the user; true when the delete is cancelled.</summary>
        internal bool OnBeforeRowsDeleted(UltraGridRow[] rows, bool displayPrompt)
        {
            BeforeRowsDeletedEventArgs e = new BeforeRowsDeletedEventArgs(rows, displayPrompt);
            BeforeRowsDeleted?.Invoke(this, e);
            if (e.Cancel) return true;
            return e.DisplayPromptMsg && MessageBox.Show("Delete " + rows.Length + " row(s)?", "", MessageBoxButtons.YesNo) != DialogResult.Yes;
        }

        /// <summary>The bound table (null when nothing or a list that is not a table is bound).</summary>
        public DataTable Table { get { return DataView == null ? null : DataView.Table; } }
        /// <summary>The bound view: its order is the order of Rows.</summary>
        public DataView DataView { get; private set; }

        [DefaultValue(null)]
        public object DataSource { get { return dataSource; } set { SetDataBinding(value, dataMember); } }
        [DefaultValue("")]
        public string DataMember { get { return dataMember; } set { SetDataBinding(dataSource, value); } }

        public void SetDataBinding(object source, string member, bool hideNewColumns = false)
        {
            if (DataView != null) DataView.ListChanged -= DataView_ListChanged;
            dataSource = source; dataMember = member ?? "";
            DataView = Resolve(source, dataMember);
            if (DataView != null) DataView.ListChanged += DataView_ListChanged;
            activeRow = null; activeCell = null;
            rowOf.Clear(); rowsDirty = true;
            DisplayLayout.Bands[0].Columns.Rebuild(Table, hideNewColumns);
            View.DataSource = DataView;
            foreach (UltraGridColumn c in DisplayLayout.Bands[0].Columns) if (c.Unbound) ShowColumn(c);
            SyncColumns();
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            SyncColumns();
        }

        /// <summary>Reads the bound data again: rows and columns follow the current table.</summary>
        public void DataBind()
        {
            rowsDirty = true;
            DisplayLayout.Bands[0].Columns.Rebuild(Table);
            View.Refresh();
            SyncColumns();
        }

        static DataView Resolve(object source, string member)
        {
            if (source is DataView dv) return dv;
            if (source is DataTable dt) return dt.DefaultView;
            if (source is DataSet ds)
            {
                // Only a table is looked up here, and only band 0 is ever built. UltraGrid also
                // shows the DataSet's related tables as child bands.
                if (!string.IsNullOrEmpty(member) && ds.Tables.Contains(member)) return ds.Tables[member].DefaultView;
                return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            }
            if (source is UltraWinDataSource.UltraDataSource uds) return uds.Table.DefaultView;
            if (source is BindingSource bs) return bs.List as DataView;
            // Any other source binds nothing in this stub, including a BindingSource whose list is
            // not a DataView. UltraGrid, in contrast, binds any IList, IBindingList or
            // IListSource.
            return null;
        }

        void DataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            rowsDirty = true;
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            { DisplayLayout.Bands[0].Columns.Rebuild(Table); SyncColumns(); }
        }

        /// <summary>The grid rows, one per row of the bound view, each kept for the same DataRow.</summary>
        internal List<UltraGridRow> RowList()
        {
            if (!rowsDirty) return rows;
            List<UltraGridRow> list = new List<UltraGridRow>();
            if (DataView != null)
                foreach (DataRowView drv in DataView)
                {
                    UltraGridRow r;
                    if (!rowOf.TryGetValue(drv.Row, out r)) { r = new UltraGridRow(this, drv.Row); rowOf[drv.Row] = r; }
                    list.Add(r);
                }
            rows = list; rowsDirty = false;
            return rows;
        }

        /// <summary>Index of the DataGridView row that shows the grid row, or -1.</summary>
        internal int ViewIndex(UltraGridRow row)
        {
            int i = row == null ? -1 : row.Index;
            return i >= 0 && i < View.Rows.Count ? i : -1;
        }

        UltraGridRow rowActivating;
        public UltraGridRow ActiveRow
        {
            get
            {
                if (rowActivating != null) return rowActivating;
                int y = View.CurrentCellAddress.Y;
                if (y >= 0 && y < Rows.Count) return Rows[y];
                return activeRow != null && activeRow.Index >= 0 ? activeRow : null;
            }
            set
            {
                if (value != null && value != activeRow) BeforeRowActivate?.Invoke(this, new RowEventArgs(value));
                activeRow = value;
                if (value == null) { activeCell = null; return; }
                if (activeCell != null && activeCell.Row != value) activeCell = null;
                int y = ViewIndex(value);
                if (y >= 0)
                {
                    int x = View.CurrentCellAddress.X;
                    if (x < 0 || !View.Columns[x].Visible) x = FirstVisibleViewColumn();
                    if (x >= 0 && View.Rows[y].Visible) View.CurrentCell = View.Rows[y].Cells[x];
                }
                AfterRowActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        public UltraGridCell ActiveCell
        {
            get
            {
                System.Drawing.Point p = View.CurrentCellAddress;
                if (p.Y >= 0 && p.Y < Rows.Count && p.X >= 0)
                {
                    ColumnsCollection cols = DisplayLayout.Bands[0].Columns;
                    int ci = cols.IndexOf(View.Columns[p.X].Name);
                    if (ci >= 0) return Rows[p.Y].Cells[ci];
                }
                return activeCell != null && activeCell.Row.Index >= 0 ? activeCell : null;
            }
            set
            {
                activeCell = value;
                if (value == null) return;
                activeRow = value.Row;
                int y = ViewIndex(value.Row);
                DataGridViewColumn vc = value.Column.ViewColumn;
                if (y >= 0 && vc != null && vc.Visible && View.Rows[y].Visible) View.CurrentCell = View.Rows[y].Cells[vc.Index];
                AfterCellActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        void OnViewCurrentCellChanged()
        {
            int y = View.CurrentCellAddress.Y;
            if (y >= 0 && y < Rows.Count && Rows[y] != activeRow) { activeRow = Rows[y]; AfterRowActivate?.Invoke(this, EventArgs.Empty); }
        }

        int FirstVisibleViewColumn()
        {
            foreach (DataGridViewColumn c in View.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        /// <summary>Does a grid action as a user key would; true when it was done.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            if (BeforePerformAction != null)
            {
                BeforeUltraGridPerformActionEventArgs be = new BeforeUltraGridPerformActionEventArgs(action);
                BeforePerformAction(this, be);
                if (be.Cancel) return false;
            }
            UltraGridCell cell = ActiveCell;
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                // EnterEditModeAndDropdown only starts editing the cell here, the same as
                // EnterEditMode, and no list is opened. UltraGrid also drops down the cell's value
                // list.
                case UltraGridAction.EnterEditModeAndDropdown:
                    if (cell == null || !cell.CanEnterEditMode) return false;
                    return View.BeginEdit(false);
                case UltraGridAction.ExitEditMode:
                case UltraGridAction.CommitRow:
                case UltraGridAction.CommitRowIfDataChanged:
                    return View.EndEdit();
                case UltraGridAction.DeactivateCell:
                    activeCell = null;
                    return View.EndEdit();
                case UltraGridAction.ActivateCell:
                    if (cell != null) return true;
                    if (ActiveRow == null || FirstColumnIndex() < 0) return false;
                    ActiveCell = ActiveRow.Cells[FirstColumnIndex()]; return true;
                case UltraGridAction.ToggleCellSel:
                    if (cell == null) return false;
                    cell.Selected = !cell.Selected; return true;
                case UltraGridAction.Paste:
                    return PasteClipboard();
                case UltraGridAction.DataRowsScrollToNext:
                    if (View.FirstDisplayedScrollingRowIndex < 0 || View.FirstDisplayedScrollingRowIndex >= View.Rows.Count - 1) return false;
                    View.FirstDisplayedScrollingRowIndex++; return true;
                case UltraGridAction.ActivateAndScrollRowIntoView:
                    int ar = ViewIndex(ActiveRow);
                    if (ar < 0 || !View.Rows[ar].Visible) return false;
                    View.FirstDisplayedScrollingRowIndex = ar; return true;
                case UltraGridAction.PrevRowFirstCell:
                    UltraGridRow pr = ActiveRow;
                    if (pr == null || pr.Index <= 0 || FirstColumnIndex() < 0) return false;
                    View.EndEdit(); ActiveCell = Rows[pr.Index - 1].Cells[FirstColumnIndex()]; return true;
                case UltraGridAction.UndoCell:
                    return View.CancelEdit();
                case UltraGridAction.AddNewRow:
                case UltraGridAction.AppendRow:
                case UltraGridAction.AppendRowBelow:
                    return AddNewRow() != null;
                case UltraGridAction.NextCellByTab:
                case UltraGridAction.NextCell:
                case UltraGridAction.NextRowByTab:
                    return MoveCell(cell, +1);
                case UltraGridAction.PrevCellByTab:
                case UltraGridAction.PrevCell:
                    return MoveCell(cell, -1);
                case UltraGridAction.BelowCell:
                case UltraGridAction.NextRow:
                case UltraGridAction.BelowRow:
                    return MoveRow(cell, +1);
                case UltraGridAction.AboveCell:
                case UltraGridAction.PrevRow:
                case UltraGridAction.AboveRow:
                case UltraGridAction.PrevRowInBand:
                    return MoveRow(cell, -1);
                case UltraGridAction.FirstRowInBand:
                case UltraGridAction.FirstRowInGrid:
                    if (Rows.Count == 0) return false; ActiveRow = Rows[0]; return true;
                case UltraGridAction.LastRowInBand:
                case UltraGridAction.LastRowInGrid:
                    if (Rows.Count == 0) return false; ActiveRow = Rows[Rows.Count - 1]; return true;
                case UltraGridAction.DeleteSelectedRows:
                    return DeleteSelectedRows(false);
                case UltraGridAction.DeleteRows:
                    if (DisplayLayout.Override.AllowDelete == DefaultableBoolean.False) return false;
                    bool any = false;
                    foreach (UltraGridRow r in Rows) if (r.Selected) { r.Delete(false); any = true; }
                    return any;
            }
            // Any action without a case above does nothing here and returns false. UltraGrid
            // carries out many more of its UltraGridAction values, such as actions that change
            // selection or expand rows.
            return false;
        }

        /// <summary>Does a grid action; the flags (shift, control held) do not change what the stand-in does.</summary>
        public bool PerformAction(UltraGridAction action, bool shiftKeyDown, bool ctlKeyDown) { return PerformAction(action); }

        /// <summary>The selected rows.</summary>
        public Selected Selected { get { return new Selected(this); } }

        /// <summary>Deletes the selected rows after BeforeRowsDeleted (and the user's yes, when a prompt is asked).</summary>
        public void DeleteSelectedRows() { DeleteSelectedRows(true); }
        bool DeleteSelectedRows(bool displayPrompt)
        {
            if (DisplayLayout.Override.AllowDelete == DefaultableBoolean.False) return false;
            List<UltraGridRow> sel = new List<UltraGridRow>();
            foreach (UltraGridRow r in Rows) if (r.Selected) sel.Add(r);
            if (sel.Count == 0 || OnBeforeRowsDeleted(sel.ToArray(), displayPrompt)) return false;
            View.EndEdit();
            foreach (UltraGridRow r in sel) if (r.DataRow.RowState != DataRowState.Deleted && r.DataRow.RowState != DataRowState.Detached) r.DataRow.Delete();
            return true;
        }

        /// <summary>Adds a row to the bound table (repeating the previous row's values when AllowAddNew says so) and activates it.</summary>
        UltraGridRow AddNewRow()
        {
            if (Table == null) return null;
            View.EndEdit();
            DataRow nr = Table.NewRow();
            if (DisplayLayout.Override.AllowAddNew == AllowAddNew.RepeatPreviousValues && Rows.Count > 0)
                nr.ItemArray = Rows[Rows.Count - 1].DataRow.ItemArray;
            Table.Rows.Add(nr);
            UltraGridRow row = null;
            foreach (UltraGridRow r in Rows) if (r.DataRow == nr) row = r;
            if (row == null) return null;
            int first = FirstColumnIndex();
            if (first >= 0) ActiveCell = row.Cells[first]; else ActiveRow = row;
            return row;
        }

        int FirstColumnIndex()
        {
            ColumnsCollection cols = DisplayLayout.Bands[0].Columns;
            for (int i = 0; i < cols.Count; i++) if (!cols[i].Hidden) return i;
            return -1;
        }

        bool MoveCell(UltraGridCell cell, int step)
        {
            if (cell == null) return false;
            View.EndEdit();
            ColumnsCollection cols = DisplayLayout.Bands[0].Columns;
            int r = cell.Row.Index, c = cell.Column.Index;
            while (true)
            {
                c += step;
                if (c >= cols.Count) { c = 0; r++; }
                if (c < 0) { c = cols.Count - 1; r--; }
                if (r < 0 || r >= Rows.Count) return false;
                if (!cols[c].Hidden) { ActiveCell = Rows[r].Cells[c]; return true; }
            }
        }

        bool MoveRow(UltraGridCell cell, int step)
        {
            UltraGridRow row = cell != null ? cell.Row : ActiveRow;
            if (row == null) return false;
            int r = row.Index + step;
            if (r < 0 || r >= Rows.Count) return false;
            View.EndEdit();
            if (cell != null) ActiveCell = Rows[r].Cells[cell.Column]; else ActiveRow = Rows[r];
            return true;
        }

        internal UltraGridState State
        {
            get
            {
                UltraGridState s = UltraGridState.None;
                UltraGridCell cell = ActiveCell;
                if (View.IsCurrentCellInEditMode) s |= UltraGridState.InEdit;
                if (cell != null) s |= UltraGridState.Cell;
                UltraGridRow row = ActiveRow;
                if (row != null)
                {
                    s |= UltraGridState.Row;
                    if (row.Index == 0) s |= UltraGridState.RowFirst;
                    if (row.Index == Rows.Count - 1) s |= UltraGridState.RowLast;
                }
                return s;
            }
        }

        /// <summary>Runs the first key mapping that fits the key and the grid state; true when one ran.</summary>
        internal bool ProcessMappedKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            SpecialKeys sp = SpecialKeys.None;
            if ((keyData & Keys.Shift) != 0) sp |= SpecialKeys.Shift;
            if ((keyData & Keys.Control) != 0) sp |= SpecialKeys.Ctrl;
            if ((keyData & Keys.Alt) != 0) sp |= SpecialKeys.Alt;
            UltraGridState st = State;
            foreach (GridKeyActionMapping m in KeyActionMappings)
                if (m.Matches(key, sp, st)) { PerformAction(m.ActionCode); return true; }
            return false;
        }

        internal bool IsEditing(UltraGridCell cell) { return View.IsCurrentCellInEditMode && ActiveCell == cell; }
        internal string EditText { get { return View.EditingControl == null ? "" : View.EditingControl.Text; } }
        internal TextBoxBase EditingBox { get { return View.EditingControl as TextBoxBase; } }

        /// <summary>Commits the cell being edited to its DataRow.</summary>
        public void UpdateData() { View.EndEdit(); }
        /// <summary>
        /// This only suspends the DataGridView's layout, so the control can still repaint between
        /// BeginUpdate and EndUpdate. UltraGrid's BeginUpdate stops the grid from painting until
        /// EndUpdate is called.
        /// </summary>
        public void BeginUpdate() { View.SuspendLayout(); }
        public void EndUpdate() { View.ResumeLayout(); View.Invalidate(); }

        internal void ShowSelected(UltraGridRow row)
        {
            int y = ViewIndex(row);
            if (y >= 0) View.Rows[y].Selected = row.Selected;
        }

        internal void ShowHidden(UltraGridRow row)
        {
            int y = ViewIndex(row);
            if (y < 0) return;
            if (row.Hidden && View.CurrentCellAddress.Y == y) View.CurrentCell = null;
            View.Rows[y].Visible = !row.Hidden;
        }

        /// <summary>Adds the DataGridView column for an unbound grid column.</summary>
        internal void ShowColumn(UltraGridColumn c)
        {
            if (!View.Columns.Contains(c.Key)) View.Columns.Add(new DataGridViewTextBoxColumn { Name = c.Key, HeaderText = c.Header.Caption });
            c.Sync();
        }

        internal void SyncColumns()
        {
            ColumnsCollection cols = DisplayLayout.Bands[0].Columns;
            foreach (UltraGridColumn c in cols) c.Sync();
            // Shown in collection order, except that a column given a VisiblePosition takes that place.
            List<UltraGridColumn> order = new List<UltraGridColumn>(cols);
            order = order.Select((c, i) => new { c, k = c.Header.PositionSet ? c.Header.Position : i, i }).OrderBy(x => x.k).ThenBy(x => x.i).Select(x => x.c).ToList();
            int n = 0;
            foreach (UltraGridColumn c in order) { DataGridViewColumn vc = c.ViewColumn; if (vc != null) vc.DisplayIndex = Math.Min(n++, View.Columns.Count - 1); }
        }

        /// <summary>Copies the layout settings onto the DataGridView.</summary>
        internal void ApplyLayout()
        {
            if (View == null) return;
            View.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.None ? DataGridViewAutoSizeColumnsMode.None : DataGridViewAutoSizeColumnsMode.Fill;
            View.SelectionMode = DisplayLayout.Override.SelectTypeRow == SelectType.Row || DisplayLayout.Override.SelectTypeRow == SelectType.Extended
                ? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.CellSelect;
            View.ReadOnly = DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False;
            Appearance a = DisplayLayout.Override.ActiveRowAppearance;
            if (a != null)
            {
                if (!a.BackColor.IsEmpty) View.DefaultCellStyle.SelectionBackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) View.DefaultCellStyle.SelectionForeColor = a.ForeColor;
            }
            SyncColumns();
        }

        void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
            if (c != null) e.Value = c.Value;
        }

        void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
            if (c != null) c.Row.UnboundValues[c.Column.Key] = e.Value;
        }

        void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridCell c = CellAt(e.RowIndex, e.ColumnIndex);
            if (c != null && c.HasLook) c.ShowLook(e.CellStyle);
            if (c == null || (c.Column.ValueList == null && string.IsNullOrEmpty(c.Column.Format))) return;
            e.Value = c.Column.TextOf(e.Value); e.FormattingApplied = true;
        }

        UltraGridCell CellAt(int rowIndex, int colIndex)
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count || colIndex < 0) return null;
            int ci = DisplayLayout.Bands[0].Columns.IndexOf(View.Columns[colIndex].Name);
            return ci < 0 ? null : Rows[rowIndex].Cells[ci];
        }
    }

    /// <summary>The DataGridView inside the grid; passes keys through the grid's key mappings first.</summary>
    internal class GridView : DataGridView
    {
        readonly UltraGrid grid;
        public GridView(UltraGrid grid) { this.grid = grid; }
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (grid.ProcessMappedKey(keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter) { if (grid.ProcessMappedKey(e.KeyData)) return true; }
            if (e.KeyData == (Keys.Control | Keys.V) && !IsCurrentCellInEditMode && grid.PasteClipboard()) return true;
            return base.ProcessDataGridViewKey(e);
        }
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (rowIndex >= 0 && columnIndex >= 0 && (grid.OnBeforeDeactivate(rowIndex, columnIndex) || grid.OnBeforeCellActivate(rowIndex, columnIndex))) return false;
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }
    }
}
