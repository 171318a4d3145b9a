/*
 * Fills a Crystal Reports template from a DataSet and then prints it, exports it as a PDF under
 * C:\PDF, or shows it in a viewer. One constructor runs in_bc on a fresh report that is always
 * downloaded. The other runs in_bc_fix on a ReportDocument passed by reference, trying a local
 * template before downloading, so the caller's document can stay loaded between calls. Both keep
 * the template path in the shared string Cthuvien.se.b_bc_goc_url. Both bind table 0 as data and
 * take parameters from a second table or from the first row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Data.OracleClient;
using System.IO;
using Cthuvien;

namespace QuameFen
{
    public class BC_KT_PDF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Table 0 is the report's data, and when a second table exists, its first row holds the
        /// parameter values.
        /// </summary>
        private System.Data.DataSet b_dt;
        private string b_ten;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        private object Unknown = Type.Missing;
        /// <summary>
        /// Print mode: "1" to "4" print that many copies in one job, "1000" exports a PDF, and any
        /// other value shows the viewer.
        /// </summary>
        private string b_in_nhieu = "";
        /// <summary>
        /// "K" means the template still has to be loaded, and "C" means it is taken as already
        /// loaded.
        /// </summary>
        private string b_loaded = "K";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The caller owns b_rpo, which is loaded and filled in place. b_sub_folder names the
        /// folder under C:\PDF used for exports, and b_so_hieu is added to the PDF file name.
        /// </summary>
        public BC_KT_PDF(System.Data.DataSet b_ds1, string b_ten1,
                string b_in, string b_print, string b_so_hieu, ref CrystalDecisions.CrystalReports.Engine.ReportDocument b_rpo, string b_sub_folder)
        {
            InitializeComponent();
            this.b_dt = b_ds1;
            this.b_ten = b_ten1;
            this.b_in_nhieu = b_in;
            try
            {
                if (Cthuvien.se.b_bc_goc_url.Contains(b_ten1))
                {
                    this.b_loaded = "C";
                }
                else
                {
                    se.b_bc_goc_url = b_ten1;
                }
                // A caller's document with no file loaded forces a reload, even when the shared
                // string already names this template.
                if (b_rpo.FileName == "")
                {
                    this.b_loaded = "K";
                }
            }
            catch
            {
                // Reached when the shared string or b_rpo is null; in either case only the
                // template name is recorded.
                se.b_bc_goc_url = b_ten1;
            }
            in_bc_fix(b_print, b_so_hieu, ref b_rpo, b_sub_folder);
        }

        /// <summary>
        /// Works on its own new report, which in_bc downloads fresh each time.
        /// </summary>
        public BC_KT_PDF(System.Data.DataSet b_ds1, string b_ten1,
                 string b_in, string b_print, string b_so_hieu)
        {
            InitializeComponent();
            this.b_dt = b_ds1;
            this.b_ten = b_ten1;
            this.b_in_nhieu = b_in;
            try
            {
                if (Cthuvien.se.b_bc_goc_url.Contains(b_ten1))
                {
                    this.b_loaded = "C";
                }
                else
                {
                    se.b_bc_goc_url = b_ten1;
                }
            }
            catch
            {
                se.b_bc_goc_url = b_ten1;
            }
            in_bc(b_print, b_so_hieu);
        }

        private void BC_KT_printname_Load(object sender, System.EventArgs e)
        {
        }

        private void word2PDF(object Source, object Target)
        {
        }

        private void in_bc(string b_print, string b_so_hieu)
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument rff = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            string url = "";
            // b_loaded is forced to "K" here, so every call downloads the template again.
            b_loaded = "K";
            if (b_loaded == "K")
            {
                Stream s = Cthuvien.dbxly.GetStreamFromUrl("https://maubaocao.example/" + b_ten);
                if (s == null)
                {
                    // other domain
                    s = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao2.example/" + b_ten);
                }
                // The saved path is StartupPath\BC plus a yyyyMMddmmss timestamp plus the template
                // name. The shared string is set to this bare path, with no "***" marker.
                url = Application.StartupPath + "\\BC\\" + DateTime.Now.ToString("yyyyMMddmmss").ToString() + b_ten;
                Cthuvien.dbxly.SaveStreamToFile(url, s);
                Cthuvien.se.b_bc_goc_url = url;
                rff.Load(url);
                b_loaded = "C";
            }
            else
            {
                url = Cthuvien.se.b_bc_goc_url;
                if (url.Contains("***"))
                {
                    url = url.Replace("***", "###");
                    string[] str = Regex.Split(url, "###");
                    url = str[1];
                }
            }

            try
            {
                // An empty printer name keeps the printer stored in the report.
                if (b_print != "") rff.PrintOptions.PrinterName = b_print;
                if (b_dt.Tables.Count > 1)
                {
                    // Binding table 0 is not guarded here, so a failure skips the parameters and
                    // printing and lands in the outer catch, which shows a message box.
                    rff.SetDataSource(b_dt.Tables[0]);
                    try
                    {
                        for (int ch = 0; ch < b_dt.Tables[1].Columns.Count; ch++)
                        {
                            try
                            {
                                // Column ch of table 1 feeds parameter ch. A rejected value is
                                // skipped, which leaves that parameter unset.
                                rff.SetParameterValue(ch, b_dt.Tables[1].Rows[0][ch]);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    catch
                    { }
                }
                else
                {
                    try
                    {
                        rff.SetDataSource(b_dt.Tables[0]);
                    }
                    catch
                    {
                        try
                        {
                            int b_cu = 0;
                            while (b_cu < b_dt.Tables[0].Columns.Count)
                            {
                                try
                                {
                                    rff.SetParameterValue(b_cu, b_dt.Tables[0].Rows[0][b_cu]);
                                }
                                catch
                                {
                                    try
                                    {
                                        // A parameter that rejects the row value gets a space, and
                                        // then the number 0 if the space is rejected too.
                                        rff.SetParameterValue(b_cu, (object)" ");
                                    }
                                    catch
                                    {
                                        rff.SetParameterValue(b_cu, (object)0); //must value....
                                    }
                                }
                                b_cu = b_cu + 1;
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
                if (b_in_nhieu == "1")
                    rff.PrintToPrinter(1, false, 1, 1);
                else if (b_in_nhieu == "2")
                {
                    // PrintToPrinter(n, false, 1, 1) prints n uncollated copies of page 1 only,
                    // all in one job.
                    rff.PrintToPrinter(2, false, 1, 1);
                }
                else if (b_in_nhieu == "3")
                {
                    try
                    {
                        // Each call replaces the previous "lien" value, and a report without that
                        // parameter is ignored here so that the three copies still print.
                        rff.SetParameterValue("lien", "Liên 1: Lưu");
                        rff.SetParameterValue("lien", "Liên 2: Khách hàng");
                        rff.SetParameterValue("lien", "Liên 3: Nội bộ");
                    }
                    catch { }
                    rff.PrintToPrinter(3, false, 1, 1);
                }
                else if (b_in_nhieu == "4")
                {
                    rff.PrintToPrinter(4, false, 1, 1);
                }
                else if (b_in_nhieu == "1000")
                {
                    try
                    {

                        CrystalDecisions.Shared.ExportOptions CrExportOptions;
                        CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();

                        string path_name_bill = @"C:\PDF";
                        if (System.IO.Directory.Exists(path_name_bill) == false)
                            System.IO.Directory.CreateDirectory(path_name_bill);
                        // For example, template HD.rpt and number 123 give C:\PDF\HD_123.pdf.
                        String path_ad = @"C:\PDF\" + b_ten.Replace(".rpt", "_") + b_so_hieu + ".pdf";
                        CrDiskFileDestinationOptions.DiskFileName = path_ad;
                        // ExportOptions belongs to the report, so setting its fields here
                        // configures the following rff.Export() call.
                        CrExportOptions = rff.ExportOptions;
                        CrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                        CrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                        CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;

                        rff.Export();
                    }
                    catch (Exception ex1)
                    {
                        // Export errors show the full exception text, and the finally block below
                        // still runs.
                        MessageBox.Show(ex1.ToString());
                    }
                }
                else
                    crystalReportViewer2.ReportSource = rff;

            }
            catch (Exception ex)
            {
                // The message includes the document number and the local template path, to help
                // trace a failing template.
                MessageBox.Show(ex.Message + " " + b_so_hieu + "  " + Application.StartupPath + "\\BC\\" + b_ten);
            }
            finally
            {
                // Runs after every branch, including the viewer branch, so the local report is
                // always closed and disposed when in_bc returns.
                rff.Close();
                rff.Dispose();
            }
        }

        /// <summary>
        /// Loads and fills the caller's document in place: it tries StartupPath\BC\&lt;name&gt;
        /// first and downloads from the first or second host only if that load throws. The cached
        /// path reuses whatever file the document already holds, and loads the bare template name
        /// if it holds none.
        /// </summary>
        private void in_bc_fix(string b_print, string b_so_hieu, ref CrystalDecisions.CrystalReports.Engine.ReportDocument b_rpo, string b_sub_folder)
        {
            string url = "";
            if (b_loaded == "K")
            {
                try
                {
                    // The shared string records this local path even if the Load below then fails.
                    url = Application.StartupPath + "\\BC\\" + b_ten;
                    Cthuvien.se.b_bc_goc_url = url;
                    b_rpo.Load(url);
                }
                catch
                {
                    // ?? moves to the second host only when the first returns null. If both return
                    // null, nothing is saved and b_rpo stays unloaded.
                    using (Stream s = Cthuvien.dbxly.GetStreamFromUrl("https://maubaocao.example/" + b_ten) ?? Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao2.example/" + b_ten))
                    {
                        if (s != null)
                        {
                            url = Application.StartupPath + "\\BC\\" + DateTime.Now.ToString("yyyyMMddmmss") + b_ten;
                            Cthuvien.dbxly.SaveStreamToFile(url, s);
                            Cthuvien.se.b_bc_goc_url = url;
                            b_rpo.Load(url);
                        }
                    }
                }
                // Set to "C" whether or not a load succeeded.
                b_loaded = "C";
            }
            else
            {
                url = Cthuvien.se.b_bc_goc_url.Replace(b_ten + "***", "");
                if (string.IsNullOrEmpty(b_rpo.FileName))
                {
                    b_rpo.Load(b_ten);
                }
            }

            try
            {
                if (b_print != "") b_rpo.PrintOptions.PrinterName = b_print;
                if (b_dt.Tables.Count > 1)
                {
                    // A failure here goes to the outer catch, which skips the parameters and
                    // printing and only writes to the debug output.
                    b_rpo.SetDataSource(b_dt.Tables[0]);
                    try
                    {
                        for (int ch = 0; ch < b_dt.Tables[1].Columns.Count; ch++)
                        {
                            try
                            {
                                b_rpo.SetParameterValue(ch, b_dt.Tables[1].Rows[0][ch]);
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    catch
                    { }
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
                            int b_cu = 0;
                            while (b_cu < b_dt.Tables[0].Columns.Count)
                            {
                                try
                                {
                                    // A single-table DataSet that will not bind as data is used as
                                    // parameters, filled from its first row by column index.
                                    b_rpo.SetParameterValue(b_cu, b_dt.Tables[0].Rows[0][b_cu]);
                                }
                                catch
                                {
                                    try
                                    {
                                        // A rejected value falls back to a space, and then to the
                                        // number 0.
                                        b_rpo.SetParameterValue(b_cu, (object)" ");
                                    }
                                    catch
                                    {
                                        b_rpo.SetParameterValue(b_cu, (object)0); //must value....
                                    }
                                }
                                b_cu = b_cu + 1;
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
                // Each print and export branch closes and disposes the caller's document
                // afterwards, so it must not be used again after those branches; only the viewer
                // branch leaves it open.
                if (b_in_nhieu == "1")
                {
                    b_rpo.PrintToPrinter(1, false, 1, 1);
                    b_rpo.Close();
                    b_rpo.Dispose();
                }
                else if (b_in_nhieu == "2")
                {
                    b_rpo.PrintToPrinter(2, false, 1, 1);
                    b_rpo.Close();
                    b_rpo.Dispose();
                }
                else if (b_in_nhieu == "3")
                {
                    try
                    {
                        b_rpo.SetParameterValue("lien", "Liên 1: Lưu");
                        b_rpo.SetParameterValue("lien", "Liên 2: Khách hàng");
                        b_rpo.SetParameterValue("lien", "Liên 3: Nội bộ");
                    }
                    catch { }
                    b_rpo.PrintToPrinter(3, false, 1, 1);
                    b_rpo.Close();
                    b_rpo.Dispose();
                }
                else if (b_in_nhieu == "4")
                {
                    b_rpo.PrintToPrinter(4, false, 1, 1);
                    b_rpo.Close();
                    b_rpo.Dispose();
                }
                else if (b_in_nhieu == "1000")  //Xuất PDF
                {
                    try
                    {
                        string basePath = @"C:\PDF";
                        // Path.Combine returns b_sub_folder on its own when it is an absolute
                        // path. A null b_sub_folder throws, and the catch below logs that.
                        string subFolderPath = System.IO.Path.Combine(basePath, b_sub_folder);
                        if (!System.IO.Directory.Exists(subFolderPath))
                        {
                            System.IO.Directory.CreateDirectory(subFolderPath);
                        }
                        // Before each export, files in the export folder that were last written
                        // more than 3 days ago are removed.
                        XoaFileCu(subFolderPath, 3);
                        // Làm sạch tên file để tránh ký tự không hợp lệ
                        string sanitizedFileName = b_ten.Replace(".rpt", "_") + b_so_hieu + ".pdf";
                        // For example, template HD.rpt and number A/1 give HD_A/1.pdf, and / is
                        // not allowed in file names, so the loop turns the name into HD_A_1.pdf.
                        foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                        {
                            sanitizedFileName = sanitizedFileName.Replace(c, '_');
                        }
                        string pathAd = System.IO.Path.Combine(subFolderPath, sanitizedFileName);
                        b_rpo.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, pathAd);
                    }
                    catch (Exception ex1)
                    {
                        // Failures only go to the debug output, so a failed export gives the user
                        // no sign of it.
                        System.Diagnostics.Debug.WriteLine("Lỗi xuất PDF bill " + b_so_hieu + ": " + ex1.Message);
                    }
                    finally
                    {
                        b_rpo.Close();
                        b_rpo.Dispose();
                    }
                }
                else
                    crystalReportViewer2.ReportSource = b_rpo;

            }
            catch (Exception ex)
            {
                // Binding and printing errors are also only logged, and in that case the document
                // is not closed here.
                System.Diagnostics.Debug.WriteLine("Lỗi in bill " + b_so_hieu + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Deletes the files directly inside thuMuc whose last write is more than soNgay days
        /// before now, without searching subfolders. With soNgay 3, a file written 3.5 days ago is
        /// deleted and one written exactly 3 days ago is kept. A missing folder returns at once. A
        /// file that fails to delete is skipped, and an error while listing the folder ends the
        /// sweep silently.
        /// </summary>
        private void XoaFileCu(string thuMuc, int soNgay)
        {
            if (!System.IO.Directory.Exists(thuMuc)) return;
            try
            {
                string[] files = System.IO.Directory.GetFiles(thuMuc);
                foreach (string f in files)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(f);
                    // Nếu file đã tồn tại quá số ngày quy định
                    if ((DateTime.Now - fi.LastWriteTime).TotalDays > soNgay)
                    {
                        try { fi.Delete(); } catch { }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer2
            // 
            this.crystalReportViewer2.ActiveViewIndex = -1;
            this.crystalReportViewer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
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


        #endregion
    }


}
