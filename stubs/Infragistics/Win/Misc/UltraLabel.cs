// Stand-in for Infragistics (Infragistics.Win.Misc.UltraLabel), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A label with an Appearance.</summary>
    public class UltraLabel : Label
    {
        Appearance appearance;
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => Show(); Show(); } }
        }
        void Show()
        {
            appearance.ApplyTo(this);
            TextAlign = appearance.GetTextAlign(TextAlign);
        }
    }
}
