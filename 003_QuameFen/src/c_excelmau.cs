/*
 * Fills Excel report templates with the tables of a DataSet and then opens, prints, saves or
 * returns the result. Most methods take a SpreadsheetML template, from a local folder, one of two
 * remote locations or a byte array, and pass its XML with the DataSet to
 * ExcelDataSetTemplateEditor.CExcelMLFiller. The filled XML is saved under a timestamped .xls name
 * in the output folder. A new Excel automation instance then opens that file, may place a logo
 * picture, auto-fits rows and shows the window maximized. InputExcel_goc_NoExcel instead fills an
 * .xlsx template through ClosedXML using CH and BK marker cells, without Excel automation. No
 * method keeps state between calls; each one builds its own paths, filler and Excel instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;
using Cthuvien;
using System.Globalization;
using System.Threading;
using System.Net.Http;
using ClosedXML.Excel;

/// <summary>
/// Static report helpers with no fields, so concurrent callers share only the output folder and the
/// timestamped file names built in it.
/// </summary>
public class c_excelmau
{

    /// <summary>
    /// Reads the template from the BC folder under the application start path rather than from a
    /// remote location, fills it, saves it and shows it in Excel. b_tenout receives the output path
    /// before any check, so the caller gets a path even when the fill fails and no file is written.
    /// </summary>
    public static void InputExcel_luu(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        // hiển thị báo cáo ra excel theo file mẫu
        string param1 = Application.StartupPath + @"\BC\" + b_ten;
        // The hh field is the 12-hour hour with no AM/PM marker, so runs at 02:05:07 and 14:05:07
        // both end in "02_05_07". Two calls within the same second therefore target the same
        // output name.
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();
        Document.Load(param1);
        // The filler gets the whole template as one XML string and can fail at this point, before
        // Transform runs.
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        // The filler is checked twice, after construction and after Transform. On failure the loop
        // leaves the method at its first error entry, before anything is saved or Excel starts.
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                foreach (string s in Converter.ErrorList)
                    return;
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return;
        }

        // The filled ExcelML is XML written under an .xls name. Excel opens it by detecting the
        // XML content.
        Converter.ExcelMLDocument.Save(param2);

        Excel.Application ExcelApp;
        ExcelApp = new Excel.Application();

        // UserControl keeps the Excel instance alive for the user after this code stops
        // referencing it, which the shown window relies on.
        ExcelApp.UserControl = true;
        CultureInfo origCulture = null;
        origCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Thread.CurrentThread.CurrentCulture = origCulture;

        // Suppressing alerts stops Excel prompts, such as a format or extension warning, from
        // blocking the automated Open below.
        ExcelApp.DisplayAlerts = false;

        string IncludeXlsxFile = param2;
        //hàm kiểm tra hệ điều hành
        string winver = "";

        try
        {
            // A WMI query on Win32_OperatingSystem reads the Caption of each returned object into
            // winver. If the query throws, control passes to the outer catch, which performs the
            // same open through a second path.
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (var os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    winver = os["Caption"].ToString();
                }
            }
            try
            {
                Excel._Workbook wBook;
                // Every optional Open argument is passed as Type.Missing, so Excel applies its own
                // defaults for format, password and read-only mode.
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet
                // A logo is added only for a positive width. A zero width means no picture in this
                // path.
                if (b_width > 0)
                {
                    try
                    {
                        // The logo comes from the bc folder under the start path. It is embedded
                        // rather than linked (LinkToFile false, SaveWithDocument true) at b_left,
                        // b_top with size b_width by b_height in points. A missing file or bad
                        // size is swallowed, so the report still opens without the logo.
                        wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                    }
                    catch { }
                }
                // AutoFit on every row lets wrapped text filled in by the template grow the row
                // heights.
                wSheet.Cells.Rows.AutoFit();
                ExcelApp.Visible = true;
            // Workbooks[1] is the workbook just opened, because this Excel instance was created
            // for this call and holds no other workbook.
            ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
             
            }
        catch (Exception ex)
        {
            // If automation fails after the file was saved, the message is shown and the file is
            // handed to the shell, so it opens in whatever program is registered for .xls.
            MessageBox.Show(ex.Message);
            System.Diagnostics.Process.Start(IncludeXlsxFile);  
        }


        }
        catch
        {
            // Reached only when the WMI block throws. The same open runs again, but the logo is
            // attempted without the width check, so a zero width reaches AddPicture and its
            // failure is swallowed.
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet

                try
                {
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                wSheet.Cells.Rows.AutoFit();
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }
        }

    }


    /// <summary>
    /// Fills a remotely fetched template and returns the saved output path without opening it, for
    /// callers that attach the file to an email. An empty string is returned when the filler
    /// reports failure, and b_tenout is still set to the path in that case.
    /// </summary>
    public static string InputExcelUrl_Email(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        // hiển thị báo cáo ra excel theo file mẫu
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();



        // The first location is tried and the second only when the first fetch gives null.
        // Document.Load needs a non-null stream.
        Stream stream = dbxly.GetStreamFromUrl("https://templates.example/" + b_ten);

        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }

        // Loading parses the whole stream as XML, so a template that is not well-formed throws
        // here before the filler is created.
        Document.Load(stream);
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                // Returning an empty string tells the caller that no file was written at the path
                // in b_tenout.
                foreach (string s in Converter.ErrorList)
                    return "";
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return "";

        }

        // The saved file is all the caller needs. The Excel setup that follows never opens it.
        Converter.ExcelMLDocument.Save(param2);


        Excel.Application ExcelApp;
        ExcelApp = new Excel.Application();

        ExcelApp.UserControl = true;
        CultureInfo origCulture = null;
        origCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Thread.CurrentThread.CurrentCulture = origCulture;

        ExcelApp.DisplayAlerts = false;

        string IncludeXlsxFile = param2;

        // The returned string is the same path written to b_tenout.
        return IncludeXlsxFile;
        
    }

    /// <summary>
    /// Same as the previous overload, except that the output is named after b_tieude instead of a
    /// timestamp. A repeated title therefore reuses one file name, which is why any existing file
    /// is deleted first.
    /// </summary>
    public static string InputExcelUrl_Email(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top, string b_tieude)
    {
        // hiển thị báo cáo ra excel theo file mẫu
        b_tenout = Application.StartupPath + @"\output\" + b_tieude + ".xls";

        //De check file den thu muc ngu trinh rp send mail cua nguoi dung thi delete truoc
        string path2 = Application.StartupPath + @"\output";
        // This is the same file as b_tenout, because Path.Combine of the output folder and
        // b_tieude plus ".xls" rebuilds that path. For example, a title "BC_thang" gives
        // output\BC_thang.xls in both forms.
        string fileName = b_tieude + ".xls";

        // The old file is removed before the template is fetched, so a later fill failure leaves
        // no file for that title rather than a stale one.
        if (File.Exists(Path.Combine(path2, fileName)))
        {
            File.Delete(Path.Combine(path2, fileName));
        }

        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();



        // Same fetch order as the other email overload: the first location, then the second when
        // the first gives null.
        Stream stream = dbxly.GetStreamFromUrl("https://templates.example/" + b_ten);

        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }


        Document.Load(stream);
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                foreach (string s in Converter.ErrorList)
                    return "";
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return "";

        }

        // Save writes to the path just cleared, so the file holds only this run's output.
        Converter.ExcelMLDocument.Save(param2);


        Excel.Application ExcelApp;
        ExcelApp = new Excel.Application();

        ExcelApp.UserControl = true;
        CultureInfo origCulture = null;
        origCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Thread.CurrentThread.CurrentCulture = origCulture;

        ExcelApp.DisplayAlerts = false;

        string IncludeXlsxFile = param2;

        // An empty string from the failure branches above means no file exists under the title.
        return IncludeXlsxFile;

    }
    /// <summary>
    /// Same flow as InputExcel with a template name, except that the two remote locations are tried
    /// in reverse order: the second is fetched first and the first only when that gives null.
    /// </summary>
    public static void InputExcelUrl(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        // hiển thị báo cáo ra excel theo file mẫu
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();



        // This fetch order is the reverse of the other URL-based methods. Change both calls
        // together if the preferred source changes.
        Stream stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        
            if (stream == null)
                 {
                     stream = dbxly.GetStreamFromUrl("https://templates.example/" + b_ten);
                 }

        // When both fetches give null, Load receives null and throws before the filler runs.
        Document.Load(stream);
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        // On filler failure the method returns with nothing saved and no Excel instance started.
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                foreach (string s in Converter.ErrorList)
                    return;
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return;

        }

        // The output name is timestamped as in InputExcel_luu, so each call normally writes a new
        // file.
        Converter.ExcelMLDocument.Save(param2);


        Excel.Application ExcelApp;
        ExcelApp = new Excel.Application();

        ExcelApp.UserControl = true;
        CultureInfo origCulture = null;
        origCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Thread.CurrentThread.CurrentCulture = origCulture;

        ExcelApp.DisplayAlerts = false;

        string IncludeXlsxFile = param2;
        //hàm kiểm tra hệ điều hành
        string winver = "";

        try
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (var os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    winver = os["Caption"].ToString();
                }
            }
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet
                // Only a positive width adds the logo here. The outer catch below adds it
                // regardless of width.
                if (b_width > 0)
                {
                    try
                    {
                        wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                    }
                    catch { }
                }
                wSheet.Cells.Rows.AutoFit();
                ExcelApp.Visible = true;
                // Maximizing the window of the only workbook in this new instance brings the
                // filled report to the front.
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After a failed automation step, the saved file is opened by the shell's
                // registered handler.
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }


        }
        catch
        {
            // Reached only when the WMI block throws. The workbook is opened the same way, without
            // the width check on the logo.
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet


                try
                {
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                wSheet.Cells.Rows.AutoFit();
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }
        }

    }

    /// <summary>
    /// Fetches the template by name from the remote locations, fills it from the DataSet and shows
    /// it in a new Excel window. b_left and b_top default to 0, so callers giving only a size place
    /// the logo at the sheet's top-left corner.
    /// </summary>
    public static void InputExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left = 0, float b_top = 0)
    {
        // hiển thị báo cáo ra excel theo file mẫu
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();



        // The first remote location is tried first, and the second only when the first fetch gives
        // null.
        Stream stream = dbxly.GetStreamFromUrl("https://templates.example/" + b_ten);

        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }


        Document.Load(stream);
        // The DataSet tables go to the filler, which writes them into the ExcelML template.
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                foreach (string s in Converter.ErrorList)
                    return;
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return;

        }

        // Save runs only when both filler checks passed, or when the error list held no entry to
        // return on.
        Converter.ExcelMLDocument.Save(param2);

        Excel.Application ExcelApp;
        ExcelApp = new Excel.Application();

        // UserControl hands the instance to the user so Excel stays open after the method returns.
        ExcelApp.UserControl = true;
        CultureInfo origCulture = null;
        origCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Thread.CurrentThread.CurrentCulture = origCulture;

        // Alerts are off so the open below is not stopped by a prompt about the file's content and
        // extension.
        ExcelApp.DisplayAlerts = false;

        string IncludeXlsxFile = param2;
        //hàm kiểm tra hệ điều hành
        string winver = "";

        try
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (var os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    winver = os["Caption"].ToString();
                }
            }
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet
                // A zero or negative width skips the logo, so callers can pass 0 to show the
                // report without a picture.
                if (b_width > 0)
                {
                    try
                    {
                        wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                    }
                    catch { }
                }
                // Rows are auto-fitted after the optional logo insert, so the picture position is
                // based on the template's row heights.
                wSheet.Cells.Rows.AutoFit();
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }

            catch (Exception ex)
            {
                // The error text is shown before the shell opens the saved file, so the user still
                // sees the report.
                MessageBox.Show(ex.Message);
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }


        }
        catch
        {
            // Reached only when the WMI block throws. The logo is attempted whatever b_width is,
            // and any failure there is swallowed.
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet

                try
                {
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                wSheet.Cells.Rows.AutoFit();
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }
        }

    }
    /// <summary>
    /// Hàm in ra Excel - theo file mẫu
    /// </summary>
    /// <param name="ds">Datasource</param>
    /// <param name="b_ten">Tên báo cáo</param>
    /// <param name="b_tmout">Tên temp out</param>
    /// <param name="b_tenout">Tên out</param>
    /// <param name="b_logo">Logo</param>
    /// <param name="b_width">W</param>
    /// <param name="b_height">H</param>
    /// <param name="b_left">Tọa độ X</param>
    /// <param name="b_top">Tọa độ Y</param>
    public static void PrintExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left = 0, float b_top = 0)
    {
        // Prints the filled report instead of showing it. The template is fetched from the remote
        // locations, first then second. param1 holds a local BC path that the rest of the method
        // does not read.
        string param1 = Application.StartupPath + @"\BC\" + b_ten;
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        // The timestamped output is still saved to disk, because Excel prints from an opened file.
        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();
        Stream stream = dbxly.GetStreamFromUrl("https://templates.example/" + b_ten);

        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        // A null stream from both locations makes Load throw. Nothing in this method catches that.
        Document.Load(stream);
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        // On filler failure the method returns before saving, so nothing is printed.
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                foreach (string s in Converter.ErrorList)
                    return;
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return;
        }
        // Lưu vào file XML
        Converter.ExcelMLDocument.Save(param2);

        Excel.Application ExcelApp;
        ExcelApp = new Excel.Application();

        // UserControl is set on this instance too, although it is quit below once printing ends.
        ExcelApp.UserControl = true;
        CultureInfo origCulture = null;
        origCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        Thread.CurrentThread.CurrentCulture = origCulture;

        string IncludeXlsxFile = param2;
        try
        {
            Excel._Workbook wBook;
            // The saved file is opened hidden, since Visible is never set in this method.
            wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;
            // The logo is added before printing only when the width is positive, so it appears on
            // paper.
            if (b_width > 0)
            {
                try
                {
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
            }
            wSheet.Cells.Rows.AutoFit();
            // PrintOut with every argument missing prints the active sheet to the default printer
            // with Excel's default range and copies.
            wSheet.PrintOut(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            // Collecting and waiting for finalizers before the final releases lets runtime
            // wrappers held only by temporary references go, so the Excel process can end after
            // Quit.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Runtime.InteropServices.Marshal.FinalReleaseComObject(wSheet);
            // Closing with false discards the picture and auto-fit changes. The saved file keeps
            // the filled content without the logo.
            wBook.Close(false);
            System.Runtime.InteropServices.Marshal.FinalReleaseComObject(wBook);
            ExcelApp.Quit();
            // The application object is released last, after Quit, because the workbook and sheet
            // objects belong to it.
            System.Runtime.InteropServices.Marshal.FinalReleaseComObject(ExcelApp);

        }
        catch (Exception ex)
        {
            // Only the message is shown. Unlike the display methods, there is no shell fallback,
            // so a failed print leaves just the saved file in the output folder.
            MessageBox.Show(ex.Message);
        }

    }

    /// <summary>
    /// Hàm in ra Excel - theo file mẫu
    /// </summary>
    /// <param name="ds">Datasource</param>
    /// <param name="b_ten">Tên báo cáo</param>
    /// <param name="b_tmout">Tên temp out</param>
    /// <param name="b_tenout">Tên out</param>
    public static void InputExcel_goc_NoExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout)
    {
        // Fills an .xlsx template with ClosedXML instead of Excel automation and opens the result
        // with the shell. Tables[0] of the DataSet supplies detail rows and Tables[1] supplies
        // header values. The DataSet must hold at least two tables, because the int indexer throws
        // for a missing one.
        string param1 = Application.StartupPath + @"\BC\" + b_ten;
        // The output keeps the timestamped name but with the .xlsx extension, since ClosedXML
        // writes Open XML workbooks.
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xlsx";
        string param2 = b_tenout;
        // Every ".xml" in the name becomes ".xlsx", so a caller passing "bc01.xml" fetches
        // "bc01.xlsx". A name without ".xml" is fetched as given.
        b_ten = b_ten.Replace(".xml", ".xlsx");
        // The first remote location is tried first, and the second only when it gives null. The
        // stream is read by XLWorkbook below.
        Stream templateStream = dbxly.GetStreamFromUrl("https://templates.example/" + b_ten);
        
        if (templateStream == null)
        {
            templateStream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }

        DataTable odtGetData = new DataTable();
        DataTable odtGetHeader = new DataTable();
        odtGetData = ds.Tables[0];

        

        odtGetHeader = ds.Tables[1];
        {


            param1 = param1.Replace(".xml", ".xlsx");
            // The workbook is disposed at the end of the using block, after SaveAs and after the
            // shell has been asked to open the saved copy.
            using (var wb = new XLWorkbook(templateStream))
            {
                // Only the first worksheet is filled. Markers on other sheets stay as typed.
                var ws = wb.Worksheet(1);
                // Header markers are filled only when Tables[1] has at least one row, and only its
                // first row is used.
                if (odtGetHeader != null && odtGetHeader.Rows.Count > 0)
                {
                    var row1 = odtGetHeader.Rows[0];

                    // Each used cell on the sheet is scanned, including detail rows, but only
                    // cells whose trimmed text begins with CH are changed.
                    foreach (var cell in ws.CellsUsed())
                    {
                        var name = cell.GetString().Trim();

                        if (name.StartsWith("CH"))
                        {
                            // The two-letter prefix is dropped and the rest lowercased to find the
                            // column. For example, "CHNgay_Lap" looks up "ngay_lap".
                            var col = name.Substring(2).ToLower();

                            // A marker with no matching column is left in the sheet unchanged.
                            if (odtGetHeader.Columns.Contains(col))
                            {
                                var val = row1[col];


                                // An existing formula is removed first, so the cell holds a
                                // literal value instead of a result that is recalculated.
                                if (cell.HasFormula) cell.FormulaA1 = String.Empty;

                                // A DateTime column is stored as a date so the template's date
                                // format applies. Every other type, including numbers, is written
                                // as text.
                                if (val != DBNull.Value && val.ToString() != "")
                                {
                                    if (odtGetHeader.Columns[col].DataType == typeof(DateTime)) cell.Value = Convert.ToDateTime(val);
                                    else cell.Value = val.ToString();
                                }
                                else
                                {
                                    // A null or empty value clears only the contents. Borders,
                                    // fill and number format from the template remain.
                                    cell.Clear(XLClearOptions.Contents);
                                }
                            }
                        }
                    }
                }

                // Tables[0] is taken from the DataSet indexer, so this check passes whenever that
                // table exists.
                if (odtGetData != null)
                {
                    // Tìm cordinate những cột cần gửi dữ liệu
                    var firstBK = (ws.Search("BKSTT").FirstOrDefault()); // tìm cordinate cell thứ nhất có nội dung trùng khớp giá trị cần tìm

                    if (firstBK != null)
                    {
                        var rowIndex = firstBK.Address.RowNumber;

                        // Pairs of sheet column number and lowercased table column name, built
                        // once from the marker row and reused for every data row.
                        var mapColumn = new List<(int colIndex, string colName)>();


                        foreach (var cell in ws.Row(rowIndex).CellsUsed())
                        {
                            var headerName = cell.GetString().Trim();

                            // Any cell containing BK counts as a marker, but the first two
                            // characters are always dropped. The marker must open the cell text,
                            // as in "BKSo_Tien", which maps to "so_tien".
                            if (headerName.Contains("BK"))
                            {
                                var colName = headerName.Substring(2).ToLower();

                                // Marker cells whose name is not a table column stay out of the
                                // map and keep their marker text in every row.
                                if (odtGetData.Columns.Contains(colName))
                                {
                                    mapColumn.Add((cell.Address.ColumnNumber, colName));
                                }
                            }
                        }

                        // With one or more data rows the template row itself receives the first
                        // row. With none, the markers are cleared instead.
                        if (odtGetData.Rows.Count > 0)
                        {
                            //Nhân bản dòng để copy filter, format,...
                            if (odtGetData.Rows.Count > 1)
                            {
                                // Inserting n-1 rows below the marker row gives n formatted rows
                                // in total. For example, 5 data rows insert 4, and the data fills
                                // rowIndex through rowIndex+4.
                                ws.Row(rowIndex).InsertRowsBelow(odtGetData.Rows.Count - 1);
                            }



                            for (int i = 0; i < odtGetData.Rows.Count; i++)
                            {
                                // Data row i goes to sheet row rowIndex+i, the template row or one
                                // of the rows just inserted beneath it.
                                var rowNo = (rowIndex + i);


                                foreach (var (colIndex, colName) in mapColumn)
                                {
                                    var targetCell = ws.Cell(rowNo, colIndex);
                                    // A formula in the target cell, such as one copied into
                                    // inserted rows, is removed so the data value is kept.
                                    if (targetCell.HasFormula)
                                    {
                                        targetCell.FormulaA1 = String.Empty;
                                    }

                                    var val = odtGetData.Rows[i][colName];

                                    if (val != DBNull.Value && val.ToString() != "")
                                    {

                                        Type colType = odtGetData.Columns[colName].DataType;

                                        // Only these five numeric types become numbers, all
                                        // converted to double. Other types, for example Int16 or
                                        // Byte, fall through to the text branch.
                                        if (colType == typeof(decimal) || colType == typeof(double) || colType == typeof(float) || colType == typeof(int) || colType == typeof(Int64))
                                        {
                                            targetCell.Value = Convert.ToDouble(val);
                                        }
                                        else if (colType == typeof(DateTime))
                                        {
                                            // DateTime values are stored as dates, so date formats
                                            // from the template row apply.
                                            targetCell.Value = Convert.ToDateTime(val);
                                        }
                                        else
                                        {
                                            targetCell.Value = val.ToString();
                                        }
                                    }
                                    else
                                    {
                                        // Empty or null values clear the contents but keep the
                                        // row's formatting.
                                        targetCell.Clear(XLClearOptions.Contents);
                                    }

                                }





                            }
                        }
                        else
                        {
                            //Xóa Formula dòng mặc định
                            foreach (var col in mapColumn)
                            {
                                // With no data rows, only mapped marker cells are cleared. The
                                // template row stays, so the report shows one blank detail line.
                                ws.Cell(rowIndex, col.colIndex).Clear(XLClearOptions.Contents);
                            }

                        }
                    }

                }

                // Lưu file
                wb.CalculateMode = XLCalculateMode.Auto;

                // Automatic calculation is set before saving, so formulas that read the filled
                // cells, such as totals, are recalculated when Excel opens the file.
                wb.SaveAs(b_tenout);

                // Process.Start hands the path to the shell, which opens it with the program
                // registered for .xlsx.
                System.Diagnostics.Process.Start(b_tenout);
            }



        }

    }

    /// <summary>
    /// Like InputExcel but with a quieter display: UserControl and DisplayAlerts are not set, the
    /// logo is attempted whatever b_width is, and an automation failure is not reported to the
    /// user.
    /// </summary>
    public static void InputExcel_goc(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        // param1 is built as a local BC path, but the template is read from the remote locations
        // below.
        string param1 = Application.StartupPath + @"\BC\" + b_ten;
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();
        // The first location is tried, then the second when the first gives null.
        Stream stream = dbxly.GetStreamFromUrl("https://templates.example/" + b_ten);

        if (stream == null)
        {
            stream = dbxly.GetStreamFromUrl("http://templates2.example/" + b_ten);
        }
        Document.Load(stream);
        // The filler receives the parsed template as one XML string and reports problems through
        // OperationFailed and ErrorList.
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        // On failure the method returns before saving, so no output file or Excel instance is
        // created.
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                foreach (string s in Converter.ErrorList)
                    return;
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return;
        }
        // Lưu vào file XML
        Converter.ExcelMLDocument.Save(param2);

        Excel.Application ExcelApp;
        // This instance keeps Excel's default alert setting, so a format prompt while opening may
        // wait for the user.
        ExcelApp = new Excel.Application();

        string IncludeXlsxFile = param2;
        //hàm kiểm tra hệ điều hành
        string winver = "";

        try
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (var os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    winver = os["Caption"].ToString();
                }
            }
            try
            {
                Excel._Workbook wBook;
                // The saved file is opened with all optional arguments left to Excel's defaults.
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet

                try
                {
                    // The logo is attempted on every call. A missing file or a zero size fails
                    // silently and the sheet opens without it.
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                // This branch shows the workbook without auto-fitting rows. The outer catch branch
                // below does auto-fit.
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }
            catch (Exception ex)
            {
            
                // The exception is dropped and the saved file is opened by the shell, so the user
                // sees the report with no error message.
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }


        }
        catch
        {
            // Reached only when the WMI block throws. Rows are auto-fitted here before the logo is
            // added.
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet
                wSheet.Cells.Rows.AutoFit();


                try
                {
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }
            catch
            {
                // Any failure in this branch opens the file through the shell without a message.
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }
        }

    }

    /// <summary>
    /// Fills a template supplied as bytes instead of fetched by name, then shows it in Excel as the
    /// other display methods do. The bytes must hold the SpreadsheetML XML itself, because they are
    /// parsed directly with XmlDocument.
    /// </summary>
    public static void InputExcel(DataSet ds, byte[] b_excel, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
    {
        // hiển thị báo cáo ra excel theo file mẫu
        b_tenout = Application.StartupPath + @"\output\baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
        string param2 = b_tenout;
        XmlDocument Document = new XmlDocument();


        // The byte array is wrapped without copying, and Load reads the XML straight from memory.
        // A null array throws here.
        MemoryStream ms = new MemoryStream(b_excel);
        Document.Load(ms);
        // As in the other methods, the parsed XML is passed to the filler as a string together
        // with the DataSet.
        ExcelDataSetTemplateEditor.CExcelMLFiller Converter = new ExcelDataSetTemplateEditor.CExcelMLFiller(ds, Document.OuterXml);
        // A failure before or after Transform leaves the method with nothing saved.
        if (!Converter.OperationFailed)
        {
            // do the transformation
            Converter.Transform();
            if (Converter.OperationFailed)
            {
                foreach (string s in Converter.ErrorList)
                    return;
            }
        }
        else
        {
            foreach (string s in Converter.ErrorList)
                return;

        }

        // The output goes to a timestamped .xls name in the output folder, as in the name-based
        // overload.
        Converter.ExcelMLDocument.Save(param2);
        
        Excel.Application ExcelApp;
        // UserControl and DisplayAlerts are left at their defaults on this instance.
        ExcelApp = new Excel.Application();

        string IncludeXlsxFile = param2;
        //hàm kiểm tra hệ điều hành
        string winver = "";

        try
        {
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");

            foreach (var os in searcher.Get())
            {
                if (os["Caption"] != null)
                {
                    winver = os["Caption"].ToString();
                }
            }
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet

                try
                {
                    // The logo is attempted on every call, and any failure is swallowed.
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                // Rows are auto-fitted after the logo is placed, so a picture is positioned
                // against the template's row heights.
                wSheet.Cells.Rows.AutoFit();
                
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }

            catch
            {
                // A failed open or display falls back to the shell with no message shown.
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }
        }
        catch
        {
            // Reached only when the WMI block throws. Here rows are auto-fitted before the logo
            // insert.
            try
            {
                Excel._Workbook wBook;
                wBook = ExcelApp.Workbooks.Open(IncludeXlsxFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Excel._Worksheet wSheet = (Excel._Worksheet)wBook.ActiveSheet;             // -- tra ve active sheet


                wSheet.Cells.Rows.AutoFit();
                try
                {
                    wSheet.Shapes.AddPicture(Application.StartupPath + @"\bc\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoCTrue, b_left, b_top, b_width, b_height);
                }
                catch { }
                ExcelApp.Visible = true;
                ExcelApp.Workbooks[1].Windows[1].WindowState = Excel.XlWindowState.xlMaximized;
            }
            catch
            {
                // As in the first branch, the saved file is opened through the shell without an
                // error message.
                System.Diagnostics.Process.Start(IncludeXlsxFile);
            }
        }

    }


}
