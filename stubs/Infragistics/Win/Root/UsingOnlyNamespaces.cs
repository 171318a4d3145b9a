// Stand-in for Infragistics namespaces that the callers in this repo name in using directives only,
// calling none of their members: each holds just an internal marker type that makes the namespace exist.
namespace Infragistics.Win.AppStyling { internal static class NamespaceMarker { } }
namespace Infragistics.Win.EditorButtons { internal static class NamespaceMarker { } }
namespace Infragistics.Win.FormattedLinkLabel { internal static class NamespaceMarker { } }
namespace Infragistics.Win.Printing { internal static class NamespaceMarker { } }
namespace Infragistics.Win.UltraWinGridExcelExport { internal static class NamespaceMarker { } }
namespace Infragistics3.Win.UltraWinGrid.ExcelExport { internal static class NamespaceMarker { } }
