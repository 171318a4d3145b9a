// Stand-in for Infragistics (Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit), written from the callers in this repo.
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
    public enum EditAsType { UseSpecifiedMask, String, Integer, Double, Currency, DateTime, Date, Mask }
    public class MaskChangedEventArgs : System.EventArgs { }

    /// <summary>
    /// A masked text box. InputMask takes the form "{LOC}dd/mm/yyyy": d, m, y, n, # and 9 are digits, other characters
    /// are literals; it is shown through MaskedTextBox.Mask.
    /// </summary>
    public partial class UltraMaskedEdit : MaskedTextBox
    {
        Appearance appearance;
        string inputMask = "";
        public delegate void MaskChangedEventHandler(object sender, MaskChangedEventArgs e);
        /// <summary>Raised when the text under the mask changes.</summary>
        public new event MaskChangedEventHandler MaskChanged;
        protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); MaskChanged?.Invoke(this, new MaskChangedEventArgs()); }
        public MaskMode ClipMode { get; set; }
        public EditAsType EditAs { get; set; }
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => EditorLook.Show(this, appearance); EditorLook.Show(this, value); } }
        }
        public string InputMask
        {
            get { return inputMask; }
            set
            {
                inputMask = value ?? "";
                string text = Text;
                Mask = ToMask(inputMask);
                Text = text;
            }
        }

        /// <summary>The MaskedTextBox mask for an input mask: digits placeholders become 0, the rest stays literal.</summary>
        static string ToMask(string m)
        {
            m = m.Replace("{LOC}", "");
            StringBuilder b = new StringBuilder();
            foreach (char c in m)
            {
                if ("dmyhn#9".IndexOf(char.ToLowerInvariant(c)) >= 0) b.Append('0');
                else if ("0La?&C#9AaLl<>|\\".IndexOf(c) >= 0) b.Append('\\').Append(c);
                else b.Append(c);
            }
            return b.ToString();
        }
    }
}
