// Stand-in for Infragistics' Excel document namespaces (Infragistics.Documents.Excel, Infragistics.Excel).
// The callers in this repo name them in using directives only and call none of their members, so
// each holds just an internal marker type that makes the namespace exist.
namespace Infragistics.Documents.Excel
{
    internal static class NamespaceMarker { }
}

namespace Infragistics.Excel
{
    internal static class NamespaceMarker { }
}
