// Stand-in for Infragistics (UltraGridBase, UltraDropDownBase of Infragistics.Win.UltraWinGrid), written from the callers in this repo.
// The callers only cast a grid, a combo or a drop down to these to reach the members below. UltraCombo is a ComboBox here,
// so the bases are interfaces that UltraGrid, UltraDropDown and UltraCombo implement.
namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>What grids and drop downs share: the bound data, the layout, the rows and the active row.</summary>
    public partial interface UltraGridBase
    {
        object DataSource { get; set; }
        UltraGridLayout DisplayLayout { get; }
        RowsCollection Rows { get; }
        UltraGridRow ActiveRow { get; set; }
        UltraGridCell ActiveCell { get; set; }
    }

    /// <summary>A list of rows to choose from: ValueMember is the value, DisplayMember the text shown.</summary>
    public partial interface UltraDropDownBase : UltraGridBase
    {
        string ValueMember { get; set; }
        string DisplayMember { get; set; }
        UltraGridRow SelectedRow { get; set; }
    }
}
