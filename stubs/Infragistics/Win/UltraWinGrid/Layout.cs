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
            BandsSerializer = new BandsSerializer(this);
        }
        public BandsCollection Bands { get; }
        /// <summary>Takes the bands the designer made: the first one's columns join the grid's band.</summary>
        public BandsSerializer BandsSerializer { get; }
        public RowsCollection Rows { get { return Grid.Rows; } }
        public LoadStyle LoadStyle { get; set; }
        public UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; }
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
        public Appearance ActiveRowAppearance { get { return activeRow; } set { activeRow = value; grid?.ApplyLayout(); } }
        /// <summary>False keeps the user from deleting rows.</summary>
        public DefaultableBoolean AllowDelete { get; set; }
        /// <summary>None keeps the user from changing column widths.</summary>
        public AllowColSizing AllowColSizing
        {
            get { return allowColSizing; }
            set { allowColSizing = value; if (grid != null) grid.View.AllowUserToResizeColumns = value != AllowColSizing.None; }
        }
        AllowColSizing allowColSizing;
        public TipStyle TipStyleCell { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; grid?.ApplyLayout(); } }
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
        public SelectType SelectTypeRow { get { return selectTypeRow; } set { selectTypeRow = value; grid?.ApplyLayout(); } }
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
            set { rowSelectors = value; if (grid != null) grid.View.RowHeadersVisible = value != DefaultableBoolean.False; }
        }
        DefaultableBoolean rowSelectors;
    }

    public partial class EmptyRowSettings
    {
        public bool ShowEmptyRows { get; set; }
        public EmptyRowStyle Style { get; set; }
    }

    public abstract partial class SpecialBoxBase
    {
        public bool Hidden { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public partial class GroupByBox : SpecialBoxBase
    {
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
    }

    /// <summary>One level of the data; the stand-in shows a single band (the bound table).</summary>
    public partial class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid, int index) { Index = index; Key = "Band " + index; Columns = new ColumnsCollection(grid, this); Override = new UltraGridOverride(grid); }
        /// <summary>A band made by the designer: its columns join a grid through the layout's BandsSerializer.</summary>
        public UltraGridBand(string key, int parentIndex) : this((UltraGrid)null, 0) { Key = key; ParentIndex = parentIndex; }
        public string Key { get; }
        internal int ParentIndex = -1;
        public int Index { get; internal set; }
        public ColumnsCollection Columns { get; }
        public UltraGridOverride Override { get; }
        public bool GroupHeadersVisible { get; set; } = true;
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();
        public string SummaryFooterCaption { get; set; }
    }

    /// <summary>The designer's way of handing bands to the layout.</summary>
    public partial class BandsSerializer
    {
        readonly UltraGridLayout layout;
        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
        /// <summary>The top band's columns join the grid's band (the stand-in shows one band); a child band is kept in Bands.</summary>
        public void Add(UltraGridBand band)
        {
            // Only the top band's columns carry over here. Its Override, Summaries and other
            // settings stay on the passed band object and never reach the grid, whereas in
            // Infragistics the serialized band's settings take effect.
            if (band.ParentIndex < 0) { layout.Bands[0].Columns.TakeAll(band.Columns); layout.Grid.SyncColumns(); }
            else layout.Bands.Add(band);
        }
        public void Add(object band) { if (band is UltraGridBand b) Add(b); }
    }

    /// <summary>Totals the band shows under its rows.</summary>
    public partial class SummarySettings
    {
        internal SummarySettings(SummaryType type, UltraGridColumn column) { SummaryType = type; SourceColumn = column; }
        public SummaryType SummaryType { get; }
        public UltraGridColumn SourceColumn { get; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
    }

    public partial class SummarySettingsCollection : IEnumerable<SummarySettings>
    {
        readonly List<SummarySettings> list = new List<SummarySettings>();
        public int Count { get { return list.Count; } }
        public SummarySettings Add(SummaryType type, UltraGridColumn column) { SummarySettings s = new SummarySettings(type, column); list.Add(s); return s; }
        public void Clear() { list.Clear(); }
        public IEnumerator<SummarySettings> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public partial class BandsCollection : IEnumerable<UltraGridBand>
    {
        readonly List<UltraGridBand> list = new List<UltraGridBand>();
        internal BandsCollection(UltraGridBand first) { list.Add(first); }
        internal void Add(UltraGridBand band) { band.Index = list.Count; list.Add(band); }
        public int Count { get { return list.Count; } }
        /// <summary>
        /// Only an integer index is accepted in this stub, and a bad index throws from the list.
        /// Infragistics also looks bands up by their key string.
        /// </summary>
        public UltraGridBand this[int index] { get { return list[index]; } }
        public IEnumerator<UltraGridBand> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
