// Stand-in for DevComponents DotNetBar, written from the callers in this repo: the namespaces that callers name in using directives.
namespace DevComponents.DotNetBar.Rendering { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Controls { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.SuperGrid { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.SuperGrid.Style { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Metro.ColorTables { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Schedule { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.TabStrip { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Editors { internal static class NamespaceMarker { } }
namespace DevComponents.Editors.DateTimeAdv { internal static class NamespaceMarker { } }
namespace DevComponents.Editors.IpAddress { internal static class NamespaceMarker { } }
namespace DevComponents.AdvTree { internal static class NamespaceMarker { } }
namespace DevComponents.Schedule.Model { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar { internal static class NamespaceMarker { } }
