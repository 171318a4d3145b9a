// Stand-in for Infragistics (Infragistics.Win.UltraWinDataSource.UltraDataSource), written from the callers in this repo.
using System;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>A data source for grids whose columns and rows are set in code; kept in a DataTable a grid binds to.</summary>
    public partial class UltraDataSource : Component, System.ComponentModel.ISupportInitialize
    {
        // The designer brackets its settings with these; the stand-in applies each setting as it is made.
        public void BeginInit() { }
        public void EndInit() { }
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
        /// <summary>Adds the designer's columns (UltraDataColumn objects) to the table, in order.</summary>
        public void AddRange(object[] columns)
        {
            foreach (object o in columns)
            {
                UltraDataColumn c = (UltraDataColumn)o;
                c.Column = t.Columns.Add(c.Key, c.DataType);
            }
        }
    }

    /// <summary>A column the designer declares; it becomes a DataColumn of the data source's table when added.</summary>
    public partial class UltraDataColumn
    {
        Type dataType = typeof(string);
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; }
        internal DataColumn Column { get; set; }
        /// <summary>The column's type; it can change while the table has no rows.</summary>
        public Type DataType
        {
            get { return dataType; }
            set { dataType = value; if (Column != null && Column.Table.Rows.Count == 0) Column.DataType = value; }
        }
    }

    public partial class UltraDataRowsCollection
    {
        readonly DataTable t;
        internal UltraDataRowsCollection(DataTable t) { this.t = t; }
        public int Count { get { return t.Rows.Count; } }
        public DataRow this[int index] { get { return t.Rows[index]; } }
        /// <summary>Adds a row with the values in column order.</summary>
        public DataRow Add(object[] values) { return t.Rows.Add(values); }
        /// <summary>Adds an empty row.</summary>
        public DataRow Add() { return t.Rows.Add(); }
        public void Clear() { t.Rows.Clear(); }
        public void RemoveAt(int index) { t.Rows.RemoveAt(index); }
        /// <summary>Adds the designer's rows (UltraDataRow objects) to the table, in order.</summary>
        public void AddRange(object[] rows)
        {
            foreach (object o in rows) Add(((UltraDataRow)o).Values);
        }
    }

    /// <summary>A row the designer declares with its values in column order (fewer values leave the rest empty).</summary>
    public partial class UltraDataRow
    {
        public UltraDataRow(object[] values) { Values = values ?? new object[0]; }
        internal object[] Values { get; }
    }
}
