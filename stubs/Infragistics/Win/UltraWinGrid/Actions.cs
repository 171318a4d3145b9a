// Stand-in for Infragistics (grid actions and key mappings of Infragistics.Win.UltraWinGrid), written from the callers in this repo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraGridAction
    {
        EnterEditMode, ExitEditMode, AddNewRow, NextCellByTab, PrevCellByTab, NextRowByTab, NextCell, PrevCell,
        BelowCell, AboveCell, NextRow, PrevRow, FirstRowInBand, LastRowInBand, DeleteRows, UndoCell, CommitRow,
        AppendRow, AppendRowBelow, BelowRow, AboveRow, PrevRowInBand, PrevRowFirstCell, LastRowInGrid, FirstRowInGrid, DataRowsScrollToNext,
        ActivateCell, DeactivateCell, ToggleCellSel, Paste, ShowRowFilters, EnterEditModeAndDropdown, CommitRowIfDataChanged,
        ActivateAndScrollRowIntoView, DeleteSelectedRows
    }

    /// <summary>What the grid is doing, matched against key mappings.</summary>
    [Flags]
    public enum UltraGridState
    {
        None = 0, InEdit = 1, Cell = 2, Row = 4, CellFirst = 8, CellLast = 16, RowFirst = 32, RowLast = 64, AddRow = 128
    }

    [Flags]
    public enum SpecialKeys { None = 0, Shift = 1, Ctrl = 2, Alt = 4, All = 7, AltCtrl = 6, ShiftAlt = 5, ShiftCtrl = 3 }

    /// <summary>A key that performs a grid action when the grid's state allows it.</summary>
    public partial class GridKeyActionMapping
    {
        public GridKeyActionMapping(Keys keyCode, UltraGridAction actionCode, UltraGridState stateDisallowed, UltraGridState stateRequired,
            SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
        {
            KeyCode = keyCode; ActionCode = actionCode; StateDisallowed = stateDisallowed; StateRequired = stateRequired;
            SpecialKeysDisallowed = specialKeysDisallowed; SpecialKeysRequired = specialKeysRequired;
        }
        public Keys KeyCode { get; set; }
        public UltraGridAction ActionCode { get; set; }
        public UltraGridState StateDisallowed { get; set; }
        public UltraGridState StateRequired { get; set; }
        public SpecialKeys SpecialKeysDisallowed { get; set; }
        public SpecialKeys SpecialKeysRequired { get; set; }

        internal bool Matches(Keys key, SpecialKeys special, UltraGridState state)
        {
            return key == KeyCode && (special & SpecialKeysDisallowed) == 0 && (special & SpecialKeysRequired) == SpecialKeysRequired
                && (state & StateDisallowed) == 0 && (state & StateRequired) == StateRequired;
        }
    }

    public partial class GridKeyActionMappings : IEnumerable<GridKeyActionMapping>
    {
        readonly List<GridKeyActionMapping> list = new List<GridKeyActionMapping>();
        /// <summary>
        /// Only two default mappings are made here, Tab and Shift+Tab between cells, while the
        /// Infragistics collection starts with many more defaults, such as the arrow-key and Enter
        /// mappings, so a caller that looks up or removes those defaults finds none in this stub.
        /// </summary>
        internal GridKeyActionMappings()
        {
            list.Add(new GridKeyActionMapping(Keys.Tab, UltraGridAction.NextCellByTab, UltraGridState.None, UltraGridState.Cell, SpecialKeys.Shift | SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.None));
            list.Add(new GridKeyActionMapping(Keys.Tab, UltraGridAction.PrevCellByTab, UltraGridState.None, UltraGridState.Cell, SpecialKeys.Ctrl | SpecialKeys.Alt, SpecialKeys.Shift));
        }
        public int Count { get { return list.Count; } }
        public GridKeyActionMapping this[int index] { get { return list[index]; } }
        public int Add(GridKeyActionMapping mapping) { list.Add(mapping); return list.Count - 1; }
        public void Remove(GridKeyActionMapping mapping) { list.Remove(mapping); }
        public void Clear() { list.Clear(); }
        /// <summary>Enumerates a copy, so callers may add while walking the list.</summary>
        public IEnumerator<GridKeyActionMapping> GetEnumerator() { return ((IEnumerable<GridKeyActionMapping>)list.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public partial class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    // Parameter types of handlers that the callers declare but do not attach to any event.
    public class AfterSelectChangeEventArgs : EventArgs { }
    public class AfterColPosChangedEventArgs : EventArgs { }
    /// <summary>Handler of UltraGrid.AfterSelectChange.</summary>
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public enum MultiCellOperation { Copy, Cut, Delete, Paste, Undo, Redo }
    [Flags]
    public enum AllowMultiCellOperation { Default = 0, None = 1, Copy = 2, CopyWithHeaders = 4, Cut = 8, Delete = 16, Paste = 32, Undo = 64, Redo = 128, All = 254 }

    /// <summary>The block of cells an operation covers.</summary>
    public class MultiCellOperationCells
    {
        public MultiCellOperationCells(int rowCount, int columnCount) { RowCount = rowCount; ColumnCount = columnCount; }
        public int RowCount { get; }
        public int ColumnCount { get; }
    }

    public class BeforeMultiCellOperationEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforeMultiCellOperationEventArgs(MultiCellOperation operation, MultiCellOperationCells cells) { Operation = operation; Cells = cells; }
        public MultiCellOperation Operation { get; }
        public MultiCellOperationCells Cells { get; }
        public bool DisplayPromptMsg { get; set; } = true;
    }
    public delegate void BeforeMultiCellOperationEventHandler(object sender, BeforeMultiCellOperationEventArgs e);

    public class MultiCellOperationErrorInfo
    {
        public MultiCellOperationErrorInfo(MultiCellOperation operation, Exception exception) { Operation = operation; Exception = exception; }
        public MultiCellOperation Operation { get; }
        public Exception Exception { get; }
    }

    /// <summary>An operation failed; Cancel keeps the grid from showing the message.</summary>
    public class ErrorEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ErrorEventArgs(MultiCellOperationErrorInfo info) { MultiCellOperationErrorInfo = info; ErrorText = info.Exception.Message; }
        public MultiCellOperationErrorInfo MultiCellOperationErrorInfo { get; }
        public string ErrorText { get; set; }
    }
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class BeforeUltraGridPerformActionEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforeUltraGridPerformActionEventArgs(UltraGridAction action) { UltraGridAction = action; }
        public UltraGridAction UltraGridAction { get; }
    }
    public delegate void BeforeUltraGridPerformActionEventHandler(object sender, BeforeUltraGridPerformActionEventArgs e);

    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class CancelableCellEventArgs : System.ComponentModel.CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    public class BeforeRowsDeletedEventArgs : System.ComponentModel.CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; }
        public bool DisplayPromptMsg { get; set; }
    }
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
}
