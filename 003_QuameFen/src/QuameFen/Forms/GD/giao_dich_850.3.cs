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
    }
}
