/*
 * Validates and completes the grid cells of one shipment row as staff key them, one handler per
 * column, each checking the active row's cell and then calling next_cell with b_so_cot to move on.
 * Handlers share form state: the cached lookup strings b_sp, b_ma_sp, b_dv and b_ma_dv, the
 * b_enter flag, VAT and surcharge rates, and the label ten_huyen used as a hint line. Postage is
 * recomputed through cuoc_chinh1, cuoc_bs1, cuoc_bs_temp and tinh_cuoc_cod before the result is
 * written back. Several branches depend on the session unit code b_se.ma_dvi and on permission
 * flags read through lenh.FQL_KTRA.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.Text.RegularExpressions;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics3.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinDock;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Cthuvien;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : fnhap
    {
        /// <summary>
        /// Checks the payment-method cell pt_tt; for method N it also keeps a "Thu &lt;amount&gt;;"
        /// note in ghi_chu, then always advances.
        /// </summary>
        private void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            string calralix = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string ma_bcuoc1 = "";
            try
            {
                ma_bcuoc1 = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }
            string b_hinhthuc = "0";
            if (calralix == "C" || calralix == "T")
            {
            }
            else
            {
                // Any code other than C, T or P is rewritten to C in the cell, but calralix keeps
                // the value read above, so an N entry is stored as C yet still takes the N branch
                // below.
                if (calralix != "P")
                {
                    gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
                }
            }
            
            if (calralix == "N")
            {
                string ch = "Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                // When the note does not yet hold the collect text for tien_hd, it is put in front
                // of the existing note, except for unit 150.
                if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ch))
                {
                    if (b_se.ma_dvi == "150")
                    { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = ch + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string gc = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    gc = gc.Replace(ch, "");

                    // When the note already holds that text, it is replaced by one for tien_hd
                    // plus cuoc_cod; for example 500000 and 20000 give the text for 520000, and
                    // the whole note becomes just that text.
                    double t_bs = chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    ch = "Thu " + chuyen.CH_CSO(t_bs.ToString(), -1) + ";";
                    // Units 150 and 550 keep their note unchanged in this case.
                    if (b_se.ma_dvi == "150" || b_se.ma_dvi == "550")
                    { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = ch;
                }
            }
            next_cell(gr, b_so_cot);
        }
        /// <summary>
        /// Handles the weight cell: fills the converted weight, checks the partner choice,
        /// recomputes main postage, and advances only when the rules below allow it.
        /// </summary>
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            string bp = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A blank or zero converted weight kluong_qd takes the typed weight kluong as its
            // default.
            if (bp == "" || bp == "0")
                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            // A row whose status is Treo skips the partner check and the postage calculation.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            // With the partner box ticked, an empty ma_bcuoc selection stops here; if
            // SelectedValue is null the ToString call throws and the catch applies the next check
            // instead.
            if(chk_dtac.Checked)
            {
                try
                {
                    if (ma_bcuoc.SelectedValue.ToString() == "") {
                        MessageBox.Show("Lỗi: Chọn đối tác");
                        return;
                    } 
                }
                catch
                {
                    // With no selection at all, the user may go on only when the khai_thac
                    // permission returns C.
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát");
                        return;
                    } 
                }
            }
            try
            {
                if (trang_thai.Text == "Treo") {
                    next_cell(gr, b_so_cot);
                }
                else {
                    if (b_se.ma_dvi != "631")
                    {
                        // Recomputes main postage for the row before deciding whether to advance.
                        cuoc_chinh1();
                        string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        // For unit 250 these customer codes advance whatever postage came out.
                        if (b_se.ma_dvi == "250" && (ma_kh == "TTHY" || ma_kh == "TTCM" || ma_kh == "TTHCM" || ma_kh == "TTBG"
                           || ma_kh == "TTBN"))
                        {
                            next_cell(gr, b_so_cot);
                            return;
                        }
                        // These units advance even when postage is zero; every other unit stays on
                        // the weight cell until cuoc_chinh is above 0, so a weight with no tariff
                        // cannot be passed.
                        if (b_se.ma_dvi == "740" || b_se.ma_dvi == "741"
                            || b_se.ma_dvi == "150" || b_se.ma_dvi == "540" || b_se.ma_dvi == "330" || b_se.ma_dvi == "310"
                            || b_se.ma_dvi == "631")
                        {
                            next_cell(gr, b_so_cot);
                        }
                        else
                        {
                            if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0)
                            {
                                next_cell(gr, b_so_cot);
                            }
                        }
                    }
                    else
                    {
                        next_cell(gr, b_so_cot);
                    }
                }
            }
            catch(Exception k)
            {
                MessageBox.Show("lỗi: khối lượng "+k.Message);
            }
        }
        /// <summary>
        /// Routes the destination cell to the domestic check (P_KTRA_TN) or the international one
        /// (P_KTRA_QT); a blank currency is first set to VND.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if(ma_nt.Text=="")
            {
                ma_nt.Text = "VND";
            }
            se.se_nsd b_se = se.Fse_KTRA();
            // When the TN/QT selector is shown, its text decides the route; otherwise a VND
            // currency means domestic and any other currency means international.
            if(tn_qt.Visible)
            {
                if(tn_qt.Text=="TN")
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
                if (ma_nt.Text == "VND")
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
        /// Looks up the typed province code, writes its code from the ma column into ma_tinh, and
        /// shows the province name with the 0/1 hint for the huyen column.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string la_gia_tri = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // The search runs on the upper-cased text against column ma_tinh of se.b_dt_tinh, so
            // entries in lower case match too.
            int i = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", la_gia_tri.ToUpper());
            if (i >=0)
            {
                la_gia_tri = se.b_dt_tinh.Rows[i]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = la_gia_tri;
                ten_huyen.Text = se.b_dt_tinh.Rows[i]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor moves on only when b_enter is set; an unknown code shows an error and
                // puts focus back on the tinh cell.
                if(b_enter)
                {
                    next_cell(gr, b_so_cot);
                }
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Checks a country code against the rows of the dr_tinh dropdown and writes the code into
        /// the cell when it matches.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int k_ok = 0;
            string gia_tri = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
               // A selected row in dr_den takes the place of the typed text; with no selection the
               // exception is ignored and the typed text is used.
               gia_tri = (dr_den.SelectedRow.Cells["ma"].Text);
            }
            catch { }
            for (int i = 0; i < dr_tinh.Rows.Count; i++)// khai bao mã nước ngoài
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == gia_tri)
                {
                    // next_cell runs before the name is shown and before the cell value is written
                    // below.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    k_ok = 1;
                    break;
                }
            }
            if(k_ok==0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }else
            {
                gr.ActiveRow.Cells[b_cot].Value = gia_tri;
            }    
        }
        /// <summary>
        /// Shows the product type list as the hint line and, for units 610, 611 and 590, puts the
        /// customer's name in front of it; it never moves the cursor.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                se.se_nsd b_se;
                // The list is built only once: b_sp keeps the "code-name; " text and b_ma_sp the
                // codes, and later calls reuse both.
                if (b_sp=="")
                {
                    DataTable dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for(int i=0;i<dt.Rows.Count;i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        // Each code is added after a comma and one more comma closes the string,
                        // so a check for ",X," matches only whole codes.
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
                    }
                    b_sp=ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                
                b_se = se.Fse_KTRA();
                if (b_se.ma_dvi == "610" || b_se.ma_dvi == "611" || b_se.ma_dvi == "590")
                {
                   string ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                   int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma_kh);
                    if (i >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[i]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds or reuses the same product list hint as ktra_lbp and then always advances.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + dt.Rows[i]["ma"].ToString();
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
        /// <summary>
        /// Accepts a product type only when it is in b_ma_sp; a blank cell returns without a
        /// message and without moving.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string ma_sp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (ma_sp == "") return;
                // b_ma_sp is filled by ktra_lbp or ktra_bill_dtac; while it is still empty, every
                // non-blank code is rejected.
                if (!b_ma_sp.Contains("," + ma_sp + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                }
                else
                {
                    next_cell(gr, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi: Loại bưu phẩm");
            }
        }
        /// <summary>
        /// Checks a comma-separated list of extra-service codes, recomputes the surcharge, and for
        /// unit 520 adds the service names to the note.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                 string ds_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                se.se_nsd b_se = se.Fse_KTRA();
                // For unit 570 any list holding the text "01,13" is refused.
                if (b_se.ma_dvi == "570")
                {
                    if (ds_dv.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + ds_dv);
                        return;
                    }
                }
                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
                // The text was upper-cased above, so codes are compared in upper case; empty
                // entries from extra commas are skipped in the loop.
                string[] dt_dv = System.Text.RegularExpressions.Regex.Split(ds_dv, ",");
                DataTable dt_kt = new DataTable();
                DataTable dt_kt_cod = new DataTable();
                if (ds_dv.Trim() != "")
                {
                    
                    try
                    {
                        // Services and COD records already stored for this tracking number
                        // (so_hieu) are filtered out; a failed filter leaves an empty table.
                        dt_kt = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                       
                    }
                    catch { }
                    try
                    {
                        dt_kt_cod = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);

                    }
                    catch { }
                    for (int i = 0; i < dt_dv.Length; i++)
                    {
                        if (dt_dv[i].Trim() != "")
                        {
                            // A code passes when it is in the cached list b_ma_dv (built by
                            // ktra_bs) or among the stored services of this shipment.
                            if (!b_ma_dv.Contains(string.Format(",{0},", dt_dv[i])))
                            {
                                if (bang.Fi_TIM_ROW(dt_kt, "ma", dt_dv[i])<0)
                                {
                                    // COD is always let through here, since its amount is checked
                                    // by the COD cell.
                                    if (dt_dv[i] == "COD")
                                    { 
                                    }
                                    else
                                    {
                                        MessageBox.Show(String.Format("Lỗi: dịch vụ {0} chưa khai báo", dt_dv[i]));
                                        return;
                                    }
                                }

                            }
                        }
                    }
                    // The surcharge is recomputed only when the list is not empty.
                    cuoc_bs1();
                }
                
                b_se = se.Fse_KTRA();
                // Unit 520 adds ",name" to the note for each known code, so entering the cell
                // again adds the names once more.
                if (b_se.ma_dvi == "520")
                {
                    string s_gc = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt = se.b_dt_dv.Copy();
                    for(int i=0;i<dt_dv.Length;i++)
                    {
                        int j = bang.Fi_TIM_ROW(dt, "ma", dt_dv[i].ToString());
                        if (j >= 0)
                        {
                            s_gc = s_gc + "," + dt.Rows[j]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = s_gc;
                }
                // The move to the next cell needs b_loi_dv to be empty.
                if(b_loi_dv=="")
                this.next_cell(gr_lke, b_so_cot);
            }
            catch(Exception s)
            {
                MessageBox.Show("Lỗi: dịch vụ " + s.Message);
            }
        }
        /// <summary>
        /// Handles the cash-on-delivery amount: a blank or zero amount clears all COD fields and
        /// rebuilds the surcharge; any other amount goes to tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" | gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // With vung_sau filled in, both COD fees are set to zero and cuoc_bs and
                    // cuoc_phat_bs hold only the service fees from cuoc_bs_temp.
                    if(gr.ActiveRow.Cells["vung_sau"].Text.Trim()!="")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double am = 0;
                        am = am + b_tem_cuoc_dv;
                        double gh = 0;
                        gh = gh + b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = am;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = gh;
                    }
                    else
                    {
                        // Otherwise COD fees are worked out for an amount of 0 and added to the
                        // service fees, giving cuoc_bs and the partner's cuoc_phat_bs.
                        int gia = int.Parse(gr.ActiveRow.Cells[b_cot].Text);

                        tinh_cuoc_cod(gia);
                        cuoc_bs_temp();
                        double am = 0;
                        double gh = 0;

                        am = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        gh = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = am;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = gh;
                    } 
                    // Clears COD number, invoice amount, invoice number and all COD fees, so no
                    // old COD values stay on a row that no longer has COD.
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
                    // Thousands commas are removed before parsing, so "1,500,000" becomes 1500000;
                    // a decimal part or a value beyond the int range throws and shows the COD
                    // error.
                    int gia = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                    
                    tinh_cuoc_cod(gia);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch(Exception b )
            {
                MessageBox.Show("Lỗi: COD "+b.Message);
            }
        }
        /// <summary>
        /// Builds the cached extra-service hint b_dv and the comma-bounded code list b_ma_dv once,
        /// and shows the hint; ktra_dv checks codes against b_ma_dv.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable dt = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv = b_ma_dv + "," + dt.Rows[i]["ma"].ToString();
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
        /// Works backward from the revenue typed in dthu: it splits it into VAT, total fee, main
        /// postage and surcharge, then writes dthu_qd in the local currency.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            double cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double ph = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double ppnl = 0;
            double tc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string huyen=gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim()); 
            double ck = 0;
            double vat1 = 0;
            // The entry date, turned into a number by chuyen.CNG_SO, picks the VAT rate: 10 before
            // the threshold, 8 from it on.
            if (chuyen.CNG_SO(ngay_nh.Text)<20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }    
            // vat1 is b_vat divided by 100; the formulas below use it as the rate.
            vat1 = b_vat / 100;
            try
            {
                // Recomputing happens only when revenue differs from the stored total plus VAT by
                // more than 1, so rounding gaps of 1 or less keep the stored split.
                if (Math.Abs(dthu - (tc + vat)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text=="VND")
                            {
                                // Revenue is taken as total times (1 + rate): with vat1 at 0.08,
                                // 108000 gives 108000 / 10.8 * 0.8 = 8000 VAT and 100000 total;
                                // VND rounds to whole units, other currencies to 4 decimals.
                                vat = Math.Round(dthu / (10 + vat1 * 10) * vat1 * 10, 0, MidpointRounding.AwayFromZero);
                                tc = Math.Round(dthu / (10 + vat1 * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round(dthu / (10 + vat1 * 10) * vat1 * 10, 4, MidpointRounding.AwayFromZero);
                                tc = Math.Round(dthu / (10 + vat1 * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unticked, the whole revenue is the total and VAT is
                            // 0.
                            vat = 0;
                            tc = dthu - vat;
                        }
                        
                    }
                    else
                    {
                        // This branch is reached only when b_vat is 0 or less; the total is the
                        // whole revenue and VAT uses the same formula.
                        tc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round(dthu / (10 + vat1 * 10) * vat1 * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round(dthu / (10 + vat1 * 10) * vat1 * 10, 4, MidpointRounding.AwayFromZero);
                        }
                       
                    }

                    // ph is the part of the total left after the surcharge, and ppnl is then taken
                    // from it.
                    ph = tc - bs;
                    if (b_se.ma_dvi == "710" & tn_qt.Text=="QT")
                    {
                        P_HOI_PPNL();
                    }
                    // ppnl is bs times b_phu_phi percent only when both ppnl_dv and ppnl_cod
                    // return C; in every other case it stays 0.
                    if(lenh.FQL_KTRA("ppnl_dv")=="C")
                    {
                        if(lenh.FQL_KTRA("ppnl_cod")=="C")
                        {
                            ppnl = Math.Round(bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }    
                    else
                    {
                        ppnl =0;
                    }
                    ph = ph - ppnl;
                    // Non-VND postage rounds to 4 decimals, or to 2 for unit 231.
                    int i = 4;
                    if (b_se.ma_dvi == "231")
                        i = 2;
                    if (ma_nt.Text=="VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx")=="C")
                        {
                            // Main postage is ph with the b_phu_phi surcharge taken out; for
                            // example ph 105000 and b_phu_phi 5 give 105000 / 1.05 = 100000.
                            cuoc_chinh = Math.Round(ph / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else {
                            if (huyen=="1")
                            {
                                // When ppnl_hx is not C and huyen is 1, a factor of 1.2 is taken
                                // into account: ph 125000 and b_phu_phi 5 give 125000 / 1.25 * 1.2
                                // = 120000.
                                cuoc_chinh = Math.Round(ph / (1.2 + b_phu_phi / 100) *1.2, 0, MidpointRounding.AwayFromZero);                               
                            }
                            else
                                cuoc_chinh = Math.Round(ph / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        
                    } 
                   else
                        cuoc_chinh = Math.Round(ph / (1 + b_phu_phi / 100), i, MidpointRounding.AwayFromZero);

                    // The p_phi cell gets whatever is not main postage, ppnl included, so main
                    // postage plus p_phi plus surcharge makes up the total again.
                    ck = ppnl + ph - cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = ck;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    if(ma_nt.Text=="USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu*b_tg, 0, MidpointRounding.AwayFromZero);//lay ty gia
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }    
                }
                // dthu_qd is always rewritten here, converted with the rate b_tg for USD, even
                // when no recomputing took place above.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);//lay ty gia
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                // As in P_KTRA_TN, the cursor moves only when b_enter is set.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
    }
}
