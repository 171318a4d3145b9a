// Stand-in for Infragistics (Infragistics.Win.UltraWinDataSource.UltraDataSource), written from the callers in this repo.
using System;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>A data source for grids whose columns and rows are set in code; kept in a DataTable a grid binds to.</summary>
    public partial class UltraDataSource : Component
    {
        public UltraDataSource() { Band = new UltraDataBand(Table); Rows = new UltraDataRowsCollection(Table); }
        public UltraDataSource(IContainer container) : this() { container?.Add(this); }
        /// <summary>The table that holds the columns and rows.</summary>
        public DataTable Table { get; } = new DataTable("Band 0");
        public UltraDataBand Band { get; }
        public UltraDataRowsCollection Rows { get; }
    }

    public partial class UltraDataBand
    {
        internal UltraDataBand(DataTable t) { Columns = new UltraDataColumnsCollection(t); }
        public UltraDataColumnsCollection Columns { get; }
    }

    public partial class UltraDataColumnsCollection
    {
        readonly DataTable t;
        internal UltraDataColumnsCollection(DataTable t) { this.t = t; }
        public int Count { get { return t.Columns.Count; } }
        public DataColumn Add(string key) { return t.Columns.Add(key, typeof(string)); }
        public DataColumn Add(string key, Type dataType) { return t.Columns.Add(key, dataType); }
        public void Clear() { t.Columns.Clear(); }
    }

    public partial class UltraDataRowsCollection
    {
        readonly DataTable t;
        internal UltraDataRowsCollection(DataTable t) { this.t = t; }
        public int Count { get { return t.Rows.Count; } }
        public DataRow this[int index] { get { return t.Rows[index]; } }
        /// <summary>Adds a row with the values in column order.</summary>
        public DataRow Add(object[] values) { return t.Rows.Add(values); }
        public void Clear() { t.Rows.Clear(); }
        public void RemoveAt(int index) { t.Rows.RemoveAt(index); }
    }
}
