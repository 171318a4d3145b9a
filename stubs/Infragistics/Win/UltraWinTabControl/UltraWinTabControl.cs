// Stand-in for Infragistics (Infragistics.Win.UltraWinTabControl): the callers in this repo name it in
// using directives only and call none of its members, so it holds just an internal marker type.
namespace Infragistics.Win.UltraWinTabControl
{
    internal static class NamespaceMarker { }
}
