// Stand-in for Infragistics (Infragistics.Win.UltraWinEditors.UltraComboEditor), written from the callers in this repo.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A combo box whose items are ValueListItems (data value + display text); Value is the data value of the chosen item.</summary>
    public partial class UltraComboEditor : ComboBox, TextEditorControlBase, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; the stand-in applies each setting as it is made.
        public void BeginInit() { }
        public void EndInit() { }
        DropDownStyle style;
        Appearance appearance;
        object lastValue;
        int dropDownListWidth;
        public UltraComboEditor()
        {
            Items.Changed += (s, e) =>
            {
                base.Items.Clear();
                foreach (ValueListItem it in Items) base.Items.Add(it);
            };
            Items.ItemChanged += (s, e) => { int i = base.Items.IndexOf(s); if (i >= 0) RefreshItem(i); };
        }
        public new ValueListItemsCollection Items { get; } = new ValueListItemsCollection();

        public new DropDownStyle DropDownStyle
        {
            get { return style; }
            set { style = value; base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// The data value of the chosen item, else the text typed; setting it chooses the item with that data value.
        /// Bound to a DataSource, it is the ValueMember of the chosen row (null when none is chosen).
        /// </summary>
        public object Value
        {
            get { return SelectedItem is ValueListItem it ? it.DataValue : DataSource != null ? (SelectedIndex < 0 ? null : SelectedValue) : (object)Text; }
            set
            {
                if (DataSource != null) { if (value == null) SelectedIndex = -1; else SelectedValue = value; return; }
                for (int i = 0; i < Items.Count; i++)
                    if (ValueList.Same(Items[i].DataValue, value)) { SelectedIndex = i; return; }
                SelectedIndex = -1;
                Text = value == null ? "" : value.ToString();
            }
        }

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.Changed += (s, e) => appearance.ApplyTo(this); appearance.ApplyTo(this); } }
        }
        /// <summary>Drops the items and the text, so that a DataSource can take their place.</summary>
        public void Clear() { DataSource = null; Items.Clear(); Text = ""; }
        /// <summary>Reloads the list from the DataSource.</summary>
        public void DataBind() { if (DataSource != null) RefreshItems(); }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        /// <summary>The width of the opened list; 0 or less keeps the control's width.</summary>
        public int DropDownListWidth
        {
            get { return dropDownListWidth; }
            set { dropDownListWidth = value; if (value > 0) DropDownWidth = value; }
        }

        /// <summary>Raised when Value changes.</summary>
        public event EventHandler ValueChanged;
        /// <summary>Raised when the chosen item changes.</summary>
        public event EventHandler SelectionChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            CheckValue();
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); CheckValue(); }
        void CheckValue()
        {
            object v = Value;
            if (ValueList.Same(v, lastValue)) return;
            lastValue = v;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public CharacterCasing CharacterCasing { get; set; }
        /// <summary>When set, the user can neither type nor choose another item; code still sets Value.</summary>
        public bool ReadOnly { get; set; }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (CharacterCasing == CharacterCasing.Upper) e.KeyChar = char.ToUpper(e.KeyChar);
            else if (CharacterCasing == CharacterCasing.Lower) e.KeyChar = char.ToLower(e.KeyChar);
            base.OnKeyPress(e);
            if (ReadOnly) e.Handled = true;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (ReadOnly && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) e.Handled = e.SuppressKeyPress = true;
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ReadOnly && e is HandledMouseEventArgs h) { h.Handled = true; return; }
            base.OnMouseWheel(e);
        }
        protected override void WndProc(ref Message m)
        {
            // A click while read-only only focuses the control, so the list does not open.
            if (ReadOnly && (m.Msg == 0x201 || m.Msg == 0x203)) { Focus(); return; }
            base.WndProc(ref m);
        }
    }
}
