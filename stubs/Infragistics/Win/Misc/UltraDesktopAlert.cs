// Stand-in for Infragistics (Infragistics.Win.Misc.UltraDesktopAlert), written from the callers in this repo.
using System.ComponentModel;

namespace Infragistics.Win.Misc
{
    /// <summary>The desktop notice component; 001 only derives from it (alert), members come with their callers.</summary>
    public partial class UltraDesktopAlert : Component
    {
        public UltraDesktopAlert() { }
        public UltraDesktopAlert(IContainer container) { container?.Add(this); }
    }
}
