// Stand-in for Infragistics (Infragistics.Win.UltraWinTabs.TabStyle), written from the callers in this repo.
namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Office, Office2007, VisualStudio, VisualStudio2005 }
}
