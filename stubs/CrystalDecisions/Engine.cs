// Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine, written from the callers in this repo (the
// BC_KT* report forms and 001_Cthuvien/src/ReportHelper.cs). No report engine is rebuilt and the .rpt layout is not read:
// a ReportDocument keeps the file it loaded, the tables given to it and its parameter values, and shows, prints and
// exports those as plain text (see CrystalDecisions.Shared.PlainReport).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class LoadSaveReportException : Exception
    {
        public LoadSaveReportException(string message) : base(message) { }
    }

    public class ParameterFieldDefinition
    {
        internal readonly ParameterField Field;
        internal ParameterFieldDefinition(ParameterField field) { Field = field; }
        public string Name { get { return Field.Name; } }
        public string ParameterFieldName { get { return Field.Name; } }
        public string ReportName { get { return Field.ReportName; } }
        public FieldValueType ValueType { get { return Field.ParameterValueType; } }
        /// <summary>Whether the parameter is fed from a subreport link; the stand-in has no subreports.</summary>
        public bool IsLinked() { return false; }
    }

    public class ParameterFieldDefinitions : IEnumerable
    {
        private readonly ParameterFields _fields;
        internal ParameterFieldDefinitions(ParameterFields fields) { _fields = fields; }
        public int Count { get { return _fields.Count; } }
        public ParameterFieldDefinition this[int index] { get { return new ParameterFieldDefinition(_fields[index]); } }
        public IEnumerator GetEnumerator()
        {
            foreach (ParameterField f in _fields) yield return new ParameterFieldDefinition(f);
        }
    }

    public class DataDefinition
    {
        internal DataDefinition(ParameterFields fields) { ParameterFields = new ParameterFieldDefinitions(fields); }
        public ParameterFieldDefinitions ParameterFields { get; }
    }

    /// <summary>A table of the report: its name and the rows given to it.</summary>
    public class Table
    {
        internal DataTable Data;
        internal Table(DataTable data) { Data = data; }
        public string Name { get { return Data.TableName; } }
        public void SetDataSource(DataTable val) { Data = val; }
        public void SetDataSource(DataSet val) { if (val.Tables.Count > 0) Data = val.Tables[0]; }
    }

    public class Tables : IEnumerable
    {
        internal readonly List<Table> List = new List<Table>();
        public int Count { get { return List.Count; } }
        public Table this[int index] { get { return List[index]; } }
        public Table this[string name] { get { return List.Find(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)); } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; } = "";
    }

    public class ReportDocument : Component
    {
        private readonly ParameterFields _pars = new ParameterFields();

        public ReportDocument() { DataDefinition = new DataDefinition(_pars); }

        /// <summary>The report file loaded; "" before Load.</summary>
        public string FileName { get; set; } = "";
        public bool IsLoaded { get { return FileName != ""; } }
        public ParameterFields ParameterFields { get { return _pars; } }
        public DataDefinition DataDefinition { get; }
        public Database Database { get; } = new Database();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public ExportOptions ExportOptions { get; } = new ExportOptions();

        public void Load(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new LoadSaveReportException("Load report failed: " + filename);
            FileName = filename;
        }

        public void SetDataSource(DataTable dataTable)
        {
            Database.Tables.List.Clear();
            Database.Tables.List.Add(new Table(dataTable));
        }

        public void SetDataSource(DataSet dataSet)
        {
            Database.Tables.List.Clear();
            foreach (DataTable t in dataSet.Tables) Database.Tables.List.Add(new Table(t));
        }

        /// <summary>Sets the named parameter, adding it the first time the name is given.</summary>
        public void SetParameterValue(string name, object val)
        {
            ParameterField p = _pars[name];
            if (p == null) { p = new ParameterField { Name = name }; _pars.List.Add(p); }
            Assign(p, val);
        }

        /// <summary>Sets the parameter at the position; positions past the known ones add parameters named by position.</summary>
        public void SetParameterValue(int index, object val)
        {
            if (index < 0) throw new ArgumentOutOfRangeException("index");
            while (_pars.Count <= index) _pars.List.Add(new ParameterField { Name = "Param" + _pars.Count });
            Assign(_pars[index], val);
        }

        private static void Assign(ParameterField p, object val)
        {
            p.CurrentValue = val;
            p.HasCurrentValue = true;
            if (val is bool) p.ParameterValueType = FieldValueType.BooleanField;
            else if (val is DateTime) p.ParameterValueType = FieldValueType.DateTimeField;
            else if (val is int || val is long || val is short || val is double || val is decimal || val is float)
                p.ParameterValueType = FieldValueType.NumberField;
            else p.ParameterValueType = FieldValueType.StringField;
        }

        internal List<string> Lines()
        {
            List<DataTable> tables = new List<DataTable>();
            foreach (Table t in Database.Tables.List) tables.Add(t.Data);
            return PlainReport.Lines(FileName, _pars, tables);
        }

        internal DataTable FirstTable { get { return Database.Tables.Count > 0 ? Database.Tables[0].Data : null; } }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            PlainReport.Write(formatType, fileName, Lines());
        }

        /// <summary>Exports with ExportOptions: only a disk file is a destination here.</summary>
        public void Export()
        {
            DiskFileDestinationOptions disk = ExportOptions.DestinationOptions as DiskFileDestinationOptions;
            if (ExportOptions.ExportDestinationType != ExportDestinationType.DiskFile || disk == null)
                throw new NotSupportedException("Only export to a disk file is supported.");
            ExportToDisk(ExportOptions.ExportFormatType, disk.DiskFileName);
        }

        /// <summary>Prints the report's lines on PrintOptions.PrinterName (or the default printer).</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            List<string> lines = Lines();
            using (PrintDocument doc = new PrintDocument())
            {
                if (PrintOptions.PrinterName != "") doc.PrinterSettings.PrinterName = PrintOptions.PrinterName;
                doc.PrinterSettings.Copies = (short)Math.Max(1, nCopies);
                doc.PrinterSettings.Collate = collated;
                int next = 0;
                doc.PrintPage += (s, e) =>
                {
                    using (Font f = new Font(FontFamily.GenericSansSerif, 9))
                    {
                        float y = e.MarginBounds.Top, h = f.GetHeight(e.Graphics);
                        while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(lines[next++], f, Brushes.Black, e.MarginBounds.Left, y);
                            y += h;
                        }
                    }
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
        }

        public void Close()
        {
            FileName = "";
            Database.Tables.List.Clear();
            _pars.List.Clear();
        }
    }
}

namespace CrystalDecisions.CrystalReports.ViewerObjectModel
{
    /// <summary>Named by a using directive only; no caller uses a type of this namespace.</summary>
    internal static class NamespaceMarker { }
}

namespace CrystalDecisions.ReportSource
{
    /// <summary>Named by using directives only; no caller uses a type of this namespace.</summary>
    internal static class NamespaceMarker { }
}
