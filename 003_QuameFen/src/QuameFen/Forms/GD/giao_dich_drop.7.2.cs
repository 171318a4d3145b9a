/*
 * Part of the giao_dich_drop form that loads a document's bill lines into gr_lke and keeps the
 * grid and header controls in step with them. KTRA_BILL_SDBS fetches three tables through
 * P_CTU_CT. It then either appends them to the rows already shown or, on a first load, fills the
 * header controls from the first row, refreshes the session tables se.ket_qua and se.dv_gt and
 * rebinds ultraDataSource1. The field b_so_id_ctu it sets is read again by ten_ctu_Leave to decide
 * whether to start a new document. CT_QT sets the column checkboxes for the QT and non-QT cases
 * and hands each to chon_cot, P_PBO spreads extra width over the columns, and btn_mau_Click opens
 * a unit-specific Excel template.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace QuameFen.Forms.GD
{
     public partial class giao_dich_drop : fnhap
    {

        #region KTRAS

        #region hien_co

        /// <summary>
        /// Spreads an extra width b_dai over the gr_lke columns in shares of b_dai/9, rounded, and
        /// pairs each widening with a P_OFFSET call given the same amount and a number. Example:
        /// b_dai = 90 gives a share of 10. ma_kh, phong (or dchi when phong is hidden), kluong,
        /// vung_sau and kluong_qd each get 10, dchi gets 30 more, and ghi_chu takes 90 − 7×10 = 20.
        /// </summary>
        private void P_PBO(double b_dai)
        {
            // Math.Round with no mode rounds a .5 midpoint to the even neighbour, and rounding to
            // 0 decimals leaves a whole value whose text int.Parse accepts.
            int b_tang = int.Parse(Math.Round((double)(b_dai / 9 ), 0).ToString());
            gr_lke.DisplayLayout.Bands[0].Columns["ma_kh"].Width += b_tang;
            P_OFFSET(b_tang, 2);
            if (phong.Visible)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phong"].Width += b_tang;
                P_OFFSET(b_tang, 3);
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += b_tang;
                P_OFFSET(b_tang, 3);
            }

            // These three shares come on top of any share from the branch above, so with phong
            // hidden dchi grows by four shares in total.
            gr_lke.DisplayLayout.Bands[0].Columns["dchi"].Width += (b_tang * 3);
            P_OFFSET(b_tang*2, 5);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong"].Width += b_tang;
            P_OFFSET(b_tang, 7);
            gr_lke.DisplayLayout.Bands[0].Columns["vung_sau"].Width += b_tang;
            P_OFFSET(b_tang, 8);
            gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].Width += b_tang;
            P_OFFSET(b_tang, 14);
            // int.Parse of b_dai's text needs b_dai to be a whole number, since a value like 90.5
            // prints with a decimal point and throws. For small widths the remainder goes
            // negative: b_dai = 5 gives share 1 and remainder 5 − 7 = −2, narrowing ghi_chu.
            int b_phan_du = int.Parse(b_dai.ToString()) - (b_tang * 7);
            gr_lke.DisplayLayout.Bands[0].Columns["ghi_chu"].Width += b_phan_du;
            P_OFFSET(b_phan_du, 12);
        }






        #endregion



         /// <summary>
         /// Sets the column-choice checkboxes for the QT or non-QT case in tn_qt, then passes each
         /// checkbox with gr_lke to chon_cot so the grid follows the new states. Checkboxes a
         /// branch does not touch, such as loai_bp and ma_kh in the QT branch or tinh, kluong and
         /// cod in both, keep the state they had.
         /// </summary>
         private void CT_QT()
        {

            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                // Only an enabled currency box is switched to USD, so after KTRA_BILL_SDBS has
                // locked ma_nt while appending, the bill's currency stays.
                if (ma_nt.Enabled == true)
                {
                    ma_nt.Text = "USD";
                }

            }
            else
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
                // cuoc_bs and dthu are enabled here, not checked, so their checked state is left
                // as before.
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                // ma_nt is enabled first, so the test below always passes and the currency always
                // becomes VND in this branch.
                ma_nt.Enabled = true;
                if (ma_nt.Enabled == true)
                {
                    ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }




        // lay chi tiet don chung tu va dich vu gia tri
        private DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            // Every procedure runs with the same two parameters. The tables are added in a fixed
            // order that KTRA_BILL_SDBS reads by index: 0 the bill lines, 1 the COD rows, 2 the
            // value-added services.
            DataSet ds = new DataSet();
            object[] oPas = new object[] { b_so_id_ctu, b_so_id };

            DataTable dt = dbsql.Fdt_LK_DR(oPas, "CPN_CTU_CHI_TIET_2_1");         // so cuoc,pto, sl, pp
           ds.Tables.Add(dt);
            DataTable dt_cod = dbsql.Fdt_LK_DR(oPas, "CPN_CTU_CHI_TIET_1_2");    // don, cod, phat
            ds.Tables.Add(dt_cod);
            DataTable dt_dv = dbsql.Fdt_LK_DR(oPas, "CPN_CTU_CHI_TIET_1_3");     // dv GT
            ds.Tables.Add(dt_dv);
            return ds;
        }
        // lay chi tiet don chung tu va dich vu gia tri
        private DataSet P_CTU_CT_EXCEL(string b_so_id_ctu, string b_so_id)
        {
            // Same three-table layout and order as P_CTU_CT; only table 0 comes from a different
            // procedure, while tables 1 and 2 use the same two procedures.
            DataSet ds = new DataSet();
            object[] oPas = new object[] { b_so_id_ctu, b_so_id };

            DataTable dt = dbsql.Fdt_LK_DR(oPas, "CPN_CTU_CHI_TIET_EXCEL_2_1");         // so cuoc,pto, sl, pp
            ds.Tables.Add(dt);
            DataTable dt_cod = dbsql.Fdt_LK_DR(oPas, "CPN_CTU_CHI_TIET_1_2");    // don, cod, phat
            ds.Tables.Add(dt_cod);
            DataTable dt_dv = dbsql.Fdt_LK_DR(oPas, "CPN_CTU_CHI_TIET_1_3");     // dv GT
            ds.Tables.Add(dt_dv);
            return ds;
        }

        /// <summary>
        /// Loads the bill lines of one document into ultraDataSource1. A b_id_ctu of "0" means take
        /// the document id from the active gr_ctu row, and either way the id is stored in the field
        /// b_so_id_ctu. Rows are appended only when b_so_id_sdbs is not "0" and the grid already
        /// holds rows; otherwise the grid is replaced and the header refilled. Any exception ends
        /// in a message box with its text.
        /// </summary>
        private void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)        // chup tin hien co
        {
            try
            {
                se.se_nsd a = se.Fse_KTRA();
                // Counted before anything is bound, so it reflects rows from an earlier load and
                // selects the append or replace path below.
                int ds_hang_grid = ultraDataSource1.Rows.Count;
                gr_lke.Enabled = true;
                // With "0" a gr_ctu row must be active; if ActiveRow is null the access throws
                // into the outer catch.
                if (b_id_ctu == "0") b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim(); else b_so_id_ctu = b_id_ctu;
                DataSet all_dt = P_CTU_CT(b_so_id_ctu, b_so_id);
                // P_DON works on a copy, while the original table 1 is still used below for the
                // row-count checks.
                DataTable dt_cod = all_dt.Tables[1].Copy();
                bang.P_DON(ref dt_cod, "so_cod");
                DataTable dt = all_dt.Tables[0];
                // For unit 190 every customer code is replaced by what P_HOI_TEN_TAT returns for
                // it, before the table is bound.
                if (a.ma_dvi == "190")
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["ma_kh"] = P_HOI_TEN_TAT(dt.Rows[i]["ma_kh"].ToString());
                    }
                }
                // & evaluates both comparisons, which have no side effects, so the result equals
                // &&.
                if (b_so_id_sdbs != "0" & ds_hang_grid > 0)
                {
                    try
                    {
                        // An exception while appending to a session table is swallowed so the grid
                        // still loads.
                        if (all_dt.Tables[1].Rows.Count > 0) bang.P_THEM_HANG(ref se.ket_qua, dt_cod);
                    }
                    catch { }

                    try
                    {
                        if (all_dt.Tables[2].Rows.Count > 0) bang.P_THEM_HANG(ref se.dv_gt, all_dt.Tables[2]);
                    }
                    catch { }


                    // Always true inside this branch, so once lines are appended the date, rate
                    // table, bag number, currency and source unit can no longer be edited.
                    if (ds_hang_grid > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }

                    // gio_nh, ma_nt and ma_tke are dropped before binding in both paths; only here
                    // does bang_ultra get the extra argument 1.
                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, dt, 1);
                }
                else
                {
                    // All header values come from the first row, so an empty table throws here
                    // into the outer catch.
                    string b_gio = dt.Rows[0]["ten_ctu"].ToString();
                    tui_so.Value = chuyen.OBJ_N(dt.Rows[0]["tui_so"]);

                    tinh_gui.Text = dt.Rows[0]["ma_dvi_htai"].ToString();
                    // A vat of "0" still checks chk_vat for units 150, 170, 171 and 720; any other
                    // vat value checks it; unit 640 ends up checked either way.
                    if (dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (a.ma_dvi == "150" || a.ma_dvi == "170" || a.ma_dvi == "171" || a.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }

                    }
                    else chk_vat.Checked = true;
                    if (a.ma_dvi == "640") chk_vat.Checked = true;
                    try
                    {
                        // The old session rows are cleared first, so when the new tables are empty
                        // no rows of the previous document remain in them.
                        se.ket_qua.Rows.Clear();
                    }
                    catch { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch { }
               
                    if (all_dt.Tables[1].Rows.Count > 0) se.ket_qua = dt_cod.Copy();
                    if (all_dt.Tables[2].Rows.Count > 0) se.dv_gt = all_dt.Tables[2].Copy();
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = dt.Rows[0]["ng_nhan"].ToString();
                    }
                    try
                    {
                        String ma_nt_bill = dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = ma_nt_bill;
                        // A two-character ma_tinh marks the bill as QT; a longer one leaves tn_qt
                        // unchanged rather than resetting it.
                        if (dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                    }
                    catch { }
                    try
                    {
                        knoi.SelectedValue = dt.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    try
                    {
                        // gio_nh and ma_nt are read before P_BO_COT removes those columns below.
                        // An empty time falls back to the current time.
                        gio_nh.Text = dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch { gio_nh.Text = System.DateTime.Now.ToString("hh:mm"); }

                    bang.P_BO_COT(ref dt, "gio_nh");
                    bang.P_BO_COT(ref dt, "ma_nt");
                    bang.P_BO_COT(ref dt, "ma_tke");
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // Example: unit 231 gets "###.###.###.##" and any other unit
                        // "###.###.###.####", applied to the six money columns only for USD bills.
                        string b_dang = "###.###.###";
                        if (a.ma_dvi == "231")
                            b_dang = b_dang + ".##";
                        else
                            b_dang = b_dang + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_dang;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_dang;
                    }
                    ten_ctu.Text = b_gio;
                    bang.bang_ultra(ref ultraDataSource1, dt);
                    // gr_sua is skipped only when the status text is "Treo".
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }
                    ma_bcuoc.SelectedValue = dt.Rows[0]["bang_cuoc"].ToString();
                    string ngay_ht = dt.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as at least eight characters in year, month, day order and
                    // rearranged to day, month, year without separators; a shorter value makes
                    // Substring throw into the outer catch.
                    ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }

                // Shared tail for both paths: rebind, run chung_tu_tong and P_DAT_STT over the
                // grid, then CT_TREO, and AN_HIEN_740 for units 740, 741 and 743.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);

                CT_TREO();
                if (a.ma_dvi == "740" || a.ma_dvi == "741" || a.ma_dvi == "743")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void BILL_HOAN_CT(string b_so_hieu)
        {
        }
        #region hanh dong tren form




        /// <summary>
        /// Picks a template workbook in the bc folder beside the executable and opens it.
        /// b_kieu_cty "740" is tested before any a.ma_dvi group, so it wins even when the unit
        /// matches another group; units outside every group get file_mau.xls.
        /// </summary>
        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd a = se.Fse_KTRA();
            string path = "";
            if (b_kieu_cty == "740")
            {
                path = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (a.ma_dvi == "150" || a.ma_dvi == "330" || a.ma_dvi == "360" || a.ma_dvi == "850")
            {
                path = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (a.ma_dvi == "180" || a.ma_dvi == "181" || a.ma_dvi == "182" || a.ma_dvi == "183" || a.ma_dvi == "184" || a.ma_dvi == "185")
            {
                path = Application.StartupPath + "\\bc\\file_mau_180.xls";
            }

            else if (a.ma_dvi == "310")
            {
                path = Application.StartupPath + "\\bc\\file_mau_310.xls";
            }
            else if (a.ma_dvi == "680" || a.ma_dvi == "681" || a.ma_dvi == "682" || a.ma_dvi == "683" || a.ma_dvi == "684" || a.ma_dvi == "685" || a.ma_dvi == "686" || a.ma_dvi == "687" || a.ma_dvi == "688" || a.ma_dvi == "689" || a.ma_dvi == "690" || a.ma_dvi == "682" || a.ma_dvi == "691" || a.ma_dvi == "500")
            {
                path = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (a.ma_dvi == "730")
            {
                path = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                path = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                // Opens the file with the program the shell associates with it; if that throws,
                // the catch opens the same path through Excel interop.
                Process.Start(path);
                
            }
            catch (Exception ex)
            {
                Microsoft.Office.Interop.Excel.Application excelApp = null;
                try
                {
                    // Start a new Excel Application
                    excelApp = new Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook workbook = excelApp.Workbooks.Open(
                        path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing);
                    // The workbook is shown in a visible, maximized Excel window at 100% zoom.
                    excelApp.Visible = true;
                    excelApp.ActiveWindow.Zoom = 100;

                    excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Runs whether or not opening succeeded, forcing a collection and waiting for
                    // finalizers so the interop wrappers created in this block can be finalized.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                throw;

            }
            finally
            {
                
            }
        }



        /// <summary>
        /// On leaving ten_ctu, reads the grid rows and calls ctu_moi only when no document id is
        /// held (b_so_id_ctu is "0", as set by KTRA_BILL_SDBS) and the table has at most one row.
        /// With chk_bill_td unchecked and ten_ctu blank, P_DON runs on so_hieu first, so the row
        /// count is taken after that step.
        /// </summary>
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked == true)
            {

            }
            else
            {


                if (ten_ctu.Text.ToString().Trim() == "")
                {
                    bang.P_DON(ref dt, "so_hieu");          // bo qua cac so hieu bill rong

                }
            }
            if (b_so_id_ctu == "0" & (dt.Rows.Count == 0 | dt.Rows.Count == 1))
            {
                ctu_moi();
            }
        }

        #endregion
        #endregion
    }
}
