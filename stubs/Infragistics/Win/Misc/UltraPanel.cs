// Stand-in for Infragistics (Infragistics.Win.Misc.UltraPanel), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A panel whose child controls go in ClientArea, a panel filling it.</summary>
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }
        public Panel ClientArea { get; }
    }
}
