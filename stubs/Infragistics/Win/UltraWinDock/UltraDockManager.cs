// Stand-in for Infragistics (Infragistics.Win.UltraWinDock), written from the callers in this repo.
// A plain stand-in: the forms set up a dock manager with no panes; it keeps the settings, docks nothing,
// and its tab areas are empty controls.
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinDock
{
    public enum CaptionStyle { Default, Office, Office2007, VisualStudio2005 }
    public enum Location { Left, Right, Top, Bottom }
    public enum DragIndicatorStyle { Default, VisualStudio, VisualStudio2008 }
    public enum DragWindowStyle { Default, Standard, LayeredWindow }
    public enum WindowStyle { Default, Office, Office2007, VisualStudio2005 }

    public class DockGroupSettings
    {
        public UIElementButtonStyle SlidingGroupButtonStyle { get; set; }
        public Location TabLocation { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class DockPaneSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean AllowDockAsTab { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowDragging { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowMaximize { get; set; }
        public DefaultableBoolean AllowMinimize { get; set; }
        public DefaultableBoolean AllowPin { get; set; }
        public DefaultableBoolean AllowResize { get; set; }
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { if (container != null) container.Add(this); }
        public AlphaBlendMode AlphaBlendMode { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public DockGroupSettings DefaultGroupSettings { get; } = new DockGroupSettings();
        /// <summary>
        /// These pane defaults are only kept, and with no panes here nothing reads them;
        /// Infragistics applies them to each pane that leaves its own setting at Default.
        /// </summary>
        public DockPaneSettings DefaultPaneSettings { get; } = new DockPaneSettings();
        public DragIndicatorStyle DragIndicatorStyle { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public bool HideFloatingPanesWhenDeactivated { get; set; }
        /// <summary>
        /// HostControl is only kept: nothing is docked in it, whereas in Infragistics it is the
        /// control whose edges the manager docks its panes along.
        /// </summary>
        public Control HostControl { get; set; }
        public bool ShowMaximizeButton { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public bool ShowMinimizeButton { get; set; }
        public TabStyle UnpinnedTabStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public WindowStyle WindowStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The strip where unpinned panes show their tabs (empty here).</summary>
    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>The area an unpinned pane slides out in (empty here).</summary>
    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }
}
