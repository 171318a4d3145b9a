/*
 * Validates the shipment grid column by column: most ktra_ methods read the active row's cell,
 * fill or check it, put hint text into the ten_huyen label, and call next_cell(gr, b_so_cot) to
 * move focus only when the value passes. Many of them read and write gr_lke.ActiveRow directly
 * rather than the gr argument. The code lists b_sp/b_ma_sp and b_dv/b_ma_dv are built lazily by
 * ktra_lbp, ktra_bill_dtac and ktra_bs, and ktra_loai_bp and ktra_dv check codes against them.
 * Charges come from cuoc_chinh1 (weight), cuoc_bs1 and tinh_cuoc_cod (services and COD). ktra_dthu
 * then splits the amount collected back into main charge, surcharge and VAT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD {
    public partial class giao_dich_hoptien : fnhap {

        void ktra_ttoan(UltraGrid gr, string b_cot) {

            se.se_nsd fs_nsd = se.Fse_KTRA();
            // The "N" test further down uses this value as read, before the reset below replaces
            // unknown methods with "C".
            string pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Value + "";
            string ma_bcuoc = "";
            try { ma_bcuoc = this.ma_bcuoc.SelectedValue + ""; } catch { }
            string hoan_cuoc = "0";
            // Only C, T and P are kept; any other method, including N and an empty cell, is
            // rewritten to C.
            if (pt_tt == "C" || pt_tt == "T" || pt_tt=="P") { }
            else gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            if(pt_tt == "N") {
                // For method N, builds a note of the form "Thu <amount>;" from tien_hd so the
                // amount to collect is recorded in ghi_chu.
                string b = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value + "", -1) + ";";
                // If the note is not yet there it is prepended to the existing remarks; for unit
                // 150 the remarks are left untouched.
                if(!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b)) {
                    if(fs_nsd.ma_dvi == "150") { 
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value + "";
                }
                else {
                    string b_gchu = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    b_gchu = b_gchu.Replace(b, "");
                    // If the note is already present, it is rebuilt from tien_hd plus cuoc_cod.
                    // For units other than 150 and 550 it then replaces the whole ghi_chu, so
                    // other remarks are dropped.
                    double b_tien = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    b = "Thu " + chuyen.CH_CSO(b_tien.ToString(), -1) + ";";
                    if (fs_nsd.ma_dvi == "150" || fs_nsd.ma_dvi=="550") { 
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b;
                }
            }
            next_cell(gr, b_so_cot);
        }

        void ktra_kluong(UltraGrid gr, string b_cot) {
            se.se_nsd fs_nsd = se.Fse_KTRA();
            // A blank or zero converted weight falls back to the actual weight, so the charge
            // lookup always has a weight to work from.
            string b_klg = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            if (b_klg == "" || b_klg == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // Rows whose status is "Treo" skip charge calculation entirely and just move on.
            if (trang_thai.Text == "Treo") { next_cell(gr, b_so_cot); return; }
            if(chk_dtac.Checked) {
                try {
                    // With the partner box ticked, an empty partner selection stops here and focus
                    // stays on the weight cell. A null SelectedValue throws instead and lands in
                    // the catch, where the route check runs. If that check returns "C", the code
                    // falls through to the charge calculation.
                    if(this.ma_bcuoc.SelectedValue.ToString() == "") {
                        MessageBox.Show("Lỗi: Chọn đối tác");
                        return;
                    }
                } catch {
                    if(lenh.FQL_KTRA("khai_thac") != "C") {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    }
                }
            }
            try {
                if(trang_thai.Text == "Treo") {
                    next_cell(gr, b_so_cot);
                    return;
                }
                // Unit 631 only advances. For other units, cuoc_chinh1 fills the main charge
                // first.
                if(fs_nsd.ma_dvi != "631") {
                    cuoc_chinh1();
                    string ma = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit 250, these customer codes advance whatever the charge.
                    if(fs_nsd.ma_dvi == "250" && (ma == "TTHY" || ma == "TTCM" || ma == "TTHCM" || ma == "TTBG" || ma == "TTBN")) {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                    if(fs_nsd.ma_dvi == "740" || fs_nsd.ma_dvi == "741" || fs_nsd.ma_dvi == "150" || fs_nsd.ma_dvi == "540"
                        || fs_nsd.ma_dvi == "330" || fs_nsd.ma_dvi == "310" || fs_nsd.ma_dvi == "631") {
                        next_cell(gr, b_so_cot);
                    }
                    else if(chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0) {
                        next_cell(gr, b_so_cot);
                        return;
                    }
                }
                else next_cell(gr, b_so_cot);
            } catch(Exception ex) {
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }
        }

        void ktra_tinh(UltraGrid gr, string b_cot) {
            // An empty currency is treated as VND. The route is chosen by the TN/QT selector when
            // it is visible, otherwise by whether the currency is VND.
            if (ma_nt.Text == "") ma_nt.Text = "VND";
            se.se_nsd fs_nsd = se.Fse_KTRA();
            if (tn_qt.Visible) {
                if (tn_qt.Text == "TN") { P_KTRA_TN(gr, b_cot); return; } else
                { P_KTRA_QT(gr, b_cot); return; }
            }
            else {
                if (ma_nt.Text == "VND") { P_KTRA_TN(gr, b_cot); return; } else
                { P_KTRA_QT(gr, b_cot); return; }
            }
        }
        private void P_KTRA_TN(UltraGrid gr, string b_cot) {
            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim(); int i=-1;
            // Matches the typed text, uppercased, against the ma_tinh column and stores that row's
            // ma code, so an alias typed by the clerk becomes the canonical province code.
            if ((i = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", b.ToUpper())) >= 0)
            {
                b = se.b_dt_tinh.Rows[i]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = b;
                ten_huyen.Text = se.b_dt_tinh.Rows[i]["ten"].ToString()+" 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Focus advances only when the check was triggered by Enter (b_enter).
                if(b_enter) next_cell(gr, b_so_cot);
            }
            else { MessageBox.Show("Tỉnh chưa khai báo"); gr_lke.ActiveRow.Cells["tinh"].Activate(); return; }
        }

        /// <summary>
        /// Validates a destination country code against the rows of the dr_tinh dropdown. The typed
        /// text is used unless a row is selected in dr_den, which takes precedence.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot) {
            int i;
            int b_tim = 0;
            string b = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try { b = this.dr_den.SelectedRow.Cells["ma"].Text; } catch { }
            // Linear search; the first row whose ma equals the code wins, advances focus and shows
            // the country name.
            for (i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_tim = 1;
                    break;
                }
            }
            // On no match the cell is left as typed and focus does not move. On a match the chosen
            // code is written back to the cell.
            if (b_tim == 0) MessageBox.Show("Lỗi: mã nước không hợp lệ");
            else gr.ActiveRow.Cells[b_cot].Value = b;
        }

        void ktra_lbp(UltraGrid gr, string b_cot) {
            try
            {
                
                ten_huyen.Text = "";
                se.se_nsd fs_nsd;
                // Builds the product list once. b_sp keeps the "code-name; " display text and
                // b_ma_sp gets comma-delimited codes with a leading and a trailing comma. Starting
                // from an empty b_ma_sp, codes A and B give ",A,B,". Later calls reuse the cached
                // text.
                if (b_sp == "")
                {
                    DataTable dt_tam = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_tam.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt_tam.Rows[i]["ma"].ToString() + "-" + dt_tam.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt_tam.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else ten_huyen.Text = b_sp;
                fs_nsd = se.Fse_KTRA();
                // For units 610, 611, 590 and 591 the customer's name is prefixed to the hint when
                // ma_kh is found in b_dt_ma_kh. This method does not advance focus.
                if (fs_nsd.ma_dvi == "610" || fs_nsd.ma_dvi == "611" || fs_nsd.ma_dvi == "590" || fs_nsd.ma_dvi == "591") {
                    string b = gr_lke.ActiveRow.Cells["ma_kh"].Value + "";
                    int i;
                    if ((i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b)) >= 0) {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[i]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }

        }

        /// <summary>
        /// Same cached product list as ktra_lbp, but it always advances afterwards.
        /// </summary>
        void ktra_bill_dtac(UltraGrid gr, string b_cot) {
            try {
                ten_huyen.Text = "";
                if (b_sp == "") {
                    DataTable dt_tam = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_tam.Rows.Count; i++) {
                        ten_huyen.Text += dt_tam.Rows[i]["ma"].ToString() + "-" + dt_tam.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt_tam.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else ten_huyen.Text = b_sp;
                next_cell(gr, b_so_cot);
            } catch { MessageBox.Show("Lỗi:Sai mã bưu phẩm"); }
            
        }
        void ktra_loai_bp(UltraGrid gr, string b_cot) {
            try {
                // This local b_sp holds the cell text and hides the cached display field of the
                // same name.
                string b_sp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (b_sp == "") return;
                // Wrapping the code in commas forces a whole-code match, so "1" does not match
                // inside ",12,". Until ktra_lbp or ktra_bill_dtac has filled b_ma_sp, no code
                // passes.
                if (b_ma_sp.Contains("," + b_sp + ",") == false)
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;
                }
                else next_cell(gr, b_so_cot);
            } catch { MessageBox.Show("Lỗi: Loại bưu phẩm"); }

        }
        void ktra_dv(UltraGrid gr, string b_cot) {
            try {
                string b_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                string b_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                // Services are entered as a comma-separated list, uppercased, e.g. "cod,13"
                // becomes {"COD","13"}.
                string[] b = System.Text.RegularExpressions.Regex.Split(b_dv, ",");
                DataTable dt = new DataTable();
                DataTable dt_cod = new DataTable();
                se.se_nsd fs_nsd;
                if (b_dv.Trim() != "") {
                    // Fills dt with the service rows for this so_hieu. A failed filter leaves the
                    // empty table, so only the global list and COD can then pass.
                    try { dt = bang.Fdt_LOC(se.dv_gt, "so_hieu", b_hieu); } catch { }
                    try { dt_cod = bang.Fdt_LOC(se.cod, "so_hieu", b_hieu); } catch { }

                    for (int i = 0; i < b.Length; i++)
                    {
                        if (b[i].Trim() != "")
                        {
                            // A code passes if it is in the global list b_ma_dv or in the
                            // per-so_hieu table. COD is accepted even when it is in neither.
                            if (b_ma_dv.Contains("," + b[i] + ",") == false)
                            {
                                if (bang.Fi_TIM_ROW(dt, "ma", b[i]) < 0)
                                {
                                    if (b[i] == "COD") { }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: dịch vụ " + b[i] + " chưa khai báo");
                                        return;
                                    }
                                }
                            }
                            fs_nsd = se.Fse_KTRA();
                            if (fs_nsd.ma_dvi == "570")
                            {
                                // Unit 570 rejects service 13 outright.
                                if (b[i].ToString() == "13")
                                {
                                    MessageBox.Show("Lỗi: dịch vụ " + b[i].ToString() + " , kiểm tra lại");
                                    return;
                                }
                            }
                        }
                        
                    }
                    // Supplementary charges are recalculated only when at least one service was
                    // entered.
                    cuoc_bs1();
                }
                fs_nsd = se.Fse_KTRA();
                // For unit 520 the name of every recognised service is appended to ghi_chu with a
                // leading comma. This also runs when the service cell is empty.
                if(fs_nsd.ma_dvi=="520") {
                    string b_ghichu = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt_dv = se.b_dt_dv.Copy();
                    for (int i = 0; i < b.Length; i++)
                    {
                        int j = bang.Fi_TIM_ROW(dt_dv, "ma", b[i].ToString());
                        if (j >= 0)
                        {
                            b_ghichu = b_ghichu + "," + dt_dv.Rows[j]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = b_ghichu;
                }
                // Advances only while b_loi_dv is empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            } catch(Exception ex) { MessageBox.Show("Lỗi: dịch vụ " + ex.Message); }
        }
        void ktra_cod(UltraGrid gr, string b_cot) {
            try {
                // An empty or zero COD amount is normalised to "0" and every COD field on the row
                // is cleared before moving on.
                if(gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0") {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau filled, the temporary COD charges are zeroed, so the
                    // supplementary charge is the service part alone. Otherwise tinh_cuoc_cod
                    // recomputes the COD part and it is added to the service part.
                    if(gr.ActiveRow.Cells["vung_sau"].Text.Trim()!="") {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double dobien = 0;
                        dobien += b_tem_cuoc_dv;
                        double dodtac = 0;
                        dodtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = dobien;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = dodtac;
                    }
                    else {
                        int so_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(so_cod);
                        cuoc_bs_temp();
                        double dobien = 0;
                        double dodtac = 0;
                        dobien = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        dodtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = dobien;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = dodtac;
                    }
                    
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    next_cell(gr_lke, b_so_cot);
                    return;
                    
                }
                // A nonzero amount has its thousands separators removed before parsing, e.g.
                // "1,500,000" gives 1500000. Decimals or amounts beyond the int range throw and
                // are reported as a COD error.
                int so_cods = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                tinh_cuoc_cod(so_cods);
                next_cell(gr_lke, b_so_cot);
            } catch(Exception ex) { MessageBox.Show("Lỗi: COD " + ex.Message); }
        }
        void ktra_bs(UltraGrid gr, string b_cot) {
            try {
                ten_huyen.Text = "";
                // Builds the service list once, in the same format as the product list. b_ma_dv is
                // what ktra_dv checks codes against.
                if (b_dv == "")
                {
                    DataTable dt_tam = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_tam.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt_tam.Rows[i]["ma"].ToString() + "-" + dt_tam.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + dt_tam.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv = b_ma_dv + ",";
                }
                else ten_huyen.Text = b_dv;
            } catch { MessageBox.Show("Lỗi: Mã dịch vụ"); }

        }
        void ktra_dthu(UltraGrid gr, string b_cot) {
            double bm_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double bs_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double bphu_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double bphu_phi2 = 0.0;
            double btong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double bvat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string bhuyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double b_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            //đoạn này tách ra được cược chính, vat, phu phi
            double b_cuoc_tren_vat = 0.0;

            try {
                // Recalculation only happens when the amount collected differs from charge plus
                // VAT, so a consistent row is left as it is.
                if (b_dthu != (btong_cuoc + bvat))
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            // The VAT-inclusive split takes VAT as one eleventh of the amount,
                            // rounded to whole units for VND and to 4 places otherwise. For 110000
                            // this gives VAT 10000 and charge 100000.
                            if (ma_nt.Text == "VND") { bvat = Math.Round(b_dthu / 11, 0, MidpointRounding.AwayFromZero); btong_cuoc = Math.Round(b_dthu / 11 * 10, 0, MidpointRounding.AwayFromZero); }
                            else { bvat = Math.Round(b_dthu / 11, 4, MidpointRounding.AwayFromZero); btong_cuoc = Math.Round(b_dthu / 11 * 10, 4, MidpointRounding.AwayFromZero); }
                        }
                        else { bvat = 0; btong_cuoc = b_dthu - bvat; }
                    } else {
                        // When b_vat is not positive, the whole amount becomes the charge and VAT
                        // is still computed as one eleventh of it.
                        btong_cuoc = b_dthu; if ( ma_nt.Text == "VND") { bvat = Math.Round(b_dthu / 11, 0, MidpointRounding.AwayFromZero);}
                        else { bvat = Math.Round(b_dthu / 11, 4, MidpointRounding.AwayFromZero); }
                    }
                    // The amount left for main charge and surcharge is the charge minus the
                    // supplementary charges.
                    b_cuoc_tren_vat = btong_cuoc - bs_cuoc;
                    if (lenh.FQL_KTRA("ppnl_dv") == "C") {
                        // A surcharge on the supplementary charges, b_phu_phi percent of cuoc_bs,
                        // applies only when both ppnl_dv and ppnl_cod return "C"; it is then
                        // removed from the base.
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            bphu_phi2 = Math.Round(bs_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else { bphu_phi2 = 0; }
                    b_cuoc_tren_vat -= bphu_phi2;
                    
 
                    /*cuoc chinh*/
                    int b_dp = 4;
                    se.se_nsd fs_nsd = se.Fse_KTRA();
                    // Non-VND currencies are rounded to 4 places, or 2 for unit 231. VND is always
                    // rounded to whole units.
                    if (fs_nsd.ma_dvi == "231") { b_dp = 2; }
                    if (ma_nt.Text == "VND")
                    { //lam tron voi vnd
                        if(lenh.FQL_KTRA("ppnl_hx") == "C") {
                            bm_cuoc = Math.Round(b_cuoc_tren_vat / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        } else {
                            // Unless ppnl_hx returns "C", a huyen value of "1" divides by 1.20
                            // plus the surcharge rate and multiplies back by 1.20. The result is a
                            // larger main charge than the plain base divided by (1 + rate).
                            if (bhuyen=="1" )
                            {
                                bm_cuoc = Math.Round(b_cuoc_tren_vat / (1.20 + b_phu_phi / 100) * 1.20, 0, MidpointRounding.AwayFromZero);
                            }
                            else bm_cuoc = Math.Round(b_cuoc_tren_vat / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else bm_cuoc = Math.Round(b_cuoc_tren_vat / (1 + b_phu_phi / 100), b_dp, MidpointRounding.AwayFromZero);
                    // The surcharge absorbs whatever the rounded main charge leaves over, so main
                    // charge plus surcharge plus supplementary charges still equals the charge.
                    bphu_phi = bphu_phi2 + b_cuoc_tren_vat-bm_cuoc;
                    gr.ActiveRow.Cells["p_phi"].Value = bphu_phi; gr.ActiveRow.Cells["cuoc_chinh"].Value = bm_cuoc;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = btong_cuoc; gr.ActiveRow.Cells["vat"].Value = bvat;
                    if (ma_nt.Text == "USD") { gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero); }
                    else { gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu; }
                }
                
                // dthu_qd is refreshed even when no split was needed. USD is converted with b_tg
                // and rounded to whole units; any other currency is copied unchanged.
                if (ma_nt.Text == "USD") { gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero); }
                else { gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu; }
                if(b_enter) next_cell(gr, b_so_cot);
            } catch { MessageBox.Show("Lỗi: Mã dịch vụ"); }

        }

    }
}
