/*
 * Handles keyboard navigation and per-cell actions in the gr_lke grid, and works out the main
 * charge for a grid row. gr_lke_KeyDown sends F1/F2 to helper forms, Enter to column-specific
 * check routines and arrow keys to cell movement. Enter also sets b_enter, which
 * gr_lke_AfterCellActivate requires before it runs its column setup. cuoc_chinh1 and
 * cuoc_chinh_dong collect a row's province, district, weight, customer, item type and rate table,
 * call P_CUOC_CHINH, write the results back into the row and then recompute totals. Most branches
 * depend on the user's ma_dvi, which each method reads through Cthuvien.se.Fse_KTRA.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;
using System.Deployment.Application;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using transporter.Forms.GD;
using Microsoft.Win32;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs on every key press in the grid. Several independent if blocks can match the same
        /// key, so one press can run more than one of them, in the order written. Any exception is
        /// caught at the end and shown in a message box.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                string cot = "";
                // ActiveCell can be null when no cell is active. The empty catch then leaves cot
                // as "", so no column-specific branch matches and only the generic arrow and Enter
                // handling can still apply.
                try
                {
                    cot = gr_lke.ActiveCell.Column.Key;
                }
                catch
                {
                }

                if (e.KeyCode == Keys.F2 && cot == "vung_sau")//ma vung sau
                {
                    object so_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                    {
                        // For unit "190" the ma_kh cell holds a value from the ten_tat column of
                        // the cached customer table, and P_HOI_MA_kh replaces it with that row's
                        // ma.
                        so_kh = P_HOI_MA_kh(so_kh.ToString());
                    }
                }
                if (e.KeyCode == Keys.F1 && cot == "vung_sau")//ma vung sau
                {
                    object so_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    if (b_nsd.ma_dvi == "190")
                    {
                        so_kh = P_HOI_MA_kh(so_kh.ToString());
                    }

                    string so_bp = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();//so_hieu 
                    // Stores the active row's so_hieu in the form field b_act_so_hieu before
                    // frm_dvgt opens.
                    b_act_so_hieu = so_bp;

                    // If ma_bcuoc has no selection, SelectedValue is null and ToString throws. The
                    // outer catch shows the message and frm_dvgt is not opened.
                    string ma_qd = ((UltraCombo)ma_bcuoc).SelectedValue.ToString();
                    // The entry date text is converted to a number by CNG_SO and then passed on as
                    // a string.
                    string ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();

                    string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                    string cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                    // The value passed to frm_dvgt as its customer argument is the user's ma_dvi,
                    // not the row's ma_kh cell.
                    string ma_kh = b_nsd.ma_dvi;

                    string tinh_den = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();

                    string huyen_den = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();

                    string tinh_gui = this.tinh_gui.Text;

                    frm_dvgt f = (frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                    // Only when Ff_MO returns null is a new frm_dvgt built with this row's values.
                    // A form returned by Ff_MO is shown as it is, without the current row's
                    // values.
                    if (f == null)
                        f = new frm_dvgt(so_bp, so_kh.ToString(), ma_qd.ToString(), kluong.ToString(), ma_kh.ToString(), tinh_den.ToString(), huyen_den.ToString(), cuoc_chinh.ToString(), b_ma_vung, ngay.ToString(), b_ma_dv, tinh_gui);

                    // Setting Owner makes the helper an owned window of this form, so it stays
                    // above it and is minimized and closed with it.
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }


                if (e.KeyCode == Keys.F1 && cot == "ma_kh")
                {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null)
                        f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
                if (e.KeyCode == Keys.F1 && cot == "ma_kh")
                {
                    BP_MA_CN_KH f = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                    if (f == null)
                        f = new BP_MA_CN_KH();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
                if (e.KeyCode == Keys.F1 && cot == "tinh")
                {
                    BP_ma_tinh f = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                    if (f == null)
                        f = new BP_ma_tinh();
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
                // F1 and F2 on kluong both open frm_sk for the row's so_id, with the same reuse
                // rule as the other helper forms.
                if (e.KeyCode == Keys.F1 && cot == "kluong")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (f == null)
                        f = new frm_sk(so_id);
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }
                if (e.KeyCode == Keys.F2 && cot == "kluong")
                {
                    string so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                    frm_sk f = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                    if (f == null)
                        f = new frm_sk(so_id);
                    f.Owner = this;
                    f.Show();
                    f.Activate();
                }


                if (e.KeyCode == Keys.Return)
                {
                    // Marks that navigation came from Enter. gr_lke_AfterCellActivate runs its
                    // column logic only while this flag is true, and nothing in this file resets
                    // it.
                    b_enter = true;

                    switch (cot)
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
                        // phong and huyen only move to the next cell; b_so_cot is passed on to
                        // next_cell.
                        case "phong"://phòng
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
                        case "vung_sau"://vung
                            ktra_dv(gr_lke, "vung_sau");
                            break;

                        // Totals are recomputed before focus moves on, so a typed main charge is
                        // reflected at once.
                        case "cuoc_chinh":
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
                            // In ng_phat, xuong_dong is called instead of next_cell.
                            if (cot == "ng_phat")
                            {
                                xuong_dong(gr_lke);
                            }
                            else next_cell(gr_lke, b_so_cot);
                            break;

                    }

                }
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // For units 640, 641 and 642 this handler does nothing on Up/Down, and the
                    // grid keeps its default behaviour.
                    if (b_nsd.ma_dvi == "640" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "642")
                    {

                    }
                    else
                    {
                        // The target row index is clamped to the grid. For example, with 5 rows
                        // and index 4, Down stays at 4; at index 0, Up stays at 0.
                        int ii = gr_lke.ActiveRow.Index;
                        int b_row = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (ii < b_row)
                                ii = ii + 1;
                        }
                        else
                        {
                            if (ii > 0)
                                ii = ii - 1;
                        }
                        // In the pt_tt column the row is not changed here.
                        if (cot != "pt_tt")//pt_tt
                        {
                            // Activates the same column in the target row and leaves edit mode, so
                            // the new cell is selected but not being edited.
                            gr_lke.Rows[ii].Cells[cot].Activate();
                            gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                        }
                    }
                }

                if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
                {
                    // Right always advances through next_cell and returns at once, so none of the
                    // checks below run for it.
                    if (e.KeyCode == Keys.Right)
                    {
                        next_cell(gr_lke, b_so_cot);
                        return;
                    }
                    // kluong_qd steps back with the grid's own PrevCell action; every other column
                    // uses prev_cell.
                    if (cot == "kluong_qd")
                    {
                        gr_lke.PerformAction(UltraGridAction.PrevCell);
                    }
                    else
                    {
                        prev_cell(gr_lke, b_so_cot);
                    }
                }

                // Runs after the column-specific F1 blocks above. For ma_kh and tinh it gets the
                // helper form from Ff_MO again and shows and activates it, this time without
                // setting Owner.
                if (e.KeyCode == Keys.F1)
                {
                    switch (cot)
                    {
                        case "ma_kh":
                            BP_MA_CN_KH fma_kh = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                            if (fma_kh == null)
                                fma_kh = new BP_MA_CN_KH();

                            fma_kh.Show();
                            fma_kh.Activate();
                            break;
                        case "tinh":
                            BP_ma_tinh fm_ma_tinh = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                            if (fm_ma_tinh == null)
                                fm_ma_tinh = new BP_ma_tinh();

                            fm_ma_tinh.Show();
                            fm_ma_tinh.Activate();
                            break;
                    }


                }
            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
        }

        /// <summary>
        /// Runs each time a cell becomes active. The ma_kh default and the ch_ct flag are applied
        /// on every activation; the column switch runs only after an Enter press has set b_enter.
        /// </summary>
        private void gr_lke_AfterCellActivate(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            // ActiveCell is read with no guard, because the event fires after a cell has been
            // activated.
            string cot = gr_lke.ActiveCell.Column.Key;
            string ma_kh = "" + gr_lke.ActiveCell.Row.Cells["ma_kh"].Value;

            // For unit "210", an empty customer cell is filled with b_ma_kh_spx. The local ma_kh
            // is updated too, so the address and receiver lookups below use it.
            if (b_nsd.ma_dvi == "210" & ma_kh == "")
            {
                gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
                ma_kh = b_ma_kh_spx;
            }

            if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"] + "" != "")
            {
                gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
            }

            if (b_enter == true)
            {
                // Any exception in the column logic is swallowed, so a failed setup step does not
                // interrupt editing.
                try
                {
                    switch (cot)
                    {
                        case "tinh"://tỉnh//2
                            // For tinh, a currency other than VND attaches the dr_den dropdown,
                            // and VND removes it so the cell accepts free entry.
                            if (ma_nt.Text != "VND")
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
                            }
                            else
                            {
                                gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
                            }

                            // When tn_qt is visible, its text decides instead: "QT" attaches
                            // dr_den and any other value removes it, whatever the currency check
                            // set.
                            if (tn_qt.Visible == true)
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
                            // For USD, six money columns get a decimal format. Unit "231" gets two
                            // decimals ("###.###.###.##") and all others four
                            // ("###.###.###.####").
                            if (ma_nt.Text == "USD")
                            {
                                string b_format = "###.###.###";
                                if (b_nsd.ma_dvi == "231")//an giang
                                    b_format = b_format + ".##";
                                else
                                    b_format = b_format + ".####";
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;

                                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                            }

                            try
                            {
                                // The weight mask is reset to integer form first. A later failure
                                // in the lookup therefore leaves "nnn,nnn,nnn" with no decimals,
                                // not a stale decimal mask.
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";

                                // The row in b_dt_sp is found by the loai_bp code, and its so_tp
                                // value sets the number of decimal places. Errors from a missing
                                // value, a missing row or a non-numeric so_tp are caught by the
                                // empty catch below.
                                int b_vt_dt_sp = Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                int b_so_tp = int.Parse(b_dt_sp.Rows[b_vt_dt_sp]["so_tp"].ToString());
                                string b_tp1 = "";
                                if (b_vt_dt_sp >= 0)
                                {
                                    // so_tp 1 to 6 adds that many decimal placeholders; for
                                    // example, 2 gives the mask "nnn,nnn,nnn.nn". Any other value
                                    // adds none.
                                    if (b_so_tp == 1) b_tp1 = ".n";
                                    if (b_so_tp == 2) b_tp1 = ".nn";
                                    if (b_so_tp == 3) b_tp1 = ".nnn";
                                    if (b_so_tp == 4) b_tp1 = ".nnnn";
                                    if (b_so_tp == 5) b_tp1 = ".nnnnn";
                                    if (b_so_tp == 6) b_tp1 = ".nnnnnn";
                                }

                                Cthuvien.bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
                                gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput + b_tp1;
                            }
                            catch { }
                            break;
                        case "dchi":
                            // Adds a hint to the ten_huyen text showing the dchi layout: receiver
                            // name, receiver phone and receiver address, separated by "***".
                            ten_huyen.Text = ten_huyen.Text + "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
                            try
                            {
                                // Unit "631" skips loading the address list.
                                if (b_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_dchi = null;
                                    b_dt_ten_nhan = null;

                                    // Loads the saved addresses for the row's customer through
                                    // CPN_DCHI_KH_LKE and binds them to the dr_dchi_ct dropdown.
                                    b_dt_dchi = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");

                                    dr_dchi_ct.DataSource = b_dt_dchi;
                                }
                            }
                            catch (Exception loi)
                            {
                                MessageBox.Show(loi.Message);
                            }
                            break;

                        case "ten_kh":
                            try
                            {
                                if (b_nsd.ma_dvi == "631")
                                {
                                }
                                else
                                {
                                    b_dt_ten_nhan = null;
                                    // Loads receiver names for the customer through
                                    // CPN_TEN_NHAN_LKE into the dr_ten_nhan dropdown.
                                    b_dt_ten_nhan = Cthuvien.dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");

                                    dr_ten_nhan.DataSource = b_dt_ten_nhan;
                                }
                            }
                            catch (Exception loi)
                            {
                                MessageBox.Show(loi.Message);
                            }

                            break;

                        case "vung_sau":
                            ktra_bs(gr_lke, "vung_sau");
                            break;
                        case "cuoc_chinh":
                            // The main charge is looked up only when the cell is empty or "0", so
                            // a charge typed by hand is not overwritten when the cell is entered.
                            if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value + "" == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value + "" == "0")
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

                            tong_cuoc1();

                            break;
                        case "ghi_chu":
                            if (cuoc_chinh.Checked == false)
                            {
                            }

                            if (cuoc_bs.Checked == false)
                            {
                            }

                            // On ghi_chu, totals are recomputed only while the dthu checkbox is
                            // unchecked.
                            if (dthu.Checked == false)
                            {
                                tong_cuoc1();
                            }

                            break;

                        case "loai_bp"://2
                            ktra_lbp(gr_lke, "loai_bp");
                            break;

                        case "so_hieu"://3
                            // Keeps the so_hieu value as it was when the cell was entered, in
                            // b_so_hieu_cu.
                            b_so_hieu_cu = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                            break;
                    }
                }
                catch (Exception loi)
                {

                }
            }
        }


        /// <summary>
        /// Asks CPN_HOI_PPNL for a surcharge, using customer, item type, province, district and
        /// sending province. It stores the first cell in b_phu_phi only if b_phu_phi is still 0, so
        /// an existing non-zero value is kept.
        /// </summary>
        private void P_HOI_PPNL()
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

            if (b_nsd.ma_dvi == "190")
            {
                // P_HOI_MA_kh is called outside the try below, so an exception from its lookup
                // leaves this method uncaught.
                ma_kh = P_HOI_MA_kh(ma_kh);
            }


            string huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            string tinh_gui = this.tinh_gui.Text;

            object[] mang = { ma_kh, loai_bp, tinh, huyen, tinh_gui };
            DataTable dt = new DataTable();
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_HOI_PPNL");
                if (b_phu_phi == 0)
                {
                    try
                    {
                        // int.Parse rejects decimal or empty text, and an empty result table has
                        // no row 0. Either case is ignored and b_phu_phi stays 0.
                        b_phu_phi = int.Parse(dt.Rows[0][0].ToString());
                    }
                    catch
                    {
                    }
                }

            }
            catch (Exception loi)
            {
                MessageBox.Show(loi.Message);
            }
        }

        /// <summary>
        /// Computes the main charge of the active row. It zeroes cuoc_chinh, calls P_CUOC_CHINH,
        /// and on success writes the charge, rate table, cuoc_phat, cuoc_hx and b_phu_phi, then
        /// recomputes totals with tong_cuoc1.
        /// </summary>
        private void cuoc_chinh1()
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            string tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
            string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;

            if (b_nsd.ma_dvi == "190")
            {
                ma_kh = P_HOI_MA_kh(ma_kh);
            }

            // Strips mask placeholders and thousands separators from the weight. For example,
            // "1,250" becomes "1250" and "__5" becomes "5".
            string kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            // For unit "210", the weight used is at least the summed item weight of this so_id.
            // Item rows come from the cached table Cthuvien.se.b_dt_sk if it has the so_id;
            // otherwise they are loaded through CPN_SK_XEM, but only when so_id is above 100000.
            if (b_nsd.ma_dvi == "210")
            {
                string so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
                int ii_tong = 0;
                DataTable dt = null;
                int ii = -1;
                try
                {
                    ii = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", so_id);
                }
                catch
                {
                }
                if (ii >= 0)
                {
                    dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", so_id);
                }
                else
                {
                    if (double.Parse(so_id) > 100000)
                    {
                        try
                        {
                            object[] mang = { so_id };
                            dt = Cthuvien.dbsql.Fdt_LKE(mang, "CPN_SK_XEM");
                        }
                        catch
                        {
                        }

                    }
                }
                try
                {
                    // The cached rows for this so_id are replaced by dt. If that throws, the whole
                    // cache becomes a copy of dt when dt is not null.
                    Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", so_id);
                    Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dt);
                }
                catch
                {
                    if (dt != null)
                    {
                        Cthuvien.se.b_dt_sk = dt.Copy();
                    }
                }
                try
                {
                    // Adds kluong × so_luong for each cached row of this so_id. For example, rows
                    // (2, 3) and (5, 1) give 11. A parse error stops the loop and keeps the
                    // partial sum.
                    for (int v = 0; v < Cthuvien.se.b_dt_sk.Rows.Count; v++)
                    {
                        if (Cthuvien.se.b_dt_sk.Rows[v]["so_id"].ToString() == so_id)
                        {
                            ii_tong = ii_tong + (int.Parse(Cthuvien.se.b_dt_sk.Rows[v]["kluong"].ToString()) * int.Parse(Cthuvien.se.b_dt_sk.Rows[v]["so_luong"].ToString()));
                        }
                    }
                }
                catch
                {
                }

                // The larger of the typed weight and the item sum wins. This comparison is outside
                // any try, so an empty or decimal kluong makes int.Parse throw out of the method.
                if (ii_tong > int.Parse(kluong))
                {
                    kluong = ii_tong.ToString();
                }
            }
            // ma_nt is 1 when the form currency is USD or tn_qt reads "QT", and 0 otherwise.
            int ma_nt;
            if (this.ma_nt.Text == "USD")
                ma_nt = 1;
            else
                ma_nt = 0;
            if (tn_qt.Text == "QT")
                ma_nt = 1;
            string loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
            int vung = 0;
            try
            {
                // The district cell must convert to an integer vung. If it does not, a message is
                // shown and the method returns before the row is touched.
                vung = Cthuvien.chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string ma_qd;
            // With chk_dtac checked, the rate table comes from the ma_bcuoc combo, or "0" if there
            // is no selection. Otherwise it comes from the row's bang_cuoc cell.
            if (chk_dtac.Checked == true)
            {
                try
                {
                    ma_qd = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    ma_qd = "0";
                }
            }
            else
            {
                ma_qd = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
            }

            try
            {
                // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the rate table is
                // cleared. The block below then restores the row's own bang_cuoc if that cell is
                // neither "0" nor empty.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    if (b_so_id_ctu == "0")
                    {
                        ma_qd = "";
                    }
                }
            }
            catch
            {
            }

            if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" & gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
            {
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    if (b_so_id_ctu == "0")
                    {
                        ma_qd = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
                    }
                }
            }
            // The charge is zeroed before the lookup, so every return below leaves 0 in the cell
            // instead of the previous charge.
            gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;


            string tinh_gui = this.tinh_gui.Text;
            // so_ctu is the entry date converted by CNG_SO, not a document number.
            int so_ctu = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);


            try
            {
                // Of the returned first row, these columns are used: column 0 is the main charge,
                // 1 cuoc_phat, 2 the surcharge, 4 cuoc_hx, and "ma_nt" the currency.
                DataTable dt = P_CUOC_CHINH(1, ma_kh, ma_qd, loai_bp, kluong, tinh, vung, ma_nt
                     , tinh_gui, so_ctu
                    );
                // The first grid row sets the form currency; an empty result falls back to "VND".
                if (gr_lke.ActiveRow.Index == 0)
                {
                    this.ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    if (this.ma_nt.Text == "") this.ma_nt.Text = "VND";
                }

                int ii = 0;
                try
                {
                    ii = gr_lke.ActiveCell.Row.Index;
                }
                catch { }
                // For the listed units, row 0 sets the currency and any later row in a different
                // currency is rejected with a message. Its charge then stays 0 and totals are not
                // recomputed.
                if (b_nsd.ma_dvi == "270" || b_nsd.ma_dvi == "490" || b_nsd.ma_dvi == "320" ||
                    b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684"
                    || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688"
                    )
                {
                    if (ii == 0)
                    {
                        this.ma_nt.Text = dt.Rows[0]["ma_nt"].ToString();
                    }


                    if (ii > 0)
                    {
                        if (this.ma_nt.Text != dt.Rows[0]["ma_nt"].ToString())
                        {
                            MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi");
                            return;
                        }
                    }

                    if (dt.Rows[0]["ma_nt"].ToString() == "USD")
                    {
                        string b_format = "###.###.###";
                        if (b_nsd.ma_dvi == "231")//an giang
                            b_format = b_format + ".##";
                        else
                            b_format = b_format + ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;

                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                    }
                }


                // A zero charge is accepted for unit "250" with the listed customers, and when
                // b_kieu_cty is "740" or "200". In every other case it is reported as a missing
                // charge (chưa khai cước) and the method returns with the cell at 0.
                if ((b_nsd.ma_dvi == "250") && (ma_kh.ToString() == "TTHY" || ma_kh.ToString() == "TTCM" ||
                    ma_kh.ToString() == "TTHCM" || ma_kh.ToString() == "TTBG" || ma_kh.ToString() == "TTBN"))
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

                gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.ActiveRow.Cells["bang_cuoc"].Value = ma_qd;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.ActiveRow.Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();


                // b_phu_phi is always overwritten here from column 2, unlike P_HOI_PPNL, which
                // only fills it while it is 0.
                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            catch (Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }

            // Totals are recomputed only after a successful lookup.
            tong_cuoc1();
        }

        /// <summary>
        /// Same charge lookup as cuoc_chinh1 but for the row at index b_dong. It has no "190"
        /// short-name translation, no "210" item weight and no tn_qt or currency handling, and uses
        /// its own list of units exempt from the zero check. It finishes with tong_cuoc_dong for
        /// that row.
        /// </summary>
        private void cuoc_chinh_dong(int b_dong)
        {
            string tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
            string ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;


            string kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();

            int ma_nt;
            if (this.ma_nt.Text == "USD")
                ma_nt = 1;
            else
                ma_nt = 0;
            string loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
            int vung = 0;
            try
            {
                vung = Cthuvien.chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim());
            }
            catch
            {
                MessageBox.Show("Lỗi: huyện không hợp lệ");
                return;
            }
            string ma_qd;
            if (chk_dtac.Checked == true)
            {
                try
                {
                    ma_qd = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                    ma_qd = "0";
                }
            }
            else
            {
                ma_qd = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString();
            }

            try
            {
                // Here a "C" result from FQL_KTRA clears the rate table without the b_so_id_ctu
                // check, and nothing restores it. The empty value is passed to P_CUOC_CHINH and
                // written back to bang_cuoc.
                if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                {
                    ma_qd = "";
                }
            }
            catch
            {
            }

            gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;


            string tinh_gui = this.tinh_gui.Text;
            int so_ctu = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();

            try
            {
                DataTable dt = P_CUOC_CHINH(1, ma_kh, ma_qd, loai_bp, kluong, tinh, vung, ma_nt
                     , tinh_gui, so_ctu
                    );

                if (b_nsd.ma_dvi == "250" && (ma_kh.ToString() == "TTHY" || ma_kh.ToString() == "TTCM" ||
                    ma_kh.ToString() == "TTHCM" || ma_kh.ToString() == "TTBG" || ma_kh.ToString() == "TTBN"))
                {

                }
                else
                {
                    // A zero charge is accepted for these units. Any other unit gets the
                    // missing-charge message, and its row keeps a charge of 0.
                    if (b_nsd.ma_dvi == "520" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "743"
                        || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "320")
                    {

                    }
                    else if (dt.Rows[0][0].ToString() == "0")
                    {
                        MessageBox.Show("Lỗi: chưa khai cước");
                        return;
                    }
                }
                gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = dt.Rows[0][0].ToString();
                gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = ma_qd;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = dt.Rows[0][1].ToString();
                gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = dt.Rows[0][4].ToString();


                b_phu_phi = Cthuvien.chuyen.OBJ_N(dt.Rows[0][2].ToString());
            }
            catch (SqlException loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }
            catch (Exception loi)
            {
                MessageBox.Show("loi: " + loi.Message);
                return;
            }

            tong_cuoc_dong(b_dong);
        }

        /// <summary>
        /// Returns the ma of the row in Cthuvien.se.b_dt_ma_kh whose ten_tat equals b_ten_tat. It
        /// has no handling of its own, so lookup errors reach the caller.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            int ii = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ten_tat", b_ten_tat);
            return Cthuvien.se.b_dt_ma_kh.Rows[ii]["ma"].ToString();
        }

    }
}
