/*
 * Checks the value typed into the active grid cell and, when it passes, fills related cells and
 * labels and moves focus with next_cell(gr, b_so_cot). Each ktra_ handler takes the grid and a
 * column name, reads the cell text and checks it against lookup tables cached on Cthuvien.se
 * (b_dt_ma_kh, b_dt_tinh, b_dt_sp, b_dt_dv, dv_gt, cod), then writes results into gr_lke's active
 * row and the ten_huyen label. The shared fields b_sp/b_ma_sp and b_dv/b_ma_dv are built once, as
 * comma-wrapped code lists, by ktra_lbp or ktra_bill_dtac and by ktra_bs, and ktra_loai_bp and
 * ktra_dv test membership in them, so a list-building handler must run before its checker. Charges
 * are recalculated through cuoc_chinh1, cuoc_bs1, cuoc_bs_temp and tinh_cuoc_cod, and ktra_cod
 * reads their b_tem_ fields back. Most failed checks show a MessageBox and return without
 * advancing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Net.Security;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Newtonsoft.Json.Linq;
using System.Linq;

using Infragistics.Documents.Excel;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Newtonsoft;
using Infragistics.Win;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {
        #region KT_KH
        /// <summary>
        /// Checks the customer code in column b_cot, loads that customer's entries into the
        /// dr_phong dropdown, sets chk_vat, and copies receiver and name from the customer's
        /// b_dt_ma_kh row; several steps differ by b_se.ma_dvi.
        /// </summary>
        void ktra_kh(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string b_nd = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            if (b_se.ma_dvi == "210")
            {
                // For unit 210 only the part before the first dash is kept, written to ma_kh and
                // remembered in b_ma_kh_spx; for example "KH01-Shop A" becomes "KH01".
                if (b_nd.IndexOf("-") != -1)
                {
                    b_nd = b_nd.Substring(0, b_nd.IndexOf("-"));
                    gr_lke.ActiveRow.Cells["ma_kh"].Value = b_nd;
                    b_ma_kh_spx = b_nd;
                }
            }
            string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.ToString().Trim();
            string so_id = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            if (b_se.ma_dvi == "631")
            {
                // For unit 631 a six-character code starting with KG or VT passes without lookup;
                // any other code found in b_dt_ma_kh stops here with a message that shows that
                // row's mo_ta, and focus stays on the cell.
                if (b_nd.Length == 6 && (b_nd.Substring(0, 2) == "KG" || b_nd.Substring(0, 2) == "VT"))
                {
                }
                else
                {
                    int i = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_nd);
                    if (i > 0)
                    {
                        MessageBox.Show("loi: Mã khách hàng cũ không sử dụng. Đổi sang mã mới 6 ký tự:" + Cthuvien.se.b_dt_ma_kh.Rows[i]["mo_ta"].ToString());
                        return;
                    }
                }
            }
            if (b_se.ma_dvi == "520")
            {
                // For unit 520 the procedure CPN_KTRA_BP_KH gets the bill number and customer; a
                // first cell of "0" on a row with no so_id yet counts as a duplicate and stops the
                // check. Any exception, including an empty result, is swallowed and checking goes
                // on.
                try
                {
                    object[] b_pr = { so_hieu, b_nd };
                    DataTable dt_ktra_cod = dbsql.Fdt_LKE(b_pr, "CPN_KTRA_BP_KH");
                    if (dt_ktra_cod.Rows[0][0].ToString() == "0" & so_id == "")
                    {
                        MessageBox.Show("Lỗi: Trùng bill khách hàng " + b_nd);
                        return;
                    }
                }
                catch
                { }
                // When b_so_id_sdbs is not "0", the ten_ctu label shows the customer's ten_tat.
                if (b_so_id_sdbs != "0")
                {
                    int v_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", b_nd);
                    if (v_row >= 0)
                        ten_ctu.Text = Cthuvien.se.b_dt_ma_kh.Rows[v_row]["ten_tat"].ToString();
                }

            }
            object[] pars = { b_nd };
            if (b_se.ma_dvi != "520")
            {
                // Units other than 520 list the b_dt_phong_kh rows for this customer, with the
                // ma_kh column dropped; the dropdown shows ma and yields ten as its value.
                DataTable dr = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_nd);
                Cthuvien.bang.P_BO_COT(ref dr, "ma_kh");

                dr_phong.DataSource = dr;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            else
            {
                // The customer table is loaded from CPN_MA_KH_DS only when the cache is empty.
                // Work then goes on a copy, so removing rows and columns for the dropdown leaves
                // the shared cache intact.
                if (Cthuvien.se.b_dt_ma_kh.Rows.Count < 1)
                {
                    Cthuvien.se.b_dt_ma_kh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KH_DS");
                }
                DataTable ds = Cthuvien.se.b_dt_ma_kh.Copy();
                Cthuvien.bang.P_BO_HANG(ref ds, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref ds, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                                        "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
                Cthuvien.bang.P_DOI_VTRI(ref ds, "ma", "ten");
                dr_phong.DataSource = ds;
                dr_phong.DisplayMember = "ma";
                dr_phong.ValueMember = "ten";
            }
            // The filtered table may have no rows, and later Rows[0] reads then throw into their
            // catch blocks.
            DataTable dr_kh = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_ma_kh, "ma", b_nd);
            //------------------- CHECK CÓ PHẢI VAT KHÔNG
            string b_vat = Cthuvien.lenh.FHOI_THAMSO("ktra_vat", b_nd);
            // FHOI_THAMSO("ktra_vat", customer) returning "C" ticks chk_vat; any other answer
            // clears it.
            if (b_vat == "C")
            {
                chk_vat.Checked = true;
            }
            else
            {
                chk_vat.Checked = false;
            }

            // If the customer has no row or an empty giaonhan, ng_nhan keeps its current value.
            try
            {
                if (dr_kh.Rows[0]["giaonhan"].ToString().Trim() != "")
                    gr.ActiveRow.Cells["ng_nhan"].Value = dr_kh.Rows[0]["giaonhan"].ToString();
            }
            catch { }

            try
            {
                // The branch is empty when the unit is one of the listed codes or b_kieu_cty is
                // "560"; only other units, with b_kieu_cty not "560", have ten_kh overwritten from
                // the table's ten.
                if (!(b_se.ma_dvi != "210" && b_se.ma_dvi != "631" && b_se.ma_dvi != "740" && b_se.ma_dvi != "741"
                    && b_se.ma_dvi != "730" && b_se.ma_dvi != "170" && b_se.ma_dvi != "171" && b_se.ma_dvi != "172"
                    && b_se.ma_dvi != "680" && b_se.ma_dvi != "681" && b_se.ma_dvi != "682" && b_se.ma_dvi != "683"
                    && b_se.ma_dvi != "685" && b_se.ma_dvi != "685" && b_se.ma_dvi != "686" && b_se.ma_dvi != "687"
                    && b_se.ma_dvi != "688" && b_se.ma_dvi != "689" && b_se.ma_dvi != "690" && b_se.ma_dvi != "691"
                    && b_se.ma_dvi != "760" && b_se.ma_dvi != "180" && b_se.ma_dvi != "181" && b_se.ma_dvi != "182"
                    && b_se.ma_dvi != "183" && b_se.ma_dvi != "184" && b_se.ma_dvi != "110" && b_se.ma_dvi != "120"
                    && b_se.ma_dvi != "141" && b_se.ma_dvi != "144" && b_se.ma_dvi != "140" && b_se.ma_dvi != "150" && b_se.ma_dvi != "280"
                    && b_se.ma_dvi != "260" && b_se.ma_dvi != "300" && b_se.ma_dvi != "310" && b_se.ma_dvi != "320" && b_se.ma_dvi != "330"
                    && b_se.ma_dvi != "350" && b_se.ma_dvi != "642" && b_se.ma_dvi != "380" && b_se.ma_dvi != "390" && b_se.ma_dvi != "400" && b_se.ma_dvi != "290"
                    && b_se.ma_dvi != "420" && b_se.ma_dvi != "430" && b_se.ma_dvi != "440" && b_se.ma_dvi != "460" && b_se.ma_dvi != "500" && b_se.ma_dvi != "220"
                    && b_se.ma_dvi != "340" && b_se.ma_dvi != "660" && b_se.ma_dvi != "550" && b_se.ma_dvi != "510" && b_se.ma_dvi != "580" && b_se.ma_dvi != "240"
                    && b_se.ma_dvi != "590" && b_se.ma_dvi != "570" && b_se.ma_dvi != "360" && b_se.ma_dvi != "100" && b_se.ma_dvi != "820" && b_se.ma_dvi != "480" && b_se.ma_dvi != "150")
                    || this.b_kieu_cty == "560")
                {
                }
                else
                {
                    gr.ActiveRow.Cells["ten_kh"].Value = dr_kh.Rows[0]["ten"].ToString();
                }

                // Both the label and the move to the next cell are skipped when the customer has
                // no row, because the Rows[0] read above throws first.
                ten_huyen.Text = dr_kh.Rows[0]["ten"].ToString();
                next_cell(gr, b_so_cot);

            }
            catch (Exception) 
            { 
            // On that failure unit 210 opens the tinh cell for editing instead of advancing; other
            // units leave focus where it is.
            if (b_se.ma_dvi == "210")
                {
                    gr_lke.ActiveRow.Cells["tinh"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);

                }
                else
                {
                }
            }



        }
        #endregion
        #region KT_TTOAN
        /// <summary>
        /// Normalises the payment method pt_tt and, for N, writes a "Thu &lt;amount&gt;;" text into
        /// ghi_chu, then always moves to the next cell.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();

            // Kiểm tra trường thanh toán, nếu =N thì tự gán giá trị "Thu .. " vào trường ghi chú
             string ptt = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            
            string ma_dt = "";
            try
            {
                ma_dt = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string b_kh = "0";
            // Any value other than C, T or P is replaced by C in the cell, but ptt keeps the typed
            // value, so a typed N still reaches the block below.
            if (ptt != "C" && ptt != "T" && ptt != "P")
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }
            if (ptt == "N")
            {
                // The amount comes from tien_hd formatted by CH_CSO. If ghi_chu lacks this text it
                // is put in front of the existing note, except for unit 150.
                string gc_tam = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";    
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(gc_tam))
                {
                    if (b_se.ma_dvi == "150")
                    {
                    }
                    else

                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gc_tam + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    // Số liệu trong ghi chú bị thay đổi.
                    string s1 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    s1 = s1.Replace(gc_tam, "");
                    // When the text is already there, the whole note is replaced by a new text
                    // built from tien_hd plus cuoc_cod; for example 100000 and 5000 give n1 =
                    // 105000. Units 150 and 550 keep their note.
                    double n1 = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    gc_tam = "Thu " + Cthuvien.chuyen.CH_CSO(n1.ToString(), -1) + ";";
                    if (b_se.ma_dvi == "150" || b_se.ma_dvi == "550")
                    {
                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gc_tam;
                }
            }
            next_cell(gr, b_so_cot);
        }
        #endregion

        #region KT_kluong
        /// <summary>
        /// Fills the converted weight when it is missing, checks that a partner is chosen,
        /// recalculates the main charge and advances only when the unit, customer or charge allows
        /// it.
        /// </summary>
        void ktra_kluong(UltraGrid gr, string b_cot)
        {

            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string kluong_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // An empty or "0" kluong_qd is filled with the trimmed kluong text, so the converted
            // weight defaults to the entered weight.
            if (kluong_qd == "" || kluong_qd == "0")
            {
                
                string kl_tam = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
                if (b_kluong_kg == "1")
                {
                    if (kl_tam.StartsWith("."))
                    {
                        kl_tam = "0" + kl_tam;
                    }
                }
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            }
            // Rows in status "Treo" skip the partner check and the charge calculation.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
            }
            else
            {
                // With chk_dtac ticked, an empty partner selection stops here. A null
                // SelectedValue throws, and the catch stops only when FQL_KTRA("khai_thac") is not
                // "C"; otherwise the check passes.
                if (chk_dtac.Checked)
                {
                    try
                    {
                        if (ma_bcuoc.SelectedValue.ToString() == "")
                        {
                            MessageBox.Show("Lỗi: Chọn đối tác");
                            return;
                        }
                    }
                    catch
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C")
                        {

                            MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                        }


                    }
                }
                try
                {
                    if (trang_thai.Text == "Treo")
                    {
                        next_cell(gr, b_so_cot);
                    }
                    else
                    {
                        // Outside unit 631, cuoc_chinh1 runs before the advance decision because
                        // the last test reads the cuoc_chinh cell it fills.
                        if (b_se.ma_dvi != "631")
                        {
                            cuoc_chinh1();
                            string b0= gr_lke.ActiveRow.Cells["ma_kh"].Text;
                            // Focus moves on for unit 250 with one of these customer codes, for
                            // the listed units, or when cuoc_chinh is above zero; a weight that
                            // prices to 0 for any other unit leaves focus on the cell with no
                            // message.
                            if (b_se.ma_dvi == "250" && (b0 == "TTHY" || b0 == "TTCM" || b0 == "TTHCM" || b0 == "TTBG" || b0 == "TTBN"))
                            {
                                next_cell(gr, b_so_cot);
                            }
                            else if (b_se.ma_dvi == "740" || b_se.ma_dvi == "741" || b_se.ma_dvi == "150" || b_se.ma_dvi == "540"
                                || b_se.ma_dvi == "330" || b_se.ma_dvi == "310" || b_se.ma_dvi == "631" || b_se.ma_dvi == "160")
                            {
                                next_cell(gr, b_so_cot);
                            }

                            else if (Cthuvien.chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
                                next_cell(gr, b_so_cot);

                            }
                           

                        }
                        else
                        {
                            next_cell(gr, b_so_cot);
                        }
                    }
                }
                catch (Exception emp)
                {
                    // Exceptions from the charge recalculation are shown with the weight prefix
                    // and focus does not move.
                    MessageBox.Show("lỗi: khối lượng " + emp.Message);
                }
            }
        }
        #endregion

        #region KT_tinh

        /// <summary>
        /// Routes the province or country check to the domestic or the international lookup,
        /// setting the currency ma_nt to VND when it is empty.
        /// </summary>
        void ktra_tinh(UltraGrid gr, string b_cot)
        {

            if (this.ma_nt.Text == "")
            {
                this.ma_nt.Text = "VND";
            }
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
                // When tn_qt is visible its text decides (TN means domestic); otherwise a VND
                // currency means domestic and any other currency means international.
                if (tn_qt.Visible)
                {
                    if (this.tn_qt.Text == "TN")
                    {
                        P_KTRA_TN(gr, b_cot);
                    }
                    else
                    {
                        P_KTRA_QT(gr, b_cot);
                    }
                }
                else
                {
                    if (this.ma_nt.Text == "VND")
                    {
                        P_KTRA_TN(gr, b_cot);
                    }
                    else
                    {
                        P_KTRA_QT(gr, b_cot);
                    }
                }

        }

        /// <summary>
        /// Finds the upper-cased entry in b_dt_tinh's ma_tinh column and writes that row's ma into
        /// the ma_tinh cell, so the cell holds the table's code, not the typed text.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string ten_nd = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int v_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", ten_nd.ToUpper());
            if (v_row >= 0)
            {
                ten_nd = Cthuvien.se.b_dt_tinh.Rows[v_row]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = ten_nd;
                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[v_row]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // Focus moves on only when b_enter is set; otherwise the value is filled in but
                // the cell stays active.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                // An unknown province shows a message and re-activates the tinh cell.
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Checks a country code against the rows of the dr_tinh dropdown.
        /// </summary>
        void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int i = 0;
            string ten_nd = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();

            try
            {
                // A selected row in dr_den overrides the typed text; with no selection the
                // exception is ignored and the typed text is used.
                ten_nd = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }

            // Only an exact match on the ma cell counts; the first match moves focus, shows the
            // country name and ends the search.
            for (int j = 0; j < dr_tinh.Rows.Count; j++)
            {
                if (dr_tinh.Rows[j].Cells["ma"].Value.ToString() == ten_nd)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[j].Cells["ten"].Value.ToString() + "  ";
                    i = 1;
                    break;
                }
            }
            if (i == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ"); return;
            }
            // The matched code is written back into the cell after the move, so a dropdown choice
            // replaces what was typed.
            gr.ActiveRow.Cells[b_cot].Value = ten_nd;
        }
        #endregion
        #region KT-loai_bp
        /// <summary>
        /// Shows the list of item types in ten_huyen and builds the shared b_sp and b_ma_sp the
        /// first time; it does not move focus.
        /// </summary>
        void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                Cthuvien.se.se_nsd b_se;
                if (b_sp == "")
                {
                    DataTable dt_sp1 = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    // With b_ma_sp starting empty and rows (A, X) and (B, Y), ten_huyen becomes
                    // "A-X; B-Y; " and b_ma_sp becomes ",A,B,", which ktra_loai_bp later searches.
                    for (int i = 0; i < dt_sp1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt_sp1.Rows[i]["ma"].ToString() + "-" + dt_sp1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt_sp1.Rows[i]["ma"].ToString();
                    }
                    // Caching the text in b_sp means later calls reuse it without copying the
                    // table again.
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }

                b_se = Cthuvien.se.Fse_KTRA();
                // Units 610, 611 and 590 put the customer's name from b_dt_ma_kh in front of the
                // list.
                if (b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590")
                {
                    string ma_kt = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int v_row = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kt);
                    if (v_row >= 0)
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[v_row]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }

            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        #endregion
        #region KT-bill dối tác
        /// <summary>
        /// Builds or reuses the same item-type list as ktra_lbp, then moves straight to the next
        /// cell without checking the entry.
        /// </summary>
        void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                if (b_sp == "")
                {
                    DataTable dt_sp1 = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_sp1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt_sp1.Rows[i]["ma"].ToString() + "-" + dt_sp1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt_sp1.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        #endregion

        #region KT-loai_bp
        /// <summary>
        /// Accepts an item type only when it appears in b_ma_sp.
        /// </summary>
        void ktra_loai_bp(UltraGrid gr, string b_cot)
        {


            try
            {
                string b_nd = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty entry returns with no message and no move.
                if (b_nd == "") return;
                // Wrapping the code in commas blocks partial matches: with ",A,AB,", "A" matches
                // ",A," but "B" does not. Before b_ma_sp is built every code fails.
                if (b_ma_sp.Contains("," + b_nd + ","))
                {
                    next_cell(gr, b_so_cot);
                }
                else
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }
        #endregion
        #region KT-dich_vu

        /// <summary>
        /// Checks each comma-separated extra-service code, recalculates extra charges, and for unit
        /// 520 appends service names to the note.
        /// </summary>
        void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string BACP_ma_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();

                Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
                if (b_se.ma_dvi == "570")
                {
                    // Unit 570 rejects any entry containing the exact text "01,13"; for example
                    // "01,13,20" is rejected but "13,01" passes.
                    if (BACP_ma_dv.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + BACP_ma_dv);
                        return;
                    }
                }

                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string so_id = gr.ActiveRow.Cells["ma_kh"].Text.Trim();

                // "COD,02" splits into "COD" and "02"; empty pieces from doubled or trailing
                // commas are skipped in the loop below.
                string[] ds = Regex.Split(BACP_ma_dv, ",");
                DataTable dt_dv = new DataTable();
                DataTable dt_cod = new DataTable();
                if (BACP_ma_dv.Trim() != "")
                {
                    try
                    {
                        // dt_dv holds the dv_gt rows for this bill; a failed lookup leaves it
                        // empty, so only b_ma_dv can then approve a code.
                        dt_dv = Cthuvien.bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch
                    {

                    }
                    try
                    {
                        dt_cod = Cthuvien.bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", so_hieu);
                    }
                    catch
                    {

                    }
                    for (int i = 0; i < ds.Length; i++)
                    {
                        if (ds[i].Trim() != "")
                        {
                            // A code passes when it is in b_ma_dv (built by ktra_bs) or in dt_dv's
                            // ma column; COD always passes. The first failing code stops the check
                            // before any charge is recalculated.
                            if (!b_ma_dv.Contains(string.Format(",{0},", ds[i])))
                            {
                                if (Cthuvien.bang.Fi_TIM_ROW(dt_dv, "ma", ds[i]) < 0)
                                {
                                    if (ds[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", ds[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // cuoc_bs1 runs only after every code has passed, and not at all for an empty
                    // entry.
                    cuoc_bs1();
                }
                else
                { ///Nếu trống thì ko bị thu tiền điều chỉnh cước
                }
                // đoạn code ghi dịch vụ vào nội dung 
                Cthuvien.se.se_nsd b_se1 = Cthuvien.se.Fse_KTRA();
                if (b_se1.ma_dvi == "520")
                {
                    // Each recognised code's name from b_dt_dv is appended to the existing note
                    // with a comma, for example note "abc" plus a service named X gives "abc,X".
                    string tam_gc = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt_dv1 = Cthuvien.se.b_dt_dv.Copy();
                    for (int i = 0; i < ds.Length; i++)
                    {
                        int vitri = Cthuvien.bang.Fi_TIM_ROW(dt_dv1, "ma", ds[i].ToString());
                        if (vitri >= 0)
                        {
                            tam_gc = tam_gc + "," + dt_dv1.Rows[vitri]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = tam_gc;
                }

                // Focus moves on only while the shared b_loi_dv is empty.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception gt)
            { MessageBox.Show("Lỗi: dịch vụ " + gt.Message); }

        }
        #endregion

        #region KT_COD
        /// <summary>
        /// Checks the cash-on-delivery amount, recalculates the COD and extra charges, and clears
        /// all COD fields when the amount is zero.
        /// </summary>
        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // An empty or "0" amount is stored as "0" and treated as no COD.
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau filled, the COD parts are set to 0 before cuoc_bs_temp, so
                    // cuoc_bs and cuoc_phat_bs carry only the service charges.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();

                        double nd_cp = 0;
                        nd_cp += b_tem_cuoc_dv;
                        double nd_cp_dtac = 0;
                        nd_cp_dtac += b_tem_cuoc_dv_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = nd_cp;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = nd_cp_dtac;
                    }
                    else
                    {
                        // Otherwise tinh_cuoc_cod runs before cuoc_bs_temp, and the totals add
                        // b_tem_cuoc_cod and b_tem_cuoc_cod_dtac to the service charges.
                        int tien = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(tien);

                        //Tính lại cước phát sinh

                        cuoc_bs_temp();
                        double nd_cp = 0;
                        double nd_cp_dtac = 0;

                        nd_cp = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        nd_cp_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = nd_cp;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = nd_cp_dtac;
                    }

                    // The COD number, invoice amount, invoice number and COD charges are cleared
                    // so no old COD values stay on the row.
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
                    // Commas are removed before parsing, so "1,500,000" gives 1500000; text that
                    // is not a whole number or is above 2,147,483,647 throws, shows the COD error
                    // and does not advance.
                    int tien = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    tinh_cuoc_cod(tien);

                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception emp)
            {
                MessageBox.Show("Lỗi: COD " + emp.Message);
            }
        }
        #endregion

        #region KT-chon_cuoc_bs
        /// <summary>
        /// Shows the list of extra services from b_dt_dv in ten_huyen and builds b_dv and b_ma_dv
        /// the first time, in the same ",code,code," form that ktra_dv searches; it does not move
        /// focus.
        /// </summary>
        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                if (b_dv == "")
                {
                    DataTable dt_dv1 = Cthuvien.se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt_dv1.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt_dv1.Rows[i]["ma"].ToString() + "-"
                        + dt_dv1.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv += "," + dt_dv1.Rows[i]["ma"].ToString();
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
        #endregion
 
    }
}
