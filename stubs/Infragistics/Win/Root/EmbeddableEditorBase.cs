// Stand-in for Infragistics (Infragistics.Win.EmbeddableEditorBase), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The editor a grid cell uses while in edit mode; works on the TextBox the grid shows for editing.</summary>
    public partial class EmbeddableEditorBase
    {
        readonly TextBoxBase box;
        public EmbeddableEditorBase(TextBoxBase box) { this.box = box; }

        public bool SupportsSelectableText { get { return box != null; } }
        public int SelectionStart { get { return box == null ? 0 : box.SelectionStart; } set { if (box != null) box.SelectionStart = value; } }
        public int SelectionLength { get { return box == null ? 0 : box.SelectionLength; } set { if (box != null) box.SelectionLength = value; } }
        public int TextLength { get { return box == null ? 0 : box.TextLength; } }
        public string SelectedText { get { return box == null ? "" : box.SelectedText; } set { if (box != null) box.SelectedText = value; } }
    }
}
