// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors.UltraCheckEditor), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A check box with an Appearance.</summary>
    public class UltraCheckEditor : CheckBox, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; the stand-in applies each setting as it is made.
        public void BeginInit() { }
        public void EndInit() { }
        Appearance appearance;
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => appearance.ApplyTo(this); appearance.ApplyTo(this); } }
        }
    }
}
