/*
 * Part of a data-entry form where each row of the grid gr_lke is one shipment. Key presses in that
 * grid are routed to per-column check routines that validate the cell, fill related cells and move
 * the cursor on. gr_lke_KeyDown is the hub: Enter sets b_enter and dispatches on the active column
 * key, and F1 opens lookup forms. The check routines share form-level fields. b_so_cot is passed
 * to next_cell, the b_tem_cuoc_* fields carry fee parts between tinh_cuoc_cod, cuoc_bs_temp and
 * ktra_cod, and b_vat and b_phu_phi feed the revenue split in ktra_dthu. P_LKE and button5_Click
 * load the voucher list and start a new voucher.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using capqp;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : Cthuvien.fnhap
    {
        #region check
        /// <summary>
        /// Handles Enter on the COD amount cell. An empty or "0" entry clears every COD-related
        /// cell and rebuilds the supplementary fare without COD. Any other value is parsed and
        /// passed to tinh_cuoc_cod. Parse failures, including values beyond the int range, end in
        /// the catch, which shows the exception text after the "COD" label.
        /// </summary>
        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // The empty and "0" cases are treated alike, so the cell is normalised to "0"
                // before the fees are rebuilt.
                if (gr.ActiveRow.Cells[b_cot].Text.Trim()=="" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // A filled vung_sau cell means extra services exist, so cuoc_bs must still
                    // carry their fee even though COD is removed.
                    if(gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        // The COD parts are zeroed before cuoc_bs_temp runs, so only the service
                        // parts b_tem_cuoc_dv and b_tem_cuoc_cod_dtac-free b_tem_cuoc_dv_dtac end
                        // up in the row.
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double a_tem_cuoc_dv_vs = 0;
                        a_tem_cuoc_dv_vs += b_tem_cuoc_dv;
                        double a_tem_cuoc_dv_dtac_vs = 0;
                        a_tem_cuoc_dv_dtac_vs += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = a_tem_cuoc_dv_vs;

                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = a_tem_cuoc_dv_dtac_vs;
                    }
                    else
                    {
                        // With no extra services, the COD fare is recomputed by tinh_cuoc_cod and
                        // then added to the service parts that cuoc_bs_temp leaves in the shared
                        // fields.
                        int a_cod_value = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(a_cod_value);
                        cuoc_bs_temp();
                        double a_cuoccod_tem = 0;
                        double a_cuoccoddtac_tem = 0;

                        // cuoc_bs is the sum of the service fare and the COD fare, and
                        // cuoc_phat_bs is the matching sum of the partner-side parts.
                        a_cuoccod_tem = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        a_cuoccoddtac_tem = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = a_cuoccod_tem;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = a_cuoccoddtac_tem;
                    }

                    // Both branches above end here, so the COD number, invoice fields and all four
                    // COD fare cells are reset whenever COD is zero.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                }
                else
                {
                    // Thousands separators are stripped before parsing, so "1,500,000" parses as
                    // 1500000. Any other non-digit character throws and is caught below.
                    int a_cod_value = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(a_cod_value);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the service list in ten_huyen and builds b_ma_dv from se.b_dt_dv. The list is
        /// built only while b_dv is empty; after that the cached text in b_dv is reused.
        /// </summary>
        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable a_dt = Cthuvien.se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < a_dt.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + a_dt.Rows[i]["ma"].ToString() + "-" + a_dt.Rows[i]["ten"].ToString() + "; ";
                        // Each code is prefixed with a comma and a final comma is added after the
                        // loop. Starting from an empty b_ma_dv, codes A and B give ",A,B,", so
                        // every code sits between two commas.
                        b_ma_dv = b_ma_dv + "," + a_dt.Rows[i]["ma"].ToString();
                    }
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


        /// <summary>
        /// Splits the revenue entered in dthu back into its parts: tong_cuoc and vat, then
        /// cuoc_chinh, p_phi and cuoc_bs. It also writes the converted revenue dthu_qd. The row is
        /// rewritten only when dthu no longer matches tong_cuoc + vat.
        /// </summary>
        void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd a_r = se.Fse_KTRA();
            double a_cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double a_cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double a_p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double a_ppnl_dv = 0;
            double a_tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double a_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string a_hhuu = gr.ActiveRow.Cells["huyen"].Text.Trim();

            double a_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double a_vat_1 = 0;
            
            // The VAT percentage depends on the numeric value of ngay_nh. Values below 20230700
            // use 10 and all others use 8, and the result is stored in the shared b_vat and
            // b_vat_dv fields.
            if(chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }    
            else
            {
                b_vat = 8;
                b_vat_dv =8;
            }

            a_vat_1 = b_vat / 100;
            try
            {
                // A tolerance of 1 lets rounding differences pass, so a row whose parts already
                // add up to dthu within 1 is left unchanged.
                if (Math.Abs(a_dthu - (a_tong_cuoc + a_vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // The VAT-inclusive amount is split as dthu × rate / (1 + rate).
                                // With a_vat_1 at 0.08 and dthu 108000, vat is 108000 / 10.8 × 0.8
                                // = 8000 and tong_cuoc is 108000 / 10.8 × 10 = 100000.
                                a_vat = Math.Round(a_dthu / (10 + (a_vat_1 * 10)) * a_vat_1 * 10, 0, MidpointRounding.AwayFromZero);
                                a_tong_cuoc = Math.Round(a_dthu / (10 + (a_vat_1 * 10)) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // Non-VND currencies keep four decimals instead of rounding to
                                // whole units.
                                a_vat = Math.Round(a_dthu / (10 + (a_vat_1 * 10)) * a_vat_1 * 10, 4, MidpointRounding.AwayFromZero);
                                a_tong_cuoc = Math.Round(a_dthu / (10 + (a_vat_1 * 10)) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                            

                        }
                        else
                        {
                            // With the VAT box unchecked, the whole revenue becomes tong_cuoc and
                            // vat is 0.
                            a_vat = 0;
                            a_tong_cuoc = a_dthu - a_vat;
                        }
                    }
                    else
                    {
                        a_tong_cuoc = a_dthu;
                        if (ma_nt.Text == "VND")
                        {
                            a_vat = Math.Round(a_dthu / (10 + (a_vat_1 * 10)) * a_vat_1 * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            a_vat = Math.Round(a_dthu / (10 + (a_vat_1 * 10)) * a_vat_1 * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // p_phi starts as everything except the supplementary fare. It is then split
                    // into cuoc_chinh and a surcharge using b_phu_phi, a percentage.
                    a_p_phi = a_tong_cuoc - a_cuoc_bs;
                    if (a_r.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        // P_HOI_PPNL runs only for unit code 710 on "QT" rows, and it runs before
                        // b_phu_phi is read below.
                        P_HOI_PPNL();
                    }
                    // The surcharge on the supplementary fare is kept apart only when both the
                    // ppnl_dv and ppnl_cod settings are "C". For example, cuoc_bs 10000 with
                    // b_phu_phi 25 gives a_ppnl_dv 2500.
                    if (lenh.FQL_KTRA("ppnl_dv")== "C")
                    {
                        if(lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            a_ppnl_dv = Math.Round(a_cuoc_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }    
                    else
                    {
                        a_ppnl_dv=0;
                    }    
                    
                    a_p_phi -= a_ppnl_dv;
                    // The number of decimals for non-VND cuoc_chinh is four, or two for unit code
                    // 231.
                    int b_lam_tron = 4;
                    if (a_r.ma_dvi == "231") b_lam_tron = 2;
                    if(ma_nt.Text == "VND")
                    {
                        
                        if(lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // cuoc_chinh is the amount that becomes p_phi once the surcharge is
                            // added. With p_phi 100000 and b_phu_phi 25, cuoc_chinh is 100000 /
                            // 1.25 = 80000.
                            a_cuoc_chinh = Math.Round(a_p_phi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }    
                        else
                        {
                            // When the huyen cell is "1", a 1.2 factor replaces 1 in both the
                            // divisor and the result. With p_phi 100000 and b_phu_phi 25,
                            // cuoc_chinh is 100000 / 1.45 × 1.2 = 82759 after rounding.
                            if (a_hhuu == "1")
                            {
                                a_cuoc_chinh = Math.Round(a_p_phi / (1.2 + b_phu_phi/ 100) *1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                                a_cuoc_chinh = Math.Round(a_p_phi / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }    
                    }
                    else
                        a_cuoc_chinh = Math.Round(a_p_phi / (1 + b_phu_phi / 100), b_lam_tron, MidpointRounding.AwayFromZero);
                    // p_phi is rebuilt as the remainder, which keeps cuoc_chinh + p_phi + cuoc_bs
                    // equal to tong_cuoc. In the 80000 example with no supplementary fare, p_phi
                    // becomes 20000.
                    a_p_phi = a_ppnl_dv + a_p_phi - a_cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = a_p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = a_cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = a_tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = a_vat;

                    if (ma_nt.Text == "USD")
                    {
                        // USD revenue is converted at the rate in b_tg and rounded to whole units.
                        // Other currencies are copied unchanged.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(a_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = a_dthu;
                    }
                }

                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(a_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = a_dthu;
                }
                // next_cell runs only when the routine was reached through Enter, which sets
                // b_enter in gr_lke_KeyDown.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }




        /// <summary>
        /// Validates the receiving staff code for the payment method in pt_tt. For "T" the code is
        /// required and must exist in se.b_dt_cbo, and its name is shown in ten_huyen. For "P" the
        /// cursor stays where it is. Any other method just advances.
        /// </summary>
        void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd a_r = se.Fse_KTRA();
            try
            {
                ten_huyen.Text = "";
                string a_ma_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if(gr.ActiveRow.Cells["pt_tt"].Value.ToString()== "T")
                {
                    if (a_ma_nv == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    else
                    
                    {
                        // A negative result means the code was not found, so the cursor stays on
                        // the cell until a valid code is entered.
                        int a_row = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", a_ma_nv);
                        if (a_row < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[a_row]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }    
                }    
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                        {
                    
                }    
                else
                {
                    next_cell(gr_lke, b_so_cot);
                }
                
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }

        /// <summary>
        /// Accepts only "LP" or "EMS" as the delivery route. Any other value, including an empty
        /// cell, shows a message and keeps the cursor on the cell.
        /// </summary>
        void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd a_r = se.Fse_KTRA();
            try
            {
                
                string a_ma_nv = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if(a_ma_nv!="LP" & a_ma_nv!="EMS")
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
        }
        #endregion check
        /// <summary>
        /// Loads the voucher list for the date in ngay_nh through CPN_CTU_LKE, binds it to gr_ctu
        /// and colours the rows whose ma_tke is not "0".
        /// </summary>
        void P_LKE()
        {
            int a = 0;

            // Text containing "/" goes through CNG_SO using its first 10 characters. Otherwise the
            // first eight digits are reordered from positions 1-2, 3-4, 5-8 to 5-8, 3-4, 1-2, so
            // "12345678" becomes 56783412.
            if (ngay_nh.Text.Contains("/"))
            {
                a = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                a = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p = { a.ToString() };
            DataSet ds_dm = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable dt_dm = ds_dm.Tables[0];
            gr_ctu.DataSource = dt_dm;

            // gr_ctu.Rows and DisplayLayout.Rows are indexed with the same i, so this relies on
            // both collections listing the rows in the same order.
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }

        #region BBB
        /// <summary>
        /// Starts a new voucher. It calls ctu_moi, unlocks and clears the voucher name for typing,
        /// selects the first rate table and reloads se.b_dt_dv with parameter 1.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = dbsql.Fdt_LKE(new object[]{ 1}, "BP_MA_TSC_XEM_CTIET");
        }
        #endregion
        #region key
        /// <summary>
        /// Routes keys in gr_lke. Enter runs the check routine for the active column, arrows move
        /// between cells and F1 opens lookup forms. Tab is left to the grid's own handling, and any
        /// exception is shown as a message.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
            }
            else
            {
                se.se_nsd a_r = se.Fse_KTRA();
            
                try
                {
                    string a_ten_cot = "";
                    try
                    {
                        // The column key stays empty when no cell is active, so none of the
                        // column-specific branches below match.
                        a_ten_cot = gr_lke.ActiveCell.Column.Key;
                    }
                    catch { };

                    #region giao_dich_450
                    if (e.KeyCode == Keys.F2 && a_ten_cot == "vung_sau")
                    {
                        string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                    }
                    // F1 on vung_sau opens the extra-services form with the current row's values.
                    // The waybill number is saved in b_act_so_hieu for later use. When Ff_MO
                    // returns an already open instance, it is shown as it is and none of these
                    // values are passed to it.
                    if (e.KeyCode == Keys.F1 && a_ten_cot == "vung_sau")
                    {
                        string a_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string a_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                        b_act_so_hieu = a_so_hieu;
                        string a_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                        string a_ngaynh = chuyen.CNG_SO(ngay_nh.Text).ToString();
                        string a_klg = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                        string a_cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        string a_madvi = a_r.ma_dvi;
                        string a_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string a_ma_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string a_tongtt = tinh_gui.Text;
                        transporter.Forms.GD.frm_dvgt a_frm = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                         if (a_frm == null) a_frm = new transporter.Forms.GD.frm_dvgt(a_so_hieu, a_ma_kh, a_ma_bcuoc, a_klg, a_madvi, a_ma_tinh, a_ma_huyen, a_cuoc, b_ma_vung, a_ngaynh, b_ma_dv, a_tongtt);
                         a_frm.Owner = this;
                        a_frm.Show();
                       a_frm.Activate();
                    }

                    if (e.KeyCode == Keys.F1 && a_ten_cot == "ma_kh")
                    {
                        BP_MA_CN_KH a_frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (a_frm == null) a_frm = new BP_MA_CN_KH();
                        a_frm.Owner = this;
                        a_frm.Show();
                        a_frm.Activate();
                    }

                    if (e.KeyCode == Keys.F1 && a_ten_cot == "ma_kh")
                    {
                        BP_MA_CN_KH a_frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (a_frm == null) a_frm = new BP_MA_CN_KH();
                        a_frm.Owner = this;
                        a_frm.Show();
                        a_frm.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && a_ten_cot == "tinh")
                    {
                        BP_ma_tinh a_frm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                        if (a_frm == null) a_frm = new BP_ma_tinh();
                        a_frm.Owner = this;
                        a_frm.Show();
                        a_frm.Activate();
                    }
                    // F1 on kluong opens the package form for the row's so_id, reusing an open
                    // instance in the same way.
                    if (e.KeyCode == Keys.F1 && a_ten_cot == "kluong")
                    {
                        string a_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string a_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text.Trim();
                        string a_ma_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string a_ma_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string a_sk = gr_lke.ActiveRow.Cells["so_kien"].Text.Trim();
                        string a_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk a_frm = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                        if (a_frm == null) a_frm = new frm_sk(a_so_id);
                        a_frm.Owner = this;
                        a_frm.Show();
                        a_frm.Activate();
                    }
                    #endregion
                    // b_enter is set before dispatching so that routines such as ktra_dthu know
                    // they were reached through Enter and may advance the cursor themselves.
                    if (e.KeyCode == Keys.Return)
                    {
                        b_enter = true;
                        switch (a_ten_cot)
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
                                ktra_ttoan(gr_lke, "pt_tt");  // THanh toán tiền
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
                                // On ng_phat, Enter calls xuong_dong instead of moving to the next
                                // cell.
                                if (a_ten_cot == "ng_phat")
                                {
                                    xuong_dong(gr_lke);
                                }
                                else
                                    next_cell(gr_lke, b_so_cot);
                                break;
                        }

                    }
                    #region
                    // Up and Down move to the same column in the neighbouring row, clamped at the
                    // first and last rows, and reopen the editor.
                    if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                    {
                        int cl = gr_lke.ActiveRow.Index;
                        int a_row = gr_lke.Rows.Count - 1;

                        if (e.KeyCode == Keys.Down)
                        {
                            if (cl < a_row) cl++;
                        }
                        else
                        {
                            if (cl > 0) cl--;
                        }

                        // pt_tt and ng_nhan are excluded, so on those columns the arrow keys only
                        // change the row index and activate nothing.
                        if (a_ten_cot != "pt_tt" & a_ten_cot != "ng_nhan")
                        {
                            gr_lke.Rows[cl].Cells[a_ten_cot].Activate();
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
                            prev_cell(gr_lke, b_so_cot);
                        }
                    }
                    #endregion
                    // A second F1 dispatch opens the same customer and province lookups. Unlike
                    // the branches above, it does not set Owner.
                    if (e.KeyCode == Keys.F1)
                    {
                        switch (a_ten_cot)
                        {
                            case "ma_kh":
                                BP_MA_CN_KH a_frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                                if (a_frm == null) a_frm = new BP_MA_CN_KH();
                                a_frm.Show();
                                a_frm.Activate();

                                break;
                            case "tinh":
                                BP_ma_tinh a_frm_dm_tinh = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                                if (a_frm_dm_tinh == null) a_frm_dm_tinh = new BP_ma_tinh();
                                a_frm_dm_tinh.Show();
                                a_frm_dm_tinh.Activate();
                                break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }


        /// <summary>
        /// Fills customer details from a phone lookup. A non-empty phone number is sent with ma_kh
        /// to CPN_DT_XEM, and the first matching row supplies ten_kh, dchi and tinh.
        /// </summary>
        void ktra_dthoai(UltraGrid gr, string b_cot)
        {
            string a_ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string a_dienthoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            string a_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (a_dienthoai != "")
            {
                object[] p = { a_ma_kh, a_dienthoai };
                try
                {
                    DataTable dt_dt = dbsql.Fdt_LKE(p, "CPN_DT_XEM");
                    DataTable dt_tinh = se.b_dt_tinh.Copy();
                    bang.P_BO_COT(ref dt_tinh, "ma", "kvuc");
                    bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");
                    bang.P_DOI_TENCOL(ref dt_tinh, "ma_tinh", "ma");
                    if (dt_dt.Rows.Count > 0)
                    {
                        // Each field is overwritten when so_id has fewer than 10 characters.
                        // Otherwise it is filled only if it is empty, so details already typed on
                        // such rows are kept.
                        if (a_id.Length < 10 | gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                        {
                            gr.ActiveRow.Cells["ten_kh"].Value = dt_dt.Rows[0]["ten"].ToString();
                        }
                        if (a_id.Length < 10 | gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                        {
                            gr.ActiveRow.Cells["dchi"].Value = dt_dt.Rows[0]["dchi"].ToString();
                        }
                        if (a_id.Length < 10 | gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                        {
                            gr.ActiveRow.Cells["tinh"].Value = dt_dt.Rows[0]["tinh"].ToString();
                        }
                    }
                }
                catch { };
            }
            // The cursor moves on whether or not a phone number was entered or found.
            next_cell(gr, b_so_cot);
        }
        #endregion
    }
}
