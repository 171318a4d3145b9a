/*
 * Prints receipts for the items selected in the gr_lke grid, and keeps the grid's column
 * visibility and widths in step with a row of column checkboxes. Each print path reads the
 * selection through grid2.Fdt_CTRUC_BANG followed by grid2.P_THEM_CHON and fetches receipt rows
 * from a database procedure. It names the result table "TSO" and passes it to BC_KT, or to lenh's
 * PDF-merge and direct-print helpers. Report names come from PBP_KIEU_BC or PBP_KIEU_BC_CHUAN_HOA,
 * with hard-coded fallbacks. When the grid lays out, a column hidden by CPN_CAU_HINH_GRID has its
 * width handed to other columns by P_PBO. P_OFFSET and P_OFFSET_LUI then slide the checkboxes
 * whose Text holds a position number.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Express;
using Cthuvien;
using static Cthuvien.se;
using System.Data.OracleClient;
using System.Xml.Linq;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using QuameFen.Forms.GD;
using DevComponents.DotNetBar;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {

        /// <summary>
        /// Returns the text a Code 128 set B font renders: the character code 204, the input, one
        /// checksum character, then the character code 206.
        /// </summary>
        public string GetCode128B(string inputData)
        {
            string barcode128 = "";
            // 104 is the Code 128 Start B value, which seeds the weighted sum.
            int Check_sum = 104;
            int Check_sum_value = 1;
            for (int i = 0; i < inputData.Length; i++)
            {
                // Each character's value is weighted by its 1-based position. Printable characters
                // count as code minus 32, and control characters below 32 count as code plus 64.
                if (inputData[i] >= 32)
                {
                    Check_sum += (inputData[i] - 32) * (i + 1);
                }
                else
                {
                    Check_sum += (inputData[i] + 64) * (i + 1);
                }
            }
            // The sum mod 103 is mapped back to a character: values below 95 shift by 32 and the
            // rest by 100. For "AB": 104 + 33×1 + 34×2 = 205, 205 mod 103 = 102, and 102 + 100 =
            // 202.
            Check_sum %= 103;
            if (Check_sum < 95)
            {
                Check_sum += 32;
            }
            else
            {
                Check_sum += 100;
            }
            barcode128 = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(Check_sum).ToString() + Convert.ToChar(206).ToString();
            return barcode128;
        }
        /// <summary>
        /// Prints a single receipt for the row grid2.Fi_TIM_ROW finds in gr_lke. It can add a QR
        /// code and a Code 128 barcode, and picks the report variant from the mau_in selector.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_mrow = new DataTable();
            DataTable dt_dvi = new DataTable();
            DataSet ds1 = new DataSet();
            se_nsd nsd = Fse_KTRA();
            // A negative result means no row was found, so only the warning is shown.
            int b_chon = grid2.Fi_TIM_ROW(gr_lke);
            if (b_chon < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {

                Express.snappy.norrodor sp = new Express.snappy.norrodor();
                string str = "";
                string ten_kt = "";
                string so_id_e = gr_lke.Rows[b_chon].Cells["so_id"].Value.ToString();
                object[] Par = { so_id_e };
                string TBLNAME = "CPN_PHIEU_THU";
                // Unit "300" reads its receipt data from a separate procedure.
                if (nsd.ma_dvi == "300") TBLNAME = "CPN_PHIEU_THU_300";
                dt = dbsql.Fdt_LKE(Par, TBLNAME);
                string b_ten_bc = "phieu_thu";
                // Defaults are "phieu_thu" and an empty kieu. A missing kieu column falls back to
                // "" through the inner catch, and a failed lookup keeps both defaults.
                try
                {
                    DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
                    try
                    { ten_kt = dt_bc.Rows[0]["kieu"].ToString(); } catch { ten_kt = ""; }
                }
                catch { }
                if (nsd.ma_dvi == "682")
                {
                    // For unit "682", tien_chu is replaced by what chuyen.Fs_SO_CHU returns for
                    // that field with "VND" and "đồng".
                    dt.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                string so_hieu = dt.Rows[0]["so_hieu"].ToString();
                int cn_so = 0;
                string code_128 = "0";
                // cn_so picks a row of b_dt_in_bill. If the value doesn't parse, it stays 0, and
                // if that row or column is missing, code_128 stays "0".
                try
                {
                    cn_so = int.Parse(mau_in.Value.ToString());
                }
                catch
                {
                }
                try
                {
                    code_128 = b_dt_in_bill.Rows[cn_so]["code_128"].ToString();
                }
                catch
                { }
                // A "qrcode" kieu adds a qr_code column; if sp.qrcode_cpn throws, the column is
                // filled with an empty string.
                if (ten_kt == "qrcode")
                {
                    dt.Columns.Add("qr_code");
                    try
                    { str = sp.qrcode_cpn(nsd.ma_dvi, so_hieu); }
                    catch
                    { str = ""; }
                    dt.Rows[0]["qr_code"] = str;
                }
                // The barcode field is filled for three hard-coded units or when the selected
                // print template's code_128 flag is "1".
                if (nsd.ma_dvi == "948" || nsd.ma_dvi == "804" || nsd.ma_dvi == "805" || code_128 == "1")
                {
                    string b_ma_code = "";
                    b_ma_code = GetCode128B(so_hieu);
                    dt.Rows[0]["barcode"] = b_ma_code;
                }
                dt.TableName = "TSO";
                ds1.Tables.Add(dt.Copy());
                // A selected index above 0 appends a suffix: index 2 turns "phieu_thu" into
                // "phieu_thu_2". Index 0 and -1 (nothing selected) leave the name unchanged.
                string mau_in_1 = mau_in.SelectedIndex.ToString();
                if (mau_in_1 == "")
                {
                    mau_in_1 = "0";
                }
                if (int.Parse(mau_in_1) > 0)
                {
                    b_ten_bc = b_ten_bc + "_" + mau_in_1;
                }
                // These unit overrides come after the suffix step, so they discard both the suffix
                // and the PBP_KIEU_BC name.
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
                {
                    b_ten_bc = "phieu_thu_250_1";
                }
                if (nsd.ma_dvi == "300")
                {
                    b_ten_bc = "phieu_thu_300_2";
                }
                // "xem" shows a preview; any other value constructs BC_KT with mode "3" and
                // doesn't show it.
                if (b_kieu == "xem")
                {
                    BC_KT frm = new BC_KT(ds1, b_ten_bc + ".rpt", "");
                    frm.Show();
                }
                else
                {
                    BC_KT frm = new BC_KT(ds1, b_ten_bc + ".rpt", "3");
                }

            }
        }

        /// <summary>
        /// Lấy cấu hình in chuẩn hóa theo mẫu in (tên báo cáo + kích cỡ giấy) từ PBP_KIEU_BC_CHUAN_HOA.
        /// </summary>
        private void LayCauHinhInChuanHoa(out string b_bc, out string b_kich_co)
        {
            // Both outputs start with defaults, and each is overwritten only by a non-blank value
            // from the settings row.
            b_bc = "phieu_thu";
            b_kich_co = "2_bill_khac";
            // The template index is used only while mau_in is visible and has a selection;
            // otherwise "0" is used.
            string mau = (mau_in.Visible && mau_in.SelectedIndex >= 0) ? mau_in.SelectedIndex.ToString() : "0";
            object[] par = { "phieu_thu", mau };
            try
            {
                DataTable dt = dbsql.Fdt_LKE(par, "PBP_KIEU_BC_CHUAN_HOA");
                // An empty or failed lookup, or missing columns, leaves the defaults in place.
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (dt.Columns.Contains("ten_bc") && dt.Rows[0]["ten_bc"] != DBNull.Value)
                    {
                        string s = dt.Rows[0]["ten_bc"].ToString().Trim();
                        if (!string.IsNullOrEmpty(s)) b_bc = s;
                    }
                    if (dt.Columns.Contains("kich_co") && dt.Rows[0]["kich_co"] != DBNull.Value)
                    {
                        string s = dt.Rows[0]["kich_co"].ToString().Trim();
                        if (!string.IsNullOrEmpty(s)) b_kich_co = s;
                    }
                }
            }
            catch { }
            // The index is appended only when the name doesn't already end with it. A configured
            // "phieu_thu_a5" with index 2 becomes "phieu_thu_a5_2", while "phieu_thu_2" stays as
            // it is.
            if (mau_in.Visible && mau != "0" && !b_bc.EndsWith("_" + mau, StringComparison.OrdinalIgnoreCase))
            {
                b_bc = b_bc + "_" + mau;
            }
        }

        /// <summary>
        /// Xuất phiếu in các bưu phẩm đã chọn ra PDF.
        /// </summary>
        private void XuatPDF()
        {
            // Produces one merged PDF for all selected items from a single data call, unlike the
            // per-item loops in bill_ghep and bill_a5.
            DataTable dt_mrow = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_mrow, gr_lke);
            if (dt_mrow == null || dt_mrow.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // The selection table is passed through bang.P_BO_COT with "so_id" and flag 1. It is
            // then named "bp" and serialised to XML as the single parameter of CPN_PHIEU_THU_DS.
            DataTable dt_ds = dt_mrow.Copy();
            bang.P_BO_COT(ref dt_ds, new string[] { "so_id" }, 1);
            dt_ds.TableName = "bp";
            string xml_ds = bang.bang_xml(dt_ds);
            object[] Par = { xml_ds };
            string proc_ds = "CPN_PHIEU_THU_DS";
            DataTable dt = dbsql.Fdt_LKE(Par, proc_ds);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Không lấy được dữ liệu in của bưu phẩm!");
                return;
            }
            // The table is named "TSO" here as in every print path in this class, before the
            // report helpers receive it.
            dt.TableName = "TSO";
            string b_bc, b_kich_co;
            LayCauHinhInChuanHoa(out b_bc, out b_kich_co);
            lenh.XuatVaGhepPdf(dt, b_bc, b_kich_co);
        }

        /// <summary>
        /// In nhiều bưu phẩm trực tiếp: mở giao diện chọn máy in rồi in ra máy in đã chọn.
        /// </summary>
        private void InNhieu()
        {
            // Follows the same data path as XuatPDF, but checks the selection before asking for a
            // printer and ends quietly when the dialog is cancelled.
            DataTable dt_mrow = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_mrow, gr_lke);
            if (dt_mrow == null || dt_mrow.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            string may_in = printDocument1.PrinterSettings.PrinterName;
            // The printer name is read only after OK, so lenh.InTrucTiep always receives the
            // printer the user picked.
            DataTable dt_ds = dt_mrow.Copy();
            bang.P_BO_COT(ref dt_ds, new string[] { "so_id" }, 1);
            dt_ds.TableName = "bp";
            string xml_ds = bang.bang_xml(dt_ds);
            object[] Par = { xml_ds };
            DataTable dt = dbsql.Fdt_LKE(Par, "CPN_PHIEU_THU_DS");
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Không lấy được dữ liệu in của bưu phẩm!");
                return;
            }
            dt.TableName = "TSO";
            string b_bc, b_kich_co;
            LayCauHinhInChuanHoa(out b_bc, out b_kich_co);
            lenh.InTrucTiep(dt, b_bc, b_kich_co, may_in);
        }
        /// <summary>
        /// Builds a list of per-item PDF paths under a time-named folder, then calls lenh.ghep_PDF
        /// to merge them into C:\PDF\bill_ghep.pdf.
        /// </summary>
        private void bill_ghep_pdf(string b_kieu)
        {
            se_nsd nsd = Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_2 = new DataTable();
            DataTable dt_kq = new DataTable();
            DataTable dt_mrow = new DataTable();
            DataTable dt_1 = new DataTable();
            DataTable dt_dvi = new DataTable();
            List<string> str = new List<string>();
            string may_in = "";
            string chu_to_s = "C";
            string ten_kt = "K";
            // Both flags are fixed at "C", so the final branch depends on b_kieu alone.
            chu_to_s = "C";
            ten_kt = "C";
            // The printer dialog appears only when b_kieu isn't "X".
            if (b_kieu != "X")
            {
                printDialog1.Document = printDocument1;
                DialogResult result = printDialog1.ShowDialog();
                if (result == DialogResult.OK)
                {
                    may_in = printDocument1.PrinterSettings.PrinterName;
                }
            }
            dt_mrow = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt_mrow, gr_lke);
            string b_so_ban = so_in.Value.ToString();

            // An empty selection shows the message but continues with the XML and database steps.
            if (dt_mrow.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            DataTable dt_ds = dt_mrow.Copy();
            bang.P_BO_COT(ref dt_ds, new string[] { "so_id" }, 1);
            dt_ds.TableName = "bp";
            string xml_ds = bang.bang_xml(dt_ds);
            object[] Par = { xml_ds };
            string proc_ds = "CPN_PHIEU_THU_DS";
            DataTable dt_in = dbsql.Fdt_LKE(Par, proc_ds);
            dt_in.TableName = "TSO";
            string b_ten_bc = "phieu_thu";
            try
            {
                DataTable dt_bc = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                b_ten_bc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            // The folder name is DateTime.Now formatted as "HHMMss". Every path in this run shares
            // it.
            string thumuc = DateTime.Now.ToString("HHMMss");
            ReportDocument crp = new ReportDocument();
            // The progress bar is sized and advanced on each row, then hidden and reset after the
            // loop.
            for (int d = 0; d < dt_in.Rows.Count; d++)
            {
                progressBar1.Visible = true;
                progressBar1.Maximum = dt_in.Rows.Count;
                progressBar1.Step = 1;
                progressBar1.Value = d;
                string so_hieu = dt_in.Rows[d]["so_hieu"].ToString();
                // dt_mrow is indexed by the same position as dt_in. This relies on
                // CPN_PHIEU_THU_DS returning one row per selected item, in selection order.
                string so_id = dt_mrow.Rows[d]["so_id"].ToString();
                dt = dt_in.Clone();
                DataRow r = dt_in.Rows[d];
                dt.Rows.Add(r.ItemArray);
                dt.TableName = "TSO";
                DataSet ds1 = new DataSet();
                ds1.Tables.Add(dt.Copy());
                // Each path follows the form C:\PDF\<folder>\<report>_ghep_<so_hieu>.pdf. The list
                // order is the order of the rows.
                str.Add(@"C:\PDF\" +thumuc +@"\" + b_ten_bc + "_ghep_" + so_hieu + ".pdf");

            }
            progressBar1.Visible = false;
            progressBar1.Value = 0;
            if (chu_to_s == "C" & b_kieu == "X")
            {
                if (ten_kt == "C")
                {
                    // Merges the listed files into one output, passing "A5" and "khac" to
                    // lenh.ghep_PDF.
                    lenh.ghep_PDF(str, @"C:\PDF\" + "bill_ghep.pdf","A5","khac");
                }

                if (b_kieu == "X")
                {
                    // Process.Start opens the merged PDF with the program Windows associates with
                    // .pdf files.
                    Process.Start(@"C:\PDF\bill_ghep.pdf");
                }
                else
                {
                    lenh.PrintPDF(@"C:\PDF\bill_ghep.pdf", @may_in);
                }
            }
        }


        /// <summary>
        /// Spreads a freed width over the listed columns in ninths and moves the position-numbered
        /// checkboxes right by each share.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round uses banker's rounding here. For b_dai = 100, the share is round(11.11) =
            // 11.
            int b_dai_1 = int.Parse(Math.Round((b_dai / 9), 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width + b_dai_1;
            P_OFFSET(b_dai_1, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width + b_dai_1;
                P_OFFSET(b_dai_1, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_dai_1;
                P_OFFSET(b_dai_1, 3);
            }
            // dchi gets two shares, making seven shares in all. For 100, that is 77 spread over
            // six columns.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width = gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width + b_dai_1*2;
            P_OFFSET(b_dai_1*2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width + b_dai_1;
            P_OFFSET(b_dai_1, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width = gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width + b_dai_1;
            P_OFFSET(b_dai_1, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width = gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width + b_dai_1;
            P_OFFSET(b_dai_1, 14);
            // ghi_chu gets whatever remains, so the widths added always total b_dai. For 100,
            // ghi_chu gets 100 − 77 = 23.
            int b_dai_3 = int.Parse(b_dai.ToString()) - (b_dai_1 * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width + b_dai_3;
            P_OFFSET(b_dai_3, 12);
        }
        /// <summary>
        /// Moves each top-level UltraCheckEditor whose Text parses to a number greater than b_vtri
        /// right by b_dai. Text that doesn't parse is skipped by the catch, and nested controls are
        /// not visited.
        /// </summary>
        private void P_OFFSET(int b_dai, int b_vtri)
        {
            foreach (Control cha in this.Controls)
            {
                if (cha is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    { 
                        int b_dai2 = int.Parse(cha.Text);
                        if (b_dai2 > b_vtri)
                        {
                            cha.Left = cha.Left + b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of P_OFFSET that moves the same checkboxes left, used when a column is hidden.
        /// </summary>
        private void P_OFFSET_LUI(int b_dai, int b_vtri)
        {
            foreach (Control cha in this.Controls)
            {
                if (cha is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    try
                    {
                        int b_dai2 = int.Parse(cha.Text);
                        if (b_dai2 > b_vtri)
                        {
                            cha.Left = cha.Left - b_dai;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Passes pt_tt, not a ttoan control, to chon_cot; this is the same call
        /// pt_tt_CheckedChanged makes.
        /// </summary>
        private void ttoan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }

        private void huyen_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(huyen, gr_lke);
        }

        private void ghi_chu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ghi_chu, gr_lke);
        }

        private void pt_tt_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(pt_tt, gr_lke);
        }


        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
            // lenh.FQL_KTRA("chuan_hoa_bc") returning "C" selects the settings-driven InNhieu; any
            // other answer calls bill_a5_ttiep.
            if (lenh.FQL_KTRA("chuan_hoa_bc") == "C")
            {
                InNhieu();
            }
            else
            {
                bill_a5_ttiep("");
            }
        }

        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }

        /// <summary>
        /// When trang_thai is "Treo", column checkboxes are cleared and the vat column is locked.
        /// Otherwise they are re-checked only while b_so_id_sdbs is "0", and left as they are when
        /// it isn't.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;

            }
            else
            {
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                    dien_thoai.Checked = true;
                    ten.Checked = true;
                }
            }
            // Whatever branch ran, these calls hand each listed checkbox with the grid to
            // chon_cot.
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
            chon_cot(dien_thoai, gr_lke);
            chon_cot(ten, gr_lke);

        }


        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When b_so_id_sdbs isn't "0", changing ma_bcuoc sets the first grid row's cuoc_phat to
        /// "-1". This needs at least one row to exist.
        /// </summary>
        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }

        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {

        }

    }
}
