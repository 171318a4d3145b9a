// Stand-in for Infragistics (enums of Infragistics.Win.UltraWinGrid), written from the callers in this repo.
namespace Infragistics.Win.UltraWinGrid
{
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum EmptyRowStyle { AlignWithDataRows, PrefixWithEmptyCell, HideRowSelector, ExtendFirstCell, ExtendRowSelector, AutoFill }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowAddNew { Default, No, Yes, TemplateOnTop, TemplateOnBottom, FixedAddRowOnTop, FixedAddRowOnBottom, TemplateOnTopWithTabRepeat, RepeatPreviousValues }
    public enum FixedRowIndicator { Default, None, Button, Image }
    public enum FixedRowSortOrder { Default, DisplayOrder, Sorted }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum RowFilterAction { Default, DisableFilteredOutRows, HideFilteredOutRows, AppearancesOnly }
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree, AutoNoLimit }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag, Row }
    public enum TipStyle { Default, Show, Hide }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic, RowBrowse }
    public enum ScrollStyle { Immediate, Deferred }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }
    public enum TabNavigation { NextCell, NextControl }
}
