// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors.UltraTextEditor), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButtonEventArgs : System.EventArgs { }
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    /// <summary>A text box whose Appearance sets its colours, font and text alignment.</summary>
    public partial class UltraTextEditor : TextBox, TextEditorControlBase, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; the stand-in applies each setting as it is made.
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>Raised when one of the editor's buttons is clicked (the callers add none, so it is not raised).</summary>
        public event EditorButtonEventHandler EditorButtonClick;
        Appearance appearance;
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => EditorLook.Show(this, appearance); EditorLook.Show(this, value); } }
        }
        public object Value { get { return Text; } set { Text = value == null ? "" : value.ToString(); } }
        /// <summary>Raised when the text, the editor's value, changes.</summary>
        public event System.EventHandler ValueChanged;
        protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); ValueChanged?.Invoke(this, System.EventArgs.Empty); }
        public string StyleSetName { get; set; }
    }
}
