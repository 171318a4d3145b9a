/*
 * Fills report templates with the rows of a DataSet, saves the result under the application's
 * output folder, and then opens it in Excel, prints it, or returns its path. Most methods load an
 * XML spreadsheet template from the local BC folder, from a byte array, or from one web host with
 * a second host as fallback. They pass the template's XML and the DataSet to CExcelMLFiller, call
 * Transform and save ExcelMLDocument to disk. They then start Excel through COM, open the saved
 * file, optionally place a logo picture, autofit the rows and show the window maximized.
 * InputExcel_goc_NoExcel instead fills an .xlsx template directly with ClosedXML and opens the
 * result through the shell.
 */
using ClosedXML.Excel;
using Cthuvien;
using ExcelDataSetTemplateEditor;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using AppCore = Microsoft.Office.Core;
using Application = System.Windows.Forms.Application;
public class c_excelmau
{
    /// <summary>
    /// Reads the template from the BC folder under the startup path rather than from the web, fills
    /// and saves it, then shows it in a new Excel window with the logo added only when b_width is
    /// positive.
    /// </summary>
    public static void InputExcel_luu(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        // The template name is appended unchanged, so b_ten must carry its own extension, for
        // example "report.xml" becomes StartupPath\BC\report.xml.
        string filePath = Application.StartupPath + "\\BC\\" + b_ten;
        // The output name is a timestamp, and the caller receives it through the ref parameter.
        // Because hh is the 12-hour hour, 14:05:09 is written as 02_05_09 in the name.
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();
        doc.Load(filePath);
        // The filler gets the whole template as XML text. OperationFailed is checked once after
        // construction and again after Transform, so a template problem and a fill problem both
        // stop before anything is written.
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                // Leaves the method as soon as the error list yields an entry, so nothing is saved
                // and Excel is not started.
                foreach (string strErr in ml.ErrorList)
                {
                    return;
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return;
            }
        }
        // The filled document must be on disk before Excel is started, because the workbook is
        // opened from this path and not from memory.
        ml.ExcelMLDocument.Save(outExcelPath);
        // Creates an Excel instance through COM from its class id and casts it to the interop
        // Application type, which all later workbook calls go through.
        Microsoft.Office.Interop.Excel.Application excel =
       (Microsoft.Office.Interop.Excel.Application)Activator.
      CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
       "00024500-0000-0000-C000-000000000046")));
        // Marks the instance as under user control, so the Excel window is left running for the
        // user after this method returns.
        excel.UserControl = true;

        CultureInfo info = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System
      .Globalization.CultureInfo("en-US");

        System.Threading.Thread.CurrentThread.CurrentCulture = info;

        // Turns off Excel's prompts so that opening the saved file does not stop on a dialog.
        excel.DisplayAlerts = false;
        string s = outExcelPath;
        string UserName = "";

        try
        {
            // If this WMI query throws, control moves to the outer catch below, which runs the
            // same open sequence but adds the logo without the width check.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    UserName = os["Caption"].ToString();
                }
            }
            try
            {
                // Every optional argument of Open is passed as Type.Missing, so Excel uses its
                // defaults for format, passwords and read-only mode.
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                // A width of zero or less means no logo is wanted. Any error from AddPicture, such
                // as a missing image file, is swallowed so the report still opens.
                if (b_width > 0)
                {
                    try
                    {
                        // The logo file is read from the bc folder. With msoFalse the picture is
                        // embedded rather than linked, and with msoCTrue it is saved with the
                        // workbook. Left, top, width and height are positions on the sheet in
                        // points.
                        worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                    }
                    catch { }
                }

                // Row heights are fitted after the picture is placed, because the filled cells may
                // hold wrapped text taller than the template's rows.
                worksheet.Cells.Rows.AutoFit();
                // The window is shown and maximized only after the sheet is fully prepared, so the
                // user first sees the finished report.
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch (Exception exc)
            {
                // If Excel fails to open or format the file, the error text is shown and the saved
                // file is then handed to the shell, which opens it with the default program for
                // .xls.
                MessageBox.Show(exc.Message);
                Process.Start(s);
            }
        }
        catch
        {
            // Runs only when the WMI query failed. The logo is attempted whatever b_width is, and
            // a failure from AddPicture is ignored in the same way as above.
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;


                try
                {
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                worksheet.Cells.Rows.AutoFit();
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                Process.Start(s);
            }
        }


    }
    /// <summary>
    /// Fills a web-hosted template and saves it like InputExcel, but opens no workbook. It returns
    /// the saved path, or an empty string when the filler reports errors, so callers can attach the
    /// file to a mail.
    /// </summary>
    public static string InputExcelUrl_Email(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();

        // Tries the first template host and asks the second host only when GetStreamFromUrl
        // returns null.
        Stream stream = dbxly.GetStreamFromUrl("http://templates.example/" + b_ten);
        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        doc.Load(stream);
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                foreach (string strErr in ml.ErrorList)
                {
                    return "";
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return "";
            }
        }
        ml.ExcelMLDocument.Save(outExcelPath);
        Microsoft.Office.Interop.Excel.Application excel =
      (Microsoft.Office.Interop.Excel.Application)Activator.
     CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
      "00024500-0000-0000-C000-000000000046")));
        excel.UserControl = true;
        CultureInfo info = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System
    .Globalization.CultureInfo("en-US");

        System.Threading.Thread.CurrentThread.CurrentCulture = info;

        excel.DisplayAlerts = false;
        string s = outExcelPath;

        // The returned path is the same string that was written to b_tenout.
        return s;
    }
    /// <summary>
    /// Same as the previous overload, except that the file is named after b_tieude instead of a
    /// timestamp, so exports with the same title always target the same file.
    /// </summary>
    public static string InputExcelUrl_Email(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top, string b_tieude)
    {
        // b_tieude is used unchanged as the file name, so it must be a valid file name. For
        // example, "Sales" produces StartupPath\output\Sales.xls.
        b_tenout = Application.StartupPath + "\\output\\" + b_tieude + ".xls";
        // xóa file excel trong thư mục output trước khi xuấy excel
        string pathParth = Application.StartupPath + "\\output\\";
        string pathFile = b_tieude + ".xls";
        // If the old file is still open in Excel, File.Delete throws, and the export stops before
        // the template is downloaded.
        if (File.Exists(Path.Combine(pathParth, pathFile)))
        {
            File.Delete(Path.Combine(pathParth, pathFile));
        }
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();
        Stream stream = dbxly.GetStreamFromUrl("http://templates.example/" + b_ten);
        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        doc.Load(stream);
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                foreach (string strErr in ml.ErrorList)
                {
                    return "";
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return "";
            }
        }
        ml.ExcelMLDocument.Save(outExcelPath);
        Microsoft.Office.Interop.Excel.Application excel =
      (Microsoft.Office.Interop.Excel.Application)Activator.
     CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
      "00024500-0000-0000-C000-000000000046")));
        excel.UserControl = true;
        CultureInfo info = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System
    .Globalization.CultureInfo("en-US");
        System.Threading.Thread.CurrentThread.CurrentCulture = info;
        excel.DisplayAlerts = false;
        string s = outExcelPath;
        return s;
    }
    /// <summary>
    /// Same as InputExcel, except for the order in which the two template hosts are tried.
    /// </summary>
    public static void InputExcelUrl(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();

        // This method asks the second host first and falls back to the first host, the reverse of
        // the other web-loading methods.
        Stream stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates.example/" + b_ten);
        }
        doc.Load(stream);
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                foreach (string strErr in ml.ErrorList)
                {
                    return;
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return;
            }
        }
        ml.ExcelMLDocument.Save(outExcelPath);
        Microsoft.Office.Interop.Excel.Application excel =
       (Microsoft.Office.Interop.Excel.Application)Activator.
      CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
       "00024500-0000-0000-C000-000000000046")));
        excel.UserControl = true;

        CultureInfo info = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System
      .Globalization.CultureInfo("en-US");

        System.Threading.Thread.CurrentThread.CurrentCulture = info;

        excel.DisplayAlerts = false;
        string s = outExcelPath;
        string UserName = "";

        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    UserName = os["Caption"].ToString();
                }
            }
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                if (b_width > 0)
                {
                    try
                    {
                        worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                    }
                    catch { }
                }
                worksheet.Cells.Rows.AutoFit();
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                Process.Start(s);
            }
        }
        catch
        {
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                try
                {
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                worksheet.Cells.Rows.AutoFit();
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                Process.Start(s);
            }
        }
    }
    /// <summary>
    /// Fills a web-hosted template, saves it with a timestamped name and shows it in Excel. The
    /// logo and error handling are the same as in InputExcel_luu.
    /// </summary>
    public static void InputExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();
        // The template comes from the first host, and the second host is asked only when no stream
        // is returned.
        Stream stream = dbxly.GetStreamFromUrl("http://templates.example/" + b_ten);
        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        doc.Load(stream);
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                foreach (string strErr in ml.ErrorList)
                {
                    return;
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return;
            }
        }
        // Excel later opens this saved file, so the save has to complete before any interop call.
        ml.ExcelMLDocument.Save(outExcelPath);
        Microsoft.Office.Interop.Excel.Application excel =
       (Microsoft.Office.Interop.Excel.Application)Activator.
      CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
       "00024500-0000-0000-C000-000000000046")));
        excel.UserControl = true;
        CultureInfo info = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System
      .Globalization.CultureInfo("en-US");
        System.Threading.Thread.CurrentThread.CurrentCulture = info;
        excel.DisplayAlerts = false;
        string s = outExcelPath;
        string UserName = "";

        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    UserName = os["Caption"].ToString();
                }
            }
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                // The logo is placed only for a positive width in this path, but in the fallback
                // path after a WMI failure it is attempted unconditionally.
                if (b_width > 0)
                {
                    try
                    {
                        worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                    }
                    catch { }
                }
                worksheet.Cells.Rows.AutoFit();
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch (Exception exc)
            {
                // After showing the error, the file is opened through the shell so the user still
                // gets the report.
                MessageBox.Show(exc.Message);
                Process.Start(s);
            }
        }
        catch
        {
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                try
                {
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                worksheet.Cells.Rows.AutoFit();
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                Process.Start(s);
            }
        }
    }
    /// <summary>
    /// Fills the web template, opens it in a hidden Excel instance, prints the active sheet, then
    /// closes the workbook without saving and quits Excel. The window is never made visible.
    /// </summary>
    public static void PrintExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        string filePath = Application.StartupPath + "\\BC\\" + b_ten;
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();
        // The first host is tried first and the second host is used when the first returns null.
        Stream stream = dbxly.GetStreamFromUrl("http://templates.example/" + b_ten);
        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        doc.Load(stream);
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                foreach (string strErr in ml.ErrorList)
                {
                    return;
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return;
            }
        }
        // The file saved here stays in the output folder after printing; only the Excel session is
        // closed.
        ml.ExcelMLDocument.Save(outExcelPath);
        Microsoft.Office.Interop.Excel.Application excel =
       (Microsoft.Office.Interop.Excel.Application)Activator.
      CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
       "00024500-0000-0000-C000-000000000046")));
        excel.UserControl = true;

        CultureInfo info = System.Threading.Thread.CurrentThread.CurrentCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = new System
      .Globalization.CultureInfo("en-US");

        System.Threading.Thread.CurrentThread.CurrentCulture = info;

        string s = outExcelPath;

        try
        {

            // The instance is never made visible, so the workbook is opened and printed without
            // the user seeing Excel.
            Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            Worksheet worksheet = wb.ActiveSheet;
            if (b_width > 0)
            {
                try
                {
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
            }
            worksheet.Cells.Rows.AutoFit();
            // PrintOut with no arguments prints one copy of the active sheet to Excel's current
            // printer.
            worksheet.PrintOut();
            // Collecting and waiting for finalizers clears COM wrappers left by temporary interop
            // objects, such as the Shapes and Rows accessors, before the explicit releases below.
            GC.Collect();
            GC.WaitForPendingFinalizers();


            // The release order is worksheet, then workbook (closed with false so the changes made
            // here are not saved), then the application. Quit is called before the final release
            // so that the Excel process can exit.
            Marshal.FinalReleaseComObject(worksheet);
            wb.Close(false, Type.Missing, Type.Missing);
            Marshal.FinalReleaseComObject(wb);

            excel.Quit();
            Marshal.FinalReleaseComObject(excel);

        }
        catch (Exception exc)
        {
            // On any error only the message is shown; the Close and Quit steps above are skipped.
            MessageBox.Show(exc.Message);
        }

    }
    /// <summary>
    /// Fills an .xlsx template with ClosedXML and needs no Excel installation. Cells whose text
    /// starts with "CH" take values from the first row of the second table. A row containing
    /// "BKSTT" is repeated once per row of the first table. The result is saved with calculation
    /// set to manual and opened through the shell.
    /// </summary>
    public static void InputExcel_goc_NoExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout)
    {
        string filePath = Application.StartupPath + "\\BC\\" + b_ten;
        // The output is .xlsx because ClosedXML writes the Open XML format, unlike the .xls names
        // used by the Excel paths.
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xlsx";
        string outExcelPath = b_tenout;
        // Callers pass the XML template name. For example, "bc01.xml" becomes "bc01.xlsx", and
        // that file is downloaded instead.
        b_ten = b_ten.Replace(".xml", ".xlsx");
        Stream stream = dbxly.GetStreamFromUrl("http://templates.example/" + b_ten);
        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        System.Data.DataTable d_template = new System.Data.DataTable();
        System.Data.DataTable d_ch = new System.Data.DataTable();
        // Table 0 feeds the repeated "BK" rows and table 1 feeds the single "CH" header values. A
        // DataSet with fewer than two tables throws at these indexers.
        d_template = ds.Tables[0];
        d_ch = ds.Tables[1];
        filePath = filePath.Replace(".xml", ".xlsx");
        // The workbook is built from the downloaded stream and disposed at the end of the using
        // block, after SaveAs has written the copy.
        using (var wb = new XLWorkbook(stream))
        {
            var ws = wb.Worksheet(1);
            // Only the first row of the header table is used. With no rows, the CH placeholders
            // are left as they are in the template.
            if (d_ch != null && d_ch.Rows.Count > 0)
            {
                DataRow rowData = d_ch.Rows[0];
                foreach (var cell in ws.CellsUsed())
                {
                    var cellValue = cell.GetString().Trim();
                    if (cellValue.StartsWith("CH"))
                    {
                        // The two-character prefix is dropped and the rest is lower-cased. For
                        // example, a cell reading "CHNgayLap" maps to column "ngaylap", and the
                        // cell is skipped when the table has no such column.
                        var columnName = cellValue.Substring(2).ToLower();
                        if (d_ch.Columns.Contains(columnName))
                        {
                            var val = rowData[columnName];
                            // Any formula is removed first; otherwise the cell would keep
                            // computing its own value instead of showing the inserted one.
                            if (cell.HasFormula)
                                cell.FormulaA1 = string.Empty;
                            // Null and empty values clear only the cell's contents, so the
                            // template's formatting stays in place.
                            if (val != DBNull.Value && val.ToString() != "")
                            {
                                // Only DateTime columns keep their type. Every other value,
                                // numbers included, is written as text in the header cells.
                                if (d_ch.Columns[columnName].DataType == typeof(DateTime))
                                    cell.Value = Convert.ToDateTime(val);
                                else
                                    cell.Value = val.ToString();
                            }
                            else
                            {
                                cell.Clear(XLClearOptions.Contents);
                            }
                        }
                    }
                }
            }
            // === Xử lý BK ===
            if (d_template != null)
            {
                // Tìm vùng dòng có chứa mẫu "BKSTT"
                var bkStartCell = ws.Search("BKSTT").FirstOrDefault();
                if (bkStartCell != null)
                {
                    // The first "BKSTT" match marks the template row. Its row number is where the
                    // first table row is written.
                    int startRow = bkStartCell.Address.RowNumber;
                    // Lấy danh sách cột tham chiếu
                    var colMap = new List<(int colIndex, string colName)>();
                    // Builds the list of columns to fill from the template row. Each cell
                    // containing "BK" is mapped to a table column named by the text after its
                    // first two characters. For example, "BKSoTien" maps to "sotien", and names
                    // missing from the table are left out.
                    foreach (var cell in ws.Row(startRow).CellsUsed())
                    {
                        var val = cell.GetString().Trim();
                        if (val.Contains("BK"))
                        {
                            var columnName = val.Substring(2).ToLower();
                            if (d_template.Columns.Contains(columnName))
                            {
                                colMap.Add((cell.Address.ColumnNumber, columnName));
                            }
                        }
                    }
                    // With at least one data row the template row is filled in place; with none
                    // its placeholders are only cleared.
                    if (d_template.Rows.Count > 0)
                    {

                        // Nếu cần chèn thêm dòng thì lưu ý AddRows phải thực hiện trước khi set dữ liệu.
                        if (d_template.Rows.Count > 1)
                        {
                            // One row is already present, so only Count − 1 rows are inserted. For
                            // example, 5 data rows with the template on row 8 insert 4 rows, and
                            // rows 8 to 12 receive the data.
                            ws.Row(startRow).InsertRowsBelow(d_template.Rows.Count - 1);
                        }
                        for (int i = 0; i < d_template.Rows.Count; i++)
                        {
                            // Data row i is written to sheet row startRow + i, so rows appear in
                            // the DataTable's order.
                            int r = startRow + i;
                            foreach (var (colIndex, colName) in colMap)
                            {
                                var c = ws.Cell(r, colIndex);
                                if (c.HasFormula)
                                {
                                    c.FormulaA1 = string.Empty;
                                }

                                var val = d_template.Rows[i][colName];
                                if (val != DBNull.Value && val.ToString() != "")
                                {
                                    Type type = d_template.Columns[colName].DataType;
                                    // Numeric column types are written as doubles so Excel treats
                                    // them as numbers. A decimal loses any precision beyond what
                                    // double holds, and other numeric types such as short fall
                                    // through to text.
                                    if (type == typeof(decimal) ||
                                        type == typeof(double) ||
                                        type == typeof(float) ||
                                        type == typeof(int) ||
                                        type == typeof(long))
                                    {
                                        c.Value = Convert.ToDouble(val);
                                    }
                                    else if (type == typeof(DateTime))
                                    {
                                        c.Value = Convert.ToDateTime(val);
                                    }
                                    else
                                    {
                                        c.Value = val.ToString();
                                    }
                                }
                                else
                                {
                                    // Empty or null values clear the cell's contents but keep its
                                    // borders and number format from the template row.
                                    c.Clear(XLClearOptions.Contents);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With an empty table, the template row's placeholders are cleared so that
                        // marker text such as "BKSTT" does not appear in the report.
                        foreach (var (colIndex, colName) in colMap)
                        {
                            ws.Cell(startRow, colIndex).Clear(XLClearOptions.Contents);
                        }
                    }
                }
            }
            // TẮT TÍNH TOÁN / REFRESH
            wb.CalculateMode = XLCalculateMode.Manual;
            // Saves to the timestamped .xlsx path with calculation set to manual, so formulas are
            // not recalculated when the file is written.
            wb.SaveAs(b_tenout);

            // Opens the saved file with whatever program the shell associates with .xlsx.
            Process.Start(b_tenout);
        }


    }
    /// <summary>
    /// Fills a web template and opens the result in Excel without the UserControl and DisplayAlerts
    /// settings used by the other methods. The logo is attempted whatever b_width is.
    /// </summary>
    public static void InputExcel_goc(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        string filePath = Application.StartupPath + "\\BC\\" + b_ten;
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();
        Stream stream = dbxly.GetStreamFromUrl("http://templates.example/" + b_ten);
        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        doc.Load(stream);
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                foreach (string strErr in ml.ErrorList)
                {
                    return;
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return;
            }
        }
        // Excel opens this saved file, so the save must come before the interop calls below.
        ml.ExcelMLDocument.Save(outExcelPath);
        Microsoft.Office.Interop.Excel.Application excel =
       (Microsoft.Office.Interop.Excel.Application)Activator.
      CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
       "00024500-0000-0000-C000-000000000046")));

        string s = outExcelPath;
        string UserName = "";

        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    UserName = os["Caption"].ToString();
                }
            }
            try
            {
                // In this path the rows are not autofitted, so the row heights from the template
                // stay as they are.
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                try
                {
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch (Exception)
            {
                // Any failure to open the file in Excel falls back silently to opening the file
                // through the shell, without a message.
                Process.Start(s);
            }
        }
        catch
        {
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;

                // Only the path taken after a WMI failure autofits the rows, and it does so before
                // the logo is placed.
                worksheet.Cells.Rows.AutoFit();
                try
                {
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;

            }
            catch
            {
                Process.Start(s);
            }
        }

    }

    /// <summary>
    /// Takes the template as XML bytes in memory instead of a name, then fills, saves and opens it
    /// like InputExcel_goc, except that the rows are autofitted in both paths.
    /// </summary>
    public static void InputExcel(DataSet ds, byte[] b_excel, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        b_tenout = Application.StartupPath + "\\output\\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string outExcelPath = b_tenout;
        XmlDocument doc = new XmlDocument();
        // The bytes must be a complete XML spreadsheet template, because the whole stream is
        // loaded by XmlDocument.
        System.IO.MemoryStream stream = new MemoryStream(b_excel);
        doc.Load(stream);
        CExcelMLFiller ml = new CExcelMLFiller(ds, doc.OuterXml);
        if (!ml.OperationFailed)
        {
            ml.Transform();
            if (ml.OperationFailed)
            {
                foreach (string strErr in ml.ErrorList)
                {
                    return;
                }
            }
        }
        else
        {
            foreach (string strErr in ml.ErrorList)
            {
                return;
            }
        }
        ml.ExcelMLDocument.Save(outExcelPath);
        Microsoft.Office.Interop.Excel.Application excel =
               (Microsoft.Office.Interop.Excel.Application)Activator.
              CreateInstance(Marshal.GetTypeFromCLSID(new Guid(
               "00024500-0000-0000-C000-000000000046")));
        string s = outExcelPath;
        string UserName = "";

        try
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (ManagementObject os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    UserName = os["Caption"].ToString();
                }
            }
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                try
                {
                    // The logo is attempted for any b_width, and failures are ignored so that the
                    // report still opens.
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                worksheet.Cells.Rows.AutoFit();
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch
            {
                // Errors from Excel are not shown; the saved file is opened through the shell
                // instead.
                Process.Start(s);
            }
        }
        catch
        {
            try
            {
                Workbook wb = excel.Workbooks.Open(s, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = wb.ActiveSheet;
                // In this path the rows are fitted before the logo is added, the reverse of the
                // order in the first path.
                worksheet.Cells.Rows.AutoFit();
                try
                {
                    worksheet.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, AppCore.MsoTriState.msoFalse, AppCore.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                excel.Visible = true;
                excel.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
            }
            catch
            {
                Process.Start(s);
            }
        }

    }

}
