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
using Cthuvien.Forms.XL;
using System.Drawing;
using QuameFen.Class.ExpressLib;
using Express.Forms.ExpressMD;
using Newtonsoft.Json.Bson;
using Press.Class.BP_GC;
using Newtonsoft.Json.Linq;
using E1012.Forms.DienThoai;
using QuameFen.Forms.pgd;
using QuameFen.Forms.BC.BT;
using QuameFen.Class.SELF.PHU_PHI;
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

        /// <summary>
        /// Fills ten_huyen with the service list as "code-name; " pairs, using b_dv as a cache. The
        /// table se.b_dt_dv is walked only while b_dv is empty, and later calls just redisplay the
        /// cached text.
        /// </summary>
        void ktra_bs(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {

                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    // Works on a copy of the shared service table, so the loop cannot disturb
                    // se.b_dt_dv.
                    System.Data.DataTable b_dt = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";

                    for (int i = 0; i < b_dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ";
                        // Codes are appended to whatever b_ma_dv already holds, each with a
                        // leading comma. The trailing comma added after the loop closes the list.
                        // Example: starting empty with rows A and B gives ",A,B,".
                        b_ma_dv = b_ma_dv + "," + b_dt.Rows[i]["ma"].ToString();
                    }
                    // Caching the built text means a later change to se.b_dt_dv (for example by
                    // button5_Click) is not shown until b_dv is emptied.
                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
                }
                else
                {
                    ten_huyen.Text = b_dv;
                }

            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }

        }
        #endregion
        #region kiem tra da hành
        /// <summary>
        /// Runs on Enter in the revenue cell dthu. When the typed revenue no longer matches
        /// tong_cuoc plus vat, it splits the revenue back into VAT, total fee, main fee and
        /// surcharge, then sets the converted revenue dthu_qd.
        /// </summary>
        void ktra_dthu(UltraGrid gr, string b_cot)
        {
            // The session user supplies ma_dvi, the unit code that switches the surcharge refresh
            // and the rounding precision below.
            se.se_nsd b_nsd = se.Fse_KTRA();

            double c_cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double c_cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double c_p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double c_cuoc_cod = 0;
            double c_tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double c_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string c_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double c_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            #region  B.SUNG f
            double b_p_phi = 0;
            double c_vat1 = 0;
            // The entry date is compared as a number against 20230700. If CNG_SO yields yyyymmdd,
            // 20230630 gives 10% and 20230701 gives 8%. Both b_vat and b_vat_dv are written, so
            // other methods of the form see the rate chosen here.
            if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            c_vat1 = b_vat / 100;

            #endregion



            #region KTRA duyet lai
            try
            {
                // Recalculation happens only when the gap is over 1. Example: tong_cuoc 100000 and
                // vat 8000 leave a dthu of 108001 unchanged, while 110000 triggers the split.
                if (Math.Abs(c_dthu - (c_tong_cuoc + c_vat)) > 1)
                {
                    #region Lai voi VAT

                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // The formula is dthu × r / (1 + r), written with factors of ten.
                                // With c_vat1 at 0.08: 108000 / 10.8 × 0.8 = 8000 VAT, and the
                                // next line gives 108000 / 10.8 × 10 = 100000. VND rounds to whole
                                // units, half away from zero.
                                c_vat = Math.Round(c_dthu / (10 + c_vat1 * 10) * c_vat1 * 10, 0, MidpointRounding.AwayFromZero);
                                c_tong_cuoc = Math.Round(c_dthu / (10 + c_vat1 * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // For other currencies the same split keeps 4 decimal places.
                                c_vat = Math.Round(Convert.ToDouble(c_dthu) / (10 + c_vat1 * 10) * c_vat1 * 10, 4, MidpointRounding.AwayFromZero);
                                c_tong_cuoc = Math.Round(Convert.ToDouble(c_dthu) / (10 + c_vat1 * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            {
                                // With the VAT box unticked, no VAT is split out and the whole
                                // revenue becomes tong_cuoc.
                                c_vat = 0;
                                c_tong_cuoc = c_dthu - c_vat;
                            }
                        }

                    }
                    else
                    {
                        // In this branch the whole revenue is kept as tong_cuoc, and VAT is still
                        // derived from it by the same formula.
                        c_tong_cuoc = c_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            c_vat = Math.Round(c_dthu / (10 + c_vat1 * 10) * c_vat1 * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            c_vat = Math.Round(Convert.ToDouble(c_dthu) / (10 + c_vat1 * 10) * c_vat1 * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    #endregion
                    #region  Bu pp neu daa hanh
                    // The COD-side base is the total fee minus the extra charges already on the
                    // row.
                    c_cuoc_cod = c_tong_cuoc - c_cuoc_bs;
                    b_p_phi = 0;

                    // For unit 710 on international (QT) entries, P_HOI_PPNL runs before b_phu_phi
                    // is read below.
                    if (b_nsd.ma_dvi == "710" & tn_qt.Text == "QT") P_HOI_PPNL();


                    {
                        // b_p_phi is set from cuoc_bs × b_phu_phi / 100 only when both the ppnl_dv
                        // and ppnl_cod flags are "C". Otherwise it stays 0. Example: cuoc_bs 10000
                        // at a rate of 20 gives 2000.
                        if (lenh.FQL_KTRA("ppnl_dv") == "C")
                        {
                            if (lenh.FQL_KTRA("ppnl_cod") == "C")
                            {
                                b_p_phi = Math.Round(Convert.ToDouble(c_cuoc_bs) * Convert.ToDouble(b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            b_p_phi = 0;
                        }

                    }

                    // The surcharge on the extra charges is taken out here, and it is added back
                    // when p_phi is formed, so it lands in p_phi rather than in cuoc_chinh.
                    c_cuoc_cod = c_cuoc_cod - b_p_phi;
                    // Non-VND main fees round to 4 decimals, or 2 for unit 231. VND always rounds
                    // to whole units.
                    int n_round = 4;
                    if (b_nsd.ma_dvi == "231") n_round = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The main fee is the base with the surcharge rate removed. Example:
                            // base 90000, with b_phu_phi/100 at 0.2, gives 90000 / 1.2 = 75000.
                            c_cuoc_chinh = Math.Round(c_cuoc_cod / (1 + (b_phu_phi) / 100), 0, MidpointRounding.AwayFromZero); /// bo phi ppnl
                        }
                        else
                        {
                            if (c_huyen == "1")
                            {
                                // When huyen is "1" and ppnl_hx is not "C", the divisor gains an
                                // extra 0.2 and the result is scaled by 1.2. Example: 90000 / 1.4
                                // × 1.2 = 77142.86, rounded to 77143.
                                c_cuoc_chinh = Math.Round(c_cuoc_cod / (1.2 + (b_phu_phi) / 100) * 1.2, 0, MidpointRounding.AwayFromZero); /// bo phi ppnl
                            }
                            else
                                c_cuoc_chinh = Math.Round(c_cuoc_cod / (1 + (b_phu_phi) / 100), 0, MidpointRounding.AwayFromZero); /// bo phi ppnl
                        }
                    }
                    else
                        c_cuoc_chinh = Math.Round(Convert.ToDouble(c_cuoc_cod) / (1 + (b_phu_phi) / 100), n_round, MidpointRounding.AwayFromZero);
                    // Whatever the main fee does not absorb becomes the surcharge. Example: (0 +
                    // 90000) − 75000 = 15000, so cuoc_chinh + p_phi − b_p_phi equals the base
                    // again.
                    c_p_phi = (b_p_phi + c_cuoc_cod) - c_cuoc_chinh;
                    #endregion

                    gr.ActiveRow.Cells["p_phi"].Value = c_p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = c_cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = c_tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = c_vat;


                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(Convert.ToDouble(c_dthu) * b_tg, 0, MidpointRounding.AwayFromZero);

                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = c_dthu;
                    }

                }
                // dthu_qd is set on every pass, whether or not the split ran. USD revenue is
                // multiplied by the rate b_tg and rounded to whole units, and any other currency
                // copies dthu.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(Convert.ToDouble(c_dthu) * b_tg, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = c_dthu;
                }
                // The cell only advances when b_enter is true. The Enter handler sets it just
                // before dispatching here.
                if (b_enter == true) next_cell(gr, b_so_cot);
                #endregion
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }

        }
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
        /// <summary>
        /// Accepts only the exact, case-sensitive route codes "LP" or "EMS" after trimming.
        /// Anything else shows a message and leaves the cursor in place.
        /// </summary>
        void ktra_nv_phat(UltraGrid gr, string b_cot)
        {

            se.se_nsd b_nsd = se.Fse_KTRA();
            #region kiem tra nhan vien phat
            try
            {

                string b_txt = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (b_txt != "LP" & b_txt != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                next_cell(gr_lke, b_so_cot);

            }

            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");


            }
            #endregion

        }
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
        /// <summary>
        /// Looks up the typed phone number together with the customer code through CPN_DT_XEM and
        /// fills name, address and province from the first match. Lookup errors are swallowed, and
        /// the cursor always moves to the next cell.
        /// </summary>
        void ktra_dthoai(UltraGrid gr, string b_cot)
        {
            string b_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string b_dthoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            string b_so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // An empty phone number skips the lookup and only advances.
            if (b_dthoai != "")
            {
                object[] p_ma1 = new object[] { b_kh, b_dthoai };
                try
                {
                    DataTable b_dt = dbsql.Fdt_LKE(p_ma1, "CPN_DT_XEM");
                    DataTable b_dt_tinh = se.b_dt_tinh.Copy();
                    bang.P_BO_COT(ref b_dt_tinh, new string[] { "ma", "kvuc" });
                    bang.P_DOI_VTRI(ref b_dt_tinh, "ma_tinh", "ten");
                    bang.P_DOI_TENCOL(ref b_dt_tinh, "ma_tinh", "ma");
                    if (b_dt.Rows.Count > 0)
                    {
                        // When so_id is shorter than 10 characters (for example empty on a new
                        // row), the looked-up values overwrite the cells. Otherwise only cells
                        // that are still blank are filled, so entries already made on longer-id
                        // rows are kept.
                        if (b_so_id.Length < 10 || gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                        {
                            gr.ActiveRow.Cells["ten_kh"].Value = b_dt.Rows[0]["ten"].ToString();
                        }
                        if (b_so_id.Length < 10 || gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                        {
                            gr.ActiveRow.Cells["dchi"].Value = b_dt.Rows[0]["dchi"].ToString();
                        }
                        if (b_so_id.Length < 10 || gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                        {
                            gr.ActiveRow.Cells["tinh"].Value = b_dt.Rows[0]["tinh"].ToString();
                        }
                    }
                }
                catch { }
            }

            next_cell(gr, b_so_cot);

        }
        #endregion
    }
}
