/*
 * Handles key presses and cell checks in the shipment grid gr_lke, and loads the document list
 * into gr_ctu. gr_lke_KeyDown reads the active column key and, on Enter, sets b_enter and sends
 * the row to a checker for that column; each checker either shows a Vietnamese error and leaves
 * focus where it is, or calls next_cell to move on. ktra_dthu works back from a typed revenue to
 * tax, main charge and surcharge, using the form fields b_vat, b_phu_phi and b_tg. Other key
 * presses open lookup forms or move between cells, and every handler turns any exception into a
 * message box instead of letting it escape.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using QuameFen.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        /// <summary>
        /// Recalculates the active row when its revenue (dthu) no longer matches tong_cuoc plus
        /// vat. It splits revenue into net charge and VAT, removes the supplementary fee cuoc_bs
        /// and any COD surcharge, then divides the rest into main charge and surcharge. The results
        /// go back into the row, and dthu_qd on gr_lke is updated. Focus moves on only when b_enter
        /// is set.
        /// </summary>
        private void ktra_dthu(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd em = Cthuvien.se.Fse_KTRA();
            // Cells are read through their display text, so a value is taken exactly as the grid
            // formats it and converted with OBJ_N.
            double sl = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());

            double cl = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double pp = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            // Stays 0 unless both ppnl flags below are "C".
            double pod = 0;
            double tcl = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vt = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string hu = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu_m = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double t_pp = 0;
            double b_cl = 0;

            
            // The date is compared as a yyyyMMdd number: 20230630 gives a 10 percent rate and
            // 20230701 gives 8.
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700) {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            // Rate as a fraction; all the split formulas below divide by 10 + b_cl*10, i.e. ten
            // times (1 + rate).
            b_cl = b_vat / 100;
            try
            {
                // A gap of 1 or less is treated as rounding noise, so the row's figures are left
                // unchanged.
                if (Math.Abs(dthu_m - (tcl + vt)) > 1)
                {

                    
                    if (b_vat > 0)
                    {
                        // When the VAT box is ticked, revenue is taken as tax-inclusive and split
                        // into net charge and tax.
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // With b_cl at 0.08 and dthu_m 108000 the divisor is 10.8, so the
                                // net is 10000*10 = 100000 and the tax is 10000*0.8 = 8000, which
                                // add back to 108000. VND amounts are rounded to whole units.
                                vt = Math.Round((dthu_m / (10 + b_cl * 10)) * b_cl * 10, 0,
                                    MidpointRounding.AwayFromZero); // thuế=100000/110*10%
                                tcl = Math.Round((dthu_m / (10 + b_cl * 10)) * 10, 0,
                                    MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // Other currencies keep 4 decimals, using the same formulas.
                                vt = Math.Round((dthu_m / (10 + b_cl * 10)) * b_cl * 10, 4,
                                    MidpointRounding.AwayFromZero); // thuế=100000/110*10%
                                tcl = Math.Round((dthu_m / (10 + b_cl * 10)) * 10, 4,
                                    MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // Without VAT the whole revenue becomes tong_cuoc.
                            vt = 0;
                            tcl = dthu_m - vt;
                        }
                    }
                    else
                    {
                        tcl = dthu_m;
                        if (ma_nt.Text == "VND")
                        {
                            vt = Math.Round((dthu_m / (10 + b_cl * 10)) * b_cl * 10, 0,
                                MidpointRounding.AwayFromZero); // thuế=100000/110*10%
                        }
                        else
                        {
                            vt = Math.Round((dthu_m / (10 + b_cl * 10)) * b_cl * 10, 4,
                                MidpointRounding.AwayFromZero); // thuế=100000/110*10%
                        }
                    }
                         

                    // -tong cuoc tính pp
                    t_pp = tcl - cl;

                    // For unit 710 on QT transactions, P_HOI_PPNL is called before b_phu_phi is
                    // used below.
                    if (em.ma_dvi == "710" & tn_qt.Text=="QT") {
                        P_HOI_PPNL();
                    }
                    // A COD surcharge on the supplementary fee is taken out only when both the
                    // ppnl_dv and ppnl_cod settings return "C"; otherwise pod stays 0.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv")=="C") {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_cod")=="C") {
                            pod = Math.Round(cl * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        pod = 0;
                    }
                        
                    // What remains in t_pp is main charge plus its surcharge.
                    t_pp = t_pp - pod;
                    // Decimals for non-VND results: 4 by default, 2 for unit 231.
                    int so_le = 4;
                    // tính lại cước chính
                    if (em.ma_dvi=="231") so_le = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // The main charge is t_pp divided by (1 + surcharge rate); with b_phu_phi
                        // 25 and t_pp 100000 that gives 80000, leaving 20000 as surcharge.
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C") {
                            sl = Math.Round((t_pp / (1 + b_phu_phi / 100)), 0,
                                MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // When huyen is "1" and ppnl_hx is not "C", the main charge carries a
                            // 1.2 factor while the surcharge is taken on the base without it. With
                            // rate 25 and t_pp 100000, the base is 100000/1.45 ≈ 68966, sl = 82759
                            // and pp = 17241.
                            if (hu=="1")
                            {
                                sl = Math.Round((t_pp / (1.2 + b_phu_phi / 100) * 1.2), 0,
                            MidpointRounding.AwayFromZero);
                            } 
                            else
                                sl = Math.Round((t_pp / (1 + b_phu_phi / 100)), 0,
                                    MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        sl = Math.Round((t_pp / (1 + b_phu_phi / 100)), so_le,
                            MidpointRounding.AwayFromZero);
                    // The surcharge is whatever t_pp leaves after the main charge, plus the COD
                    // part, so sl + pp always adds back to t_pp + pod.
                    pp = pod + t_pp - sl;
                    
                    
                    // Values are written to gr, while dthu_qd below goes to gr_lke; callers pass
                    // gr_lke, so both hit the same row.
                    gr.ActiveRow.Cells["p_phi"].Value = pp;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = sl;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tcl;
                    gr.ActiveRow.Cells["vat"].Value = vt;
                    // USD revenue is converted with the exchange rate b_tg and rounded to whole
                    // units; every other currency is copied unchanged.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu_m * b_tg, 0,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu_m;
                    }
                }
                // thay đổi dthu ở grid chi tiết
                if (ma_nt.Text == "USD")
                {
                    // dthu_qd is refreshed even when the tolerance check skipped the
                    // recalculation.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu_m * b_tg, 0,
                        MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu_m;
                }
                
                // Focus moves on only when the check was started from Enter.
                if (b_enter) next_cell(gr, b_so_cot);
                
            }
            catch
            {
                // Any failure, such as a missing column or an empty active row, ends up with this
                // one message.
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }

        /// <summary>
        /// Validates the receiving-person cell against the payment method in pt_tt. "T" needs a
        /// known employee code; "P" may need a payer code; any other value just moves on.
        /// </summary>
        private void ktra_nv_gn(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd em = Cthuvien.se.Fse_KTRA();
            try
            {
                // Cleared first, so a failed lookup never leaves the previous name on the label.
                ten_huyen.Text = "";
                string ma = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Value.ToString throws if pt_tt is empty, and the catch below then shows the
                // employee-code message.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {

                    // An empty code stops here; the ma != "" test that follows is therefore always
                    // true.
                    if (ma == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }

                    if (ma != "")
                    {
                        // A negative index from Fi_TIM_ROW is treated as not found in the employee
                        // list b_dt_cbo.
                        int vant_trinh = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_cbo, "ma", ma);
                        if (vant_trinh < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                            return;
                        }

                        else
                        {
                            // Shows the matched employee's name from the same row of b_dt_cbo.
                            ten_huyen.Text = Cthuvien.se.b_dt_cbo.Rows[vant_trinh]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // For the unit codes listed here, a "P" payment skips the payer check
                    // entirely; some codes appear more than once, which does not change the
                    // result.
                    if ((em.ma_dvi == "650" ||
                          em.ma_dvi == "680" ||
                          em.ma_dvi == "681" ||
                          em.ma_dvi == "682" ||
                          em.ma_dvi == "683" ||
                          em.ma_dvi == "260" ||
                          em.ma_dvi == "261" ||
                          em.ma_dvi == "262" ||
                          em.ma_dvi == "710" ||
                          em.ma_dvi == "720" ||
                          em.ma_dvi == "630" ||
                          em.ma_dvi == "631" ||
                          em.ma_dvi == "730" ||
                          em.ma_dvi == "740" ||
                          em.ma_dvi == "170" ||
                          em.ma_dvi == "171" ||
                          em.ma_dvi == "172" ||
                          em.ma_dvi == "680" ||
                          em.ma_dvi == "681" ||
                          em.ma_dvi == "682" ||
                          em.ma_dvi == "683" ||
                          em.ma_dvi == "684" ||
                          em.ma_dvi == "685" ||
                          em.ma_dvi == "686" ||
                          em.ma_dvi == "687" ||
                          em.ma_dvi == "688" ||
                          em.ma_dvi == "689" ||
                          em.ma_dvi == "690" ||
                          em.ma_dvi == "691" ||
                          em.ma_dvi == "760" ||
                          em.ma_dvi == "144" ||
                          em.ma_dvi == "141" ||
                          em.ma_dvi == "148" ||
                          em.ma_dvi == "140" ||
                          em.ma_dvi == "180" ||
                          em.ma_dvi == "181" ||
                          em.ma_dvi == "182" ||
                          em.ma_dvi == "183" ||
                          em.ma_dvi == "184" ||
                          em.ma_dvi == "110" ||
                          em.ma_dvi == "120" ||
                          em.ma_dvi == "150" ||
                          em.ma_dvi == "190" ||
                          em.ma_dvi == "641" ||
                          em.ma_dvi == "280" ||
                          em.ma_dvi == "300" ||
                          em.ma_dvi == "260" ||
                          em.ma_dvi == "310" ||
                          em.ma_dvi == "320" ||
                          em.ma_dvi == "330" ||
                          em.ma_dvi == "350" ||
                          em.ma_dvi == "642" ||
                          em.ma_dvi == "380" ||
                          em.ma_dvi == "390" ||
                          em.ma_dvi == "400" ||
                          em.ma_dvi == "290" ||
                          em.ma_dvi == "420" ||
                          em.ma_dvi == "430" ||
                          em.ma_dvi == "440" ||
                          em.ma_dvi == "460" ||
                          em.ma_dvi == "500" ||
                          em.ma_dvi == "220" ||
                          em.ma_dvi == "340" ||
                          em.ma_dvi == "660" ||
                          em.ma_dvi == "550" ||
                          em.ma_dvi == "510" ||
                          em.ma_dvi == "580" ||
                          em.ma_dvi == "240" ||
                          em.ma_dvi == "610" ||
                          em.ma_dvi == "590" ||
                          em.ma_dvi == "570" ||
                          em.ma_dvi == "100" ||
                          em.ma_dvi == "820" ||
                          em.ma_dvi == "480" ||
                          em.ma_dvi == "150"))
                        next_cell(gr_lke, b_so_cot);
                    else
                    {
                        // When ng_phat is hidden, no payer code is required.
                        if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true)
                            next_cell(gr_lke, b_so_cot);
                        else
                        {
                            if (ma == "")
                            {
                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                                return;
                            }
                            // The first character is the payer type and the rest is the code, e.g.
                            // "K123" gives "K" and "123"; a lone "K" leaves an empty code, which
                            // then has to match in the lookup.
                            string dt = ma.Substring(0, 1);
                            string ma_kh = ma.Substring(1);

                            // K: the code must exist in the customer table.
                            if (dt == "K")
                            {
                                int vant_trinh2 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                                if (vant_trinh2 < 0)
                                {
                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                    return;
                                }
                                next_cell(gr_lke, b_so_cot);
                            }
                            else if (dt == "D")
                            {
                                // D: the code is looked up in the unit table first, then in the
                                // customer table, and fails only if neither has it.
                                int vant_trinh3 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_dvi, "ma", ma_kh);
                                if (vant_trinh3 < 0)
                                {
                                    vant_trinh3 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh);
                                    if (vant_trinh3 < 0)
                                    {
                                        MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                        return;
                                    }
                                    next_cell(gr_lke, b_so_cot);
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                }
                            }
                            else
                            {
                                // Any other leading letter is rejected with the list of allowed
                                // types.
                                MessageBox.Show(
                                    "Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                return;
                            }
                        }
                    }
                       
                }
                else
                {
                    // Payment methods other than T and P need no receiver check.
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch { MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); }
        }

        /// <summary>
        /// Accepts only the exact, case-sensitive route codes "LP" or "EMS" before moving to the
        /// next cell.
        /// </summary>
        private void ktra_nv_phat(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            se.se_nsd em = Cthuvien.se.Fse_KTRA();
            try
            {
                string ma = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                if (ma != "LP" & ma != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                else
                {
                    
                        next_cell(gr_lke, b_so_cot);
                   
                }
            }
            catch { MessageBox.Show("Lỗi:Tuyến phát"); }
        }

        /// <summary>
        /// Loads the document list for the date in ngay_nh into gr_ctu and highlights rows whose
        /// ma_tke is not "0".
        /// </summary>
        private void P_LKE()
        {
            int var_ngay;
            // Text with slashes goes through CNG_SO using its first 10 characters.
            if (ngay_nh.Text.Contains("/"))
            {
                var_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                // Without slashes the text is read as ddMMyyyy and rebuilt as yyyyMMdd, e.g.
                // "05072023" becomes 20230705. Shorter or non-numeric text throws, and this method
                // does not catch it.
                var_ngay = Int32.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] d = { var_ngay.ToString() };
            // The date goes to stored procedure CPN_CTU_LKE as a string, and only the first result
            // table is used.
            DataSet ds = Cthuvien.dbsql.Fds_LKE(d, "CPN_CTU_LKE");
            DataTable dt_table = ds.Tables[0];
            gr_ctu.DataSource = dt_table;
            for (int i = 0; i < gr_ctu.Rows.Count; i++)
            {
                // Rows are read through gr_ctu.Rows but coloured through DisplayLayout.Rows at the
                // same index.
                if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }

        /// <summary>
        /// Starts a new document: ctu_moi runs first, the title field is unlocked, cleared and
        /// focused, the first rate table is selected, and se.b_dt_dv is reloaded from
        /// BP_MA_TSC_XEM_CTIET.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            se.b_dt_dv = Cthuvien.dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }

        /// <summary>
        /// Central key handler for gr_lke. Tab is ignored. F1 and F2 open lookups on certain
        /// columns, Enter runs the column's checker, and arrow keys move between cells. Several key
        /// branches can run for one press, because they are separate if blocks.
        /// </summary>
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab) { }
            else
            {
                se.se_nsd em = Cthuvien.se.Fse_KTRA();
                try
                {
                    string h = "";
                    // With no active cell this throws; h stays empty, so none of the
                    // column-specific branches match.
                    try
                    {
                        h = this.gr_lke.ActiveCell.Column.Key;
                    }
                    catch (Exception)
                    {
                    }

                    // F2 on vung_sau only reads ma_kh and does nothing further.
                    if (e.KeyCode == Keys.F2 && h == "vung_sau")
                    {
                        string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();

                    }

                    // F1 on vung_sau opens frm_dvgt for the row. b_act_so_hieu keeps the item
                    // number for later use by this form.
                    if (e.KeyCode == Keys.F1 && h == "vung_sau")
                    {
                        string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text.Trim();
                        string var_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text.Trim();
                        b_act_so_hieu = var_so_hieu;
                        string var_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                        string var_ngay = Cthuvien.chuyen.CNG_SO(ngay_nh.Text).ToString();
                        string var_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Trim();
                        string var_cuoc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Trim();
                        string var_ma_bc = em.ma_dvi;
                        string var_tinh = gr_lke.ActiveRow.Cells["tinh"].Text.Trim();
                        string var_huyen = gr_lke.ActiveRow.Cells["huyen"].Text.Trim();
                        string var_tinh_gui = tinh_gui.Text;

                        transporter.Forms.GD.frm_dvgt frm = (transporter.Forms.GD.frm_dvgt)Cthuvien.form2.Ff_MO("frm_dvgt");
                        // Constructor arguments apply only when Ff_MO finds no open instance; a
                        // reused form is only shown and activated.
                        if (frm == null) { frm = new transporter.Forms.GD.frm_dvgt(var_so_hieu, ma_kh, var_ma_bcuoc, var_kluong, var_ma_bc, var_tinh, var_huyen, var_cuoc, b_ma_vung, var_ngay, b_ma_dv, var_tinh_gui); }
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }

                    // F1 on ma_kh passes both this block and the next, and the switch at the end
                    // shows the same form again without setting Owner.
                    if (e.KeyCode == Keys.F1 && h == "ma_kh")
                    {
                        BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (frm == null) frm = new BP_MA_CN_KH();
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }
                    if (e.KeyCode == Keys.F1 && h == "ma_kh")
                    {
                        BP_MA_CN_KH frm = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                        if (frm == null) frm = new BP_MA_CN_KH();
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }

                    if (e.KeyCode == Keys.F1 && h == "tinh")
                    {
                        BP_ma_tinh frm = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                        if (frm == null) frm = new BP_ma_tinh();
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }
                    // F1 on kluong opens frm_sk for the row's so_id.
                    if (e.KeyCode == Keys.F1 && h == "kluong")
                    {
                        string v_so_id = gr_lke.ActiveRow.Cells["so_id"].Text.Trim();
                        frm_sk frm = (frm_sk)Cthuvien.form2.Ff_MO("frm_sk");
                        if (frm == null)
                        {
                            frm = new frm_sk(v_so_id);
                        }
                        frm.Owner = this;
                        frm.Show();
                        frm.Activate();
                    }


                    if (e.KeyCode == Keys.Enter)
                    {
                        // Set before dispatch so checkers such as ktra_dthu move focus on when
                        // they succeed.
                        b_enter = true;
                        switch (h)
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
                                // The department cell is validated only for unit 350; other units
                                // skip straight on.
                                if (em.ma_dvi == "350") {
                                    ktra_phong_ban(gr_lke, "phong");
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                }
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
                                // At ng_phat, the last checked column, Enter calls xuong_dong;
                                // every other unlisted column simply moves on.
                                if (h == "ng_phat") { xuong_dong(gr_lke); }
                                else next_cell(gr_lke, b_so_cot);
                                break;

                        }
                    }

                    //bat dc laoi down
                    if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                    {
                        // The target row is kept within 0 and the last index, so Up on the first
                        // row and Down on the last row stay put.
                        int row_index = gr_lke.ActiveRow.Index;
                        int row_last = gr_lke.Rows.Count - 1;
                        if (e.KeyCode == Keys.Down)
                        {
                            if (row_index < row_last) ++row_index;
                        }
                        else
                        {
                            if (row_index > 0) --row_index;
                        }
                        // For pt_tt and ng_nhan the handler does not reactivate the cell or enter
                        // edit mode.
                        if (h != "pt_tt" & h != "ng_nhan")
                        {
                            gr_lke.Rows[row_index].Cells[h].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                    //cac loai mui ten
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
                    // Runs after the F1 blocks above, so F1 on ma_kh or tinh reaches Show and
                    // Activate again here.
                    if (e.KeyCode == Keys.F1)
                    {
                        switch (h)
                        {
                            case "ma_kh":
                                BP_MA_CN_KH frm1 = (BP_MA_CN_KH)Cthuvien.form2.Ff_MO("BP_MA_CN_KH");
                                if (frm1 == null) frm1 = new BP_MA_CN_KH();
                                frm1.Show();
                                frm1.Activate();
                                break;
                            case "tinh":
                                BP_ma_tinh frm3 = (BP_ma_tinh)Cthuvien.form2.Ff_MO("BP_ma_tinh");
                                if (frm3 == null) frm3 = new BP_ma_tinh();
                                frm3.Show();
                                frm3.Activate();
                                break;
                        }
                    }
                }
                catch (Exception em1)
                {
                    // Exceptions from any branch, such as a missing ActiveRow, are shown as their
                    // message text.
                    MessageBox.Show(em1.Message);
                }
            }
        }

        /// <summary>
        /// Requires a department value other than empty or "0" before moving to the next cell.
        /// </summary>
        private void ktra_phong_ban(Infragistics.Win.UltraWinGrid.UltraGrid gr, string b_cot)
        {
            try
            {
                string ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // "0" is rejected the same way as an empty cell.
                if (ma == "" || ma == "0")
                {
                    MessageBox.Show("Lỗi: Nhập phòng ban gửi");
                    return;
                }
                next_cell(gr, b_so_cot);
            }
            catch { MessageBox.Show("Lỗi: Nhập phòng ban gửi"); }
        }

        
    }
}
