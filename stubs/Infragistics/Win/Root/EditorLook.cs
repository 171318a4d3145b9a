// Stand-in for Infragistics: shared helper of the editor stand-ins (not a type of the suite).
using System.Windows.Forms;

namespace Infragistics.Win
{
    static class EditorLook
    {
        /// <summary>Copies an appearance onto a text box: colours, font, and TextHAlign as its TextAlign.</summary>
        public static void Show(TextBoxBase box, Appearance a)
        {
            a.ApplyTo(box);
            if (a.TextHAlign == HAlign.Default) return;
            HorizontalAlignment h = a.TextHAlign == HAlign.Center ? HorizontalAlignment.Center : a.TextHAlign == HAlign.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            if (box is TextBox t) t.TextAlign = h;
            else if (box is MaskedTextBox m) m.TextAlign = h;
        }
    }
}
