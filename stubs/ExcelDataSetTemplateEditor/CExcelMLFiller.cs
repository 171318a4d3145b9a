// Stand-in for ExcelDataSetTemplateEditor, written from the callers in this repo (c_excelmau and the report forms:
// new CExcelMLFiller(DataSet, template xml), OperationFailed, ErrorList, Transform(), ExcelMLDocument.Save).
// It fills an Excel 2003 XML (SpreadsheetML) template with the DataSet's tables. A cell whose whole text is a table name
// followed by a column name is a marker - the same markers the .xlsx copies of these templates carry, e.g. "CHngay_ht"
// for column ngay_ht of table CH and "BKSTT" for column stt of table BK. A row holding markers is written once per row
// of the first table it names (the one-row header table CH once, the list table BK once per bill); markers of other
// tables in that row take the same row number, or row 0 of a one-row table. An empty table leaves its row with the
// markers cleared; an empty value leaves its cell empty. Rows below a repeated row move down, and the sheet's
// ExpandedRowCount grows to match.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace ExcelDataSetTemplateEditor
{
    public class CExcelMLFiller
    {
        private const string SS = "urn:schemas-microsoft-com:office:spreadsheet";

        private readonly List<DataTable> _tables = new List<DataTable>();
        private readonly List<string> _errors = new List<string>();

        public CExcelMLFiller(DataSet ds, string xmlTemplate)
        {
            if (ds == null) { Fail("The DataSet is null."); return; }
            // longest table name first, so that a name that begins another (B, BK) does not take its markers
            _tables = ds.Tables.Cast<DataTable>().Where(t => !string.IsNullOrEmpty(t.TableName))
                .OrderByDescending(t => t.TableName.Length).ToList();
            try
            {
                // kept as given, so that Save adds no indentation inside formatted (html) cell text
                ExcelMLDocument = new XmlDocument { PreserveWhitespace = true };
                ExcelMLDocument.LoadXml(xmlTemplate);
            }
            catch (Exception ex) { Fail("The template is not valid XML: " + ex.Message); return; }
            if (ExcelMLDocument.GetElementsByTagName("Table", SS).Count == 0)
                Fail("The template holds no SpreadsheetML worksheet table.");
        }

        /// <summary>The template, filled by Transform.</summary>
        public XmlDocument ExcelMLDocument { get; private set; }

        public bool OperationFailed { get; private set; }

        public List<string> ErrorList { get { return _errors; } }

        public void Transform()
        {
            if (OperationFailed) return;
            try
            {
                foreach (XmlElement table in ExcelMLDocument.GetElementsByTagName("Table", SS).Cast<XmlElement>().ToList())
                    FillTable(table);
            }
            catch (Exception ex) { Fail(ex.Message); }
        }

        private void Fail(string error)
        {
            OperationFailed = true;
            _errors.Add(error);
        }

        private void FillTable(XmlElement table)
        {
            int added = 0;
            List<XmlElement> rows = table.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Row" && e.NamespaceURI == SS).ToList();
            foreach (XmlElement row in rows)
            {
                if (added > 0) AddToIndex(row, added);
                DataTable drive = Markers(row).Select(m => m.Item2.Table).FirstOrDefault();
                if (drive == null) continue;
                int n = drive.Rows.Count;
                List<XmlElement> copies = new List<XmlElement> { row };
                XmlNode after = row;
                for (int i = 1; i < n; i++)
                {
                    XmlElement copy = (XmlElement)row.CloneNode(true);
                    copy.RemoveAttribute("Index", SS);
                    table.InsertAfter(copy, after);
                    after = copy;
                    copies.Add(copy);
                }
                for (int i = 0; i < copies.Count; i++)
                    foreach (Tuple<XmlElement, DataColumn> m in Markers(copies[i]))
                    {
                        DataTable t = m.Item2.Table;
                        int r = i < t.Rows.Count && n > 0 ? i : (t.Rows.Count == 1 && n > 0 ? 0 : -1);
                        SetValue(m.Item1, m.Item2, r < 0 ? null : t.Rows[r][m.Item2]);
                    }
                if (n > 1) added += n - 1;
            }
            if (added > 0) AddToIndex(table, added, "ExpandedRowCount");
        }

        private static void AddToIndex(XmlElement e, int added, string name = "Index")
        {
            int v;
            if (e.HasAttribute(name, SS) && int.TryParse(e.GetAttribute(name, SS), out v))
                e.SetAttribute(name, SS, (v + added).ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The Data elements of the row's cells whose whole text names a table and one of its columns.</summary>
        private List<Tuple<XmlElement, DataColumn>> Markers(XmlElement row)
        {
            List<Tuple<XmlElement, DataColumn>> list = new List<Tuple<XmlElement, DataColumn>>();
            foreach (XmlElement cell in row.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == "Cell" && e.NamespaceURI == SS))
            {
                XmlElement data = cell.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Data" && e.NamespaceURI == SS);
                if (data == null) continue;
                string text = data.InnerText.Trim();
                foreach (DataTable t in _tables)
                {
                    if (text.Length <= t.TableName.Length || !text.StartsWith(t.TableName, StringComparison.Ordinal)) continue;
                    string col = text.Substring(t.TableName.Length);
                    if (!t.Columns.Contains(col)) continue;
                    list.Add(Tuple.Create(data, t.Columns[col]));
                    break;
                }
            }
            return list;
        }

        private static void SetValue(XmlElement data, DataColumn col, object v)
        {
            XmlElement cell = (XmlElement)data.ParentNode;
            cell.RemoveAttribute("Formula", SS);
            string type = "String", text;
            // an empty value leaves the cell without data, as Excel writes an empty cell
            if (v == null || v == DBNull.Value || v.ToString() == "") { cell.RemoveChild(data); return; }
            if (v is DateTime)
            {
                type = "DateTime";
                text = ((DateTime)v).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
            else if (v is bool)
            {
                type = "Boolean";
                text = (bool)v ? "1" : "0";
            }
            else if (v is byte || v is short || v is int || v is long || v is decimal || v is double || v is float
                || v is sbyte || v is ushort || v is uint || v is ulong)
            {
                type = "Number";
                text = ((IFormattable)v).ToString(null, CultureInfo.InvariantCulture);
            }
            else text = v.ToString();
            data.InnerXml = "";
            data.SetAttribute("Type", SS, type);
            data.InnerText = text;
        }
    }
}
