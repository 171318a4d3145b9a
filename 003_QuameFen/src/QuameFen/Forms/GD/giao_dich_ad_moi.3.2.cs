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
        void ktra_ttoan(UltraGrid gr, string b_cot)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string pt_tt1 = gr_lke.ActiveRow.Cells["pt_tt"].Value.ToString();
            string ma_bcuoc1 = "";
            try { ma_bcuoc1 = ma_bcuoc.SelectedValue.ToString();  } catch { }
            string ma_dv1 = "0";
            // Any payment method other than C, T or P is reset to C in the cell. pt_tt1 keeps the
            // entered value, so the "N" check below still sees the original value.
            if (pt_tt1 == "C" || pt_tt1 == "T" || pt_tt1 == "P")
            {
            }
            else
            {
                gr_lke.ActiveRow.Cells["pt_tt"].Value = "C";
            }

            if (pt_tt1 == "N")
            {
                // The note records the invoice amount to collect, in the form "Thu <amount>;". It
                // is only prepended when the note does not already contain it, so re-validating
                // the cell does not stack copies.
                string ghi_chu1 = "Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + ";";
                if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu1)== false)
                {
                    if (nsd.ma_dvi == "150")
                    {


                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu1 + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                }
                else
                {
                    string t1 = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                    t1 = t1.Replace(ghi_chu1, "");
                    // If the note already holds the invoice amount, it is replaced with invoice
                    // plus COD fee, and the rest of the note is discarded.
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

        void ktra_kluong(UltraGrid gr, string b_cot)
        {
            
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string kluong_qd1 = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // The converted weight is filled from the raw weight only when it is empty or zero, so
            // a converted weight the user entered is kept.
            if (kluong_qd1 == "" || kluong_qd1 == "0")
            {
                string kluong1 = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
                if (b_kluong_kg == "1")
                {
                    // When weight is entered in kg, a value typed as ".5" gets a leading zero.
                    // kluong1 is not written back, though, because kluong_qd is copied from the
                    // raw cell text.
                    if (kluong1.StartsWith("."))
                    {
                        kluong1 = "0" + kluong1;
                    }
                }

                gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            }
            
            // Held ("Treo") transactions skip fare calculation and the partner checks entirely.
            if (trang_thai.Text == "Treo")
            {
                next_cell(gr, b_so_cot);
                return;
            }
            if (chk_dtac.Checked == true)
            {
                try
                {
                    // SelectedValue being null throws, and the catch treats that as no delivery
                    // route being selected. Users without "khai_thac" = "C" are then blocked.
                    if (ma_bcuoc.SelectedValue.ToString() == "") { MessageBox.Show("Lỗi: Chọn đối tác"); return; }
                }
                catch
                {
                    if (Cthuvien.lenh.FQL_KTRA("khai_thac") != "C") { MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return; }
                }
            }
            try
            {

                if (trang_thai.Text == "Treo")
                {
                    next_cell(gr, b_so_cot);
                    return;
                }
                else
                {
                    if (nsd.ma_dvi != "631")
                    {
                        cuoc_chinh1();
                        string ma_kh1 = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                        if (nsd.ma_dvi == "250" && (ma_kh1 == "TTHY" || ma_kh1 == "TTCM" || ma_kh1 == "TTHCM" || ma_kh1 == "TTBG" || ma_kh1 == "TTBN"))
                        {
                            next_cell(gr, b_so_cot);
                        }
                        else if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "150" || nsd.ma_dvi == "540" || nsd.ma_dvi == "330" || nsd.ma_dvi == "310" || nsd.ma_dvi == "631" || nsd.ma_dvi == "160")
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
            catch (Exception ex)
            {
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }
            return;
        }//kluong

        void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "") ma_nt.Text = "VND";
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // When the domestic/international selector is shown it decides which check runs.
            // Otherwise a VND currency is treated as domestic.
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

        void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string tinh2 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // The typed province is matched case-insensitively by upper-casing it against ma_tinh.
            // The cell then stores the table's ma code rather than the typed text.
            int temp1 = bang.Fi_TIM_ROW(Cthuvien.se.b_dt_tinh, "ma_tinh", tinh2.ToUpper());
            if (temp1 >= 0)
            {
                tinh2 = Cthuvien.se.b_dt_tinh.Rows[temp1]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = tinh2;
                ten_huyen.Text = Cthuvien.se.b_dt_tinh.Rows[temp1]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                if (b_enter == true) next_cell(gr, b_so_cot);
            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }//P_KTRA_TN

        void P_KTRA_QT (UltraGrid gr, string b_cot)
        {
            int i;
            i = 0;
            string tinh1 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A country picked from the dropdown overrides the typed text. When nothing is
                // selected, the failed access falls back to the typed value.
                tinh1 = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {
            }
            for (int j = 0; j < dr_tinh.Rows.Count; j++)
            {
                if (dr_tinh.Rows[j].Cells["ma"].Value.ToString() == tinh1)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[j].Cells["ten"].Value.ToString() + "  ";
                    i = 1;
                    break;
                }
            }
            if (i == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                gr.ActiveRow.Cells[b_cot].Value = tinh1;
            }
        }

        void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The product list text and the b_ma_sp lookup string are built once and cached.
                // b_ma_sp becomes ",A,B," so that codes can be matched exactly with ",code,".
                if (b_sp == "")
                {
                    DataTable dt2 = new DataTable();
                    dt2 = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt2.Rows[i]["ma"].ToString() + "-" + dt2.Rows[i]["ten"].ToString() + "; ";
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
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }//ktra_lbp

        void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                
                ten_huyen.Text = "";
                if (b_sp == "")
                {
                    DataTable dt2 = new DataTable();
                    dt2 = Cthuvien.se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt2.Rows[i]["ma"].ToString() + "-" + dt2.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt2.Rows[i]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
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
        }//ktra_bill_dtac

       

        void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string loai_bp1 = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                if (loai_bp1 == "") return;
                // The code is wrapped in commas so that a partial code such as "1" does not match
                // "12".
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

        void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string ma_dv1 = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "570")
                {
                    // The blocked combination is detected as the literal substring "01,13", so it
                    // only matches when those two codes are adjacent and in that order.
                    if (ma_dv1.ToString().Contains("01,13"))
                    {
                        MessageBox.Show("Lỗi: dịch vụ " + ma_dv1);
                        return;
                    }


                }
                string so_hieu1 = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma_kh1 = gr.ActiveRow.Cells["ma_kh"].Text.Trim();

                string[] aa = System.Text.RegularExpressions.Regex.Split(ma_dv1, ",");

                DataTable dt1 = new DataTable();
                DataTable dt2 = new DataTable();
                if (ma_dv1.Trim() != "")
                {
                    try
                    {
                        dt1 = bang.Fdt_LOC(Cthuvien.se.dv_gt, "so_hieu", so_hieu1);
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt2 = bang.Fdt_LOC(Cthuvien.se.cod, "so_hieu", so_hieu1);
                    }
                    catch
                    {
                    }


                    for (int i = 0; i < aa.Length; i++)
                    {
                        if (aa[i].Trim() != "")
                        {
                            // A service passes if it is in the global service list or is declared
                            // for this customer's so_hieu in dv_gt. COD is always accepted here.
                            if (b_ma_dv.Contains(string.Format(",{0},", aa[i])) == false)
                            {
                                if (bang.Fi_TIM_ROW(dt1, "ma", aa[i]) < 0)
                                {
                                    if (aa[i] == "COD")
                                    {

                                    }
                                    else
                                    {
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", aa[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    cuoc_bs1();

                }
                else
                {

                }
                Cthuvien.se.se_nsd nsd1 = Cthuvien.se.Fse_KTRA();
                if(nsd1.ma_dvi=="520")
                {
                    string t1 = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt3 = Cthuvien.se.b_dt_dv.Copy();
                    for (int i = 0; i < aa.Length; i++)
                    {
                        int temp1 = bang.Fi_TIM_ROW(dt3, "ma", aa[i].ToString());
                        if (temp1 >=0)
                        {
                            t1 = t1 + "," + dt3.Rows[temp1]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = t1;
                }
                
                // The cursor advances only when b_loi_dv is empty, which lets the supplementary
                // fare calculation hold the user on the cell.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }//ktra_dv

        void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // A blank or zero COD amount clears all COD fields and recomputes the
                // supplementary charges without a COD fee. With vung_sau set, both COD fees are
                // forced to 0 first.
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double tong_bs = 0;
                        tong_bs += b_tem_cuoc_dv;
                        double tong_bs_dt = 0;
                        tong_bs_dt += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tong_bs_dt;
                    }
                    else
                    {
                        int cod1 = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(cod1);
                        cuoc_bs_temp();
                        double tong_bs = 0;
                        double tong_bs_dt = 0;
                        tong_bs = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        tong_bs_dt = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong_bs;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = tong_bs_dt;
                    }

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
                    // Thousands separators are stripped before parsing. Decimals, or values above
                    // int.MaxValue, throw and are reported as a COD error.
                    int cod1 = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",",""));
                    tinh_cuoc_cod(cod1);
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }//ktra_cod

        void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // This caches the service list text and the ",code," lookup string the same way as
                // the product list. ktra_dv depends on b_ma_dv having been built here.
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
            // The VAT rate depends on the entry date, read as a yyyyMMdd number. Dates before
            // 20230700 use 10 percent and later dates use 8 percent. Because this sets b_vat and
            // b_vat_dv on the form, every later calculation uses the rate for this row's date.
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
            
            
            // b_vat is always 10 or 8 at this point, so vat1_tt is a fraction such as 0.08. It is
            // multiplied back by 10 in the formulas below.
            double vat1_tt = b_vat / 100;

            try
            {
                // The split is recomputed only when the entered revenue differs from the stored
                // fare plus VAT by more than 1. This leaves a rounding difference of one unit
                // alone, so re-entering the cell does not churn the values.
                if (Math.Abs(dthu1 - (tong_cuoc1 + vat1)) > 1)
                {
                    if (b_vat > 0)
                    {

                        if (chk_vat.Checked == true)
                        {
                                if (ma_nt.Text == "VND")
                                {
                                    // The tax is taken out of a gross revenue that already
                                    // includes it. With b_vat = 8, vat1_tt is 0.08, so dthu1 =
                                    // 108000 gives 108000 / 10.8 * 0.8 = 8000 VAT and 108000 /
                                    // 10.8 * 10 = 100000 net.
                                    vat1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * vat1_tt * 10, 0, MidpointRounding.AwayFromZero);
                                    tong_cuoc1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * 10, 0, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    // Outside VND, amounts keep 4 decimals instead of being
                                    // rounded to whole units.
                                    vat1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * vat1_tt * 10, 4, MidpointRounding.AwayFromZero);
                                    tong_cuoc1 = Math.Round(dthu1 / (10 + vat1_tt * 10) * 10, 4, MidpointRounding.AwayFromZero);
                                }

                        }
                        else
                        {
                            vat1 = 0;
                            tong_cuoc1 = dthu1 - vat1;
                        }
                    }
                    else
                    {
                        // When b_vat is 0 the whole revenue is kept as the fare, and VAT is still
                        // computed from it with the same formula.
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

                    // What remains after the supplementary charges is the base that gets split
                    // between the main fare and the surcharge.
                    p_phi_bh = tong_cuoc1 - cuoc_bs1;
                    if (nsd.ma_dvi == "710" & tn_qt.Text == "QT") {
                        P_HOI_PPNL();
                    }
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // The surcharge on supplementary services is applied only when both
                            // ppnl_dv and ppnl_cod are "C". If ppnl_dv is "C" but ppnl_cod is not,
                            // d_thu_tinh stays 0.
                            d_thu_tinh = Math.Round(cuoc_bs1 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        d_thu_tinh = 0;
                    }
                    p_phi_bh -= d_thu_tinh;
                    int lam_tron = 4;
                    // This rounding precision applies only to non-VND fares. Unit 231 uses 2
                    // decimals and every other unit uses 4.
                    if (nsd.ma_dvi == "231") lam_tron = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // This removes a percentage surcharge. With b_phu_phi = 20, a base of
                            // 120000 gives a main fare of 120000 / 1.2 = 100000.
                            cuoc_chinh1 = Math.Round(p_phi_bh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (huyen1 == "1")
                            {
                                // For district-level destinations (huyen "1") the fare carries an
                                // extra 1.2 factor. With b_phu_phi = 20 and a base of 140000, the
                                // result is 140000 / 1.4 * 1.2 = 120000.
                                cuoc_chinh1 = Math.Round(p_phi_bh / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else cuoc_chinh1 = Math.Round(p_phi_bh / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else cuoc_chinh1 = Math.Round(p_phi_bh / (1 + b_phu_phi / 100), lam_tron, MidpointRounding.AwayFromZero);
                    // The surcharge is derived as the remainder, so main fare plus surcharge plus
                    // supplementary charges adds back to tong_cuoc1.
                    p_phi1 = d_thu_tinh + p_phi_bh - cuoc_chinh1;
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi1;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh1;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc1;
                    gr.ActiveRow.Cells["vat"].Value = vat1;
                    if (ma_nt.Text == "USD")
                    {
                        // USD revenue is converted with the form's exchange rate b_tg and rounded
                        // to whole units.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu1 * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu1;
                    }
                }

                // The converted revenue is written on every pass, including when the split was
                // left unchanged. This repeats the assignment made inside the block above.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu1 * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu1;
                }

                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }//ktra_dthu
    }
}
