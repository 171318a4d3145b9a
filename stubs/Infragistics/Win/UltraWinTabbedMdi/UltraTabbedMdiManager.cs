// Stand-in for Infragistics (Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager), written from the callers in this repo.
// A plain stand-in: it holds the MDI parent; the children stay ordinary MDI windows (no tabs are drawn).
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        public UltraTabbedMdiManager() { }
        public UltraTabbedMdiManager(IContainer container) { if (container != null) container.Add(this); }
        public Form MdiParent { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
