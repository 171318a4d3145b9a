// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors.UltraNumericEditor and its bases), written from the callers in this repo.
using System;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    /// <summary>
    /// A text box for numbers. MaskInput ("{LOC}-nnn,nnn.nn": n a digit, "-" allows a sign, "." the decimals)
    /// limits the keys typed; Value is the number typed.
    /// </summary>
    public partial class UltraNumericEditorBase : UltraWinEditorMaskedControlBase
    {
        Appearance appearance;
        string mask = "";
        public char PromptChar { get; set; } = '_';
        public NumericType NumericType { get; set; }
        public string MaskInput { get { return mask; } set { mask = value ?? ""; } }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskClipMode { get; set; }
        public bool AlwaysInEditMode { get; set; }
        /// <summary>The bounds of Value (null: none); a number outside them is brought back to the bound on leaving.</summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        /// <summary>Raised when the number shown changes.</summary>
        public event EventHandler ValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ValueChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (MaxValue != null && Convert.ToDecimal(Value) > Convert.ToDecimal(MaxValue)) Value = MaxValue;
            else if (MinValue != null && Convert.ToDecimal(Value) < Convert.ToDecimal(MinValue)) Value = MinValue;
            base.OnValidating(e);
        }
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => EditorLook.Show(this, appearance); EditorLook.Show(this, value); } }
        }

        /// <summary>The number shown, as NumericType; 0 when the box is empty.</summary>
        public object Value
        {
            get
            {
                string s = Text.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "").Trim();
                if (s == "" || s == "-") s = "0";
                decimal d = decimal.Parse(s, NumberStyles.Number, CultureInfo.CurrentCulture);
                if (NumericType == NumericType.Integer) return (int)d;
                if (NumericType == NumericType.Double) return (double)d;
                return d;
            }
            set { Text = value == null || value is DBNull ? "" : Convert.ToDecimal(value).ToString(Format, CultureInfo.CurrentCulture); }
        }

        int Decimals { get { int i = mask.IndexOf('.'); return i < 0 ? 0 : mask.Length - i - 1; } }
        string Format { get { return "#,##0" + (Decimals > 0 ? "." + new string('#', Decimals) : ""); } }

        /// <summary>Lets through only digits, and a sign or decimal point when the mask has one.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            string k = e.KeyChar.ToString();
            if (k == nf.NegativeSign && mask.Contains("-") && SelectionStart == 0 && !Text.Contains(k)) return;
            if (k == nf.NumberDecimalSeparator && Decimals > 0 && !Text.Contains(k)) return;
            e.Handled = true;
        }
    }

    /// <summary>The base of the masked editors; ReadOnly is the text box's own.</summary>
    public partial class UltraWinEditorMaskedControlBase : TextBox, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; the stand-in applies each setting as it is made.
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraNumericEditor : UltraNumericEditorBase { }
}
