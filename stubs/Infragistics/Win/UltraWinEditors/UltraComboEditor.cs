// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors.UltraComboEditor), written from the callers in this repo.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A combo box whose items are ValueListItems (data value + display text); Value is the data value of the chosen item.</summary>
    public partial class UltraComboEditor : ComboBox
    {
        DropDownStyle style;
        public UltraComboEditor()
        {
            Items.Changed += (s, e) =>
            {
                base.Items.Clear();
                foreach (ValueListItem it in Items) base.Items.Add(it);
            };
        }
        public new ValueListItemsCollection Items { get; } = new ValueListItemsCollection();

        public new DropDownStyle DropDownStyle
        {
            get { return style; }
            set { style = value; base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>The data value of the chosen item, else the text typed; setting it chooses the item with that data value.</summary>
        public object Value
        {
            get { return SelectedItem is ValueListItem it ? it.DataValue : (object)Text; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                    if (ValueList.Same(Items[i].DataValue, value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
                Text = value == null ? "" : value.ToString();
            }
        }
    }
}
