/*
 * Subclasses UltraGrid and, only when created outside the designer, applies a fixed look: columns
 * resized to fill the width, empty rows padding the area, a single band with no group-by box or
 * caption, one scroll region each way, multi-column sorting by header clicks, extended selection
 * of cells, columns and rows, a pale active-row highlight and a Times New Roman font. Unlike
 * GR_nhap it sets no add-new or update permissions.
 */
using System;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    public class GR_lke: UltraGrid
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The style is applied only at run time; inside the designer the grid keeps whatever
            // layout was configured there.
            if (DesignMode) return;
            this.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.DisplayLayout.EmptyRowSettings.Style = EmptyRowStyle.AutoFill;
            this.DisplayLayout.GroupByBox.Hidden = true;
            // A new Appearance object is built on each creation and becomes the active-row
            // appearance; RGB 192, 192, 255 gives a pale blue-violet with black text.
            Infragistics.Win.Appearance a = new Infragistics.Win.Appearance();
            a.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            a.ForeColor = System.Drawing.Color.Black;
            this.DisplayLayout.Override.ActiveRowAppearance = a;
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
            this.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;

            // Deferred scrolling moves the rows only when the scroll thumb is released, and no
            // scroll tip is shown while dragging.
            this.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
            this.DisplayLayout.Scrollbars = Scrollbars.RowBrowse;
            this.DisplayLayout.ScrollStyle = ScrollStyle.Deferred;
            // SingleBand shows only the top band of hierarchical data; the band style is
            // OutlookGroupBy, but the group-by box is hidden above, so users have no box to drag
            // columns into.
            this.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.DisplayLayout.MaxColScrollRegions = 1;
            this.DisplayLayout.MaxRowScrollRegions = 1;
            // The last Font constructor argument is the GDI character set.
            this.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte((0)));
        }
    }
}
