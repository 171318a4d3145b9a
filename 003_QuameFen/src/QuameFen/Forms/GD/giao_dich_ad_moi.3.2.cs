/*
 * Validation handlers for cells in the active row of the entry grids. They check the payment
 * method and note, choose between the two fee checks, and list and check item and service codes.
 * The revenue handler splits a total into base charge, surcharge and VAT. ktra_lbp and ktra_bs
 * fill the display text and comma-delimited code lists (b_sp/b_ma_sp, b_dv/b_ma_dv) that later
 * checks such as ktra_loai_bp read. Handlers call next_cell to move focus. Some work on the grid
 * passed in and some always on gr_lke.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using System.Data;
using bang = Cthuvien.bang;
using lenh = Cthuvien.lenh;
using chuyen = Cthuvien.chuyen;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using System.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {
        /// <summary>
        /// Checks the payment-method cell of gr_lke's active row and, for method N, keeps a "Thu
        /// &lt;amount&gt;;" tag in the note cell. Focus then moves on whatever the outcome.
        /// </summary>
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string pt_tt1 = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string ma_bcuoc1 = "";
            try { ma_bcuoc1 = ma_bcuoc.SelectedValue.ToString();  } catch { }
            string ma_dv1 = "0";
            // Only C, T and P are kept; any other code, N included, is written back to the cell as
            // C.
            if (pt_tt1 == "C" || pt_tt1 == "T" || pt_tt1 == "P")
            {
            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (pt_tt1 == "N")
            {
                string ghi_chu1 = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                // The tag works as a toggle. If the note lacks the tag, the tag is put in front of
                // the existing note. If the note has it, the whole note is replaced by a tag built
                // from tien_hd plus cuoc_cod.
                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu1)== false)
                {
                    // Unit 150 never gets the tag prepended. In the replace branch, units 150 and
                    // 550 keep their note.
                    if (nsd.ma_dvi == "150")
                    {


                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu1 + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string t1 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    t1 = t1.Replace(ghi_chu1, "");
                    // For example, tien_hd 50000 and cuoc_cod 15000 give a tag built from 65000.
                    Double tien_hd1 = Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString()) + Cthuvien.chuyen.CSO_SO(gr_lke.ActiveRow.Cells["cuoc_cod"].Value.ToString());
                    ghi_chu1 = "Thu " + Cthuvien.chuyen.CH_CSO(tien_hd1.ToString(), -1) + ";";
                    if (nsd.ma_dvi == "150" || nsd.ma_dvi=="550")
                    {

                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu1;
                }
            }
            next_cell(gr, b_so_cot);
        }

//kluong

        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            // An empty currency is set to VND before dispatch, so the currency test below never
            // sees blank text.
            if (ma_nt.Text == "") ma_nt.Text = "VND";
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // When the domestic/international box is shown, its text decides: TN runs P_KTRA_TN
            // and anything else runs P_KTRA_QT. When it is hidden, VND means P_KTRA_TN and other
            // currencies mean P_KTRA_QT.
            if (tn_qt.Visible == true)
            {
                if (tn_qt.Text == "TN")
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
            return;
        }//tinh

//P_KTRA_TN


        void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The list is built from b_dt_sp only while b_sp is empty. Later calls reuse the
                // cached text, so changes to the table after the first build are not shown.
                if (b_sp == "")
                {
                    DataTable dt2 = new DataTable();
                    dt2 = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt2.Rows[i]["ma"].ToString() + "-" + dt2.Rows[i]["ten"].ToString() + "; ";
                        // Codes A and B give b_ma_sp ",A,B," and display text "A-name; B-name; ".
                        // The trailing comma lets each code be matched as ",code,".
                        b_ma_sp += "," + dt2.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // For these three units the customer name, found by the row's ma_kh in b_dt_ma_kh,
                // goes in front of the list. A negative index means no match and leaves the list
                // unchanged.
                if (nsd.ma_dvi == "610" || nsd.ma_dvi == "611" || nsd.ma_dvi == "590")
                {
                    string ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int temp1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_ma_kh, "ma", ma_kh1);
                    if (temp1 >= 0)
                    {
                        ten_huyen.Text = Cthuvien.se.b_dt_ma_kh.Rows[temp1]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                // Any exception, including a null active row or cell, ends up in this one message.
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }//ktra_lbp

//ktra_bill_dtac

       

        void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string loai_bp1 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // A blank type is accepted silently, and focus does not move.
                if (loai_bp1 == "") return;
                // Wrapping the code in commas stops partial matches: "1" does not match inside
                // ",12,". This relies on ktra_lbp having filled b_ma_sp first; until then every
                // type is rejected.
                if (b_ma_sp.Contains("," +loai_bp1 +",") ==false)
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
        }//ktra_loai_bp

//ktra_dv

//ktra_cod

        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // Same caching as ktra_lbp, here for service codes from b_dt_dv into b_dv and
                // b_ma_dv.
                if (b_dv == "")
                {
                    DataTable dt2 = new DataTable();
                    dt2 = Cthuvien.se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt2.Rows[i]["ma"].ToString() + "-" + dt2.Rows[i]["ten"].ToString() + "; ";
                        b_ma_dv += "," + dt2.Rows[i]["ma"].ToString();
                    }
                    b_dv = ten_huyen.Text;
                    b_ma_dv += ",";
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
        }//ktra_bs

        /// <summary>
        /// Re-derives the charge cells from the revenue cell dthu when they no longer add up. The
        /// converted revenue dthu_qd is set on every call, and focus moves only when b_enter is
        /// set.
        /// </summary>
        void ktra_dthu(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            double cuoc_chinh1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuoc_bs1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_phi1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());


            double p_phi_bh = 0;
            double tong_cuoc1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());

            string huyen1 = gr.ActiveRow.Cells["huyen"].Text.Trim();
            

            double dthu1 = Cthuvien.chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());

            double cuoc_chinh_min = 0;
            double d_thu_tinh = 0;
            // The VAT rate depends on where the numeric entry date falls against the 20230700
            // threshold: 10 below it, 8 otherwise. Both b_vat and b_vat_dv are set.
            if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text)<20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
            else
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            
            
            double vat1_tt = b_vat / 100;

            try
            {
                // Values within 1 of dthu are treated as consistent, so manual rounding edits are
                // not overwritten.
                if (Math.Abs(dthu1 - (tong_cuoc1 + vat1)) > 1)
                {
                    if (b_vat > 0)
                    {

                        if (chk_vat.Checked == true)
                        {
                                if (ma_nt.Text == "VND")
                                {
                                    // The expression equals dthu·r/(1+r). With vat1_tt = 0.08 and
                                    // dthu 10800, vat is 800 and tong_cuoc is 10000. VND rounds to
                                    // whole units; other currencies round to 4 decimals.
                                    vat1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * vat1_tt * 10, 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    vat1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * vat1_tt * 10, 4, MidpointRounding.AwayFromZero);
                                    tong_cuoc1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * 10, 4, MidpointRounding.AwayFromZero);
                                }

                        }
                        else
                        {
                            // With the VAT box unchecked, the whole revenue counts as charge
                            // before tax.
                            vat1 = 0;
                            tong_cuoc1 = dthu1 - vat1;
                        }
                    }
                    else
                    {
                        tong_cuoc1 = dthu1;
                        if (ma_nt.Text == "VND")
                        {
                            vat1 = Math.Round(dthu1 / (10 + vat1_tt*10) * vat1_tt * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat1 = Math.Round(dthu1 / (10 + vat1_tt*10) * vat1_tt * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }

                    // The charge left after the extra-service fee cuoc_bs is split into base
                    // charge and surcharge below.
                    p_phi_bh = tong_cuoc1 - cuoc_bs1;
                    if (nsd.ma_dvi == "710" & tn_qt.Text == "QT") {
                        P_HOI_PPNL();
                    }
                    // A share of cuoc_bs is taken out at the surcharge rate only when both ppnl_dv
                    // and ppnl_cod are "C". With ppnl_dv set and ppnl_cod not, d_thu_tinh stays 0.
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            d_thu_tinh = Math.Round(cuoc_bs1 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        d_thu_tinh = 0;
                    }
                    p_phi_bh -= d_thu_tinh;
                    int lam_tron = 4;
                    // The decimal count applies only to non-VND currencies: 4 by default, 2 for
                    // unit 231.
                    if (nsd.ma_dvi == "231") lam_tron = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            cuoc_chinh1 = Math.Round(p_phi_bh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // With p_phi_bh 12000 and b_phu_phi 10: the plain formula gives
                            // round(12000/1.1) = 10909, and huyen "1" gives round(12000/1.3·1.2) =
                            // 11077.
                            if (huyen1 == "1")
                            {
                                cuoc_chinh1 = Math.Round(p_phi_bh / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else cuoc_chinh1 = Math.Round(p_phi_bh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else cuoc_chinh1 = Math.Round(p_phi_bh / (1 + b_phu_phi / 100), lam_tron, MidpointRounding.AwayFromZero);
                    // d_thu_tinh cancels out, so p_phi equals tong_cuoc − cuoc_bs − cuoc_chinh.
                    // The three charge cells therefore always sum to tong_cuoc.
                    p_phi1 = d_thu_tinh + p_phi_bh - cuoc_chinh1;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi1;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh1;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc1;
                    gr.ActiveRow.Cells["vat"].Value = vat1;
                    // Only USD is converted with rate b_tg, rounded to whole units. Every other
                    // currency, VND included, copies dthu unchanged.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu1 * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu1;
                    }
                }

                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu1 * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu1;
                }

                // Without b_enter the cells are updated but focus stays on the current cell.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }//ktra_dthu
    }
}
