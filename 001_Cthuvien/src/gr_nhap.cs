/*
 * Editable UltraGrid that applies an entry-oriented layout at creation and changes how typing and
 * Enter behave. The layout is close to GR_lke's but allows updates and new rows and selects whole
 * rows. In OnKeyPress, a printable key or Backspace on a cell that is not being edited starts
 * editing and replaces the cell's whole text with that key. Enter depends on dc_ngang: when false
 * it passes the next row and same column to grid2.P_DAT_CELL, or adds a new row after the last
 * row; when true it tabs with NextRowByTab and, from the add-row, makes up to two grid2.P_DAT_CELL
 * calls.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    public class GR_nhap: UltraGrid
    {
        /// <summary>
        /// Starts false, so OnKeyPress uses its vertical Enter handling until a form sets dc_ngang
        /// to true.
        /// </summary>
        private bool _dc_ngang;
        [Bindable(true), Category("NSD"), DefaultValue(true), Description("Fim enter di chuyển ngang")]
        public bool dc_ngang
        {
            get { return _dc_ngang; }
            set { _dc_ngang = value; }
        }

        protected override void OnCreateControl()
        {
            // Unlike GR_lke there is no DesignMode check, so this layout is also applied inside
            // the designer.
            base.OnCreateControl();

            this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AutoFill;
            this.DisplayLayout.GroupByBox.Hidden = true;
            // Adding rows must be allowed here, since OnKeyPress performs AddNewRow when Enter is
            // pressed on the last row.
            this.DisplayLayout.Override.AllowAddNew = AllowAddNew.RepeatPreviousValues;
            this.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
            this.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.Image;
            this.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinGroup;
            this.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.WithinGroup;
            this.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.FilledDotted;
            this.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.FilledDotted;
            this.DisplayLayout.Override.FixedRowIndicator = FixedRowIndicator.Button;
            this.DisplayLayout.Override.FixedRowSortOrder = FixedRowSortOrder.DisplayOrder;
            this.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;
            this.DisplayLayout.Override.RowSizing = RowSizing.AutoNoLimit;
            this.DisplayLayout.Override.SelectTypeCell = SelectType.Extended;
            this.DisplayLayout.Override.SelectTypeCol = SelectType.Extended;
            // Whole-row selection, whereas GR_lke allows extended row selection.
            this.DisplayLayout.Override.SelectTypeRow = SelectType.Row;
            this.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
            this.DisplayLayout.Scrollbars = Scrollbars.RowBrowse;
            this.DisplayLayout.ScrollStyle = ScrollStyle.Deferred;
            this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.DisplayLayout.MaxColScrollRegions = 1;
            this.DisplayLayout.MaxRowScrollRegions = 1;
            this.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte((0)));

        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            UltraGrid b_gr = this;
            // Every branch below requires b_c to be non-null, so when the grid has no active cell
            // the key gets only the base handling.
            UltraGridCell b_c = b_gr?.ActiveCell;
            if (!dc_ngang)
            {
                    // Cell not yet being edited: Enter moves on, and a printable key or Backspace
                    // starts editing with that key.
                    if ((b_c != null) && (b_c.IsInEditMode == false) && (b_c.CanEnterEditMode == true))
                {
                    if (e.KeyChar == '\r')
                    {
                        // On the last row there is no next row to pass, so a new row is added
                        // instead; with 5 rows, Enter on row index 4 adds a row, while on index 2
                        // it passes index 3 and the same column to grid2.P_DAT_CELL.
                        if (b_c.Row.Index + 1 == b_gr.Rows.Count) b_gr.PerformAction(UltraGridAction.AddNewRow);
                        else grid2.P_DAT_CELL(b_gr, b_c.Row.Index + 1, b_c.Column.Index);
                    }
                    // '\r' is a control character, so after Enter this test is false and only
                    // printable keys or Backspace reach the edit step.
                    if (char.IsControl(e.KeyChar) == false || e.KeyChar == (char)Keys.Back)
                    {
                        b_gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Entering edit mode can fail or move the active cell, so the text is
                        // replaced only when the same cell is now in edit mode.
                        if (b_gr.ActiveCell == b_c && b_c.IsInEditMode)
                            {
                            Infragistics.Win.EmbeddableEditorBase editor = b_gr.ActiveCell.EditorResolved;
                            if (editor.SupportsSelectableText)
                                {
                                // Selecting all existing text and then setting SelectedText makes
                                // the first keystroke overwrite the whole cell, and Backspace
                                // empties it.
                                editor.SelectionStart = 0;
                                editor.SelectionLength = editor.TextLength;
                                editor.SelectedText = (e.KeyChar == (char)Keys.Back) ? "" : new string(e.KeyChar, 1);
                                e.Handled = true;
                            }
                        }
                    }
                }
                else if ((b_c != null) && (b_c.IsInEditMode == true) && (b_c.CanEnterEditMode == true))
                    {
                    // While a normal row is being edited Enter only leaves edit mode; on the
                    // add-row nothing happens here, so editing continues.
                    if (e.KeyChar == '\r')
                        {
                        if (b_c.Row.IsAddRow == false) b_gr.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else
            {
                // Horizontal mode: Enter on a cell that is not being edited tabs on with
                // NextRowByTab, and typing starts editing exactly as in the vertical branch.
                if ((b_c != null) && (b_c.IsInEditMode == false) && (b_c.CanEnterEditMode == true))
                {
                    if (e.KeyChar == '\r') b_gr.PerformAction(UltraGridAction.NextRowByTab);
                    if (char.IsControl(e.KeyChar) == false || e.KeyChar == (char)Keys.Back)
                    {
                        b_gr.PerformAction(UltraGridAction.EnterEditMode);
                        if (b_gr.ActiveCell == b_c && b_c.IsInEditMode)
                        {
                            Infragistics.Win.EmbeddableEditorBase editor = b_gr.ActiveCell.EditorResolved;
                            if (editor.SupportsSelectableText)
                            {
                                editor.SelectionStart = 0;
                                editor.SelectionLength = editor.TextLength;
                                editor.SelectedText = (e.KeyChar == (char)Keys.Back) ? "" : new string(e.KeyChar, 1);
                                e.Handled = true;
                            }
                        }
                    }
                }
                else if ((b_c != null) && (b_c.IsInEditMode == true) && (b_c.CanEnterEditMode == true))
                {
                    if (e.KeyChar == '\r')
                    {
                        UltraGridRow b_r = b_c.Row;
                        if (b_r.IsAddRow == false) b_gr.PerformAction(UltraGridAction.ExitEditMode);
                        else
                        {
                            // On the add-row, grid2.P_DAT_CELL is called with the row index one
                            // less and the next column, so from column 2 it gets column 3; the
                            // active cell is then re-read and, if it is not on the add-row, a
                            // second call passes its row with column 0.
                            grid2.P_DAT_CELL(b_gr, b_c.Row.Index - 1, b_c.Column.Index + 1);
                            b_c = b_gr.ActiveCell;
                            if (b_c != null && b_c.Row.IsAddRow == false) grid2.P_DAT_CELL(b_gr, b_c.Row.Index, 0);
                        }
                    }
                }
            }
        }
    }
}
