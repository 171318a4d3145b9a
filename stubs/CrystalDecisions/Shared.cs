// Stand-in for Crystal Reports' CrystalDecisions.Shared, written from the callers in this repo (export options, the
// parameter list and field value types they name). No report engine is rebuilt here: see Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord,
        Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml, RPTR, ExcelWorkbook
    }

    public enum ExportDestinationType { NoDestination, DiskFile, ExchangeFolder, MicrosoftMail }

    public enum FieldValueType
    {
        Int8sField, Int8uField, Int16sField, Int16uField, Int32sField, Int32uField, NumberField, CurrencyField,
        BooleanField, DateField, TimeField, StringField, TransientMemoField, PersistentMemoField, BlobField,
        DateTimeField, BitmapField, IconField, PictureField, OleField, ChartField, SameAsInputField, UnknownField
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; } = "";
    }

    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; } = ExportFormatType.NoFormat;
        public ExportDestinationType ExportDestinationType { get; set; } = ExportDestinationType.NoDestination;
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    /// <summary>One report parameter: its name and the value last given to it.</summary>
    public class ParameterField
    {
        public string Name { get; set; } = "";
        public string ParameterFieldName { get { return Name; } }
        public string ReportName { get; set; } = "";
        public FieldValueType ParameterValueType { get; set; } = FieldValueType.StringField;
        public object CurrentValue { get; set; }
        public bool HasCurrentValue { get; set; }
    }

    public class ParameterFields : IEnumerable
    {
        internal readonly List<ParameterField> List = new List<ParameterField>();
        public int Count { get { return List.Count; } }
        public ParameterField this[int index] { get { return List[index]; } }
        public ParameterField this[string name]
        {
            get { return List.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    /// <summary>
    /// What the stand-in shows, prints and exports for a report: its file, its parameters and the rows of its tables, as
    /// plain lines of text.
    /// </summary>
    internal static class PlainReport
    {
        /// <summary>
        /// Unlike Crystal Reports, which lays out a report from its .rpt design, this stub lists
        /// the file's base name, one "name: value" line per parameter, and for each table a blank
        /// line, its column names and one line per row, with cells joined by " | ".
        /// </summary>
        public static List<string> Lines(string fileName, ParameterFields pars, IList<DataTable> tables)
        {
            List<string> lines = new List<string>();
            if (!string.IsNullOrEmpty(fileName)) lines.Add(Path.GetFileNameWithoutExtension(fileName));
            foreach (ParameterField p in pars.List)
                lines.Add(p.Name + ": " + Text(p.CurrentValue));
            foreach (DataTable t in tables)
            {
                lines.Add("");
                List<string> head = new List<string>();
                foreach (DataColumn c in t.Columns) head.Add(c.ColumnName);
                lines.Add(string.Join(" | ", head));
                foreach (DataRow r in t.Rows)
                {
                    List<string> cells = new List<string>();
                    foreach (DataColumn c in t.Columns) cells.Add(Text(r[c]));
                    lines.Add(string.Join(" | ", cells));
                }
            }
            return lines;
        }

        public static string Text(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is byte[]) return "[" + ((byte[])v).Length + " bytes]";
            IFormattable f = v as IFormattable;
            return f != null ? f.ToString(null, CultureInfo.CurrentCulture) : v.ToString();
        }

        /// <summary>Writes the lines to the file: a PDF of plain text pages for PortableDocFormat, tab separated text otherwise.</summary>
        public static void Write(ExportFormatType format, string path, List<string> lines)
        {
            // Crystal Reports writes each ExportFormatType in its own format; here only
            // PortableDocFormat gives a PDF, and every other value, Excel and Word included, gives
            // UTF-8 tab separated text.
            if (format == ExportFormatType.PortableDocFormat) { File.WriteAllBytes(path, Pdf(lines)); return; }
            StringBuilder sb = new StringBuilder();
            foreach (string l in lines) sb.AppendLine(l.Replace(" | ", "\t"));
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        // A4 pages in Helvetica; the standard font has no Vietnamese letters, so marks are taken off the letters.
        private static byte[] Pdf(List<string> lines)
        {
            const int perPage = 70;
            List<string> objs = new List<string>();
            int pages = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pages; i++) kids.Append(4 + 2 * i).Append(" 0 R ");
            objs.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objs.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages + " >>");
            objs.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages; i++)
            {
                StringBuilder s = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                for (int j = i * perPage; j < Math.Min(lines.Count, (i + 1) * perPage); j++)
                    s.Append('(').Append(PdfText(lines[j])).Append(") '\n");
                s.Append("ET");
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents "
                    + (5 + 2 * i) + " 0 R >>");
                objs.Add("<< /Length " + s.Length + " >>\nstream\n" + s + "\nendstream");
            }
            Encoding latin = Encoding.ASCII;
            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            Action<string> put = t => { byte[] b = latin.GetBytes(t); ms.Write(b, 0, b.Length); };
            put("%PDF-1.4\n");
            for (int i = 0; i < objs.Count; i++) { offsets.Add(ms.Position); put((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n"); }
            long xref = ms.Position;
            put("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) put(o.ToString("D10") + " 00000 n \n");
            put("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        private static string PdfText(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in s.Replace('đ', 'd').Replace('Đ', 'D').Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.NonSpacingMark) continue;
                char c = ch < 32 || ch > 126 ? '?' : ch;
                if (c == '(' || c == ')' || c == '\\') sb.Append('\\');
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
