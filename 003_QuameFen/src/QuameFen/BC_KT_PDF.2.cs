/*
 * Three Windows Forms classes each turn a Crystal Reports template named by the caller into a
 * printout, a PDF on disk or an on-screen view, and all of that work happens inside their
 * constructors. Each constructor checks the shared value Cthuvien.se.b_bc_goc_url for the template
 * name, marking it as seen or storing the name there. It then calls a loader that reads the .rpt
 * from the BC folder under the startup path or downloads it from one of two URL sources and saves
 * it there. The loaded report is bound to the first DataTable of the supplied DataSet, with
 * parameters filled by position from a row of that table or a second one. A mode string then picks
 * printed copies, PDF export (BC_KT_PDF only) or display in the docked viewer. Because the shared
 * value outlives each form, what earlier forms wrote into it decides how later ones load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Shared;

using CrystalDecisions.CrystalReports.Engine;

namespace QuameFen
{
    /// <summary>
    /// Report form with two entry points: one builds its own ReportDocument, and the other fills a
    /// ReportDocument passed by reference so the caller keeps the loaded, bound template and
    /// exports PDFs into a named subfolder.
    /// </summary>
    public class BC_KT_PDF : Form
    {
        private IContainer components = null;

        object Unknown = Type.Missing;
        /// <summary>
        /// b_dt holds the data table and optional parameter table to bind; b_ten is the template
        /// file name, used for the local path, the download suffix and the PDF file name.
        /// </summary>
        DataSet b_dt; string b_ten;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        /// <summary>
        /// Output mode: "1" to "4" print copies, "1000" exports a PDF, and any other value,
        /// including empty, shows the report in the viewer.
        /// </summary>
        string b_in_nhieu = "";
        /// <summary>
        /// Load flag: "K" makes the loader fetch the template file, and the constructors set "C"
        /// when the shared value already contains this template name.
        /// </summary>
        string b_loaded = "K";

        /// <summary>
        /// Unlike the other constructor, this one forces a fresh load when the caller's
        /// ReportDocument has no file loaded, even if the name was seen before, so an empty
        /// document never reaches binding without a template.
        /// </summary>
        public BC_KT_PDF(DataSet b_ds1, string b_ten1, string b_in, string b_print, string b_so_hieu, ref ReportDocument b_rpo, string b_sub_folder)
        {
            InitializeComponent();
            b_dt = b_ds1;
            b_ten = b_ten1;
            b_in_nhieu = b_in;
            try
            {
                // A null shared value makes Contains throw, and the catch below stores the name
                // instead; a name found anywhere in the value counts, such as inside a saved path
                // ending in that name.
                if (Cthuvien.se.b_bc_goc_url.Contains(b_ten1) == true)
                {
                    b_loaded = "C";
                }

                else
                {
                    Cthuvien.se.b_bc_goc_url = b_ten1;
                }
                if (b_rpo.FileName == "")
                {
                    b_loaded = "K";
                }
            }
            catch
            {
                Cthuvien.se.b_bc_goc_url = b_ten1;
            }
            // Loading, binding and output all finish here before the form is shown, and b_rpo
            // returns to the caller loaded and bound.
            in_bc_fix(b_print, b_so_hieu, ref b_rpo, b_sub_folder);
        }

        /// <summary>
        /// Same name check as above, but in_bc builds its own ReportDocument, so nothing loaded is
        /// handed back to the caller.
        /// </summary>
        public BC_KT_PDF(DataSet b_ds1, string b_ten1, string b_in, string b_print ,string b_so_hieu)
        {
            InitializeComponent();
            b_dt = b_ds1;
            b_ten = b_ten1;
            b_in_nhieu = b_in;
            try
            {
                if (Cthuvien.se.b_bc_goc_url.Contains(b_ten1) == true)
                {
                    b_loaded = "C";
                }
                
                else
                {
                    Cthuvien.se.b_bc_goc_url = b_ten1;
                }
            }
            catch 
            {                
                Cthuvien.se.b_bc_goc_url = b_ten1; 
            }
                in_bc(b_print,b_so_hieu);
        }

        private void BC_KT_printname_Load(object sender, EventArgs e)
        {
        }

        private void word2PDF(object Source, object Target)
        {
        }

        #region Function

        /// <summary>
        /// Each call builds a new ReportDocument; errors from binding and output are caught at the
        /// end and shown with the report number and the local template path.
        /// </summary>
        private void in_bc(string b_print,string b_so_hieu)
        {

            ReportDocument cryRpt = new ReportDocument();
            string b_ccc = "";
            // Resetting the flag here makes the download branch run on every call, so each form
            // saves its own copy of the template.
            b_loaded = "K";
            if (b_loaded == "K")
            {
                // The second URL source is tried only when the first yields a null stream.
                System.IO.Stream is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao.example/" + b_ten);
                if (is1 == null)
                {
                    is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao2.example/" + b_ten);
                }
                    // The prefix is 12 digits, four for the year and then two each for month, day,
                    // minute and second, placed before the template name.
                    b_ccc = Application.StartupPath + "\\BC\\" + System.DateTime.Now.ToString("yyyyMMddmmss").ToString() + b_ten;
                    Cthuvien.dbxly.SaveStreamToFile(b_ccc, is1);
                    // Overwrites the shared value with the full saved path, so a later form whose
                    // template name appears in it is marked as seen.
                    Cthuvien.se.b_bc_goc_url = b_ccc;
                    cryRpt.Load(b_ccc);
                    b_loaded = "C";
            }

            else
            {
                b_ccc = Cthuvien.se.b_bc_goc_url;
                if (b_ccc.Contains("***") == true)
                {
                    b_ccc = b_ccc.Replace("***", "###");
                    string[] a_mang = Regex.Split(b_ccc, "###");
                    b_ccc = a_mang[1];
                }
            }

            try
            {
                // An empty printer name leaves the printer setting as loaded from the template.
                if (b_print != "") cryRpt.PrintOptions.PrinterName = b_print;
                // With two or more tables, table 0 is the row data and row 0 of table 1 supplies
                // parameters by position: column i goes to parameter i, so three columns fill
                // parameters 0, 1 and 2. Tables after index 1 are not read.
                if (b_dt.Tables.Count > 1)
                {
                    int b_ts = 0;
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                    try
                    {
                        for (int i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                        {
                            try
                            {
                                // Each parameter has its own try, so a type mismatch or an empty
                                // table 1 leaves that parameter unset without stopping the rest.
                                cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                            }
                            catch (Exception e) { }
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // With one table, binding it as data comes first, and only if that throws is
                    // its first row used as parameter values.
                    try
                    {
                        cryRpt.SetDataSource(b_dt.Tables[0]);
                    }
                    catch
                    {
                        try
                        {
                            for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                            {
                                try
                                {
                                    cryRpt.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);
                                }
                                catch
                                {
                                    // Fallback order per parameter is the row value, then a single
                                    // space, then the number 0; a throw from the last step reaches
                                    // the outer catch and ends the loop.
                                    try
                                    {
                                        cryRpt.SetParameterValue(i, " ");
                                    }
                                    catch
                                    {
                                        cryRpt.SetParameterValue(i, 0);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }

                // PrintToPrinter takes copies, collated, start page and end page, and every print
                // call here passes pages 1 to 1, so only the first page is printed, in the given
                // number of copies.
                if (b_in_nhieu == "1")
                    cryRpt.PrintToPrinter(1, false, 1, 1);

                else if (b_in_nhieu == "2") { cryRpt.PrintToPrinter(2, false, 1, 1); }
                else if (b_in_nhieu == "3")
                {
                    // A template without a "lien" parameter throws here; the throw is ignored and
                    // the copies still print.
                    try
                    {
                        cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                        cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                        cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                    }
                    catch
                    {
                    }
                    cryRpt.PrintToPrinter(3, false, 1, 1);
                }
                else if (b_in_nhieu == "4")
                {
                    cryRpt.PrintToPrinter(4, false, 1, 1);
                }
                else if(b_in_nhieu== "1000")
              {
                    try
                    {
                        

                        ExportOptions exportOpts;
                        DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();
                        // C:\PDF is created if absent; file name example: template "HD.rpt" with
                        // number "123" gives "HD_123.pdf".
                        string a_th = @"C:\PDF";
                        if (!Directory.Exists(a_th)) Directory.CreateDirectory(a_th);
                        string a_file = @"C:\PDF\" + b_ten.Replace(".rpt", "_") + b_so_hieu + ".pdf";
                        diskOpts.DiskFileName = a_file;

                        // The report's own ExportOptions object is changed in place, so Export
                        // uses the disk destination and PDF format set here.
                        exportOpts = cryRpt.ExportOptions;
                        {
                            exportOpts.ExportDestinationType = ExportDestinationType.DiskFile;
                            exportOpts.ExportFormatType = ExportFormatType.PortableDocFormat;
                            exportOpts.DestinationOptions = diskOpts;
                        }

                        cryRpt.Export();
                    }
                    catch(Exception Ex)
                      { MessageBox.Show(Ex.ToString()); }

              }
                else
                    crystalReportViewer2.ReportSource = cryRpt;
            }
            catch (Exception ex)
            {
                // Covers load-independent failures such as binding or printing; the shown path is
                // the BC folder joined with the template name.
                MessageBox.Show(ex.Message + " " + b_so_hieu + "  " + Application.StartupPath + "\\BC\\" + b_ten);
            }
        }
        /// <summary>
        /// Works on the caller's ReportDocument: with flag "K" it loads from the BC folder under
        /// the startup path and downloads only if that load throws; with "C" it keeps what b_rpo
        /// already holds. Binding follows in_bc, and PDFs go to a subfolder.
        /// </summary>
        private void in_bc_fix(string b_print, string b_so_hieu, ref ReportDocument b_rpo, string b_sub_folder)
        {
            string b_ccc = "";
            if (b_loaded == "K")
            {
                try
                {                   
                        b_ccc = Application.StartupPath + "\\BC\\" + b_ten;
                        // Recorded before Load, so the shared value holds the local path even when
                        // the load fails, until the download below replaces it.
                        Cthuvien.se.b_bc_goc_url = b_ccc; 
                        b_rpo.Load(b_ccc);
             
                }
                catch
                {
                    System.IO.Stream is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao.example/" + b_ten);
                    if (is1 == null)
                    {
                        is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao2.example/" + b_ten);
                    }
                    // The download is saved under a 12-digit time prefix, so it gets a different
                    // name from the local file that failed to load.
                    b_ccc = Application.StartupPath + "\\BC\\" + System.DateTime.Now.ToString("yyyyMMddmmss").ToString() + b_ten;

                    Cthuvien.dbxly.SaveStreamToFile(b_ccc, is1);
                    Cthuvien.se.b_bc_goc_url = b_ccc;
                    b_rpo.Load(b_ccc);
                }
                b_loaded = "C";
            }

            else
            {
                b_ccc = Cthuvien.se.b_bc_goc_url.Replace(b_ten + "***", "");

                
                if (b_rpo.FileName == "")
                {
                    b_rpo.Load(b_ten);
                }
            }

            try
            {
                if (b_print != "") b_rpo.PrintOptions.PrinterName = b_print;
                // Same binding rules as in_bc: table 0 as data, and row 0 of table 1 as positional
                // parameters when present.
                if (b_dt.Tables.Count > 1)
                {
                    int b_ts = 0;
                    b_rpo.SetDataSource(b_dt.Tables[0]);
                    try
                    {
                        for (int i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                        {
                            try
                            {
                                b_rpo.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                            }
                            catch (Exception e) { }
                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    try
                    {
                        b_rpo.SetDataSource(b_dt.Tables[0]);
                    }
                    catch
                    {
                        try
                        {
                            // Used only when table 0 cannot be bound as data; the fallbacks per
                            // parameter are a space, then 0.
                            for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                            {
                                try
                                {
                                    b_rpo.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);
                                }
                                catch
                                {
                                    try
                                    {
                                        b_rpo.SetParameterValue(i, " ");
                                    }
                                    catch
                                    {
                                        b_rpo.SetParameterValue(i, 0);
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }

                if (b_in_nhieu == "1")
                    b_rpo.PrintToPrinter(1, false, 1, 1);

                else if (b_in_nhieu == "2") { b_rpo.PrintToPrinter(2, false, 1, 1); }
                else if (b_in_nhieu == "3")
                {
                    try
                    {
                        b_rpo.SetParameterValue("lien", "Liên 1: Lưu");
                        b_rpo.SetParameterValue("lien", "Liên 2: Khách hàng");
                        b_rpo.SetParameterValue("lien", "Liên 3: Nội bộ");
                    }
                    catch
                    {
                    }
                    b_rpo.PrintToPrinter(3, false, 1, 1);
                }
                else if (b_in_nhieu == "4")
                {
                    b_rpo.PrintToPrinter(4, false, 1, 1);
                }
                else if (b_in_nhieu == "1000")
                {
                    try
                    {
                        // Tạo thư mục theo sub_folder
                        string thuMucGoc = @"C:\PDF";
                        // Path.Combine with an empty b_sub_folder yields C:\PDF itself; a null one
                        // throws, and the catch below shows the message.
                        string thuMucGheXuat = Path.Combine(thuMucGoc, b_sub_folder);
                        
                        // Đảm bảo thư mục tồn tại
                        if (!Directory.Exists(thuMucGheXuat))
                        {
                            Directory.CreateDirectory(thuMucGheXuat);
                        }
                       
                        // Tự động xóa file cũ (>3 ngày) trong thư mục (bỏ qua lỗi)
                        XoaFileCu(thuMucGheXuat, 3);
                        
                        // Tạo tên file xuất với đường dẫn sub_folder
                        string tenFile = b_ten.Replace(".rpt", "_") + b_so_hieu + ".pdf";
                        
                        // Loại bỏ ký tự không hợp lệ trong tên file
                        foreach (char c in Path.GetInvalidFileNameChars())
                        {
                            // Example: number "A/7" would put a slash in the name, so "HD.rpt"
                            // becomes "HD_A_7.pdf".
                            tenFile = tenFile.Replace(c, '_');
                        }
                        
                        string fullPathFile = Path.Combine(thuMucGheXuat, tenFile);
                        b_rpo.ExportToDisk(ExportFormatType.PortableDocFormat, fullPathFile);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Chi tiết lỗi xuất PDF:\n" + ex.Message + "\n" + ex.StackTrace);
                    }
                }
                else
                    crystalReportViewer2.ReportSource = b_rpo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + b_so_hieu + "  " + Application.StartupPath + "\\BC\\" + b_ten);
            }
        }
        
        /// <summary>
        /// Tự động xóa file cũ hơn soNgay ngày trong thư mục (bỏ qua lỗi)
        /// </summary>
        private void XoaFileCu(string thuMuc, int soNgay)
        {
            // A missing folder means there is nothing to clean.
            if (!Directory.Exists(thuMuc)) return;
            
            try
            {
                // Only files directly in the folder are listed, not those in subfolders; a listing
                // failure ends the scan silently through the outer catch.
                string[] danhSachFile = Directory.GetFiles(thuMuc);
                foreach (string file in danhSachFile)
                {
                    FileInfo info = new FileInfo(file);
                    // Age comes from the last write time: with soNgay 3, a file written 3.5 days
                    // ago is deleted, and one written exactly 3.0 days ago is kept.
                    if ((DateTime.Now - info.LastWriteTime).TotalDays > soNgay)
                    {
                        try
                        {
                            // Each delete has its own catch, so one failed delete does not stop
                            // the remaining files from being checked.
                            info.Delete();
                        }
                        catch { /* Bỏ qua nếu file đang bị lock */ }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Releases the components container, when one exists, before the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        /// <summary>
        /// Fills the form with one docked report viewer at 1176 by 530 and hides the maximize and
        /// minimize boxes; the Load handler it wires has an empty body.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();

            this.crystalReportViewer2.ActiveViewIndex = -1;
            this.crystalReportViewer2.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer2.Dock = DockStyle.Fill;
            this.crystalReportViewer2.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer2.Name = "crystalReportViewer2";
            this.crystalReportViewer2.SelectionFormula = "";
            this.crystalReportViewer2.ShowGroupTreeButton = false;
            this.crystalReportViewer2.Size = new System.Drawing.Size(1176, 530);
            this.crystalReportViewer2.TabIndex = 0;
            this.crystalReportViewer2.ViewTimeSelectionFormula = "";
            // 
            // BC_KT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1176, 530);
            this.Controls.Add(this.crystalReportViewer2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BC_KT";
            this.Load += new System.EventHandler(this.BC_KT_printname_Load);
            this.ResumeLayout(false);

        }
    }


    /// <summary>
    /// Print or view form without PDF export; it chooses between a local-only loader and one that
    /// falls back to downloading.
    /// </summary>
    public class BC_KT_printname : Form
    {
        private IContainer components = null;

        DataSet b_dt; string b_ten;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        string b_in_nhieu = "";
        string b_loaded = "K";

        public BC_KT_printname(DataSet b_ds1, string b_ten1, string b_in, string b_print)
        {
            Cthuvien.se.se_nsd v = Cthuvien.se.Fse_KTRA();
            InitializeComponent();
            b_dt = b_ds1;
            b_ten = b_ten1;
            b_in_nhieu = b_in;
            try
            {
                if (Cthuvien.se.b_bc_goc_url.Contains(b_ten1) == true)
                {
                    b_loaded = "C";
                }

                else
                {
                    Cthuvien.se.b_bc_goc_url = b_ten1;
                }
            }
            catch
            {
                Cthuvien.se.b_bc_goc_url = b_ten1;
            }
            // The check ignores case, so "bc_win.rpt" or "BC_Win.rpt" goes to in_bc_local, and any
            // other name goes to in_bc.
            if (b_ten1.ToUpper().Contains("WIN") == true) in_bc_local(b_print); else
                in_bc(b_print);
        }

        private void BC_KT_printname_Load(object sender, EventArgs e)
        {
        }

        #region Function

        /// <summary>
        /// This loader has no outer try, so a failed template load, a binding error with two
        /// tables, or a print error passes out of the constructor to the caller.
        /// </summary>
        private void in_bc(string b_print)
        {
            Cthuvien.se.se_nsd v = Cthuvien.se.Fse_KTRA();
            ReportDocument cryRpt = new ReportDocument();
            string b_ccc = "";
            if (b_loaded == "K")
            {
                try
                {
                             // The local template is tried first, and the download runs only if
                             // Load throws.
                             b_ccc = System.Windows.Forms.Application.StartupPath + "\\BC\\"  + b_ten;
                            Cthuvien.se.b_bc_goc_url =  b_ccc;
                           cryRpt.Load(b_ccc);
                }
                catch
                {
                    System.IO.Stream is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao.example/" + b_ten);
                    if (is1 == null)
                    {
                        is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao2.example/" + b_ten);
                    }
                    b_ccc = Application.StartupPath + "\\BC\\" + System.DateTime.Now.ToString("yyyyMMddmmss").ToString() + b_ten;

                    Cthuvien.dbxly.SaveStreamToFile(b_ccc, is1);
                    // The downloaded path is appended after "***" rather than replacing the value,
                    // so the shared value keeps the earlier entry followed by the saved path,
                    // which the "C" branch splits apart.
                    Cthuvien.se.b_bc_goc_url = Cthuvien.se.b_bc_goc_url + "***" + b_ccc;
                    cryRpt.Load(b_ccc);
                }
            }
                
            else
            {
                b_ccc = Cthuvien.se.b_bc_goc_url;
                if (b_ccc.Contains("***") == true)
                {
                    b_ccc = b_ccc.Replace("***", "###");
                    // Example: "A***B" becomes "A###B" and splits to {"A","B"}, so B, the second
                    // segment, is loaded; without "***" the whole shared value is used as the
                    // path.
                    string[] a_mang = Regex.Split(b_ccc, "###");
                    b_ccc = a_mang[1];
                }
                
                    cryRpt.Load(b_ccc);
                
                
            }

            if (b_print != "") cryRpt.PrintOptions.PrinterName = b_print;
            // Here all parameters sit in one try, so the first value that fails to set stops the
            // remaining ones.
            if (b_dt.Tables.Count > 1)
            {
                int b_ts = 0;
                cryRpt.SetDataSource(b_dt.Tables[0]);
                try
                {
                    for (int i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                    {
                        cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch (Exception ex)
                {
                    try
                    {
                        for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                        {
                            try
                            {
                                cryRpt.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);
                            }
                            catch (Exception exx)
                            {
                                try
                                {
                                    // The fallbacks here are an empty string, then the text "0".
                                    cryRpt.SetParameterValue(i, "");
                                }
                                catch
                                {
                                    cryRpt.SetParameterValue(i, "0");
                                }
                            }
                        }

                        
                    }
                    catch (Exception exc)
                    {

                    }
                }
            }

            if (b_in_nhieu == "1")
            {
                // Errors from a one-copy print are ignored here, while the other print calls let
                // errors pass out.
                try { cryRpt.PrintToPrinter(1, false, 1, 1); } catch (Exception exc) { }
            }

            else if (b_in_nhieu == "2") { cryRpt.PrintToPrinter(2, false, 1, 1); }
            else if (b_in_nhieu == "3")
            {
                // "3" sends three separate one-copy jobs and sets "lien" before each; if any step
                // throws, a single three-copy job follows the copies already printed.
                try
                {
                    cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                    cryRpt.PrintToPrinter(1, false, 1, 1);
                    cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                    cryRpt.PrintToPrinter(1, false, 1, 1);
                    cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                    cryRpt.PrintToPrinter(1, false, 1, 1);
                }
                catch
                {
                    cryRpt.PrintToPrinter(3, false, 1, 1);
                }
            }
            else
                crystalReportViewer2.ReportSource = cryRpt;
        }
        /// <summary>
        /// Loads only from the BC folder under the startup path, with no download and no change to
        /// the shared value, so a missing file throws out of the constructor.
        /// </summary>
        private void in_bc_local(string b_print)
        {
            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(Application.StartupPath + "\\BC\\" + b_ten);
            if (b_print != "") cryRpt.PrintOptions.PrinterName = b_print;
            if (b_dt.Tables.Count > 1)
            {
                int b_ts = 0;
                try
                {
                    // With two tables, a data binding failure is ignored, and parameters are still
                    // filled from table 1.
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                }
                try
                {
                    for (int i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                    {
                        
                            cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                       
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                    try
                    {
                        for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                        {
                            try
                            {
                                cryRpt.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    cryRpt.SetParameterValue(i, "0");
                                }
                                catch
                                {

                                }
                            }
                        }
                        // When the template has more parameters than table 0 has columns, the
                        // extra ones get an empty string or "0": five parameters and three columns
                        // leave parameters 3 and 4 to be filled here.
                        if (cryRpt.ParameterFields.Count > b_dt.Tables[0].Columns.Count)
                        {
                            for (int i = b_dt.Tables[0].Columns.Count; i < cryRpt.ParameterFields.Count; i++)
                            {
                                try
                                {
                                    cryRpt.SetParameterValue(i, "");
                                }
                                catch
                                {
                                    cryRpt.SetParameterValue(i, "0");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            // "2" sends two separate one-copy jobs rather than one two-copy job.
            if (b_in_nhieu == "1") cryRpt.PrintToPrinter(1, false, 1, 1);

            else if (b_in_nhieu == "2") { cryRpt.PrintToPrinter(1, false, 1, 1); cryRpt.PrintToPrinter(1, false, 1, 1); }
            else if (b_in_nhieu == "3")
            {

                cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                cryRpt.PrintToPrinter(1, false, 1, 1);
            }
            else
                crystalReportViewer2.ReportSource = cryRpt;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private void InitializeComponent()
        {
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();

            this.SuspendLayout();

            this.crystalReportViewer2.ActiveViewIndex = -1;
            this.crystalReportViewer2.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer2.Dock = DockStyle.Fill;
            this.crystalReportViewer2.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer2.Name = "crystalReportViewer2";
            this.crystalReportViewer2.SelectionFormula = "";
            this.crystalReportViewer2.ShowGroupTreeButton = false;
            this.crystalReportViewer2.Size = new System.Drawing.Size(1176, 530);
            this.crystalReportViewer2.TabIndex = 0;
            this.crystalReportViewer2.ViewTimeSelectionFormula = "";
            // 
            // BC_KT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1176, 530);
            this.Controls.Add(this.crystalReportViewer2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BC_KT";
            this.Load += new System.EventHandler(this.BC_KT_printname_Load);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Print or view form whose loader, with flag "K", always downloads the template instead of
    /// looking in the BC folder first.
    /// </summary>
    public class BC_KT : Form
    {
        private IContainer components = null;

        DataSet b_dt; string b_ten;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        string b_in_nhieu = "";
        string b_loaded = "K";
        public BC_KT(DataSet b_ds1, string b_ten1, string b_in)
        {
            InitializeComponent();
            b_dt = b_ds1;
            b_ten = b_ten1;
            b_in_nhieu = b_in;
            try
            {
                if (Cthuvien.se.b_bc_goc_url.Contains(b_ten1) == true)
                {
                    b_loaded = "C";
                }

                else
                {
                    Cthuvien.se.b_bc_goc_url = b_ten1;
                }
            }
            catch
            {
                Cthuvien.se.b_bc_goc_url = b_ten1;
            }
            in_bc();
        }

        private void BC_KT_Load(object sender, EventArgs e)
        {
        }

        #region Function

        /// <summary>
        /// No try wraps the load or the print calls, so their errors pass out of the constructor.
        /// </summary>
        private void in_bc()
        {
     
            ReportDocument cryRpt = new ReportDocument();
            string b_ccc = "";
            if (b_loaded == "K")
            {
                System.IO.Stream is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao.example/" + b_ten);
                if (is1 == null)
                {
                    is1 = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao2.example/" + b_ten);
                }
                b_ccc = Application.StartupPath + "\\BC\\" + System.DateTime.Now.ToString("yyyyMMddmmss").ToString() + b_ten;
                Cthuvien.dbxly.SaveStreamToFile( b_ccc, is1);
                // The value is appended as in BC_KT_printname, so a later form finding its name
                // here takes the segment after the first "***" instead of downloading again.
                Cthuvien.se.b_bc_goc_url = Cthuvien.se.b_bc_goc_url + "***" + b_ccc;
            }
            else
            {
                b_ccc = Cthuvien.se.b_bc_goc_url;
                if (b_ccc.Contains("***") == true)
                {
                    b_ccc = b_ccc.Replace("***", "###");
                    string[] a_mang = Regex.Split( b_ccc, "###");
                    b_ccc = a_mang[1];
                }
            }
            // This is the single load point for both branches; with "C" and no "***", the whole
            // shared value is taken as the file path.
            cryRpt.Load(b_ccc);
            if (b_dt.Tables.Count > 1)
            {
                int b_ts = 0;
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                }
                try
                {
                    for (int i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                    {
                        try
                        {
                            cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                        }
                        catch
                        {
                            // The only fallback here is the text "0"; a throw from it reaches the
                            // outer catch and ends the loop.
                            cryRpt.SetParameterValue(i, "0");
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                    try
                    {
                        for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                        {
                            try
                            {
                                cryRpt.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);
                            }
                            catch (Exception ex)
                            {
                                try
                                {
                                    // The order here is "0" first, then a single space.
                                    cryRpt.SetParameterValue(i, "0");
                                }
                                catch {
                                    cryRpt.SetParameterValue(i, " ");
                                }
                            }                            
                        }
                        // Parameters beyond the column count get an empty string, or a space if
                        // that throws.
                        if (cryRpt.ParameterFields.Count> b_dt.Tables[0].Columns.Count)
                        {
                            for (int i = b_dt.Tables[0].Columns.Count; i < cryRpt.ParameterFields.Count; i++)
                            {
                                try
                                {
                                    cryRpt.SetParameterValue(i, "");
                                }
                                catch
                                {
                                    cryRpt.SetParameterValue(i, " ");
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }

            if (b_in_nhieu == "1") cryRpt.PrintToPrinter(1, false, 1, 1);

            else if (b_in_nhieu == "2") { cryRpt.PrintToPrinter(1, false, 1, 1); cryRpt.PrintToPrinter(1, false, 1, 1); }
            else if (b_in_nhieu == "3")
            {

                // With no try around these calls, a template lacking "lien" throws out of the
                // constructor before any copy prints.
                cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                cryRpt.PrintToPrinter(1, false, 1, 1);
            }
            else
                crystalReportViewer2.ReportSource = cryRpt;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        /// <summary>
        /// Same layout as the other two forms: one docked viewer in a 1176 by 530 window.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();

            this.crystalReportViewer2.ActiveViewIndex = -1;
            this.crystalReportViewer2.BorderStyle = BorderStyle.FixedSingle;
            this.crystalReportViewer2.Dock = DockStyle.Fill;
            this.crystalReportViewer2.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer2.Name = "crystalReportViewer2";
            this.crystalReportViewer2.SelectionFormula = "";
            this.crystalReportViewer2.ShowGroupTreeButton = false;
            this.crystalReportViewer2.Size = new System.Drawing.Size(1176, 530);
            this.crystalReportViewer2.TabIndex = 0;
            this.crystalReportViewer2.ViewTimeSelectionFormula = "";
            // 
            // BC_KT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1176, 530);
            this.Controls.Add(this.crystalReportViewer2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BC_KT";
            this.Load += new System.EventHandler(this.BC_KT_Load);
            this.ResumeLayout(false);
        }
    }
}
