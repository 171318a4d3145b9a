/*
 * Drives the parcel grid gr_lke on the shipment entry form and fills each row's tariff amounts.
 * gr_lke_KeyDown turns keys into actions based on the active column: F1 and F2 open lookup popups,
 * Enter runs that column's ktra_* check or moves on, and the arrow keys move between cells. Enter
 * also sets b_enter, and gr_lke_AfterCellActivate does its per-column work only while that flag is
 * true. In that work a row whose cuoc_chinh is empty or "0" gets its charge from cuoc_chinh1.
 * cuoc_chinh1 and cuoc_chinh_dong read one row, call P_CUOC_CHINH, and write cuoc_chinh,
 * cuoc_phat, cuoc_hx and the shared field b_phu_phi before the totals are recomputed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// The key blocks below are separate if statements rather than else-if, so each block that
        /// matches the key and column runs in turn, in the order written.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            // The current user's session; its ma_dvi unit code switches on the unit-specific
            // branches in this handler.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                // If no cell is active, the empty catch leaves Tenctrl as "", so none of the
                // column-specific branches match.
                string Tenctrl = "";
                try
                {
                    Tenctrl = gr_lke.ActiveCell.Column.Key;
                }
                catch { }

                if (e.KeyCode == Keys.F2 && Tenctrl == "vung_sau")
                {
                    // For unit 190 the customer code typed in the row is passed through
                    // P_HOI_MA_kh before it is used.
                    string ma_khF2 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (nsd.ma_dvi == "190") ma_khF2 = P_HOI_MA_kh(ma_khF2);
                }

                //pop up DVGT
                if (e.KeyCode == Keys.F1 && Tenctrl == "vung_sau")
                {

                    // The customer code, resolved through P_HOI_MA_kh for unit 190, is one of the
                    // values the add-on services popup is built with.
                    string ma_khF1 = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (nsd.ma_dvi == "190")
                    {
                        ma_khF1 = P_HOI_MA_kh(ma_khF1);
                    }
                        

                    string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                    // Keeps the row's waybill number in the form field b_act_so_hieu as well as
                    // passing it to the popup.
                    b_act_so_hieu = so_hieu;

                    string ma_bcuocF1 = ma_bcuoc.SelectedValue.ToString();
                    // The receipt date text is turned into a number by CNG_SO and then passed on
                    // as a string.
                    string ngay_nhF1 = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();
                    string kluongF1 = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string cuoc_chinhF1 = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();

                    string dvi = nsd.ma_dvi;
                    string tinhF1 = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                    string huyenF1 = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                    string tinhlayF1 = tinh_gui.Text;
                    // A new frm_dvgt is built from the row's values only when Ff_MO yields null;
                    // an instance that Ff_MO returns is shown as it is, without these arguments.
                    frm_dvgt frm = (frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                    if (frm == null) frm = new frm_dvgt(so_hieu, ma_khF1, ma_bcuocF1, kluongF1, dvi, tinhF1, huyenF1,
                            cuoc_chinhF1, b_ma_vung, ngay_nhF1, b_ma_dv, tinhlayF1);
                    // Making this form the Owner keeps the popup above it and minimises it along
                    // with it.
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                if (e.KeyCode == Keys.F1 && Tenctrl == "ma_kh")
                {
                    BP_MA_CN_KH frmF1 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (frmF1 == null)
                        frmF1 = new BP_MA_CN_KH();
                    frmF1.Owner = this;
                    frmF1.Show();
                    frmF1.Activate();
                }
                if (e.KeyCode == Keys.F1 && Tenctrl == "ma_kh")
                {
                    BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (frm == null) frm = new BP_MA_CN_KH();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && Tenctrl == "tinh")
                {
                    BP_ma_tinh frm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (frm == null) frm = new BP_ma_tinh();
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F1 && Tenctrl == "kluong")
                {
                    // F1 and F2 on kluong open the same frm_sk piece-list popup for the row's
                    // so_id.
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(so_id);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }
                if (e.KeyCode == Keys.F2 && Tenctrl == "kluong")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk frm = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (frm == null) frm = new frm_sk(so_id);
                    frm.Owner = this;
                    frm.Show();
                    frm.Activate();
                }

                // Enter sets b_enter before dispatching, so the AfterCellActivate that follows
                // runs its per-column logic.
                if (e.KeyCode == Keys.Enter)
                {
                    b_enter = true;
                    // Columns with a check routine hand over to it. phong, huyen and any column
                    // with no case move on through next_cell with b_so_cot, and ng_phat moves to a
                    // new row through xuong_dong.
                    switch (Tenctrl)
                    {
                        case "bill_dtac":
                            ktra_bill_dtac(gr_lke, "loai_bp");
                            break;

                        case "so_hieu":
                            ktra_bp(gr_lke, "so_hieu");
                            break;

                        case "loai_bp":
                            ktra_loai_bp(gr_lke, "loai_bp");
                            break;

                        case "ma_kh":
                            ktra_kh(gr_lke, "ma_kh");
                            break;

                        case "phong":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "tinh":
                            ktra_tinh(gr_lke, "tinh");
                            break;
                        case "huyen":
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "kluong":
                            ktra_kluong(gr_lke, "kluong");
                            break;
                        case "vung_sau":
                            ktra_dv(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // A main charge typed by hand goes into the totals through tong_cuoc1
                            // before focus leaves the cell.
                            tong_cuoc1(); 
                            next_cell(gr_lke, b_so_cot);
                            break;
                        case "dthu":
                            ktra_dthu(gr_lke, "dthu");
                            break;
                        case "pt_tt":
                            ktra_ttoan(gr_lke, "pt_tt");
                            break;
                        case "ng_nhan":
                            ktra_nv_gn(gr_lke, "ng_nhan");
                            break;
                        case "cod":
                            ktra_cod(gr_lke, "cod");
                            break;
                        default:
                            if (Tenctrl == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else next_cell(gr_lke, b_so_cot);
                            break;
                    }
                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // For units 640, 641 and 642 the handler returns here, so the custom Up/Down
                    // move is skipped.
                    if (nsd.ma_dvi == "640" || nsd.ma_dvi == "641" || nsd.ma_dvi == "642") return;
                    // The target index is clamped to the grid. For example, with 5 rows n is 4, so
                    // Down on row 4 stays on row 4 and Up on row 0 stays on row 0.
                    int i = gr_lke.ActiveRow.Index;
                    int n = gr_lke.Rows.Count - 1;
                    if (e.KeyCode == Keys.Down)
                    {
                        if (i < n) i = i + 1;
                    }
                    else
                    {
                        if (i > 0) i = i - 1;
                    }
                    // On pt_tt the target row is worked out but no cell is activated.
                    if (Tenctrl != "pt_tt")
                    {
                        gr_lke.Rows[i].Cells[Tenctrl].Activate();
                        // Puts the new cell straight into edit mode so typing replaces its value
                        // without an extra keystroke.
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // Left on kluong_qd jumps to the first cell of the previous row instead of
                        // stepping back one cell.
                        if (Tenctrl == "kluong_qd")
                        {
                            gr_lke.PerformAction(UltraGridAction.PrevRowFirstCell);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }

                    }
                }
                // Opens the customer or province popup again for F1, this time without setting
                // Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (Tenctrl)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH frmpop = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                            if (frmpop == null)
                                frmpop = new BP_MA_CN_KH();
                            frmpop.Show();
                            frmpop.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh frm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                            if (frm == null) frm = new BP_ma_tinh();
                            frm.Show();
                            frm.Activate();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handler is shown as a message, and the keystroke is not
                // processed further.
                MessageBox.Show(ex.Message);
            }

        }
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string cot = gr_lke.ActiveCell.Column.Key;
            // For unit 210 an empty customer code is filled from b_ma_kh_spx on every activation,
            // before the b_enter check.
            string ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();
            if (nsd.ma_dvi == "210" & ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }
            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            // Everything below runs only after an Enter keystroke has set b_enter; activations by
            // mouse or arrow keys stop here.
            if (b_enter)
            {
                try
                {
                    switch (cot)
                    {
                        case "tinh":
                            // Province entry uses the dr_den value list for non-VND currency and
                            // free entry for VND. When tn_qt is visible its text decides instead:
                            // QT uses the list and anything else uses free entry.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }

                            if (tn_qt.Visible == true)
                            {
                                if (tn_qt.Text == "QT")
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den; ;
                                }
                                else
                                {
                                    gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                                }
                            }
                            break;

                        case "kluong":
                            // For USD, the amount columns get a decimal format with 2 places for
                            // unit 231 and 4 places for other units, for example
                            // "###.###.###.####".
                            if (ma_nt.Text == "USD")
                            {
                                string format = "###.###.###";
                                if (nsd.ma_dvi == "231") format += ".##"; else format += ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                            }
                            try
                            {
                                // The weight mask is reset to its whole-number base each time, and
                                // then decimal places are added from so_tp of the row's loai_bp in
                                // b_dt_sp. For example, so_tp 2 gives "nnn,nnn,nnn.nn"; a value
                                // outside 1 to 6 adds nothing. If the lookup fails, the catch
                                // keeps the base mask.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
                                int row = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int so_tp = int.Parse(b_dt_sp.Rows[row]["so_tp"].ToString());
                                string mask = "";
                                if (row >= 0)
                                {
                                    if (so_tp == 1)
                                        mask = ".n";
                                    if (so_tp == 2)
                                        mask = ".nn";
                                    if (so_tp == 3)
                                        mask = ".nnn";
                                    if (so_tp == 4)
                                        mask = ".nnnn";
                                    if (so_tp == 5)
                                        mask = ".nnnnn";
                                    if (so_tp == 6)
                                        mask = ".nnnnnn";
                                }
                                Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += mask;
                            }
                            catch { }
                            break;

                        case "dchi":

                            // Appends the recipient-name, phone and address header text to
                            // ten_huyen each time dchi is activated.
                            ten_huyen.Text += @"       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit 631 skips the list load. Other units fetch the customer's
                                // saved addresses through CPN_DCHI_KH_LKE and bind them to
                                // dr_dchi_ct.
                                if (nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;
                                    b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception ex) { MessageBox.Show(ex.Message); }
                            break;

                        case "ten_kh":

                            try
                            {
                                if (nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    // Recipient names for the customer come from CPN_TEN_NHAN_LKE
                                    // and are bound to dr_ten_nhan; unit 631 skips this.
                                    b_dt_ten_nhan = null;
                                    b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception ex) { MessageBox.Show(ex.Message); }
                            break;

                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;

                        case "cuoc_chinh":
                            // The tariff lookup runs only when the main charge is empty or "0", so
                            // a value already entered is kept.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
                            {
                                cuoc_chinh1();
                            }
                            break;

                        case "cuoc_bs":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            break;

                        case "tong_cuoc":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            if (!cuoc_bs.Checked)
                            {
                            }
                            // Totals are recomputed whenever tong_cuoc is reached by Enter.
                            tong_cuoc1();
                            break;

                        case "ghi_chu":
                            if (!cuoc_chinh.Checked)
                            {
                            }
                            if (!cuoc_bs.Checked)
                            {
                            }
                            // At ghi_chu the totals are recomputed only when the dthu checkbox is
                            // not ticked.
                            if (!dthu.Checked)
                            {
                                tong_cuoc1();
                            }
                            break;

                        case "loai_bp":
                            ktra_lbp(gr_lke, "loai_bp");
                            break;

                        case "so_hieu":
                            // Stores the waybill number as it was when the cell was entered,
                            // before any edit, in b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Hoi phu phi
        /// </summary>
        private void P_HOI_PPNL()
        {
            // Looks up the surcharge through CPN_HOI_PPNL using the active row's customer, service
            // type, province and district plus the sending province. b_phu_phi takes the first
            // cell of the result only while it is still 0, so an earlier non-zero surcharge is
            // kept. A result that cannot be parsed leaves b_phu_phi unchanged.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string tinh_lay = tinh_gui.Text;
            object[] ParamArray = { ma_kh, loai_bp, tinh, huyen, tinh_lay };
            DataTable dt = new DataTable();
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(ParamArray, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
                    }
                    catch { }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        /// <summary>
        /// Works out the main, delivery and cuoc_hx charges for the active row from the tariff, and
        /// then refreshes the totals.
        /// </summary>
        private void cuoc_chinh1()
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
            if (nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }
            // The variable huyen here holds the kluong weight with mask prompt characters and
            // thousands separators removed, so "1,250__" becomes "1250".
            string huyen = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            // For units 770, 410, 411 and 415 the weight is multiplied by 1000, so "1.5" becomes
            // "1500".
            if (nsd.ma_dvi == "770" || nsd.ma_dvi == "410" || nsd.ma_dvi == "411" || nsd.ma_dvi == "415")
            {
                huyen = (double.Parse(huyen) * 1000).ToString();
            }

            //Kiem tra so luong so vs so kien
            if (nsd.ma_dvi == "210")
            {
                // For unit 210 the weight is raised to at least the sum of the piece weights.
                // Pieces come from the cached Cthuvien.se.b_dt_sk when it already has rows for
                // this so_id, and otherwise from CPN_SK_XEM, which is queried only when so_id is
                // above 100000.
                string so_idKtra = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int tongKtra = 0;
                DataTable dtKtra = null;
                int indexKtra = -1;
                try
                {
                    indexKtra = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", so_idKtra);
                }
                catch { }
                if (indexKtra >= 0)
                {
                    dtKtra = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", so_idKtra);
                }
                else
                {
                    if (double.Parse(so_idKtra) > 100000)
                    {
                        try
                        {
                            object[] Param = { so_idKtra };

                            dtKtra = Cthuvien.dbsql.Fdt_LKE(Param, "CPN_SK_XEM");
                        }
                        catch { }

                    }
                }
                try
                {
                    // The cache's rows for this so_id are replaced with dtKtra. If that throws,
                    // the whole cache becomes a copy of dtKtra, or is left as it was when dtKtra
                    // is null.
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", so_idKtra);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dtKtra);
                }
                catch
                {
                    if (dtKtra != null)
                    {
                        Cthuvien.se.b_dt_sk = dtKtra.Copy();
                    }
                }

                try
                {
                    // Adds kluong times so_luong over the cached pieces of this so_id. For
                    // example, pieces of 3×2 and 5×1 give 11, so a typed weight of 10 becomes
                    // "11". A parse failure ends the loop and keeps the partial sum.
                    for (int i = 0; i < Cthuvien.se.b_dt_sk.Rows.Count; i++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[i]["so_id"].ToString() == so_idKtra)
                        {
                            tongKtra += int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[i]["so_luong"].ToString());
                        }
                    }
                }
                catch { }
                if (tongKtra > int.Parse(huyen))
                {
                    huyen = tongKtra.ToString();
                }
            }
            //Kiem tra so luong so vs so kien

            int loai_nt;
            // loai_nt is 1 when the currency is USD or when tn_qt reads QT, and 0 otherwise.
            if (ma_nt.Text == "USD") loai_nt = 1; else loai_nt = 0;
            if (tn_qt.Text == "QT") loai_nt = 1;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int khoi_luong = 0;

            try
            {
                // khoi_luong is read from the huyen cell. If it cannot be converted, a message is
                // shown and the method returns before any charge is changed.
                khoi_luong = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bang_cuoc = "";
            // The tariff table comes from the ma_bcuoc combo when chk_dtac is ticked, or "0" if
            // nothing is selected there; otherwise it comes from the row's bang_cuoc cell.
            if (chk_dtac.Checked)
            {
                try
                {
                    bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { bang_cuoc = "0"; }
            }
            else
            {
                bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the table is
                // cleared here and then set back from the row when the row holds a value other
                // than "" or "0". Under that condition the row's own table is used if it has one,
                // and "" otherwise.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bang_cuoc = "";
                }
            }
            catch { }
            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                {
                    bang_cuoc = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                }
            }
            // The main charge is zeroed before the lookup, so a lookup that fails or is rejected
            // leaves 0 rather than an old value.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
            string tinh_lay = tinh_gui.Text;
            int ngay_nhan = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable dt = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, huyen, tinh, khoi_luong,
                    loai_nt, tinh_lay, ngay_nhan);
                // On the first row, the currency box takes the tariff's currency when it is VND or
                // USD, and falls back to VND when the box is empty.
                if (gr_lke.ActiveRow.Index == 0)
                {
                    if (dt.Rows[0]["ma_nt"].ToString() == "VND" || dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (ma_nt.Text == "") ma_nt.Text = "VND";
                }
                int ActiveRow = 0;
                // ActiveRow stays 0 when there is no active cell.
                try { ActiveRow = gr_lke.ActiveCell.Row.Index; } catch { }
                // For the listed units, the first row sets the document's currency. A later row
                // whose tariff currency is different is rejected with a message, leaving its main
                // charge at 0. A USD tariff switches the amount columns to the decimal format used
                // above.
                if (nsd.ma_dvi == "270" || nsd.ma_dvi == "490" || nsd.ma_dvi == "491"
                    || nsd.ma_dvi == "320" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681"
                    || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684"
                    || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688")
                {
                    if (ActiveRow == 0)
                    {
                        ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }
                    if (ActiveRow > 0)
                    {
                        if (ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :" + "loi");

                            return;
                        }
                    }
                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string format = "###.###.###";
                        if (nsd.ma_dvi == "231") format += ".##"; else format += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = format;
                    }
                }
                // A main charge of "0" is rejected with a message, except for unit 250 with these
                // customer codes and for companies whose b_kieu_cty is 740 or 200.
                if (nsd.ma_dvi == "250" && (ma_kh.Equals("TTHY") || ma_kh.Equals("TTCM") || ma_kh.Equals("TTHCM") || ma_kh.Equals("TTBG") || ma_kh.Equals("TTBN")))
                {
                }
                else
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                // Reads the result by column position: 0 is the main charge, 1 is cuoc_phat, 4 is
                // cuoc_hx and 2 is the surcharge. The chosen tariff table is written back to the
                // row.
                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = bang_cuoc;

                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();

                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                // Unlike P_HOI_PPNL, this overwrites b_phu_phi whether or not it already holds a
                // value.
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());


            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Both catch blocks show the error and return before tong_cuoc1, so the totals are
                // not recomputed after a failed lookup.
                MessageBox.Show("loi: " + ex.Message);

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            // Totals are refreshed only after the row's charges have been written successfully.
            tong_cuoc1();
        }
        /// <summary>
        /// Does the same tariff fill as cuoc_chinh1 for the row at index b_dong instead of the
        /// active row, and ends with tong_cuoc_dong for that row. Weight is multiplied by 1000 only
        /// for unit 770, there is no piece-weight check, the currency box is not changed, and
        /// loai_nt ignores tn_qt.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
            string huyen = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "770")
            {
                huyen = (double.Parse(huyen) * 1000).ToString();
            }
            int loai_nt;
            if (ma_nt.Text == "USD") loai_nt = 1; else loai_nt = 0;
            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int khoi_luong = 0;

            try
            {
                khoi_luong = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string bang_cuoc = "";
            if (chk_dtac.Checked)
            {
                try
                {
                    bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { bang_cuoc = "0"; }
            }
            else
            {
                bang_cuoc = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }
            try
            {
                // Here the table is cleared whenever khai_thac returns "C", whatever b_so_id_ctu
                // holds, and the row's own table is not restored.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    bang_cuoc = "";
                }
            }
            catch { }
            // Zeroing first means a rejected or failed lookup leaves this row's main charge at 0.
            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
            string tinh_lay = tinh_gui.Text;
            int ngay_nhan = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                DataTable dt = P_CUOC_CHINH(1, ma_kh, bang_cuoc, loai_bp, huyen, tinh, khoi_luong,
                    loai_nt, tinh_lay, ngay_nhan);
                if (nsd.ma_dvi == "250" && (ma_kh.Equals("TTHY") || ma_kh.Equals("TTCM") || ma_kh.Equals("TTHCM") || ma_kh.Equals("TTBG") || ma_kh.Equals("TTBN")))
                {
                }
                else
                {
                    // The units exempt from the zero-charge check are listed by ma_dvi here, not
                    // by b_kieu_cty as in cuoc_chinh1.
                    if (nsd.ma_dvi == "520" || nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "743" || nsd.ma_dvi == "641" || nsd.ma_dvi == "320")
                    {
                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }

                // Uses the same column positions as cuoc_chinh1: 0 main, 1 cuoc_phat, 4 cuoc_hx, 2
                // surcharge into b_phu_phi.
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = bang_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());

            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // On either kind of error the message is shown and tong_cuoc_dong is skipped for
                // this row.
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                return;
            }
            tong_cuoc_dong(b_dong);
        }
    }
}
