// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors.TextEditorControlBase), written from the callers in this repo.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// What the callers reach through a cast to TextEditorControlBase on both UltraTextEditor (a TextBox) and
    /// UltraComboEditor (a ComboBox); as those stand-ins have different Windows Forms bases, it is an interface they both implement.
    /// </summary>
    public partial interface TextEditorControlBase
    {
        object Value { get; set; }
        Appearance Appearance { get; set; }
        CharacterCasing CharacterCasing { get; set; }
        bool ReadOnly { get; set; }
        /// <summary>Raised when Value changes.</summary>
        event EventHandler ValueChanged;
    }
}
