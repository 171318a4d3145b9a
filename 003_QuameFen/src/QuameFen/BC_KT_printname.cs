/*
 * Fills a Crystal Reports template from a DataSet, optionally on a named printer, and then prints
 * it and closes the form or shows it in a viewer, all from the constructor. Template names
 * containing "WIN" in any letter case are loaded only from the local BC folder by in_bc_local.
 * Other names go through in_bc, which tries the local file first and downloads it if that fails.
 * in_bc stores the paths in the shared string Cthuvien.se.b_bc_goc_url so that later calls for the
 * same template reuse them. Table 0 binds as data, and parameters come from a second table or from
 * the first row.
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
    public class BC_KT_printname : System.Windows.Forms.Form
    {
        private System.Data.DataSet b_dt;
        private string b_ten;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        /// <summary>
        /// Print mode: "1", "2" or "3" print and then close the form, and any other value leaves
        /// the report in the viewer.
        /// </summary>
        private string b_in_nhieu = "";
        /// <summary>
        /// "K" loads the template afresh, and "C" reuses the path held in the shared string.
        /// </summary>
        private string b_loaded = "K";

        private System.ComponentModel.IContainer components = null;

        public BC_KT_printname(System.Data.DataSet b_ds1, string b_ten1,
                string b_in, string b_print)
        {
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();
            InitializeComponent();
            this.b_dt = b_ds1;
            this.b_ten = b_ten1;
            this.b_in_nhieu = b_in;
            try
            {
                // If the shared string is null, Contains throws and the catch records the name
                // instead.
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

            // ToUpper makes the check case-insensitive, so a name such as "winBill.rpt" goes to
            // in_bc_local.
            if (b_ten1.ToUpper().Contains("WIN"))
            {
                in_bc_local(b_print);
            }
            else
                in_bc(b_print);
        }

        private void BC_KT_printname_Load(object sender, System.EventArgs e)
        {
           
        }

        private void in_bc(string b_print)
        {
            Cthuvien.se.se_nsd a = Cthuvien.se.Fse_KTRA();

            CrystalDecisions.CrystalReports.Engine.ReportDocument rff = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            string url = "";
            if (b_loaded == "K")
            {
                try
                {
                    // The shared string holds the local path before Load runs, so if Load fails,
                    // the download fallback appends to that path.
                    url = Application.StartupPath + "\\BC\\" + b_ten;
                    Cthuvien.se.b_bc_goc_url = url;
                    rff.Load(url);
                } 
                catch 
                {
                    Stream s = Cthuvien.dbxly.GetStreamFromUrl("https://maubaocao.example/" + b_ten);
                    if (s == null)
                    {
                        // other domain
                        s = Cthuvien.dbxly.GetStreamFromUrl("http://maubaocao2.example/" + b_ten);
                    }
                    url = Application.StartupPath + "\\BC\\" + DateTime.Now.ToString("yyyyMMddmmss").ToString() + b_ten;
                    Cthuvien.dbxly.SaveStreamToFile(url, s);
                    // After a failed local load the string becomes <local path>***<downloaded
                    // path>, and the cached branch takes the part after the marker.
                    Cthuvien.se.b_bc_goc_url = Cthuvien.se.b_bc_goc_url + "***" + url;
                    rff.Load(url);
                }
            }
            else
            {
                url = Cthuvien.se.b_bc_goc_url;
                if (url.Contains("***"))
                {
                    // * is a regex quantifier, so the marker becomes ### before splitting. A value
                    // without any marker, such as a local path that loaded before, is loaded as it
                    // is.
                    url = url.Replace("***", "###");
                    string[] str = Regex.Split(url, "###");
                    url = str[1];
                }
                rff.Load(url);

            }

            if (b_print != "") rff.PrintOptions.PrinterName = b_print;
            if (b_dt.Tables.Count > 1)
            {
                // Binding table 0 is not guarded here, so a failure propagates out of the
                // constructor.
                rff.SetDataSource(b_dt.Tables[0]);
                try
                {
                    for (int ch = 0; ch < b_dt.Tables[1].Columns.Count; ch++)
                    {
                        // There is no catch for each parameter, so the first rejected value ends
                        // the loop and leaves the later parameters unset.
                        rff.SetParameterValue(ch, b_dt.Tables[1].Rows[0][ch]);
                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    rff.SetDataSource(b_dt.Tables[0]);
                }
                catch (Exception ex)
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
                            catch (Exception ex0)
                            {
                                try
                                {
                                    // A rejected row value falls back to an empty string, and then
                                    // to "0".
                                    rff.SetParameterValue(b_cu, "");
                                }
                                catch
                                {
                                    rff.SetParameterValue(b_cu, "0");
                                }
                            }
                            b_cu = b_cu + 1;
                        }
                    }
                    catch (Exception ex1) { }
                }
            }

            if (b_in_nhieu == "1")
            {
                try
                {
                    // After printing, the report is released and the form closes and disposes
                    // itself, so the caller gets back a disposed form. Errors in this mode are
                    // swallowed, while in modes "2" and "3" they propagate.
                    rff.PrintToPrinter(1, false, 1, 1);
                    rff.Close();
                    rff.Dispose();
                    this.Close();
                    base.Dispose();
                }
                catch (Exception ex)
                {
                }
            }
            else if (b_in_nhieu == "2")
            {
                // Two uncollated copies of page 1 are sent in one job.
                rff.PrintToPrinter(2, false, 1, 1);
                rff.Close();
                rff.Dispose();
                this.Close();
                base.Dispose();
            }
            else if (b_in_nhieu == "3")
            {
                try
                {
                    // Three single-page jobs, each with its own "lien" label. If any step throws,
                    // three copies are printed in one job instead, using whichever label was set
                    // last.
                    rff.SetParameterValue("lien", "Liên 1: Lưu");
                    rff.PrintToPrinter(1, false, 1, 1);
                    rff.SetParameterValue("lien", "Liên 2: Khách hàng");
                    rff.PrintToPrinter(1, false, 1, 1);
                    rff.SetParameterValue("lien", "Liên 3: Nội bộ");
                    rff.PrintToPrinter(1, false, 1, 1);
                }
                catch {
                    rff.PrintToPrinter(3, false, 1, 1);
                }
                
                rff.Close();
                rff.Dispose();
                this.Close();
                base.Dispose();
            }
            else
                crystalReportViewer2.ReportSource = rff;
        }

        private void in_bc_local(string b_print)
        {
            CrystalDecisions.CrystalReports.Engine.ReportDocument rff = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            // Loads only from StartupPath\BC with no download fallback, so a missing file throws
            // out of the constructor.
            rff.Load(Application.StartupPath + "\\BC\\" + b_ten);
            if (b_print != "") rff.PrintOptions.PrinterName = b_print;
            if (b_dt.Tables.Count > 1)
            {
                try
                {
                    // A failure to bind the data is ignored, and the parameters are still filled
                    // from table 1.
                    rff.SetDataSource(b_dt.Tables[0]);
                }
                catch { }
                try
                {
                    for (int ch = 0; ch < b_dt.Tables[1].Columns.Count; ch++)
                    {
                        rff.SetParameterValue(ch, b_dt.Tables[1].Rows[0][ch]);
                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    rff.SetDataSource(b_dt.Tables[0]);
                }
                catch (Exception ex)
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
                            catch (Exception ex0)
                            {
                                try
                                {
                                    // A rejected value falls back to "0", and if that fails too,
                                    // the parameter is left unset.
                                    rff.SetParameterValue(b_cu, "0");
                                }
                                catch { }
                            }
                            b_cu = b_cu + 1;
                        }
                        // Parameters beyond the last column get an empty string or "0"; for
                        // example, 2 columns and 4 parameters fill indexes 2 and 3 this way.
                        if (rff.ParameterFields.Count > b_dt.Tables[0].Columns.Count)
                        {

                            int b_cu1 = b_dt.Tables[0].Columns.Count;
                            while (b_cu1 < rff.ParameterFields.Count)
                            {
                                try
                                {
                                    rff.SetParameterValue(b_cu1, "");
                                }
                                catch
                                {
                                    rff.SetParameterValue(b_cu1, "0");
                                }
                                b_cu1 = b_cu1 + 1;
                            }
                        }
                    }
                    catch (Exception ex1) { }
                }
            }

            if (b_in_nhieu == "1")
            {
                rff.PrintToPrinter(1, false, 1, 1);
                rff.Close();
                rff.Dispose();
                this.Close();
                base.Dispose();
            }
            else if (b_in_nhieu == "2")
            {
                // Mode "2" here sends two separate single-copy jobs, whereas in_bc sends one job
                // with two copies.
                rff.PrintToPrinter(1, false, 1, 1);
                rff.PrintToPrinter(1, false, 1, 1);
                rff.Close();
                rff.Dispose();
                this.Close();
                base.Dispose();
            }
            else if (b_in_nhieu == "3")
            {
                // No try here, so a report without a "lien" parameter throws out of the
                // constructor.
                rff.SetParameterValue("lien", "Liên 1: Lưu");
                rff.PrintToPrinter(1, false, 1, 1);
                rff.SetParameterValue("lien", "Liên 2: Khách hàng");
                rff.PrintToPrinter(1, false, 1, 1);
                rff.SetParameterValue("lien", "Liên 3: Nội bộ");
                rff.PrintToPrinter(1, false, 1, 1);
                rff.Close();
                rff.Dispose();
                this.Close();
                base.Dispose();
            }
            else
                crystalReportViewer2.ReportSource = rff;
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
