// Stand-in for Infragistics (Infragistics.Win.ValueList and its items), written from the callers in this repo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A list that maps data values to display texts (a grid column's ValueList, a drop down).</summary>
    public partial interface IValueList
    {
        /// <summary>The display text for a data value, or null when the value is not in the list.</summary>
        string GetText(object dataValue, ref int index);
        /// <summary>The data value for a display text, or null when the text is not in the list.</summary>
        object GetValue(string text, ref int index);
    }

    public partial class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }

        string displayText;
        public object DataValue { get; set; }
        public string DisplayText { get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); } set { displayText = value; DisplayTextChanged?.Invoke(this, EventArgs.Empty); } }
        /// <summary>Raised when DisplayText is set, so a list showing the item can redraw it.</summary>
        internal event EventHandler DisplayTextChanged;
        public CheckState CheckState { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public Appearance Appearance { get; set; } = new Appearance();
        public override string ToString() { return DisplayText; }
    }

    public partial class ValueListItemsCollection : IEnumerable<ValueListItem>, IList
    {
        readonly List<ValueListItem> list = new List<ValueListItem>();
        /// <summary>Raised after any change of the items.</summary>
        public event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        /// <summary>Raised, with the item as sender, when the DisplayText of an item added here changes.</summary>
        public event EventHandler ItemChanged;
        void Watch(ValueListItem item) { item.DisplayTextChanged -= OnItemChanged; item.DisplayTextChanged += OnItemChanged; }
        void OnItemChanged(object sender, EventArgs e) { ItemChanged?.Invoke(sender, e); }

        public int Count { get { return list.Count; } }
        public ValueListItem this[int index] { get { return list[index]; } }
        public ValueListItem Add(ValueListItem item) { list.Add(item); Watch(item); OnChanged(); return item; }
        public ValueListItem Add(object dataValue) { return Add(new ValueListItem(dataValue)); }
        public ValueListItem Add(object dataValue, string displayText) { return Add(new ValueListItem(dataValue, displayText)); }
        public void AddRange(ValueListItem[] items) { list.AddRange(items); foreach (ValueListItem it in items) Watch(it); OnChanged(); }
        public void Insert(int index, ValueListItem item) { list.Insert(index, item); Watch(item); OnChanged(); }
        public void Remove(ValueListItem item) { list.Remove(item); OnChanged(); }
        public void RemoveAt(int index) { list.RemoveAt(index); OnChanged(); }
        public void Remove(int index) { RemoveAt(index); }
        public void Clear() { list.Clear(); OnChanged(); }
        public bool Contains(ValueListItem item) { return list.Contains(item); }
        public int IndexOf(ValueListItem item) { return list.IndexOf(item); }
        public ValueListItem[] All { get { return list.ToArray(); } }
        public IEnumerator<ValueListItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        object IList.this[int index] { get { return list[index]; } set { list[index] = (ValueListItem)value; Watch(list[index]); OnChanged(); } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { Add(value as ValueListItem ?? new ValueListItem(value)); return list.Count - 1; }
        bool IList.Contains(object value) { return list.Contains(value as ValueListItem); }
        int IList.IndexOf(object value) { return list.IndexOf(value as ValueListItem); }
        void IList.Insert(int index, object value) { Insert(index, (ValueListItem)value); }
        void IList.Remove(object value) { Remove(value as ValueListItem); }
        object ICollection.SyncRoot { get { return list; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)list).CopyTo(array, index); }
    }

    public partial class ValueList : IValueList
    {
        public ValueList() { }
        public ValueList(int key) { Key = key.ToString(); }
        public string Key { get; set; }
        public object Tag { get; set; }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        public Appearance Appearance { get; set; } = new Appearance();
        public int SelectedIndex { get; set; } = -1;
        /// <summary>
        /// DisplayStyle is only stored in this stub: GetText always gives DisplayText, while
        /// Infragistics uses this style to show the data value, the display text or a picture.
        /// </summary>
        public ValueListDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// SortStyle is only stored as well: items stay in the order they were added, while
        /// Infragistics sorts the list it shows by this style.
        /// </summary>
        public ValueListSortStyle SortStyle { get; set; }

        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem it in ValueListItems) if (Same(it.DataValue, dataValue)) return it;
            return null;
        }

        public string GetText(object dataValue, ref int index)
        {
            for (int i = 0; i < ValueListItems.Count; i++)
                if (Same(ValueListItems[i].DataValue, dataValue)) { index = i; return ValueListItems[i].DisplayText; }
            index = -1; return null;
        }

        public object GetValue(string text, ref int index)
        {
            for (int i = 0; i < ValueListItems.Count; i++)
                if (string.Equals(ValueListItems[i].DisplayText, text, StringComparison.CurrentCultureIgnoreCase)) { index = i; return ValueListItems[i].DataValue; }
            index = -1; return null;
        }

        internal static bool Same(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            return a.Equals(b) || string.Equals(Convert.ToString(a), Convert.ToString(b));
        }
    }

    public enum ValueListDisplayStyle { Default, DisplayText, DataValue, Picture, DisplayTextAndPicture, DataValueAndPicture }
    public enum ValueListSortStyle { None, Ascending, Descending }
}
