// Stand-in for Infragistics (Infragistics.Win.Appearance, FontData), written from the callers in this repo.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>Holds the look of an element; the controls copy it onto their Windows Forms properties.</summary>
    public partial class AppearanceBase
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        object image;
        FontData fontData;

        /// <summary>Raised when a property changes, so the owning control can show it.</summary>
        public event EventHandler Changed;
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        /// <summary>
        /// BorderColor2 and the auto-properties below it, down to ThemedElementAlpha, are only
        /// stored. Setting them raises no Changed, and ApplyTo never copies them, so gradients,
        /// borders, alpha, image alignment and the cursor have no effect here. In Infragistics, the
        /// controls draw them.
        /// </summary>
        public Color BorderColor2 { get; set; } = Color.Empty;
        public Color BorderColor3DBase { get; set; } = Color.Empty;
        public Color BackColorDisabled { get; set; } = Color.Empty;
        public Color BackColorDisabled2 { get; set; } = Color.Empty;
        public Color ForeColorDisabled { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha ImageAlpha { get; set; }
        public int AlphaLevel { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Image ImageBackground { get; set; }
        public ImageBackgroundStyle ImageBackgroundStyle { get; set; }
        public System.Windows.Forms.Cursor Cursor { get; set; }
        public DefaultableBoolean ThemedElementAlpha { get; set; }
        /// <summary>An Image, or an index/key into the owner's image list.</summary>
        public object Image { get { return image; } set { image = value; OnChanged(); } }

        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); OnChanged(); }
        }
        public string TextVAlignAsString
        {
            get { return TextVAlign.ToString(); }
            set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); OnChanged(); }
        }

        public FontData FontData
        {
            get
            {
                if (fontData == null) { fontData = new FontData(); fontData.Changed += (s, e) => OnChanged(); }
                return fontData;
            }
        }
        public bool HasFontData { get { return fontData != null && !fontData.IsEmpty; } }

        /// <summary>The image as a System.Drawing.Image, looked up in the given list when it is an index or key.</summary>
        public Image GetImage(System.Windows.Forms.ImageList list)
        {
            if (image is Image img) return img;
            if (list == null || image == null) return null;
            if (image is int i) return i >= 0 && i < list.Images.Count ? list.Images[i] : null;
            if (image is string k) return list.Images.ContainsKey(k) ? list.Images[k] : null;
            return null;
        }

        /// <summary>Maps TextHAlign/TextVAlign to a ContentAlignment, or the fallback when both are Default.</summary>
        public ContentAlignment GetTextAlign(ContentAlignment fallback)
        {
            if (TextHAlign == HAlign.Default && TextVAlign == VAlign.Default) return fallback;
            int col = TextHAlign == HAlign.Center ? 1 : TextHAlign == HAlign.Right ? 2 : 0;
            int row = TextVAlign == VAlign.Top ? 0 : TextVAlign == VAlign.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        /// <summary>Copies every set value of this appearance onto the given control.</summary>
        public void ApplyTo(System.Windows.Forms.Control c)
        {
            if (c == null) return;
            // Only BackColor, ForeColor and the font reach the control. A translucent BackColor is
            // skipped on controls other than labels, buttons, panels, group boxes and user
            // controls, since Windows Forms refuses it there. Infragistics also draws the second
            // back color, the border and the image.
            if (!backColor.IsEmpty && !(backColor.A < 255 && !SupportsTransparent(c))) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (fontData != null && !fontData.IsEmpty) c.Font = fontData.ToFont(c.Font);
        }

        static bool SupportsTransparent(System.Windows.Forms.Control c)
        {
            return c is System.Windows.Forms.Label || c is System.Windows.Forms.ButtonBase || c is System.Windows.Forms.Panel
                || c is System.Windows.Forms.GroupBox || c is System.Windows.Forms.UserControl;
        }

        public void Reset()
        {
            // Clears only the four backed colors, the image, the font and the text alignment.
            // BorderColor2, the gradient, alpha, cursor and the other stored values keep theirs,
            // unlike Infragistics, where Reset returns every property to its default.
            backColor = backColor2 = foreColor = borderColor = Color.Empty;
            image = null; fontData = null; TextHAlign = HAlign.Default; TextVAlign = VAlign.Default;
            OnChanged();
        }
    }

    public partial class Appearance : AppearanceBase
    {
        public Appearance() { }
        public Appearance(string key) { Key = key; }
        public string Key { get; set; }
    }

    /// <summary>Font settings of an appearance; unset values keep the control's own font.</summary>
    public partial class FontData
    {
        DefaultableBoolean bold, italic, underline, strikeout;
        string name;
        float size;

        public event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public DefaultableBoolean Bold { get { return bold; } set { bold = value; OnChanged(); } }
        public DefaultableBoolean Italic { get { return italic; } set { italic = value; OnChanged(); } }
        public DefaultableBoolean Underline { get { return underline; } set { underline = value; OnChanged(); } }
        public DefaultableBoolean Strikeout { get { return strikeout; } set { strikeout = value; OnChanged(); } }
        public string Name { get { return name; } set { name = value; OnChanged(); } }
        public float SizeInPoints { get { return size; } set { size = value; OnChanged(); } }

        public string BoldAsString { get { return bold.ToString(); } set { Bold = Parse(value); } }
        public string ItalicAsString { get { return italic.ToString(); } set { Italic = Parse(value); } }
        public string UnderlineAsString { get { return underline.ToString(); } set { Underline = Parse(value); } }
        public string StrikeoutAsString { get { return strikeout.ToString(); } set { Strikeout = Parse(value); } }

        static DefaultableBoolean Parse(string s) { return (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), s, true); }

        public bool IsEmpty
        {
            get
            {
                return bold == DefaultableBoolean.Default && italic == DefaultableBoolean.Default && underline == DefaultableBoolean.Default
                    && strikeout == DefaultableBoolean.Default && string.IsNullOrEmpty(name) && size <= 0;
            }
        }

        /// <summary>The given font changed by the values set here.</summary>
        public Font ToFont(Font baseFont)
        {
            if (baseFont == null) baseFont = System.Windows.Forms.Control.DefaultFont;
            FontStyle st = baseFont.Style;
            st = Apply(st, FontStyle.Bold, bold); st = Apply(st, FontStyle.Italic, italic);
            st = Apply(st, FontStyle.Underline, underline); st = Apply(st, FontStyle.Strikeout, strikeout);
            string fam = string.IsNullOrEmpty(name) ? baseFont.FontFamily.Name : name;
            float sz = size > 0 ? size : baseFont.SizeInPoints;
            return new Font(fam, sz, st, GraphicsUnit.Point);
        }

        static FontStyle Apply(FontStyle st, FontStyle f, DefaultableBoolean v)
        {
            if (v == DefaultableBoolean.True) return st | f;
            if (v == DefaultableBoolean.False) return st & ~f;
            return st;
        }

        public void Reset() { bold = italic = underline = strikeout = DefaultableBoolean.Default; name = null; size = 0; OnChanged(); }
    }
}
