/*
 * Handles keyboard entry for the shipment grid gr_lke: gr_lke_KeyDown routes Enter, arrow and F1
 * keys by the active column to per-column check methods, and each check writes results back into
 * the active row before moving on with next_cell or prev_cell. The COD, revenue and service checks
 * share form fields. b_tem_cuoc_* carries temporary charges set by tinh_cuoc_cod and cuoc_bs_temp.
 * b_vat and b_vat_dv hold the VAT rate, b_dv and b_ma_dv cache the service list, and b_enter lets
 * ktra_dthu advance the cell. P_LKE loads the voucher list for the entered date, and button5_Click
 * starts a new voucher and reloads the service list.
 */
using System;
using System.Data;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using Newtonsoft.Json.Bson;
using Newtonsoft.Json.Linq;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        #region COD
        /// <summary>
        /// Runs when Enter is pressed on the COD cell. It reads the amount from gr but writes
        /// results through gr_lke, which is the grid the key handler passes in as gr. A blank or
        /// "0" entry clears every COD column and rebuilds the extra charges without COD. Any other
        /// entry is priced by tinh_cuoc_cod.
        /// </summary>
        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // The text is trimmed before the blank and "0" tests, but "0,000" or "00" fall
                // through to the parsing branch below.
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    {
                        #region XOA COD
                        // The cell is normalised to "0" first, so a blank entry ends up as an
                        // explicit zero.
                        gr.ActiveRow.Cells[b_cot].Value = "0";
                        if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                        {
                            // With a service zone present, both COD temporaries are zeroed before
                            // cuoc_bs_temp runs, so cuoc_bs and cuoc_phat_bs end up holding only
                            // the service charges b_tem_cuoc_dv and b_tem_cuoc_dv_dtac.
                            b_tem_cuoc_cod = 0;
                            b_tem_cuoc_cod_dtac = 0;
                            cuoc_bs_temp();
                            double b_cuoc_bs = 0;
                            b_cuoc_bs += b_tem_cuoc_dv;
                            double b_cuoc_phat_bs = 0;
                            b_cuoc_phat_bs += b_tem_cuoc_dv_dtac;



                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                            gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_phat_bs;


                        }
                        else
                        {
                            // The cell was set to "0" just above, so this parse normally yields 0.
                            // tinh_cuoc_cod then runs with a zero amount before the COD
                            // temporaries are added into the extra charges.
                            int sotien0 = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                            tinh_cuoc_cod(sotien0);
                            cuoc_bs_temp();
                            double b_cuoc_bs = 0;
                            double b_cuoc_phat_bs = 0;
                            b_cuoc_bs = b_tem_cuoc_dv + b_tem_cuoc_cod;
                            b_cuoc_phat_bs = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                            gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                            gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_phat_bs;
                        }
                        // Both branches end by wiping the COD bookkeeping columns (COD number,
                        // invoice amount and number, COD and collection charges for both sides),
                        // so no stale COD value survives a cleared amount.
                        gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                        gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                        gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                        gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                        next_cell(gr_lke, b_so_cot);
                        #endregion
                    }

                }
                else
                {
                    // Thousands separators are stripped first, so "1,500,000" parses as 1500000.
                    // Non-numeric text, or a value past int.MaxValue, throws and is reported by
                    // the catch below with the "COD" prefix.
                    int sotien = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(sotien);
                    next_cell(gr_lke, b_so_cot);

                }

            }

            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }

        }

        #endregion

        #region BS

        #endregion
        #region kiem tra da hành
        #endregion

        #region KIEM TRA NHAN VIEN NHAN
        /// <summary>
        /// Checks the receiving staff code when the payment method pt_tt is "T". The code must be
        /// non-empty and found in the "ma" column of se.b_dt_cbo. The matched name goes to
        /// ten_huyen and the cursor moves on.
        /// </summary>
        void ktra_nv_gn(UltraGrid gr, string b_cot)
        {

            se.se_nsd b_nsd = se.Fse_KTRA();
            #region kiem tra nhan vien nhan
            try
            {
                ten_huyen.Text = "";
                string b_txt = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    // A blank code under "T" shows a message and returns without moving, so the
                    // user stays on the cell.
                    if (b_txt == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (b_txt != "")
                    {
                        // A negative row index is treated as "not found", and the cursor stays
                        // put.
                        int r = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_txt);
                        if (r < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[r]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }

                    }


                }
                else
                {
                    // Under "P" the cursor deliberately stays on the cell. Any other payment
                    // method skips validation and advances.
                    if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                    {
                    }
                    else
                        next_cell(gr_lke, b_so_cot);

                }


            }

            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");


            }
            #endregion

        }
        #endregion

        #region KIEM TRA NHAN VIEN PHAT
        #endregion


        /// <summary>
        /// Loads the voucher list for the entered date into gr_ctu and highlights vouchers whose
        /// ma_tke is not "0".
        /// </summary>
        private void P_LKE()
        {

            int Ngay_tao = 0;
            // Text containing "/" is cut to its first 10 characters for CNG_SO. Other text is read
            // as ddMMyyyy and rearranged to yyyyMMdd, so "05072023" becomes 20230705. Text shorter
            // than 8 characters throws here, and this method has no catch.
            if (ngay_nh.Text.Contains("/"))
            {
                Ngay_tao = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                Ngay_tao = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }


            object[] p_ma = new object[] { Ngay_tao.ToString() };
            DataSet dt = dbsql.Fds_LKE(p_ma, "CPN_CTU_LKE");

            DataTable dt_ctu = dt.Tables[0];
            gr_ctu.DataSource = dt_ctu;
            // gr_ctu.Rows and DisplayLayout.Rows are indexed by the same i, so each colour is
            // applied to the row just tested.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }




        }

        /// <summary>
        /// Starts a new voucher: its name is unlocked and emptied for typing, the tariff list goes
        /// back to its first entry, and the shared service table is reloaded with parameter 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }

        /// <summary>
        /// Central key handler for the shipment grid. Tab is ignored entirely. Every other key is
        /// read against the active column key and handled by the regions below. Any exception in
        /// them is shown as a plain message.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {

            }
            else
            {

                se.se_nsd b_nsd = se.Fse_KTRA();
                try
                {

                    string active_cell_key = "";
                    try
                    {
                        // With no active cell this lookup throws and is swallowed, leaving the key
                        // empty, so none of the column-specific branches match.
                        active_cell_key = gr_lke.ActiveCell.Column.Key;
                    }
                    catch { }
                    #region F2
                    if (e.KeyCode == Keys.F2 && active_cell_key == "vung_sau")
                    {
                        string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();

                    }

                    #endregion
                    #region F1-chon dicch vu
                    // F1 on the service zone opens the value-added service form with the row's
                    // shipment details, tariff, date, unit, sending province and the b_ma_dv code
                    // list. b_act_so_hieu records which shipment it was opened for.
                    if (e.KeyCode == Keys.F1 && active_cell_key == "vung_sau")
                    {

                        string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                        b_act_so_hieu = b_so_hieu;
                        string b_loaibp = ma_bcuoc.SelectedValue.ToString();
                        string b_ngay_tao = chuyen.CNG_SO(ngay_nh.Text).ToString();
                        string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                        string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        string b_dvi_nh = b_nsd.ma_dvi;
                        string b_tinhphat = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string b_quanhuyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string b_tinh_gui = tinh_gui.Text;
                        frm_dvgt frm1 = (frm_dvgt)form2.Ff_MO("frm_dvgt");
                        // The constructor arguments are passed only when Ff_MO returns null. An
                        // instance it does return is shown as it is, without the current row's
                        // values.
                        if (frm1 == null) frm1 = new frm_dvgt(b_so_hieu, b_kh, b_loaibp, b_kluong, b_dvi_nh, b_tinhphat, b_quanhuyen, b_cuoc_chinh, b_ma_vung, b_ngay_tao, b_ma_dv, b_tinh_gui);
                        frm1.Owner = this;
                        frm1.Show();
                        frm1.Activate();

                    }
                    #endregion
                    #region F1-chon khach hang
                    // F1 on the customer code opens the customer picker with this form as owner.
                    // The same key is handled again by the identical block below and by the F1
                    // switch further down.
                    if (e.KeyCode == Keys.F1 && active_cell_key == "ma_kh")
                    {
                        BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (frm == null) frm = new BP_MA_CN_KH();
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }
                    #endregion     
                    #region F1-chon khach hang
                    if (e.KeyCode == Keys.F1 && active_cell_key == "ma_kh")
                    {
                        BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                        if (frm == null) frm = new BP_MA_CN_KH();
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }
                    #endregion
                    #region F1-CHON TINH
                    if (e.KeyCode == Keys.F1 && active_cell_key == "tinh")
                    {
                        BP_ma_tinh frm = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                        if (frm == null) frm = new BP_ma_tinh();
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }
                    #endregion
                    #region F1-SO KIEN
                    // F1 on weight opens the parcel-count form, keyed only by the row's so_id.
                    if (e.KeyCode == Keys.F1 && active_cell_key == "kluong")
                    {
                        string b_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string b_loaibp = gr_lke.ActiveRow.Cells["loai_bp"].Text.Trim();
                        string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string b_sok = gr_lke.ActiveRow.Cells["so_kien"].Text.Trim();
                        string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();

                        frm_sk frm = (frm_sk)form2.Ff_MO("frm_sk");
                        if (frm == null) frm = new frm_sk(b_so_id);
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }
                    #endregion
                    #region enter
                    if (e.KeyCode == Keys.Return)
                    {
                        // b_enter is raised before dispatch so that ktra_dthu moves the cursor on
                        // after recalculating.
                        b_enter = true;
                        switch (active_cell_key)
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
                            case "ten_kh":

                                ktra_ten_kh(gr_lke, "ten_kh");
                                break;


                            case "phong":
                                next_cell(gr_lke, b_so_cot);
                                break;
                            case "tinh":
                                ktra_tinh(gr_lke, "tinh");
                                break;
                            case "quan_huyen":
                                ktra_huyen();
                                break;
                            case "kluong":
                                ktra_kluong(gr_lke, "kluong");
                                break;
                            case "vung_sau":
                                ktra_dv(gr_lke, "vung_sau");
                                break;
                            case "cuoc_chinh":
                                // Editing either the main fee or the extra charges recomputes the
                                // totals through tong_cuoc1 before moving on.
                                tong_cuoc1();
                                next_cell(gr_lke, b_so_cot);
                                break;
                            case "cuoc_bs":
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
                            case "dien_thoai":
                                ktra_dthoai(gr_lke, "dien_thoai");
                                break;
                            default:
                                // On the last column, ng_phat, Enter goes to xuong_dong instead of
                                // moving right. Any other column with no check just advances.
                                if (active_cell_key == "ng_phat")
                                {
                                    xuong_dong(gr_lke);
                                }
                                else next_cell(gr_lke, b_so_cot);
                                break;
                        }

                    }
                    #endregion
                    #region down_up
                    if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                    {
                        #region down
                        // The target row is clamped to 0..Rows.Count−1, so pressing Up on the
                        // first row or Down on the last keeps the same row.
                        int row = gr_lke.ActiveRow.Index;
                        int max = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (row < max) row++;

                        }
                        else
                        {
                            if (row > 0) row--;

                        }
                        // For the pt_tt and ng_nhan columns the handler does not move or open the
                        // editor. For others, the same column is activated in the target row and
                        // put into edit mode.
                        if (active_cell_key != "pt_tt" & active_cell_key != "ng_nhan")
                        {
                            gr_lke.Rows[row].Cells[active_cell_key].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        #endregion
                    }
                    #endregion

                    #region right left change cell
                    if (
                       e.KeyCode == Keys.Left ||
                       e.KeyCode == Keys.Right)
                    {
                        #region left, right, up, down


                        // Left and Right move by one cell through prev_cell and next_cell, using
                        // the b_so_cot column count.
                        if (e.KeyCode == Keys.Right)
                        {
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                        {
                            prev_cell(gr_lke, b_so_cot);
                        }

                        #endregion
                    }
                    #endregion
                    #region F1
                    // This second F1 switch covers customer and province again, but without
                    // setting Owner on the form it shows.
                    if (e.KeyCode == Keys.F1)
                    {
                        switch (active_cell_key)
                        {
                            case "ma_kh":
                                BP_MA_CN_KH frm = (BP_MA_CN_KH)form2.Ff_MO("BP_MA_CN_KH");
                                if (frm == null) frm = new BP_MA_CN_KH();
                                frm.Show();
                                frm.Activate();
                                break;
                            case "tinh":
                                BP_ma_tinh frm2 = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
                                if (frm2 == null) frm2 = new BP_ma_tinh();
                                frm2.Show();
                                frm2.Activate();
                                break;




                        }
                    }
                    #endregion
                }
                catch (Exception a) { MessageBox.Show(a.Message); }
            }
        }

        #region KIEM TRA DIEN THOAI
        #endregion
    }
}
