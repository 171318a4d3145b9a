// Stand-in for Infragistics (Infragistics.Win.Misc.UltraButton and its base UltraButtonBase), written from the callers in this repo.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A button with an Appearance and a ButtonStyle; the other look settings are only stored.</summary>
    public partial class UltraButtonBase : Button
    {
        Appearance appearance;
        public UIElementButtonStyle ButtonStyle { get; set; }
        public string StyleLibraryName { get; set; }
        public bool ShowOutline { get; set; } = true;
        public Size ImageSize { get; set; }
        public Color ImageTransparentColor { get; set; } = Color.Empty;
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        /// <summary>GDIPlus draws the text through GDI+ (UseCompatibleTextRendering), GDI through GDI.</summary>
        public TextRenderingMode TextRenderingMode
        {
            get { return UseCompatibleTextRendering ? TextRenderingMode.GDIPlus : TextRenderingMode.GDI; }
            set { UseCompatibleTextRendering = value == TextRenderingMode.GDIPlus; }
        }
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

    public partial class UltraButton : UltraButtonBase { }
}
