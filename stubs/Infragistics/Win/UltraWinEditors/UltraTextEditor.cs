// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors.UltraTextEditor), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A text box whose Appearance sets its colours, font and text alignment.</summary>
    public partial class UltraTextEditor : TextBox
    {
        Appearance appearance;
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => EditorLook.Show(this, appearance); EditorLook.Show(this, value); } }
        }
        public object Value { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
    }
}
