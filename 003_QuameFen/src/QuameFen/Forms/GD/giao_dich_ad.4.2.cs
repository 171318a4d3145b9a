/*
 * Prepares grid cells and calculates charges for the rows of gr_lke. When a cell becomes active
 * and b_enter is set, gr_lke_AfterCellActivate either sets up that column (value lists, number
 * formats, input masks and drop-downs loaded from stored procedures) or starts a calculation.
 * cuoc_chinh1, and cuoc_chinh_dong which works on a row given by index, gather the row's inputs
 * and call P_CUOC_CHINH. They then write cuoc_chinh, bang_cuoc, cuoc_phat and cuoc_hx into the
 * row, set the shared b_phu_phi and hand over to tong_cuoc1 or tong_cuoc_dong. cuoc_bs1 adds
 * together service charges already recorded in Cthuvien.se.dv_gt, services priced through
 * P_CUOC_DV and the COD amounts, writes cuoc_bs and cuoc_phat_bs, and caches the service rows in
 * b_dt_dv_cd. Much of the behaviour branches on the session's ma_dvi, read through
 * Cthuvien.se.Fse_KTRA.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Data.SqlClient;


using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Text.RegularExpressions;

using Cthuvien;
using Newtonsoft.Json.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {

        
        #region Giao dich

        /// <summary>
        /// Runs each time the active cell of gr_lke changes. It first fills an empty ma_kh with
        /// b_ma_kh_spx for ma_dvi "210" and marks ch_ct. Then, only while b_enter is true, it
        /// switches on the active column's key. Any exception inside the switch is swallowed by the
        /// outer catch, so a failed step leaves the cell as it was with no message, unless an inner
        /// catch shows one.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd ba;
            // Session data; its ma_dvi selects several per-unit branches in this method and in the
            // calculations it starts.
            ba = Cthuvien.se.Fse_KTRA();

            string tam_ten_cot;
            tam_ten_cot = gr_lke.ActiveCell.Column.Key;
            string ten_ma;

            // ten_ma is the row's ma_kh as text and is the key passed to the address and recipient
            // lookups below. A null cell value would throw here, before the b_enter check.
            ten_ma = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();

            // Both tests are evaluated because the non-short-circuit & is used. The row cell and
            // ten_ma both receive b_ma_kh_spx, so the later lookups use the filled-in code.
            if (ba.ma_dvi == "210" & ten_ma == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ten_ma = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            // b_enter gates all per-column work; when it is false, only the ma_kh default and the
            // ch_ct step above take place.
            if (b_enter)
            {
                try
                {
                    switch (tam_ten_cot)
                    {
                        case "tinh":
                            // For a currency other than VND the tinh column offers the dr_den
                            // drop-down, and for VND it is free entry. The tn_qt check that
                            // follows runs afterwards and, when tn_qt is visible, overrides this
                            // choice: "QT" gives dr_den, and any other text removes it.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }

                            if (tn_qt.Visible)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;
                        case "kluong":

                            // For USD the money columns get a format with decimal places: two for
                            // ma_dvi "231" and four otherwise, e.g. "###.###.###.####".
                            // cuoc_chinh1 sets the same formats when the fare query returns USD.
                            if (ma_nt.Text == "USD")
                            {
                                string enmQty = "###.###.###";
                                if (ba.ma_dvi == "231")
                                    enmQty += ".##";
                                else
                                    enmQty += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = enmQty;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = enmQty;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = enmQty;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = enmQty;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = enmQty;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = enmQty;
                            }
                            // Any failure in the lookup or parsing below is swallowed, and the
                            // kluong masks then keep whatever was assigned before the failure.
                            try
                            {

                                // The masks are reset to the integer base on every activation
                                // before a decimal part is appended, so repeated entry into the
                                // cell does not stack suffixes.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = "nnn,nnn,nnn";
                                int irow;
                                // Finds the row's loai_bp in the ma column of b_dt_sp; that row's
                                // so_tp decides how many decimal digits the kluong masks allow.
                                irow = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int nsotp;
                                nsotp = int.Parse(b_dt_sp.Rows[irow]["so_tp"].ToString());
                                string senh;
                                senh = "";
                                // An so_tp from 1 to 6 adds that many 'n' digits after the point,
                                // e.g. 3 gives "nnn,nnn,nnn.nnn". Any other value leaves senh
                                // empty, and the mask accepts integers only.
                                if (irow >= 0)
                                {// đã tìm đc 
                                    if (nsotp == 1)
                                        senh = ".n";
                                    if (nsotp == 2)
                                        senh = ".nn";
                                    if (nsotp == 3)
                                        senh = ".nnn";
                                    if (nsotp == 4)
                                        senh = ".nnnn";
                                    if (nsotp == 5)
                                        senh = ".nnnnn";
                                    if (nsotp == 6)
                                        senh = ".nnnnnn";
                                }
                                int irow1;
                                irow1 = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += senh;
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput += senh;

                            }
                            catch
                            {

                            }
                            break;
                        case "dchi":
                            // Appends the hint text to the ten_huyen label on every activation of
                            // dchi.
                            ten_huyen.Text = ten_huyen.Text
                                + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // For ma_dvi "631" no lookup is made, and dr_dchi_ct keeps its
                                // current data source.
                                if (ba.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null; b_dt_ten_nhan = null;
                                    // Loads the customer's stored addresses through
                                    // CPN_DCHI_KH_LKE, keyed by ten_ma, and binds them to the
                                    // dr_dchi_ct drop-down. b_dt_ten_nhan is also cleared here.
                                    b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ten_ma, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception m)
                            {
                                // Database errors in this step are shown to the user instead of
                                // being swallowed by the outer catch.
                                MessageBox.Show(m.Message);
                            }

                            break;
                        case "ten_kh":
                            try
                            {
                                if (ba.ma_dvi == "631")
                                {

                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    // Same pattern for recipient names: CPN_TEN_NHAN_LKE is bound
                                    // to dr_ten_nhan, and ma_dvi "631" again skips the call.
                                    b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(ten_ma, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception m)
                            {
                                MessageBox.Show(m.Message);
                            }

                            break;
                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");

                            break;
                        case "cuoc_chinh":
                            // cuoc_chinh is calculated automatically only when the cell is empty
                            // or "0". A value already entered is kept, so entering the cell again
                            // does not overwrite a hand-typed fare.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;
                        case "cuoc_bs":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            break;
                        case "tong_cuoc":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }

                            // Entering tong_cuoc always recalculates the total through tong_cuoc1.
                            tong_cuoc1();
                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            {
                            }
                            if (cuoc_bs.Checked == false)
                            {
                            }
                            // Entering ghi_chu recalculates the total only while the dthu check
                            // box is unchecked.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }
                            break;

                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;
                        case "so_hieu":
                            // Stores the so_hieu value as it stood when the cell was entered,
                            // before any edit, in b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                        default:

                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        } //**************************tren grid 

        /// <summary>
        /// Sends ma_kh, loai_bp, tinh, huyen and the tu_dvi text, in that order, to CPN_HOI_PPNL. A
        /// database error is shown in a message box.
        /// </summary>
        private void P_HOI_PPNL()
        {
            //tinh phu phi petro
            string trangthai = gr_lke.ActiveRow.Cells["tinh"].Text;
            string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string maDvi = tu_dvi.Text;
            object[] obj = { makh, lbp, trangthai, huyen, maDvi };
            DataTable dtkl = new DataTable();

            try
            {
                dtkl = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {

                }




            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

        }

        /// <summary>
        /// Asks CPN_HOI_PPNL_DV about the active row's ma_kh and returns "C" only when the first
        /// cell of the first result row is "C". Every other outcome returns "K" with no message,
        /// including an empty result (Rows[0] throws) and a database error.
        /// </summary>
        private string P_HOI_PPNL_DV()
        {
            string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] obj = { makh };
            string phu_phi = "K";
            DataTable dtkl = new DataTable();

            try
            {
                dtkl = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_HOI_PPNL_DV");
                if (dtkl.Rows[0][0].ToString() == "C")
                {
                    phu_phi = "C";
                }

            }
            catch (Exception)
            {
                phu_phi = "K";
            }

            return phu_phi;
        }
        /// <summary>
        /// Asks the same yes/no question of CPN_HOI_GOM_VAT: "C" when the first cell of the first
        /// row is "C", otherwise "K". An empty result is checked explicitly and gives "K". Unlike
        /// P_HOI_PPNL_DV, a database error is shown before "K" is returned. cuoc_chinh1 uses the
        /// answer to decide whether to take VAT out of the fare.
        /// </summary>
        private string P_HOI_GOM_VAT()
        {
            string phu_phi = "K";
            string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] obj = { makh };
            
            DataTable dtkl = new DataTable();
            try
            {
                dtkl = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_HOI_GOM_VAT");

                if (dtkl.Rows.Count > 0)
                {
                    if (dtkl.Rows[0][0].ToString() == "C")
                    {
                        phu_phi = "C";
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return phu_phi;
        }

        /// <summary>
        /// Calculates cuoc_chinh for the active row. It gathers tinh, ma_kh, kluong and loai_bp,
        /// adjusts kluong for ma_dvi "210", decides the qte flag and the bang_cuoc code mbc, and
        /// calls P_CUOC_CHINH. It then checks the result per ma_dvi and writes the fare fields
        /// before calling tong_cuoc1. Every return after cuoc_chinh is reset to 0 leaves it at 0
        /// and skips tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            string a = gr_lke.ActiveRow.Cells["tinh"].Text;
            string b = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            // kluong is read as displayed text with mask underscores and group commas removed,
            // e.g. "1,250___" becomes "1250".
            string c = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // When b_kluong_kg is "1" the value is multiplied by 1000 before use, e.g. "1.5"
            // becomes "1500". A non-numeric value throws here, outside any try.
            if (b_kluong_kg == "1")
            {
                c = (double.Parse(c) * 1000).ToString();
            }
            Cthuvien.se.se_nsd ba;
            ba = Cthuvien.se.Fse_KTRA();

            // For ma_dvi "210" the kluong used for pricing is raised to the total of the detail
            // rows recorded for this so_id, whenever that total is larger.
            if (ba.ma_dvi == "210")
            {
                string mso_id;
                int isl;
                DataTable dt_spx = null;
                mso_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                isl = 0;
                //check so_id nay co phai so sk goc ko 
                int ktra = -1;
                try
                {
                    // Looks for so_id in the session table Cthuvien.se.b_dt_sk; if the lookup
                    // fails, ktra stays at -1.
                    ktra = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", mso_id);
                }
                catch { }
                if (ktra >= 0)
                {
                    dt_spx = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", mso_id);
                }
                else
                {//so id thu ho co id lon hon 100000

                    // Rows missing from the session table are fetched through CPN_SK_XEM, but only
                    // when so_id is above 100000. An so_id that does not parse as a number throws
                    // out of cuoc_chinh1 here.
                    if (double.Parse(mso_id) > 100000)
                    {
                        try
                        {
                            object[] objx = { mso_id };
                            dt_spx = Cthuvien.dbsql.Fdt_LKE(objx, "CPN_SK_XEM");
                        }
                        catch { }
                    }

                }
                try
                {//xoa bang tam cu ht hang co so_id
                    // Replaces this so_id's rows in b_dt_sk with dt_spx: the old rows are removed
                    // first and the new ones appended. If either step throws, b_dt_sk becomes a
                    // copy of dt_spx alone, provided dt_spx exists.
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", mso_id);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dt_spx);
                }
                catch { if (dt_spx != null) Cthuvien.se.b_dt_sk = dt_spx.Copy(); }

                //tim trog so sk cua dvi
                try
                {
                    // Sums kluong × so_luong over the matching rows, e.g. rows (200, 3) and (50,
                    // 2) give 700. A value that fails to parse stops the sum at what has been
                    // added so far.
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == mso_id)
                        {
                            isl = isl + int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch
                {
                }

                // With the example total of 700 and an entered 500, c becomes "700"; with 900
                // entered, c stays "900".
                if (isl > int.Parse(c))
                { //kluong tinh cuoc ( kluog thuc ) > tong kluong sk -> tinh cuoc ghi kluong sk
                    c = isl.ToString();
                }

            }
            int qte;

            // qte is 1 for USD, or when tn_qt is visible and shows "QT"; otherwise it is 0.
            if (ma_nt.Text == "USD")
                qte = 1;
            else
                qte = 0;
            if (tn_qt.Text == "QT" & tn_qt.Visible == true)
                qte = 1;

            string lbp;
            lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int huyen;
            huyen = 0;
            try
            {
                // huyen must convert to an integer. If OBJ_I throws, the user is told and nothing
                // is calculated, and cuoc_chinh keeps its old value because it has not been reset
                // yet.
                huyen = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }

            string mbc;
            // With chk_dtac checked, the bang_cuoc code comes from the ma_bcuoc combo box, or "0"
            // when nothing is selected. Otherwise it comes from the row's bang_cuoc cell.
            if (chk_dtac.Checked)
            {// chay theo kieu dtac
                try { mbc = ma_bcuoc.SelectedValue.ToString(); }
                catch { mbc = "0"; }
            }
            else
                mbc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", mbc is cleared.
                // The block after this one then puts back the row's own bang_cuoc unless that is
                // "0" or empty. So in that mode the row's code takes priority over ma_bcuoc, and
                // an empty code is sent only when the row has none.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C"
                    && b_so_id_ctu == "0")
                {
                    mbc = "";
                }
            }
            catch
            { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0"
                & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C"
                    && b_so_id_ctu == "0")
                {
                    mbc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }

            // Reset before the query, so every return below leaves the cell at 0 and not at a
            // stale fare.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            // tim cuoc chinh
            string tgui;
            tgui = tinh_gui.Text;

            int ngayht;
            ngayht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                // Called with kieu 1. Result columns are read by position (0 the fare, 1
                // cuoc_phat, 2 the value for b_phu_phi, 4 cuoc_hx) and also by the name ma_nt. If
                // P_CUOC_CHINH failed, it returns an empty table, so Rows[0] throws and the catch
                // below reports it.
                DataTable dtrv = P_CUOC_CHINH(1, b, mbc, lbp, c, a, huyen, qte, tgui, ngayht);
                // The first grid row sets the document's currency from the result, falling back to
                // VND when ma_nt is blank.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    ma_nt.Text = dtrv.Rows[0]["ma_nt"].ToString();
                    if (ma_nt.Text == "")
                        ma_nt.Text = "VND";
                }

                int irow = 0;
                try
                {
                    irow = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For the units in this list, every later row must share the first row's currency;
                // a different ma_nt stops the calculation with cuoc_chinh left at 0. irow stays 0
                // when there is no active cell, which treats the row as the first.
                if (ba.ma_dvi == "270"
                        || ba.ma_dvi == "490"
                        || ba.ma_dvi == "320"
                        || ba.ma_dvi == "680"
                        || ba.ma_dvi == "681"
                        || ba.ma_dvi == "682"
                        || ba.ma_dvi == "683"
                        || ba.ma_dvi == "684"
                        || ba.ma_dvi == "685"
                        || ba.ma_dvi == "686"
                        || ba.ma_dvi == "687"
                        || ba.ma_dvi == "688"
                    )
                {
                    if (irow == 0)
                    {
                        ma_nt.Text = dtrv.Rows[0]["ma_nt"].ToString();
                    }
                    if (irow > 0)
                    {
                        if (ma_nt.Text != dtrv.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }
                    // Same USD display formats as in the kluong case of gr_lke_AfterCellActivate,
                    // here triggered by the currency the query returned.
                    if (dtrv.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string enmQty = "###.###.###";
                        if (ba.ma_dvi == "231")
                            enmQty += ".##";
                        else
                            enmQty += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = enmQty;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = enmQty;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = enmQty;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = enmQty;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = enmQty;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = enmQty;
                    }
                }

                // Decides whether a zero fare is accepted. The check is skipped for ma_dvi "250"
                // with one of the listed ma_kh codes and for any unit in the second list. Every
                // other unit stops with "chưa khai cước" when column 0 of the result is "0". This
                // list is longer than the one in cuoc_chinh_dong.
                if (ba.ma_dvi == "250"
                    && (b == "TTHY"
                        || b == "TTCM"
                        || b == "TTHCM"
                        || b == "TTBG"
                        || b == "TTBN"))
                { }
                else if (ba.ma_dvi == "520"
                        || ba.ma_dvi == "720"
                        || ba.ma_dvi == "740"
                        || ba.ma_dvi == "741"
                        || ba.ma_dvi == "150"
                        || ba.ma_dvi == "641"
                        || ba.ma_dvi == "320"
                        || ba.ma_dvi == "540"
                        || ba.ma_dvi == "330"
                        || ba.ma_dvi == "310"
                        || ba.ma_dvi == "631"
                        || ba.ma_dvi == "160"
                        )
                {//cước 0 vẫn thu nhân, toàn trả thành 0
                }
                else if (dtrv.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }

                // When CPN_HOI_GOM_VAT answers "C", the fare is divided by 1.1 and rounded to a
                // whole number before it is stored, e.g. 110000 becomes 100000 and 55555 becomes
                // 50505. Otherwise the fare is stored as returned. The other three cells and
                // b_phu_phi are set the same way in both branches.
                if (P_HOI_GOM_VAT() == "C")
                {// xoá bỏ vat
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(dtrv.Rows[0][0].ToString()) / 1.1, 0);
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = mbc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dtrv.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dtrv.Rows[0][4].ToString();
                    // b_phu_phi is form state that P_HOI_PPNL also reads; each successful
                    // calculation overwrites it.
                    b_phu_phi = Cthuvien.chuyen.OBJ_N(dtrv.Rows[0][2].ToString());
                }
                else
                {
                    gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dtrv.Rows[0][0].ToString();
                    gr_lke.ActiveRow.Cells["bang_cuoc"].Value = mbc;
                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dtrv.Rows[0][1].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dtrv.Rows[0][4].ToString();
                    b_phu_phi = Cthuvien.chuyen.OBJ_N(dtrv.Rows[0][2].ToString());
                }

            }
            catch (SqlException e)
            {
                MessageBox.Show("loi: " + e.Message);
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show("loi: " + e.Message);
                return;
            }
            // Reached only after a successful calculation; every earlier return skips the total.
            tong_cuoc1();
        }//tính cước 
        /// <summary>
        /// Row-indexed counterpart of cuoc_chinh1 for the row at b_dong, ending in tong_cuoc_dong
        /// instead of tong_cuoc1. It differs in several ways: there is no ma_dvi "210" kluong
        /// adjustment, and qte depends only on ma_nt being USD. khai_thac "C" clears mbc whatever
        /// b_so_id_ctu holds, and the row's bang_cuoc is not put back. There is no currency check
        /// and no USD formatting, the zero-fare exemption list is shorter, and VAT is not removed.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {

            string a = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string b = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string c = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            if (b_kluong_kg == "1")
            {
                c = (double.Parse(c) * 1000).ToString();
            }
            int qte;

            if (ma_nt.Text == "USD")
                qte = 1;
            else
                qte = 0;

            string lbp;
            lbp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int huyen;
            huyen = 0;
            try
            {
                huyen = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string mbc;
            if (chk_dtac.Checked)
            {// chay theo kieu dtac
                try { mbc = ma_bcuoc.SelectedValue.ToString(); }
                catch { mbc = "0"; }
            }
            else
                mbc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            try
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    mbc = "";
                }
            }
            catch
            { }
            // Reset as in cuoc_chinh1; every return after this leaves 0 in that row.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            // tim cuoc chinh

            string tgui;
            tgui = tinh_gui.Text;

            int ngayht;
            ngayht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.se_nsd ba;
            ba = Cthuvien.se.Fse_KTRA();
            try
            {
                // Result columns are read by the same positions as in cuoc_chinh1; an empty result
                // throws at Rows[0] and is reported by the catch.
                DataTable dtrv = P_CUOC_CHINH(1, b, mbc, lbp, c, a, huyen, qte, tgui, ngayht);
                if (ba.ma_dvi == "250"
                    && (b == "TTHY"
                        || b == "TTCM"
                        || b == "TTHCM"
                        || b == "TTBG"
                        || b == "TTBN"))
                { }
                else if (ba.ma_dvi == "520"
                        || ba.ma_dvi == "740"
                        || ba.ma_dvi == "741"
                        || ba.ma_dvi == "641"
                        || ba.ma_dvi == "320")
                {//cước 0 vẫn thu nhân, toàn trả thành 0
                }
                else if (dtrv.Rows[0][0].ToString() == "0")
                {
                    MessageBox.Show("Lỗi: chưa khai cước");
                    return;
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dtrv.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = mbc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dtrv.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dtrv.Rows[0][4].ToString();

                // b_phu_phi is shared, so it keeps the value from whichever row either method
                // calculated last.
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dtrv.Rows[0][2].ToString());
            }
            catch (SqlException e)
            {
                MessageBox.Show("loi: " + e.Message);
                return;
            }
            catch (Exception e)
            {
                MessageBox.Show("loi: " + e.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }//tính cước 
        /// <summary>
        /// Passes the ten arguments in order to CPN_GTRI_CUOC_CHINH_1 and returns its table. On a
        /// database error the message is shown and an empty table with no columns is returned,
        /// which the callers meet as an exception at Rows[0].
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] obj = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable dtkl = new DataTable();
            try
            {
                dtkl = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_CHINH_1");
                

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return dtkl;
        }//tinh cuoc chinh
        /// <summary>
        /// Returns service charges from CPN_GTRI_CUOC_DV_1, or from CPN_GTRI_CUOC_DV_LS for ma_dvi
        /// "520", which alone also receives b_ngay_ht as a twelfth value. An empty b_dv makes no
        /// query and returns an empty table. On error the table instead has a single column, loi,
        /// holding the message in one row; cuoc_bs1 recognises this case by a column count of 1.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] obj = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable dtkl = new DataTable();
            Cthuvien.se.se_nsd ba;
            ba = Cthuvien.se.Fse_KTRA();
            try
            {
                if (b_dv.Trim() != "")
                {
                    object[] obj0 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    if (ba.ma_dvi == "520")
                    {
                        dtkl = Cthuvien.dbsql.Fdt_LKE(obj0, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dtkl = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception e)
            {
                dtkl.Columns.Add("loi");
                dtkl.Rows.Add();
                dtkl.Rows[0][0] = e.Message;
            }
            return dtkl;
        }//tinh cuoc chinh
        /// <summary>
        /// Calculates cuoc_bs and cuoc_phat_bs for the active row. cuoc_bs is the sum of the
        /// services priced through P_CUOC_DV for the codes in vung_sau, the COD amount, and charges
        /// already recorded in Cthuvien.se.dv_gt for this so_hieu. cuoc_phat_bs sums the matching
        /// cuoc_dtac values in the same way.
        /// </summary>
        private void cuoc_bs1()
        {

            try
            {
                Cthuvien.se.se_nsd ba;
                ba = Cthuvien.se.Fse_KTRA();
                double cuoc, cuoc_dtac;
                double cmt_dv;
                double spphu_cu;
                cuoc = 0;
                cuoc_dtac = 0;

                spphu_cu = 0;
                cmt_dv = 0;
                #region dv( ko bs) vao bs
                DataTable dt_dv = new DataTable();
                string vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;

                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                // Services already listed in dv_gt for this so_hieu are counted from their stored
                // cuoc and cuoc_dtac and removed from vung_sau, so they are not priced again.
                // Example: "A,B,C" with B recorded becomes "A,,C" and then "A,C"; with A recorded,
                // ",B,C" loses its leading comma.
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < Cthuvien.se.dv_gt.Rows.Count; i++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                spphu_cu += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc"].ToString());
                                vung_sau = Regex.Replace(vung_sau, Cthuvien.se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cmt_dv += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        vung_sau = Regex.Replace(vung_sau, ",,", ",");
                        // If the removals empty vung_sau, Substring throws, the catch keeps the
                        // empty string, and pricing is then skipped.
                        if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                // kiem tra vung sau 
                if (vung_sau.Trim() != "")
                {
                    // mbc comes from ma_bcuoc and stays empty when nothing is selected; in
                    // khai_thac mode with b_so_id_ctu "0" it is cleared. Unlike cuoc_chinh1, the
                    // row's bang_cuoc cell is not used.
                    string mbc = "";
                    try
                    {
                        mbc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            mbc = "";
                        }
                    }
                    catch
                    { }
                    string c;
                    // kluong with its commas removed; b_kluong_kg "1" multiplies it by 1000, as in
                    // cuoc_chinh1.
                    c = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    if (b_kluong_kg == "1")
                    {
                        c = (double.Parse(c) * 1000).ToString();
                    }
                    string ma;
                    string tinh;
                    int huyen;
                    ma = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    tinh = gr_lke.ActiveRow.Cells["tinh"].Text;

                    // huyen is 1 only when the cell text is exactly "1" and 0 otherwise, so no
                    // conversion error can occur here.
                    huyen = 0; if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;

                    int qte;
                    qte = 0;
                    string lbp;
                    lbp = vung_sau;

                    // qte is 1 for any currency other than VND, a wider test than the USD check in
                    // cuoc_chinh1.
                    if (ma_nt.Text != "VND")
                        qte = 1;

                    // b_loi_dv is cleared before pricing and set to "loi" only when the pricing
                    // block below throws.
                    b_loi_dv = "";
                    string tgui;
                    tgui = tinh_gui.Text;

                    int ngayht;
                    ngayht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);


                    try
                    {
                        if (lbp.Trim() != "")
                        {
                            // The row's current cuoc_chinh, with commas removed, is passed as the
                            // b_cchinh argument, so the services are priced against whatever
                            // cuoc_chinh holds at this moment.
                            string kluong_tc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt_dv = P_CUOC_DV(2, ma, mbc, lbp, c, tinh, huyen, qte, "0", kluong_tc, tgui, ngayht);
                            // A one-column result is P_CUOC_DV's error table. The message is shown
                            // and nothing is written, except for ma_dvi "220", where the error is
                            // ignored and processing continues with cuoc still at 0.
                            if (dt_dv.Columns.Count == 1)
                            {
                                if (ba.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Otherwise the cuoc and cuoc_dtac columns are summed and kept in
                                // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. The rows are tagged with
                                // so_hieu and a kgia of "0" for the cache below.
                                cuoc = Cthuvien.bang.Fn_TIM_TONG(dt_dv, "cuoc");
                                cuoc_dtac = Cthuvien.bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");
                                b_tem_cuoc_dv = cuoc;
                                b_tem_cuoc_dv_dtac = cuoc_dtac;
                                Cthuvien.bang.P_THEM_COL(ref dt_dv, "so_hieu", so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref dt_dv, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ce)
                    {
                        MessageBox.Show(ce.Message);
                        b_loi_dv = "loi";
                        return;
                    }

                    //dem vo bang tam
                    //luu du lieu vo bang tam 

                    try
                    {
                        // Replaces this so_hieu's rows in b_dt_dv_cd with dt_dv. If either step
                        // throws, b_dt_dv_cd becomes a copy of dt_dv alone, without the rows of
                        // any other so_hieu.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dv);
                    }
                    catch { b_dt_dv_cd = dt_dv.Copy(); }
                }
                else
                    cuoc = 0;
                #endregion


                //cod
                tinh_cuoc_cod_tem();




                if (P_HOI_PPNL_DV() == "C")
                {
                }

                // Example: services 20000, COD 15000 and recorded dv_gt charges 5000 give a
                // cuoc_bs of 40000; the dtac parts add up into cuoc_phat_bs the same way.
                cuoc = cuoc + b_tem_cuoc_cod + spphu_cu;
                cuoc_dtac = cuoc_dtac + b_tem_cuoc_cod_dtac + cmt_dv;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_dtac;
            }
            catch (Exception)
            {
                // Any failure not handled by an inner catch sets cuoc_bs to 0 and leaves
                // cuoc_phat_bs unchanged.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }

        }// tinh cuoc bs
        #endregion

    }
}
