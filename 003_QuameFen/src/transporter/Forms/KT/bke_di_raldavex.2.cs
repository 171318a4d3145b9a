/*
 * Runs the screen where staff build a list of outgoing bills. A number scanned into so_hieu goes
 * to BILL_CT. If the bill is already in gr_lke, that row is activated. If it is known to the
 * database, its charge row is fetched. Otherwise, for listed unit codes, a blank row is built.
 * Fetched and built rows get gaps filled from the imported sheet in b_dt_excel and are bound into
 * gr_lke through ultraDataSource1. Handlers share three fields: b_so_id_ctu holds the current
 * document id, b_bstt says whether focus stays in the scan box after a bill, and b_so_hieu_enter
 * says whether the scan box takes focus back when it is left. Keep, cut, delete, new and export
 * act on gr_lke and gr_ctu_xn and refresh through P_LKE and P_LKE_XN.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using transporter;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using ClosedXML.Excel;
using System.Media;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using static Cthuvien.se;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace transporter.Forms.KT
{
    public partial class bke_di_raldavex : fnhap
    {
        /// <summary>
        /// Derives a province code from the partner code in ma_dtac. Four fixed four-character
        /// prefixes and one five-character prefix map to set codes. A seven-character value is
        /// checked against two exact codes. Any other value yields its first three characters, so
        /// "TXHY01" gives "HY2" and "HNI123" gives "HNI". Any exception, such as a Substring on a
        /// value shorter than the length being tested, falls into the empty catch and returns the
        /// empty string.
        /// </summary>
        private string P_HOI_MA_TINH()
        {
            string s_tinh = "";
            try
            {
                // The tests run in order, so a four-character prefix match wins before the
                // five-character test. A four-character value that matches none of the prefixes
                // throws at the five-character test and ends as "".
                if (ma_dtac.Value.ToString().Substring(0, 4) == "PNHY") { s_tinh = "PNI"; }
                else if (ma_dtac.Value.ToString().Substring(0, 4) == "TXHY") { s_tinh = "HY2"; }
                else if (ma_dtac.Value.ToString().Substring(0, 4) == "HPMR") { s_tinh = "HP2"; }
                else if (ma_dtac.Value.ToString().Substring(0, 5) == "HDG30") { s_tinh = "HAG"; }
                else if (ma_dtac.Value.ToString().Length == 7)
                {
                    // These are two separate exact matches. When a seven-character value matches
                    // neither, s_tinh stays empty instead of falling back to its first three
                    // characters.
                    if (ma_dtac.Value.ToString().Substring(0, 7) == "BNHMR99") { s_tinh = "BNH2"; }
                    if (ma_dtac.Value.ToString().Substring(0, 7) == "BNHTP99") { s_tinh = "BNH"; }
                }
                else { s_tinh = ma_dtac.Value.ToString().Substring(0, 3); }
            }
            catch { }
            return s_tinh;
        }
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the reload through P_LKE; other keys in the date box do nothing
            // here.
            if (e.KeyCode == Keys.Enter)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // P_MOI runs first so b_so_id_ctu is back to "0" and the grid is empty before P_LKE_XN
            // is called.
            P_MOI();
            P_LKE_XN();

        }

        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                // The clicked row's so_id_ctu becomes the current document and is loaded with
                // CHUYEN_HANG. With no active row the read throws before the assignment, so
                // b_so_id_ctu keeps its old value.
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception) { }

        }
        private void btnchon_Click(object sender, EventArgs e)
        {
            // The prompt warns that bills not chosen will be cut. The grid is copied to a
            // DataTable, passed with the column xac_nhan to bang.P_DON, and rebound through
            // ultraDataSource1. Nothing in this method itself writes to the database.
            if (MessageBox.Show("Lưu ý: Cắt các bill không chọn trong chứng từ", "Cắt bill", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                bang.P_DON(ref dt, "xac_nhan");
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                gr_lke.Focus();
            }
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            // Counterpart of btnchon_Click for the bills marked "X" in xac_nhan. That mark is
            // passed to bang.P_BO_HANG before the same rebind.
            if (MessageBox.Show("Lưu ý: Cắt các bill được chọn trong chứng từ", "Cắt bill", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
                bang.P_BO_HANG(ref dt, "xac_nhan", "X");
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                gr_lke.Focus();
            }
            
        }
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The whole document identified by b_so_id_ctu is sent to CPN_XN_DI_XOA_1.
                object[] _p = new object[] { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(_p, "CPN_XN_DI_XOA_1");
                    // These steps run only after the procedure returns. A failed delete jumps to
                    // the catch, shows the error text, and leaves grid and lists as they were.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        void P_MOI()
        {
            // "0" marks that no saved document is selected. It is the value sent to the delete
            // procedure if nothing else is chosen later.
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            ten_ctu.Text = "";
            CT_MOI();
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            // Focus goes to the partner box because BILL_CT needs a partner code before any bill
            // can be added.
            ma_dtac.Focus();
        }
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // b_enter is cleared on every click in the grid, whatever column is hit.
            b_enter = false;
            se_nsd nsd = se.Fse_KTRA();
            if (gr_lke.ActiveCell != null)
            {

                int row = grid2.Fi_TIM_ROW(gr_lke);
                // Rows with so_id "0" are the rows BILL_CT builds by hand. For six unit codes,
                // tinh and kluong become editable when such a row is clicked. CellActivation is
                // set on the column, not the cell, so the columns stay editable for every row
                // afterwards.
                if ((gr_lke.Rows[row].Cells["so_id"].Text == "0") & (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360"))
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].CellActivation = Activation.AllowEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["kluong"].CellActivation = Activation.AllowEdit;
                }
                else if (nsd.ma_dvi == "141" || nsd.ma_dvi == "142" || nsd.ma_dvi == "148") { }
                string key = gr_lke.ActiveCell.Column.Key;
                // A click on xac_nhan toggles between "" and "X". This is the mark btnchon_Click
                // and btn_bo_Click act on; any other value in the cell is left unchanged.
                if (key == "xac_nhan")
                {
                    if (gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "X";
                    }
                    else if (gr_lke.Rows[row].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[row].Cells["xac_nhan"].Value = "";
                    }
                }
            }

        }
        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        string P_COT_SUA()
        {
            // Picks the column to open for editing after a scan. The first checked option in this
            // order wins. With none checked the result is "", which tells so_hieu_KeyDown to keep
            // focus in the scan box.
            string COT_SUA = "";
           
            if (ma_kh.Checked == true) { COT_SUA = "ma_kh"; }
            else if (tinh.Checked == true) { COT_SUA = "tinh"; }
            else if (huyen.Checked == true) { COT_SUA = "huyen"; }
            else if (cod.Checked == true) { COT_SUA = "cod"; }
            else if (kluong_phat.Checked == true) { COT_SUA = "kluong_phat"; }
            else if (loai_bp_phat.Checked == true) { COT_SUA = "loai_bp_phat"; }
            else if (dv_bs.Checked == true) { COT_SUA = "dv_bs"; }
            else if (huyen.Checked == true) { COT_SUA = "huyen"; }
            else if (cuoc_phat.Checked == true) { COT_SUA = "cuoc_phat"; }
            else if (cuoc_bs.Checked == true) { COT_SUA = "cuoc_bs"; }
            else if (bill_dtac.Checked == true) { COT_SUA = "bill_dtac"; }
            else if (dchi.Checked == true) { COT_SUA = "dchi"; }
            else if (ghi_chu.Checked == true) { COT_SUA = "ghi_chu"; }
            return COT_SUA;
        }
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                // An empty box shows the route message and keeps focus. A filled one goes to
                // BILL_CT.
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    // The box is cleared only after BILL_CT, because BILL_CT reads so_hieu.Text
                    // again for the sheet lookup and to find the added row.
                    so_hieu.Text = "";
                    // b_bstt keeps whatever BILL_CT last set. "K", set for unit 170, keeps
                    // scanning in the box. Otherwise row 0 is activated and the column from
                    // P_COT_SUA opens in edit mode. A scan that adds nothing, such as a duplicate,
                    // leaves b_bstt at its earlier value.
                    if (b_bstt == "K")
                    {
                        so_hieu.Focus();
                        // "1" tells so_hieu_Leave to pull focus back to the scan box once.
                        b_so_hieu_enter = "1";
                    }
                    else
                    {
                        b_so_hieu_enter = "1";
                        gr_lke.Rows[0].Activate();
                        string COT_SUA = P_COT_SUA();
                        if(COT_SUA!="")
                        { 
                        gr_lke.ActiveRow.Cells[COT_SUA].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else  so_hieu.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("loi:Chon tuyen phat truoc khi nhap bill:loi");
                    b_so_hieu_enter = "1";
                    so_hieu.Focus();
                }
            }
            else
            {

                // Any key other than Enter clears the flag, so leaving the box after ordinary
                // typing is not blocked.
                b_so_hieu_enter = "0";
            }

        }
        /// <summary>
        /// Handles one scanned number. A number already in gr_lke only activates that cell, so a
        /// bill is never added twice. Otherwise CPN_SO_HIEU_CTU decides the path. A known bill
        /// either gets its charge row from CPN_BILL_DI_CUOC_CT or, with chk_lactuyen checked, opens
        /// the document that holds it. An unknown bill is built by hand, but only for the listed
        /// unit codes.
        /// </summary>
        private void BILL_CT()
        {
            se_nsd nsd = se.Fse_KTRA();
            string s_so_hieu = so_hieu.Text.ToUpper();
            int r_so_tim = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", s_so_hieu);
            if (r_so_tim >= 0)
            {
                gr_lke.Rows[r_so_tim].Cells["so_hieu"].Activate();
            }
            else
            {
                DataTable tem = new DataTable();
                object[] _p = new object[] { s_so_hieu };
                // This lookup is outside any try, so a database error leaves the method before the
                // grid is touched.
                DataTable dt_so = dbsql.Fdt_LKE(_p, "CPN_SO_HIEU_CTU");
                try
                {

                    // Before the bill is added, a two-character tinh on the active row switches
                    // cuoc_phat and cuoc_bs to the longer format string. Having no active row
                    // throws into the empty catch and changes nothing.
                    string s_stinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    if (s_stinh.Length == 2)
                    {
                        string s_format = "###.###.###";
                        s_format += ".##";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = s_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s_format;
                    }

                }
                catch { }
                if (dt_so.Rows.Count > 0)
                {
                    string s_id = dt_so.Rows[0]["so_id"].ToString();
                    // Parameters: the bill id from the lookup, the partner, the date converted by
                    // chuyen.CNG_CSO, then 0 and three empty strings. The same array is reused for
                    // CPN_BILL_DI_TIM below.
                    object[] _p1 = new object[] { s_id, ma_dtac.Value, chuyen.CNG_CSO(ngay_ht.Text), 0, "","","" };

                    if (chk_lactuyen.Checked == false)
                    {
                        // If this call fails, tem stays an empty table. The bill then takes the
                        // no-row branch and gets the message naming where it was already handled.
                        try
                        { tem = dbsql.Fdt_LKE(_p1, "CPN_BILL_DI_CUOC_CT"); }
                        catch (Exception) { }
                        if (tem.Rows.Count > 0)
                        {
                            #region -------TIM COD---VIET NAM POST-----
                            // The COD fee is added only when cod is neither empty nor "0".
                            // int.Parse sits outside any try and needs a whole number. The parsed
                            // amount goes with tinh and huyen to P_HOI_CUOC_COD, and the result
                            // replaces cuoc_bs.
                            if (tem.Rows[0]["cod"].ToString().Trim() != "" & tem.Rows[0]["cod"].ToString().Trim() != "0")
                            {
                                int cod = int.Parse(tem.Rows[0]["cod"].ToString().Trim());
                                string tinh = tem.Rows[0]["tinh"].ToString().Trim();
                                string huyen = tem.Rows[0]["huyen"].ToString().Trim();
                                int cuoc_cod = P_HOI_CUOC_COD(cod, tinh, huyen);
                                tem.Rows[0]["cuoc_bs"] = cuoc_cod.ToString();

                            }
                            #endregion
                            #region --------THEM VAT-------
                            // VAT is added only when chk_vat is checked and the fetched vat reads
                            // exactly "0.0000". For VND, tong 150000 gives vat 15000 and tong
                            // 165000, both rounded to whole units. For another currency nothing is
                            // rounded: tong 12.5 gives vat 1.25 and tong 13.75, and the charge
                            // columns get the longer format.
                            if (chk_vat.Checked == true)
                            {
                                if (tem.Rows[0]["vat"].ToString().Trim() == "0.0000")
                                {
                                    if(tem.Rows[0]["ma_nt"].ToString()== "VND")
                                    { 
                                    tem.Rows[0]["vat"] = Math.Round(double.Parse(tem.Rows[0]["tong"].ToString()) * 0.10, 0);
                                    tem.Rows[0]["tong"] = Math.Round(double.Parse(tem.Rows[0]["tong"].ToString()), 0) + double.Parse(tem.Rows[0]["vat"].ToString());
                                    }
                                    else
                                    {
                                        tem.Rows[0]["vat"] = double.Parse(tem.Rows[0]["tong"].ToString()) * 0.10;
                                        tem.Rows[0]["tong"] = double.Parse(tem.Rows[0]["tong"].ToString())+ double.Parse(tem.Rows[0]["vat"].ToString());
                                        string s_format = "###.###.###";
                                        s_format += ".##";
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_phat"].Format = s_format;
                                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = s_format;
                                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = s_format;
                                    }
                                }
                            }
                            #endregion
                            #region SUA MA LAI TINH
                            // The fetched province is always replaced from the partner code. The
                            // mapping matches P_HOI_MA_TINH without its seven-character branch, so
                            // other codes take their first three characters.
                            if (ma_dtac.Value.ToString().Substring(0, 4) == "PNHY") { tem.Rows[0]["tinh"] = "PNI"; }
                            else if (ma_dtac.Value.ToString().Substring(0, 4) == "TXHY") { tem.Rows[0]["tinh"] = "HY2"; }
                            else if (ma_dtac.Value.ToString().Substring(0, 4) == "HPMR") { tem.Rows[0]["tinh"] = "HP2"; }
                            else if (ma_dtac.Value.ToString().Substring(0, 5) == "HDG30") { tem.Rows[0]["tinh"] = "HAG"; }
                            else { tem.Rows[0]["tinh"] = ma_dtac.Value.ToString().Substring(0, 3); }
                            #endregion
                            #region  BO SONG SANG DATA
                            // b_tren is the row of the scanned number in the imported sheet
                            // b_dt_excel. Each fill below has its own try, so a missing sheet, row
                            // or column leaves just that field as fetched.
                            int b_tren = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                            try
                            {
                                // When the fetched kluong is "0" or empty, the first grid row's
                                // kluong_phat is copied into both kluong and kluong_phat, and its
                                // ma_kh into ma_kh. A run of such bills therefore repeats that
                                // row's weight and customer.
                                if (tem.Rows[0]["kluong"].ToString() != "0" & tem.Rows[0]["kluong"].ToString() != "") { }
                                else
                                {
                                    tem.Rows[0]["kluong"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                                    tem.Rows[0]["kluong_phat"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                                    tem.Rows[0]["ma_kh"] = gr_lke.Rows[0].Cells["ma_kh"].Value.ToString();
                                }
                            }
                            catch { }
                            try
                            {
                                // Each block fills a field only when the fetched value is "0" or
                                // empty, so database data wins over the sheet. For example, huyen
                                // "" with sheet huyen "5" becomes "5". Sheet names differ in
                                // places: kluong_qd feeds kluong_phat, loai_bp feeds loai_bp_phat,
                                // and dv feeds dv_bs.
                                if (tem.Rows[0]["kluong_phat"].ToString() != "0" & tem.Rows[0]["kluong_phat"].ToString() != "") { }
                                else
                                    tem.Rows[0]["kluong_phat"] = b_dt_excel.Rows[b_tren]["kluong_qd"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["huyen"].ToString() != "0" & tem.Rows[0]["huyen"].ToString() != "") { }
                                else
                                    tem.Rows[0]["huyen"] = b_dt_excel.Rows[b_tren]["huyen"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["cod"].ToString() != "0" & tem.Rows[0]["cod"].ToString() != "") { }
                                else
                                    tem.Rows[0]["cod"] = b_dt_excel.Rows[b_tren]["cod"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["loai_bp_phat"].ToString() != "0" & tem.Rows[0]["loai_bp_phat"].ToString() != "") { }
                                else
                                    tem.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[b_tren]["loai_bp"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["loai_bp"].ToString() != "0" & tem.Rows[0]["loai_bp"].ToString() != "") { }
                                else
                                    tem.Rows[0]["loai_bp"] = b_dt_excel.Rows[b_tren]["loai_bp"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["ma_kh"].ToString() != "0" & tem.Rows[0]["ma_kh"].ToString() != "") { }
                                else
                                    tem.Rows[0]["ma_kh"] = b_dt_excel.Rows[b_tren]["ma_kh"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["tinh"].ToString() != "0" & tem.Rows[0]["tinh"].ToString() != "") { }
                                else
                                    tem.Rows[0]["tinh"] = b_dt_excel.Rows[b_tren]["tinh"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["dv_bs"].ToString() != "0" & tem.Rows[0]["dv_bs"].ToString() != "") { }
                                else
                                    tem.Rows[0]["dv_bs"] = b_dt_excel.Rows[b_tren]["dv"];
                            }
                            catch { }
                            try
                            {
                                // Unlike the fields around it, vung_sau is always overwritten from
                                // the sheet's dv when that row exists.
                                tem.Rows[0]["vung_sau"] = b_dt_excel.Rows[b_tren]["dv"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["bill_dtac"].ToString() != "0" & tem.Rows[0]["bill_dtac"].ToString() != "") { }
                                else
                                    tem.Rows[0]["bill_dtac"] = b_dt_excel.Rows[b_tren]["bill_dtac"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["dchi"].ToString() != "0" & tem.Rows[0]["dchi"].ToString() != "") { }
                                else
                                    tem.Rows[0]["dchi"] = b_dt_excel.Rows[b_tren]["dchi"];
                            }
                            catch { }
                            try
                            {
                                if (tem.Rows[0]["ghi_chu"].ToString() != "0" & tem.Rows[0]["ghi_chu"].ToString() != "") { }
                                else
                                    tem.Rows[0]["ghi_chu"] = b_dt_excel.Rows[b_tren]["ghi_chu"];
                            }
                            catch { }
                            try
                            {
                                // New rows arrive marked "X", so they count as chosen until
                                // clicked off.
                                tem.Rows[0]["xac_nhan"] = "X";
                            }
                            catch { }
                            #endregion
                            int hang_con = gr_lke.Rows.Count;
                            // On an empty grid the weights are set back to "0", replacing anything
                            // copied from the sheet above.
                            if (hang_con > 0)
                            {
                            }
                            else
                            {
                                tem.Rows[0]["kluong"] = "0";
                                tem.Rows[0]["kluong_phat"] = "0";
                            }
                            // After the merge, the row's position is not known here, so it is
                            // found again by its number.
                            bang.bang_ultra(ref ultraDataSource1, tem,gr_lke);

                            gr_lke.DataSource = ultraDataSource1;
                            r_so_tim = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            // The search skips the first five columns. The first editable column
                            // gets the active cell in the new row and opens in edit mode, then
                            // b_bstt is set. If no column is editable, b_bstt keeps its old value.
                            for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                            {
                                if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                                {

                                    string key = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                                    gr_lke.Rows[r_so_tim].Cells[key].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    if (nsd.ma_dvi == "170")
                                    {
                                        b_bstt = "K";
                                    }
                                    else
                                        b_bstt = "C";
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // b_loi_excel is set to "1". CPN_BILL_DI_TIM reports the document
                            // name, date and partner already holding the bill. If that lookup
                            // fails or returns no row, the message names only the bill.
                            b_loi_excel = "1";
                            try
                            {
                                tem = dbsql.Fdt_LKE(_p1, "CPN_BILL_DI_TIM");
                                string ten_ctu = tem.Rows[0]["ten_ctu"].ToString();
                                string ngay_ctu = chuyen.CSO_CNG(tem.Rows[0]["ngay_ht"].ToString());
                                string dt = tem.Rows[0]["ma_dtac"].ToString();

                                MessageBox.Show("Loi: Bill " + s_so_hieu+ " đã khai thác: Ctừ-"+ ten_ctu+" Ngày-"+ ngay_ctu+ " đi-"+ dt);
                            }
                            catch
                            {
                                MessageBox.Show("Loi: Bill " + s_so_hieu);
                            }
                        }
                    }
                    else
                    {  
                        // With chk_lactuyen checked, the bill is not added. Its document is
                        // located, the date box is set from its ngay_ht, and P_LKE_XN runs before
                        // CHUYEN_HANG loads that document and activates the bill's row.
                        tem = dbsql.Fdt_LKE(_p1, "CPN_BILL_DI_TIM");
                        if (tem.Rows.Count > 0)
                        {

                            b_so_id_ctu = tem.Rows[0]["so_id_ctu"].ToString();
                            string ngay_ht1 = tem.Rows[0]["ngay_ht"].ToString();
                            ngay_ht.Text = chuyen.CSO_CNG(ngay_ht1);
                            P_LKE_XN();
                            CHUYEN_HANG(b_so_id_ctu);

                            int so_tim = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                            if (so_tim >= 0)
                                gr_lke.Rows[so_tim].Activate();
                        }
                    }

                }
                else
                {

                    // Only these unit codes may build an unknown bill by hand. Every other code
                    // gets the "bill does not exist" message.
                    if (nsd.ma_dvi == "530" || nsd.ma_dvi == "531" || nsd.ma_dvi == "532"
|| nsd.ma_dvi == "570" || nsd.ma_dvi == "571"
|| nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "741"
|| nsd.ma_dvi == "730" || nsd.ma_dvi == "731"
|| nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172"
|| nsd.ma_dvi == "260"
|| nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "360"
|| nsd.ma_dvi == "420" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460"
|| nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "402"
|| nsd.ma_dvi == "310" || nsd.ma_dvi=="330" 
|| nsd.ma_dvi=="280"|| nsd.ma_dvi=="150" || nsd.ma_dvi=="340"||nsd.ma_dvi=="460"

|| nsd.ma_dvi=="220"
|| nsd.ma_dvi=="660"|| nsd.ma_dvi=="200" ||nsd.ma_dvi=="210" 
|| nsd.ma_dvi=="900" || nsd.ma_dvi == "910" || nsd.ma_dvi == "920"
|| nsd.ma_dvi=="890"
|| nsd.ma_dvi == "610"

|| nsd.ma_dvi == "510" 
|| nsd.ma_dvi == "350" || nsd.ma_dvi == "351"
)
                    {
                        // The partner is checked first because the province code below is taken
                        // from it.
                        if (ma_dtac.Value == null)
                        {
                            MessageBox.Show("loi:Chọn đối tác:loi");
                            return;
                        }
                        // xa lists every column the grid row uses, so the hand-built table has the
                        // same shape as the fetched one.
                        string[] xa = new string[] { "stt", "ma_dvi", "so_id", "ngay_ht", "so_hieu", "loai_bp", "ma_kh", "ten_kh", "kluong", "tinh", "huyen", "vung_sau", "cod", "kluong_phat", "xac_nhan", "loai_bp_phat", "dv_bs", "ma_nt", "cuoc_phat", "cuoc_bs", "ppnl", "vat", "tong", "bill_dtac", "dchi", "ghi_chu" };
                        bang.P_THEM_COL(ref tem, xa);
                        tem.Rows.Add();
                        // lay tren excel
                        int b_tren = bang.Fi_TIM_ROW(b_dt_excel, "so_hieu", so_hieu.Text.ToUpper());
                        int hang_con = gr_lke.Rows.Count;
                        tem.Rows[0]["ma_dvi"] = nsd.ma_dvi;
                        // so_id "0" marks the row as hand-built. gr_lke_ClickCell relies on this
                        // to make tinh and kluong editable.
                        tem.Rows[0]["so_id"] = "0";
                        tem.Rows[0]["ngay_ht"] = ngay_ht.Text;
                        tem.Rows[0]["so_hieu"] = so_hieu.Text.ToUpper();
                        tem.Rows[0]["loai_bp"] = "1";
                        tem.Rows[0]["ma_nt"] = "VND";
                        tem.Rows[0]["huyen"] = "0";
                        tem.Rows[0]["cod"] = "0";
                        #region lay tren luoi
                        // As on the fetched path, weight and customer come from the first grid
                        // row. On an empty grid the weights start at "0".
                        if (hang_con > 0)
                        {
                            tem.Rows[0]["kluong"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                            tem.Rows[0]["kluong_phat"] = gr_lke.Rows[0].Cells["kluong_phat"].Value.ToString();
                            tem.Rows[0]["ma_kh"] = gr_lke.Rows[0].Cells["ma_kh"].Value.ToString();
                        }
                        else
                        {
                            tem.Rows[0]["kluong"] = "0";
                            tem.Rows[0]["kluong_phat"] = "0";

                        }
                        #endregion
                        #region  SUA MA LAI TINH
                        if (ma_dtac.Value.ToString().Substring(0, 4) == "PNHY") { tem.Rows[0]["tinh"] = "PNI"; }
                        else if (ma_dtac.Value.ToString().Substring(0, 4) == "TXHY") { tem.Rows[0]["tinh"] = "HY2"; }
                        else if (ma_dtac.Value.ToString().Substring(0, 4) == "HPMR") { tem.Rows[0]["tinh"] = "HP2"; }
                        else if (ma_dtac.Value.ToString().Substring(0, 5) == "HDG30") { tem.Rows[0]["tinh"] = "HAG"; }
                        else { tem.Rows[0]["tinh"] = ma_dtac.Value.ToString().Substring(0, 3); }
                        #endregion
                        #region NEU EXCEL CO THI CHEP VAO
                        // Unlike the fetched path, values from a matching sheet row overwrite the
                        // defaults unconditionally. This includes tinh, so a partner-derived "PNI"
                        // is replaced by the sheet's province.
                        try
                        { tem.Rows[0]["kluong"] = b_dt_excel.Rows[b_tren]["kluong"]; }
                        catch { }
                        try
                        {
                            tem.Rows[0]["kluong_phat"] = b_dt_excel.Rows[b_tren]["kluong_qd"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["huyen"] = b_dt_excel.Rows[b_tren]["huyen"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["cod"] = b_dt_excel.Rows[b_tren]["cod"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["loai_bp_phat"] = b_dt_excel.Rows[b_tren]["loai_bp"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["loai_bp"] = b_dt_excel.Rows[b_tren]["loai_bp"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["ma_kh"] = b_dt_excel.Rows[b_tren]["ma_kh"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["tinh"] = b_dt_excel.Rows[b_tren]["tinh"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["dv_bs"] = b_dt_excel.Rows[b_tren]["dv"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["vung_sau"] = b_dt_excel.Rows[b_tren]["dv"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["bill_dtac"] = b_dt_excel.Rows[b_tren]["bill_dtac"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["dchi"] = b_dt_excel.Rows[b_tren]["dchi"];
                        }
                        catch { }
                        try
                        {
                            tem.Rows[0]["ghi_chu"] = b_dt_excel.Rows[b_tren]["ghi_chu"];
                        }
                        catch { }
                        #endregion
                        try
                        {
                            tem.Rows[0]["xac_nhan"] = "X";
                        }
                        catch { }
                        // AcceptChanges makes the added row unchanged before it is merged into the
                        // data source.
                        tem.AcceptChanges();


                        bang.bang_ultra(ref ultraDataSource1, tem, gr_lke);

                        gr_lke.DataSource = ultraDataSource1;
                        r_so_tim = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                        // Same editable-column search as the fetched path, including b_bstt "K"
                        // for unit 170 and "C" otherwise.
                        for (int i = 5; i < gr_lke.DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            if (gr_lke.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                            {

                                string key = gr_lke.DisplayLayout.Bands[0].Columns[i].Key;
                                gr_lke.Rows[r_so_tim].Cells[key].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                if (nsd.ma_dvi == "170")
                                {
                                    b_bstt = "K";
                                }
                                else
                                    b_bstt = "C";

                                break;
                            }

                        }

                    }
                    else
                    {
                        // Reached when the bill is unknown and the user's unit is not in the list.
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }

                }
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Takes focus back once after an Enter in the scan box, then clears the flag so the
            // next leave is allowed.
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();

        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // A blank document name is filled from the clock as month, day and a six-digit time,
            // so a name always exists.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Export passes "E" to P_IN.
            P_IN("E");


        }
    }
}
