/*
 * Holds the cell-check handlers for the shipment entry grid and the loading of the day's document
 * list. Each ktra_ handler reads the active row's cell named by b_cot and checks it against lookup
 * tables on `se` or against fixed codes. On failure it shows a message box; on success it usually
 * calls next_cell to move focus forward. Cached strings b_sp/b_ma_sp (item types) and b_dv/b_ma_dv
 * (services) are built on first use and reused by later checks. ktra_dthu works backward from the
 * entered revenue to VAT, base charge and fuel surcharge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Infragistics.Win;
using System.Data;
using System.Text.RegularExpressions;
using System.Net.Mail;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
    //==============================================

    private void P_KTRA_QT(UltraGrid gr, string b_cot)
    {
        // Set to 1 only when the code is found in dr_tinh; decides between the error message and
        // writing the code back.
        int b_i = 0;
        // The typed text is the fallback; a row picked in the dr_den dropdown overrides it.
        string b_text = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
        try
        {
            // With no row selected this throws and the empty catch keeps the typed text.
            b_text = dr_den.SelectedRow.Cells["ma"].Text;
        }
        catch { }

        // Linear search by exact string match on "ma"; the first match wins.
        for (int i = 0; i < dr_tinh.Rows.Count; i++)
        {
            if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b_text)
            {
                // Focus moves on before the code is written back.
                next_cell(gr, b_so_cot);
                ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                b_i = 1;
                break;
            }
        }
        if (b_i == 0)
        {
            MessageBox.Show("Lỗi: mã nước không hợp lệ");
        }
        else
        {
            // Stores the code rather than the displayed text, so a value chosen in the dropdown
            // ends up in the cell.
            gr.ActiveRow.Cells[b_cot].Value = b_text;
        }
    }

    private void ktra_lbp(UltraGrid gr, string b_cot)
    {
        try
        {
            ten_huyen.Text = "";
            // An empty b_sp means the item-type list has not been built yet; later calls reuse the
            // cached text.
            if (b_sp == "")
            {
                DataTable b_dt = se.b_dt_sp.Copy();
                ten_huyen.Text = "";
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    // Shows every type as "code-name; " in ten_huyen.
                    ten_huyen.Text += b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ";
                    // Each code is prefixed with a comma, and one more comma is added after the
                    // loop. Codes A and B give ",A,B,", so every code is framed by commas for
                    // exact Contains checks.
                    b_ma_sp += "," + b_dt.Rows[i]["ma"].ToString();
                }
                b_sp = ten_huyen.Text;
                b_ma_sp += ",";
            }
            else
            {
                ten_huyen.Text = b_sp;
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Only for these unit codes is the customer name of the row's ma_kh put in front of
            // the list. It reads gr_lke, not the gr argument.
            if (b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "611" || b_nsd.ma_dvi == "590")
            {
                string b_loai = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                int b_r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_loai);
                if (b_r >= 0)
                {
                    ten_huyen.Text = se.b_dt_ma_kh.Rows[b_r]["ten"].ToString() + " : " + ten_huyen.Text;
                }
            }
        }
        catch
        {
            // Any exception, such as no active row, ends in this single message; focus does not
            // move.
            MessageBox.Show("Lỗi:Sai mã bưu phẩm");
        }
    }

    private void ktra_bill_dtac(UltraGrid gr, string b_cot)
    {
        try
        {
            ten_huyen.Text = "";
            // Builds the same cached item-type list as ktra_lbp; whichever of the two runs first
            // fills b_sp and b_ma_sp.
            if (b_sp == "")
            {
                DataTable b_dt = se.b_dt_sp.Copy();
                ten_huyen.Text = "";
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    ten_huyen.Text += b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ";
                    b_ma_sp += "," + b_dt.Rows[i]["ma"].ToString();
                }
                b_sp = ten_huyen.Text;
                b_ma_sp += ",";
            }
            else
            {
                ten_huyen.Text = b_sp;
            }
            // Unlike ktra_lbp, this always moves focus on after showing the list.
            next_cell(gr, b_so_cot);
        }
        catch
        {
            MessageBox.Show("Lỗi:Sai mã bưu phẩm");
        }
    }

    private void ktra_loai_bp(UltraGrid gr, string b_cot)
    {
        try
        {
            string str = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // An empty cell is accepted silently and focus stays put.
            if (str == "") 
            {
                return;
            }
            // b_ma_sp has the form ",A,B,", so ",A," matches only the whole code A, not a longer
            // code such as AB. If the list has not been built yet, every code fails here.
            if (!b_ma_sp.Contains("," + str + ","))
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

    private void ktra_dv(UltraGrid gr, string b_cot)
    {
        try
        {
            // Upper-cased so codes typed in lower case match the list.
            string str = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (b_nsd.ma_dvi == "570")
            {
                // For unit 570 this rejects any entry holding the text "01,13", meaning those two
                // codes next to each other in that order.
                if (str.ToString().Contains("01,13"))
                {
                    MessageBox.Show("Lỗi: dịch vụ "+str);
                    return;
                }
            }
            string so_seri = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
            string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
            // A trailing or doubled comma leaves empty entries, which the loop skips.
            string[] kq = Regex.Split(str, ",");
            DataTable b_dt_dv_old = new DataTable();
            DataTable b_dt_dv_old_cod = new DataTable();
            if (str.Trim() != "")
            {
                try
                {
                    // Services already saved for this serial number; if the filter throws, an
                    // empty table is kept and only the master list counts.
                    b_dt_dv_old = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_seri);
                }
                catch { }

                try
                {
                    b_dt_dv_old_cod = bang.Fdt_LOC(se.cod, "so_hieu", so_seri);
                }
                catch { }
                for (int i = 0; i < kq.Length; i++)
                {
                    if (kq[i].Trim() != "")
                    {
                        // A code passes if it is in the comma-framed list b_ma_dv or is already
                        // recorded for this serial. Otherwise it fails, unless it is COD. For
                        // example "COD,X" with X in neither place stops at X.
                        if (b_ma_dv.Contains("," + kq[i] + ",") == false)
                        {
                            if (bang.Fi_TIM_ROW(b_dt_dv_old, "ma", kq[i]) < 0)
                            {    
                                if (kq[i] == "COD")
                                {

                                }
                                else
                                {
                                    MessageBox.Show("Lỗi: dịch vụ " + kq[i] + " chưa khai báo");
                                    return;
                                }
                            }
                        }
                    }
                }
                // The extra charge is recalculated only when the field is non-empty and every code
                // passed.
                cuoc_bs1();
            }
            else
            {
                
            }
            b_nsd = se.Fse_KTRA();
            // For unit 520, the names of the recognised codes are added to ghi_chu, and unknown
            // codes are skipped. The note grows each time this handler runs again.
            if (b_nsd.ma_dvi == "520")
            {
                string b_ndung1 = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                DataTable b_dt_dv = se.b_dt_dv.Copy();
                for (int i = 0; i < kq.Length; i++)
                {
                    int b_r = bang.Fi_TIM_ROW(b_dt_dv, "ma", kq[i].ToString());
                    if (b_r < 0) continue;
                    b_ndung1 += "," + b_dt_dv.Rows[b_r]["ten"].ToString() ;
                }
                gr.ActiveRow.Cells["ghi_chu"].Value = b_ndung1;
            }
            // Focus moves only while b_loi_dv is empty; this method never sets it.
            if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
        }
    }


    private void ktra_cod(UltraGrid gr, string b_cot)
    {
        try
        {
            // An empty entry and "0" are treated alike and the cell is set to "0".
            if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
            {
                gr.ActiveRow.Cells[b_cot].Value = "0";
                // With vung_sau filled, the COD charges are zeroed before cuoc_bs_temp, so cuoc_bs
                // and cuoc_phat_bs carry only the service charges.
                if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                {
                    b_tem_cuoc_cod = 0;
                    b_tem_cuoc_cod_dtac = 0;
                    cuoc_bs_temp();
                    double b_tem_cuoc_dv_cod = 0;
                    b_tem_cuoc_dv_cod += b_tem_cuoc_dv;

                    double b_tem_cuoc_dv_dtac_cod = 0;
                    b_tem_cuoc_dv_dtac_cod += b_tem_cuoc_dv_dtac;

                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tem_cuoc_dv_cod;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tem_cuoc_dv_dtac_cod;
                }
                else
                {
                    // The cell was just set to "0", so tinh_cuoc_cod gets 0 here; its results are
                    // added to the service charges.
                    int b_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                    tinh_cuoc_cod(b_cod);
                    cuoc_bs_temp();
                    double b_tem_cuoc_dv_cod = 0;
                    double b_tem_cuoc_dv_dtac_cod = 0;

                    b_tem_cuoc_dv_cod = b_tem_cuoc_dv + b_tem_cuoc_cod;
                    b_tem_cuoc_dv_dtac_cod = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;

                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tem_cuoc_dv_cod;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tem_cuoc_dv_dtac_cod;

                }
                // With no COD amount, every COD-related cell on the row is cleared.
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
                // Thousands separators are removed first: "1,500,000" becomes 1500000. Decimals or
                // values beyond the int range throw and reach the catch.
                int b_cod = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));
                tinh_cuoc_cod(b_cod);
                next_cell(gr_lke, b_so_cot);
                return;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Lỗi: COD " + ex.Message);
        }
    }
    private void ktra_bs(UltraGrid gr, string b_cot)
    {
        try
        {
            ten_huyen.Text = "";
            // Builds the cached service list in the same ",A,B," form that ktra_dv uses for its
            // membership check.
            if (b_dv == "")
            {
                DataTable b_dt = se.b_dt_dv.Copy();
                ten_huyen.Text = "";
                for (int i = 0; i < b_dt.Rows.Count; i++)
                {
                    ten_huyen.Text += b_dt.Rows[i]["ma"].ToString() + "-" + b_dt.Rows[i]["ten"].ToString() + "; ";
                    b_ma_dv += "," + b_dt.Rows[i]["ma"].ToString();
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
    }

    private void ktra_dthu(UltraGrid gr, string b_cot)
    {
        // chuyen.OBJ_N turns each cell's text into a number; the revenue cell also has "," and "_"
        // removed.
        double b_cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
        double b_cuoc_kdgh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
        double b_ppxd = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
        double b_ppnl_dv=0;
        double b_tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
        double b_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
        string huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
        double b_dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim().Replace(",", "").Replace("_", ""));
        double b_cuoc_chua_vat = 0;
        try
        {
            // When the revenue already equals tong_cuoc + vat, the row is left unchanged.
            if (b_dthu == b_tong_cuoc + b_vat)
            {
            }
            else
            {
                // The field this.b_vat, not the local b_vat, picks the branch.
                if (this.b_vat > 0)
                {
                    if (chk_vat.Checked == true)
                    {
                        if (ma_nt.Text == "VND")
                        {
                            // Treats revenue as VAT-inclusive at 10%: 110000 gives vat 10000 and
                            // tong_cuoc 100000. Other currencies keep 4 decimals.
                            b_vat = Math.Round((b_dthu) / 11, 0, MidpointRounding.AwayFromZero);
                            b_tong_cuoc = Math.Round((b_dthu) / 11 * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_vat = Math.Round((b_dthu) / 11, 4, MidpointRounding.AwayFromZero);
                            b_tong_cuoc = Math.Round((b_dthu) / 11 * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        // With the VAT box unticked, the whole revenue is the net charge.
                        b_vat = 0;
                        b_tong_cuoc = b_dthu - b_vat;
                    }
                }
                else
                {
                    // Here the net charge stays equal to the revenue and vat is still revenue/11.
                    b_tong_cuoc = b_dthu;
                    if (ma_nt.Text == "VND")
                    {
                        b_vat = Math.Round((b_dthu) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat = Math.Round((b_dthu) / 11, 4, MidpointRounding.AwayFromZero);
                    }
                }
                double b_cuoc_dtac = 0;
                // The partner charge is the net charge minus the added-service charge cuoc_bs.
                b_cuoc_dtac = b_tong_cuoc - b_cuoc_kdgh;

                // The fuel surcharge on services is computed only when both ppnl_dv and ppnl_cod
                // are "C". With ppnl_dv "C" but ppnl_cod not, it stays 0.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_ppnl_dv = Math.Round(b_cuoc_kdgh * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_ppnl_dv = 0;
                }

                b_cuoc_dtac = b_cuoc_dtac - b_ppnl_dv;
                // Rounding places for non-VND currencies: 2 for unit 231, 4 otherwise.
                int b_le = 4;
                se.se_nsd b_nsd = se.Fse_KTRA();
                if (b_nsd.ma_dvi == "231") b_le = 2;

                if (ma_nt.Text == "VND")
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // Takes the fuel surcharge percentage back out of the partner charge. With
                        // 88000 and b_phu_phi 20, this gives 88000/1.2, rounded to 73333.
                        b_cuoc_chinh = Math.Round(b_cuoc_dtac / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        if (huyen == "1")
                        {
                            // With huyen "1" the divisor is 1.2 + surcharge, scaled by 1.2. With
                            // 100000 and 20%, this gives 100000/1.4*1.2, rounded to 85714.
                            b_cuoc_chinh = Math.Round(b_cuoc_dtac / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_cuoc_chinh = Math.Round(b_cuoc_dtac / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                    b_cuoc_chinh = Math.Round(b_cuoc_dtac / (1 + b_phu_phi / 100), b_le, MidpointRounding.AwayFromZero);
                // The surcharge takes the rounding remainder, so base + p_phi + cuoc_bs equals
                // tong_cuoc. For example 73333 + 16667 + 10000 = 100000 when ppnl_dv is 2000.
                b_ppxd = b_ppnl_dv + b_cuoc_dtac - b_cuoc_chinh;
                gr.ActiveRow.Cells["p_phi"].Value = b_ppxd;
                gr.ActiveRow.Cells["cuoc_chinh"].Value = b_cuoc_chinh;
                gr.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc;
                gr.ActiveRow.Cells["vat"].Value = b_vat;
                if (ma_nt.Text == "USD")
                {
                    // Only USD is converted, at rate b_tg and rounded to whole units; any other
                    // currency is stored unchanged.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
                }
                
            }
            // Focus moves on only when b_enter is set, so the recalculation can run without
            // leaving the cell.
            if (b_enter) next_cell(gr, b_so_cot);
        }
        catch
        {
            MessageBox.Show("Lỗi: Mã dịch vụ");
        }
    }

    private void ktra_nv_gn(UltraGrid gr, string b_cot)
    {
        se.se_nsd b_nsd = se.Fse_KTRA();
        try
        {
            ten_huyen.Text = "";
            string str = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // Payment type "T" requires a staff code that exists in se.b_dt_cbo; the staff name is
            // shown in ten_huyen.
            if(gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
            {
                if (str == "") {
                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                    return;
                }
                if (str != "") 
                {
                    int b_r = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", str);
                    if (b_r < 0)
                    {
                        MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        return;
                    }
                    ten_huyen.Text = se.b_dt_cbo.Rows[b_r]["ten"].ToString();
                    next_cell(gr_lke, b_so_cot); 
                }

            }
            else if(gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P"){

                // For these unit codes, payment type "P" skips the payer check.
                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683"
                    || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "630"
                    || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171"
                    || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683"
                    || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688"
                    || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "694" || b_nsd.ma_dvi == "760"
                    || b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "180"
                    || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110"
                    || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "280"
                    || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330"
                    || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400"
                    || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460"
                    || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "550"
                    || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "511" || b_nsd.ma_dvi == "512" || b_nsd.ma_dvi == "513" || b_nsd.ma_dvi == "580"
                    || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "610" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "100"
                    || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "480")
                {
                    next_cell(gr_lke, b_so_cot);
                    return;
                }
                // With the ng_phat column hidden, the payer is not checked either.
                if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true)
                {
                    next_cell(gr_lke, b_so_cot);
                    return;
                }
                if (str == "")
                {
                    MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                    return;
                }
                // The first character gives the payer type and the rest is the code: "K123" means
                // customer "123". A single character leaves an empty code, which fails the lookup.
                string b_loai_dt = str.Substring(0, 1);
                string b_ma_dt = str.Substring(1);
                if (b_loai_dt == "K")
                {
                    int b_r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_dt);
                    if (b_r < 0)
                    {
                        MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                        return;
                    }
                    next_cell(gr_lke, b_so_cot);
                }
                else if (b_loai_dt == "D")
                {
                    // Type D is looked up among units first, then among customers.
                    int b_r = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_ma_dt);
                    if (b_r < 0)
                    {
                        b_r = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_dt);
                        if (b_r < 0)
                        {
                            MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                            return;
                        }
                        next_cell(gr_lke, b_so_cot);
                        return;
                    }
                    else
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                }
                else 
                {
                    MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                    return;
                }    
            }else
                next_cell(gr_lke, b_so_cot);         
        }
        catch
        {
            // Any exception, such as a null pt_tt value, shows this one message.
            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
        }
    }
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
    {
        se.se_nsd b_nsd = se.Fse_KTRA();
        try
        {
            string str = Cthuvien.chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // Only the exact, case-sensitive values "LP" and "EMS" are accepted after trimming.
            if (str != "LP" & str != "EMS" )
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
    //===============================================
    // lien quan den ctu
    //===============================================
    private void P_LKE()
    {
        int b_thang = 0;
        // A date with slashes goes through chuyen.CNG_SO on its first 10 characters.
        if (ngay_nh.Text.Contains("/"))
        {
            b_thang = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
        }
        else
        {
            // Otherwise ddMMyyyy digits are rearranged into a yyyyMMdd number: "25122021" becomes
            // 20211225. Shorter text throws.
            b_thang = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
        }
        object[] p = new object[]{
            b_thang.ToString()};
        // The number is passed as a string to the CPN_CTU_LKE procedure; its first table fills
        // gr_ctu.
        DataSet ds = dbsql.Fds_LKE(p,"CPN_CTU_LKE");
        DataTable b_dt = ds.Tables[0];
        gr_ctu.DataSource = b_dt;
        for (int i = 0; i < gr_ctu.Rows.Count; i++)
        {
            // Rows whose ma_tke is not "0" are highlighted in cyan.
            if (gr_ctu.Rows[i].Cells["ma_tke"].Value.ToString() != "0")
            {
                gr_ctu.DisplayLayout.Rows[i].CellAppearance.BackColor = Color.Cyan;
            }
        }
    }
    private void button5_Click(object sender, EventArgs e)
    {
        // Starts a new document and opens its name for input.
        ctu_moi();
        ten_ctu.ReadOnly = false;
        ten_ctu.Text = "";
        ten_ctu.Focus();
        ma_bcuoc.SelectedIndex = 0;
        // Reloads se.b_dt_dv. The cached b_dv/b_ma_dv lists are not reset, so ktra_bs and ktra_dv
        // keep using the list built earlier.
        se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1}, "BP_MA_TSC_XEM_CTIET");
    }
    }

}
