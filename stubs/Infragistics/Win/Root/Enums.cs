// Stand-in for Infragistics (root enums of Infragistics.Win), written from the callers in this repo.
namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Dashed, Dotted, Etched, Inset, InsetSoft, Raised, RaisedSoft, Rounded1, Rounded1Etched, Rounded3, Rounded4, Rounded4Thick, TwoColor, WindowsVista, FilledDotted }
    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, GlassTop20, GlassTop37, GlassTop50, Office2007Filled }
    public enum GradientAlignment { Default, Element, Container, Client, Form }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand, WindowsXPCommandButton, WindowsVista }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum AutoSuggestFilterMode { Default, StartsWith, Contains }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseHover, OnFocus, OnMouseEnterOrFocus, OnCellActivate, OnRowActivate, Never }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum UIElementButtonStyle
    {
        Default, Automatic, Borderless, BorderlessButton, Button, Button3D, Button3DDock, ButtonSoft, Flat, FlatBorderless,
        Office2007RibbonButton, Office2007RibbonFullButton, Office2010Button, Office2010ButtonSeriesCommandSecondaryLeft,
        Office2013SemiflatButton, Office2013SquarePainted, Rectangular, VistaButton, VisualStudio2005Button, Windows7Button,
        WindowsVista, WindowsVistaButton, WindowsVistaCommandButton, WindowsVistaToolbarButton, WindowsXPCommandButton,
        WindowsXPToolbarButton, PopupBorderless, PopupSoft, ScenicRibbonButton
    }
    public enum ToolTipImage { Default, None, Info, Warning, Error, Custom }
    public enum TextRenderingMode { Default, GDI, GDIPlus }
    public enum TextFlowDirection { Horizontal, Vertical }
    public enum ItemCheckArea { Item, CheckBox }
    public enum EditorWithComboValueSource { SelectedItem, CheckedItems }
    public enum AlphaBlendMode { Default, Disabled, Optimized, Standard }
    public enum Alpha { Default, UseAlphaLevel, Transparent, Opaque }
    public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2007, Office2010, Office2013, WindowsVista }
    public enum DisplayStyle { Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, WindowsVista, Office2007, Office2010, Office2013 }
}
