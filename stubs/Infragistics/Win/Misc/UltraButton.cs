// Stand-in for Infragistics (Infragistics.Win.Misc.UltraButton), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A button with an Appearance and a ButtonStyle.</summary>
    public partial class UltraButton : Button
    {
        Appearance appearance;
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => Show(); Show(); } }
        }
        void Show()
        {
            appearance.ApplyTo(this);
            TextAlign = appearance.GetTextAlign(TextAlign);
            System.Drawing.Image img = appearance.GetImage(ImageList); if (img != null) Image = img;
        }
    }
}
