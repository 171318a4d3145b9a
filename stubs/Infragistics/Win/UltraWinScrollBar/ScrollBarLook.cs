// Stand-in for Infragistics (Infragistics.Win.UltraWinScrollBar.ScrollBarLook), written from the callers in this repo.
namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarViewStyle { Default, Standard, Office2007 }

    /// <summary>The look of a control's scroll bars; only stored (the Windows Forms scroll bars keep the system look).</summary>
    public partial class ScrollBarLook
    {
        public ScrollBarViewStyle ViewStyle { get; set; }
    }
}
