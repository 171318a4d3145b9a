// Stand-in for Infragistics (UltraGridLayout, UltraGridOverride, bands of Infragistics.Win.UltraWinGrid), written from the callers in this repo.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Grid-wide settings and the bands; the grid reads AutoFitStyle, Override and the band columns.</summary>
    public partial class UltraGridLayout
    {
        internal readonly UltraGrid Grid;
        AutoFitStyle autoFit;
        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Override = new UltraGridOverride(grid);
            Bands = new BandsCollection(new UltraGridBand(grid, 0));
        }
        public BandsCollection Bands { get; }
        public UltraGridOverride Override { get; }
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public AutoFitStyle AutoFitStyle { get { return autoFit; } set { autoFit = value; Grid.ApplyLayout(); } }
        public Scrollbars Scrollbars { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public TabNavigation TabNavigation { get; set; }
    }

    public partial class UltraGridOverride
    {
        readonly UltraGrid grid;
        Appearance activeRow;
        DefaultableBoolean allowUpdate;
        SelectType selectTypeRow;
        internal UltraGridOverride(UltraGrid grid) { this.grid = grid; }
        /// <summary>Look of the active row; shown as the selection colours of the grid.</summary>
        public Appearance ActiveRowAppearance { get { return activeRow; } set { activeRow = value; grid.ApplyLayout(); } }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; grid.ApplyLayout(); } }
        /// <summary>Which operations on several cells at once the user may do (Paste with Ctrl+V).</summary>
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public FixedRowIndicator FixedRowIndicator { get; set; }
        public FixedRowSortOrder FixedRowSortOrder { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public RowFilterAction RowFilterAction { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get { return selectTypeRow; } set { selectTypeRow = value; grid.ApplyLayout(); } }
        public TipStyle TipStyleScroll { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public int CellPadding { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        /// <summary>False hides the row selectors (the DataGridView's row headers).</summary>
        public DefaultableBoolean RowSelectors
        {
            get { return rowSelectors; }
            set { rowSelectors = value; grid.View.RowHeadersVisible = value != DefaultableBoolean.False; }
        }
        DefaultableBoolean rowSelectors;
    }

    public partial class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
        public EmptyRowStyle Style { get; set; }
    }

    public partial class GroupByBox
    {
        public bool Hidden { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>One level of the data; the stand-in shows a single band (the bound table).</summary>
    public partial class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid, int index) { Index = index; Columns = new ColumnsCollection(grid, this); }
        public int Index { get; }
        public ColumnsCollection Columns { get; }
    }

    public partial class BandsCollection : IEnumerable<UltraGridBand>
    {
        readonly List<UltraGridBand> list = new List<UltraGridBand>();
        internal BandsCollection(UltraGridBand first) { list.Add(first); }
        public int Count { get { return list.Count; } }
        public UltraGridBand this[int index] { get { return list[index]; } }
        public IEnumerator<UltraGridBand> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
