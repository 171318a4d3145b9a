// Stand-in for Microsoft.Office.Interop.Excel, written from the callers in this repo (the forms that export a grid to a
// new workbook cell by cell, or open a saved workbook and show it). There is no COM and no Excel here: workbooks are
// read and written through ClosedXML, and showing the program (Visible = true) saves a new workbook to the temp folder
// and opens that file with the system's program for it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }

    public class Window
    {
        public object Zoom { get; set; } = 100;
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
    }

    public class Windows
    {
        private readonly List<Window> _list = new List<Window> { new Window() };
        public Window this[object index] { get { return _list[Convert.ToInt32(index) - 1]; } }
        public int Count { get { return _list.Count; } }
    }

    public class _Application
    {
        private bool _visible;
        private readonly Window _window = new Window();

        public _Application() { Workbooks = new Workbooks(this); }

        public Application Application { get { return (Application)this; } }
        public Workbooks Workbooks { get; }
        public bool DisplayAlerts { get; set; } = true;
        public bool UserControl { get; set; }
        public bool ScreenUpdating { get; set; } = true;
        public XlWindowState WindowState { get; set; } = XlWindowState.xlNormal;
        public Window ActiveWindow { get { return _window; } }
        public Workbook ActiveWorkbook { get { return Workbooks.Count == 0 ? null : Workbooks[Workbooks.Count]; } }
        public Worksheet ActiveSheet { get { return ActiveWorkbook?.ActiveSheet; } }
        public Range Cells { get { return ((Worksheet)ActiveSheet).Cells; } }

        /// <summary>Showing Excel: every workbook that is not yet a file is saved to the temp folder and opened.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                bool show = value && !_visible;
                _visible = value;
                if (!show) return;
                for (int i = 1; i <= Workbooks.Count; i++)
                {
                    Workbook wb = Workbooks[i];
                    if (wb.FullName == null)
                        wb.SaveAs(Path.Combine(Path.GetTempPath(), "Book" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + i + ".xlsx"));
                    Process.Start(new ProcessStartInfo(wb.FullName) { UseShellExecute = true });
                }
            }
        }

        public void Activate() { }

        public void Quit()
        {
            // Closes each workbook without saving or asking, even with DisplayAlerts true, where
            // Excel would prompt for unsaved changes.
            for (int i = Workbooks.Count; i >= 1; i--) Workbooks[i].Close();
        }
    }

    public class Application : _Application { }

    public class Workbooks
    {
        private readonly _Application _app;
        internal readonly List<Workbook> List = new List<Workbook>();

        internal Workbooks(_Application app) { _app = app; }

        public int Count { get { return List.Count; } }
        public Workbook this[object index] { get { return List[Convert.ToInt32(index) - 1]; } }

        /// <summary>New workbook with one sheet (the template argument is not used).</summary>
        public Workbook Add(object Template = null)
        {
            XLWorkbook xl = new XLWorkbook();
            xl.Worksheets.Add("Sheet1");
            Workbook wb = new Workbook(this, xl, null);
            List.Add(wb);
            return wb;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null,
            object Delimiter = null, object Editable = null, object Notify = null, object Converter = null,
            object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Every argument but the file name is ignored, so read-only mode and passwords have no
            // effect, unlike Excel.
            string full = Path.GetFullPath(Filename);
            Workbook wb = new Workbook(this, new XLWorkbook(full), full);
            List.Add(wb);
            return wb;
        }
    }

    public class _Workbook
    {
        private readonly Workbooks _owner;
        internal readonly XLWorkbook Xl;
        private readonly Dictionary<IXLWorksheet, Worksheet> _sheets = new Dictionary<IXLWorksheet, Worksheet>();

        internal _Workbook(Workbooks owner, XLWorkbook xl, string fullName) { _owner = owner; Xl = xl; FullName = fullName; }

        public string FullName { get; private set; }
        public string Name { get { return FullName == null ? "Book" : Path.GetFileName(FullName); } }
        public Windows Windows { get; } = new Windows();
        public Sheets Worksheets { get { return new Sheets(this); } }
        public Sheets Sheets { get { return new Sheets(this); } }

        public Worksheet ActiveSheet
        {
            get
            {
                IXLWorksheet ws = null;
                foreach (IXLWorksheet s in Xl.Worksheets) if (s.TabActive) ws = s;
                return Sheet(ws ?? Xl.Worksheet(1));
            }
        }

        internal Worksheet Sheet(IXLWorksheet ws)
        {
            Worksheet w;
            if (!_sheets.TryGetValue(ws, out w)) _sheets[ws] = w = new Worksheet(ws);
            return w;
        }

        public void Save()
        {
            // Excel saves a never-saved workbook under its default name; this stub throws instead.
            if (FullName == null) throw new InvalidOperationException("The workbook has no file name yet: use SaveAs.");
            Xl.Save();
        }

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            string full = Path.GetFullPath(Convert.ToString(Filename));
            // FileFormat, passwords and the other options are ignored, unlike Excel, which writes
            // the format asked for.
            Xl.SaveAs(full);
            FullName = full;
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // When SaveChanges is left out, changes are dropped without a prompt, whereas Excel
            // asks the user if DisplayAlerts is on.
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string) SaveAs(Filename); else Save();
            }
            _owner.List.Remove((Workbook)this);
            Xl.Dispose();
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Workbooks owner, XLWorkbook xl, string fullName) : base(owner, xl, fullName) { }
    }

    public class Sheets
    {
        private readonly _Workbook _wb;
        internal Sheets(_Workbook wb) { _wb = wb; }
        public int Count { get { return _wb.Xl.Worksheets.Count; } }
        /// <summary>A sheet by its position (from 1) or its name.</summary>
        public Worksheet this[object index]
        {
            get
            {
                IXLWorksheet ws = index is string ? _wb.Xl.Worksheet((string)index) : _wb.Xl.Worksheet(Convert.ToInt32(index));
                return _wb.Sheet(ws);
            }
        }
        /// <summary>A new empty sheet at the end of the workbook; it becomes the active one.</summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Before, After, Count and Type are ignored: the sheet goes at the end, not before the
            // active sheet as in Excel.
            int n = _wb.Xl.Worksheets.Count + 1;
            while (_wb.Xl.Worksheets.Contains("Sheet" + n)) n++;
            IXLWorksheet ws = _wb.Xl.Worksheets.Add("Sheet" + n);
            ws.SetTabActive();
            return _wb.Sheet(ws);
        }
    }

    public class _Worksheet
    {
        internal readonly IXLWorksheet Xl;
        internal _Worksheet(IXLWorksheet ws) { Xl = ws; Shapes = new Shapes(ws); Range = new RangeIndexer(this); }

        public string Name { get { return Xl.Name; } set { Xl.Name = value; } }
        /// <summary>All cells of the sheet; index it with [row, column] from 1.</summary>
        public Range Cells { get { return new Range(this, null); } }
        public Range Rows { get { return Cells.Rows; } }
        public Range Columns { get { return Cells.Columns; } }
        public RangeIndexer Range { get; }
        public Shapes Shapes { get; }

        public void Activate() { Xl.SetTabActive(); }
        public void Select(object Replace = null) { Activate(); }

        /// <summary>No printer is driven from here; printing needs Excel.</summary>
        public void PrintOut(object From = null, object To = null, object Copies = null, object Preview = null,
            object ActivePrinter = null, object PrintToFile = null, object Collate = null, object PrToFileName = null)
        {
            throw new NotSupportedException("Printing a worksheet needs Excel, which is not installed.");
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(IXLWorksheet ws) : base(ws) { }
    }

    /// <summary>Gives worksheet.Range[cell1, cell2] and worksheet.Range["A1:B2"].</summary>
    public class RangeIndexer
    {
        private readonly _Worksheet _ws;
        internal RangeIndexer(_Worksheet ws) { _ws = ws; }
        public Range this[object Cell1, object Cell2 = null]
        {
            get
            {
                IXLRange first = ToRange(Cell1);
                if (Cell2 == null || Cell2 == Type.Missing) return new Range(_ws, first);
                IXLRange last = ToRange(Cell2);
                return new Range(_ws, _ws.Xl.Range(first.FirstCell().Address, last.LastCell().Address));
            }
        }
        private IXLRange ToRange(object cell)
        {
            Range r = cell as Range;
            if (r != null) return r.Xl ?? _ws.Xl.Range(_ws.Xl.FirstCell().Address, _ws.Xl.LastCell().Address);
            return _ws.Xl.Range(Convert.ToString(cell));
        }
    }

    public enum RangeKind { Cells, Rows, Columns }

    public class Range
    {
        private readonly _Worksheet _ws;
        internal readonly IXLRange Xl;   // null: the whole sheet
        private readonly RangeKind _kind;

        internal Range(_Worksheet ws, IXLRange xl, RangeKind kind = RangeKind.Cells) { _ws = ws; Xl = xl; _kind = kind; }

        /// <summary>The cell at [row, column] (from 1) counted from the range's top left cell; set stores the value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get { return new Range(_ws, Cell(RowIndex, ColumnIndex).AsRange()); }
            set
            {
                IXLCell c = Cell(RowIndex, ColumnIndex);
                object v = value;
                Range src = v as Range;
                if (src != null) c.Value = src.First().Value; else c.Value = ToCell(v);
            }
        }

        private IXLCell Cell(object row, object col)
        {
            int r0 = Xl == null ? 0 : Xl.RangeAddress.FirstAddress.RowNumber - 1;
            int c0 = Xl == null ? 0 : Xl.RangeAddress.FirstAddress.ColumnNumber - 1;
            if (col == null || col == Type.Missing)
            {
                if (row is string) return _ws.Xl.Cell((string)row);
                // A single number counts along the first row only, without wrapping to the next
                // row when it passes the range's width as Excel does.
                return _ws.Xl.Cell(r0 + 1, c0 + Convert.ToInt32(row));
            }
            int c = col is string ? XLHelper.GetColumnNumberFromLetter((string)col) : Convert.ToInt32(col);
            return _ws.Xl.Cell(r0 + Convert.ToInt32(row), c0 + c);
        }

        public Range Rows { get { return new Range(_ws, Xl, RangeKind.Rows); } }
        public Range Columns { get { return new Range(_ws, Xl, RangeKind.Columns); } }

        /// <summary>Fits row heights (Rows) or column widths (Columns, or a plain range) to the contents.</summary>
        public object AutoFit()
        {
            if (_kind == RangeKind.Rows)
            {
                if (Xl == null) _ws.Xl.RowsUsed().AdjustToContents(); else foreach (IXLRangeRow r in Xl.Rows()) r.WorksheetRow().AdjustToContents();
            }
            else
            {
                // Each whole worksheet column is fitted to all its cells, not only to the cells of
                // this range as in Excel.
                if (Xl == null) _ws.Xl.ColumnsUsed().AdjustToContents(); else foreach (IXLRangeColumn c in Xl.Columns()) c.WorksheetColumn().AdjustToContents();
            }
            return true;
        }

        /// <summary>Value of the top left cell; set with a two-dimensional array fills the range from its top left cell.</summary>
        public object Value2
        {
            // Returns only the top left cell, where Excel returns a two-dimensional array for a
            // range of several cells; dates come back as DateTime, not as the numbers Excel's
            // Value2 gives.
            get { return FromCell(First().Value); }
            set
            {
                object[,] a = value as object[,];
                // A single value is written to each cell of the range, but on the whole sheet only
                // to the cells already in use, unlike Excel, which fills every cell.
                if (a == null) { ForEachCell(c => c.Value = ToCell(value)); return; }
                IXLCell tl = First();
                for (int r = 0; r < a.GetLength(0); r++)
                    for (int c = 0; c < a.GetLength(1); c++)
                        tl.CellBelow(r).CellRight(c).Value = ToCell(a[r + a.GetLowerBound(0), c + a.GetLowerBound(1)]);
            }
        }

        public object Value { get { return Value2; } set { Value2 = value; } }
        public object Text { get { return First().GetFormattedString(); } }

        internal IXLCell First() { return Xl == null ? _ws.Xl.Cell(1, 1) : Xl.FirstCell(); }

        private void ForEachCell(Action<IXLCell> act)
        {
            if (Xl == null) { foreach (IXLCell c in _ws.Xl.CellsUsed()) act(c); return; }
            foreach (IXLCell c in Xl.Cells()) act(c);
        }

        private static XLCellValue ToCell(object v)
        {
            if (v == null || v is DBNull) return Blank.Value;
            if (v is string) return (string)v;
            if (v is bool) return (bool)v;
            if (v is DateTime) return (DateTime)v;
            if (v is TimeSpan) return (TimeSpan)v;
            if (v is byte || v is sbyte || v is short || v is ushort || v is int || v is uint || v is long || v is ulong
                || v is float || v is double || v is decimal)
                return Convert.ToDouble(v);
            return Convert.ToString(v);
        }

        private static object FromCell(XLCellValue v)
        {
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.DateTime: return v.GetDateTime();
                case XLDataType.TimeSpan: return v.GetTimeSpan();
                default: return v.ToString();
            }
        }
    }

    public class Shapes
    {
        private readonly IXLWorksheet _ws;
        internal Shapes(IXLWorksheet ws) { _ws = ws; }

        /// <summary>Puts the picture of the file on the sheet at the given point and size (in points).</summary>
        public object AddPicture(string Filename, Microsoft.Office.Core.MsoTriState LinkToFile, Microsoft.Office.Core.MsoTriState SaveWithDocument,
            float Left, float Top, float Width, float Height)
        {
            const double px = 96.0 / 72.0;
            // LinkToFile and SaveWithDocument are ignored; the picture is always embedded.
            return _ws.AddPicture(Filename).MoveTo((int)(Left * px), (int)(Top * px)).WithSize((int)(Width * px), (int)(Height * px));
        }
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateToggle = -3, msoTriStateMixed = -2 }
}
