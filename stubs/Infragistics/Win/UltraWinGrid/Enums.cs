// Stand-in for Infragistics (enums of Infragistics.Win.UltraWinGrid), written from the callers in this repo.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// In the column code of this stub, any style other than None sets a shown column's FillWeight
    /// from its Width rather than its Width, so ExtendLastColumn acts no differently from
    /// ResizeAllColumns, while Infragistics widens only the last column.
    /// </summary>
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum EmptyRowStyle { AlignWithDataRows, PrefixWithEmptyCell, HideRowSelector, ExtendFirstCell, ExtendRowSelector, AutoFill }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
    public enum AllowAddNew { Default, No, Yes, TemplateOnTop, TemplateOnBottom, FixedAddRowOnTop, FixedAddRowOnBottom, TemplateOnTopWithTabRepeat, RepeatPreviousValues }
    public enum FixedRowIndicator { Default, None, Button, Image }
    public enum FixedRowSortOrder { Default, DisplayOrder, Sorted, FixOrder }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum RowFilterAction { Default, DisableFilteredOutRows, HideFilteredOutRows, AppearancesOnly }
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree, AutoNoLimit }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag, Row }
    public enum TipStyle { Default, Show, Hide, ShowAlways }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic, RowBrowse }
    public enum ScrollStyle { Immediate, Deferred }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
    /// <summary>
    /// In the column code of this stub, every value but AllowEdit only makes the shown column
    /// read-only, whereas Infragistics also keeps Disabled cells from being activated.
    /// </summary>
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum RowSelectorHeaderStyle { Default, None, ExtendFirstColumn, SeparateElement, ColumnChooserButton }
    public enum TabNavigation { NextCell, NextControl }
    public enum ColumnStyle
    {
        Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar,
        Date, DateTime, Time, Double, DoubleNonNegative, Integer, IntegerNonNegative, Currency, CurrencyNonNegative, URL, Image, Color, Font
    }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnCellActivate, OnRowActivate }
    public enum RowUpdateCancelAction { CancelUpdate, RetainDataAndActivation }
    public enum LoadStyle { PreloadRows, LoadOnDemand }
    public enum DropDownSearchMethod { Default, Linear, Binary, StartsWith }
    public enum HeaderCheckBoxVisibility { Default, Never, Always, AlwaysVisible, WhenUsingCheckEditor }
    public enum HeaderCheckBoxSynchronization { Default, None, Band, RowsCollection }
    public enum HeaderCheckBoxAlignment { Default, Left, Right, Center, Middle, Top, Bottom }
    public enum ExcludeFromColumnChooser { Default, True, False }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum GroupByMode { Default, Value, Text, Date, FirstCharacter, OutlookDate }
    public enum FilterUIType { Default, HeaderIcons, FilterRow }
    public enum FilterOperatorDefaultValue { Default, Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, Match, StartsWith, Contains, EndsWith }
    public enum SummaryType { Average, Count, Custom, Maximum, Minimum, Sum, Formula }
    [System.Flags]
    public enum SummaryDisplayAreas { Default = 0, None = 1, Top = 2, TopFixed = 4, Bottom = 8, BottomFixed = 16, GroupByRowsFooter = 32, InGroupByRows = 64, HideDataRowFooters = 128 }
    public enum AllowRowSummaries { Default, False, True, BasedOnDataType, SingleSummary, SingleSummaryBasedOnDataType }
}
