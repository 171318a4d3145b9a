/*
 * Cell-check handlers for the active row of a transaction grid. Each handler reads that row,
 * validates or recomputes values, and usually moves focus on with next_cell. They share form
 * fields: b_dv and b_ma_dv cache the service list, b_vat, b_phu_phi and b_tg drive the charge
 * split, and b_enter and b_so_cot control moving to the next cell. ktra_dthu writes the charge
 * fields back to gr but always writes dthu_qd to gr_lke. ktra_dthoai fills customer fields from a
 * lookup by customer code and phone.
 */
using Cthuvien;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using transporter;
using transporter.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : fnhap
    {
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // The list is built only while b_dv is empty. Later calls just put the cached text
                // back into ten_huyen.
                if (b_dv == "")
                {
                    DataTable b_dt1 = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < b_dt1.Rows.Count; i++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt1.Rows[i]["ma"].ToString() + "-" + b_dt1.Rows[i]["ten"].ToString() + "; ";
                        // Each code is appended with a leading comma, and a trailing comma is
                        // added after the loop. For codes A and B, an empty b_ma_dv becomes
                        // ",A,B,".
                        b_ma_dv = b_ma_dv + "," + b_dt1.Rows[i]["ma"].ToString();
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
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            double cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cuocbs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double p_phi_tt = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double ttin = 0;
            double dthu1 = 0;
            // The date is compared as a yyyymmdd-style number. Dates before 20230700 get a rate of
            // 10, and later dates get 8.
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
            dthu1 = b_vat / 100;

            try
            {
                // The split is recomputed only when dthu differs from tong_cuoc plus vat by more
                // than 1. Otherwise only dthu_qd is refreshed below.
                if (Math.Abs(dthu - (tong_cuoc + vat)) > 1)
                {
                    //Tinh lai cuoc
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // This extracts VAT contained in a gross amount as dthu*r/(1+r),
                                // where r is dthu1. For example, with r at 0.08 and dthu 1080, vat
                                // is 80 and tong_cuoc is 1000. VND rounds to whole units, and
                                // other currencies round to 4 places.
                                vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + dthu1 * 10) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round(dthu / (10 + dthu1 * 10) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // When the VAT box is cleared, the whole amount counts as the pre-tax
                            // charge.
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        // When the rate is not positive, tong_cuoc takes the full amount, but vat
                        // is still derived from dthu1.
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round(dthu / (10 + dthu1 * 10) * dthu1 * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // ttin starts as the pre-tax charge minus the main charge that is currently in
                    // the cell.
                    ttin = tong_cuoc - cuoc;
                    // For unit 710 with QT, P_HOI_PPNL runs before b_phu_phi is read below.
                    if (b_nsd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // p_phi_tt is set only when both ppnl_dv and ppnl_cod are "C". If only ppnl_dv
                    // is "C", it keeps its starting 0. For example, cuocbs 50000 with b_phu_phi 10
                    // gives 5000.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            p_phi_tt = Math.Round(cuocbs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        p_phi_tt = 0;
                    }

                    ttin = ttin - p_phi_tt;
                    // b_lg is the number of decimal places for non-VND currencies. It is 4, or 2
                    // for unit 231.
                    int b_lg = 4;
                    if (b_nsd.ma_dvi == "231") b_lg = 2;

                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // This divides out the surcharge rate. With b_phu_phi/100 at 0.1 and
                            // ttin 11000, cuoc becomes 10000.
                            cuoc = (Math.Round(ttin / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero));
                        }
                        else
                        {
                            if (b_huyen == "1")
                            {
                                // When huyen is "1", a factor of 1.2 is used: cuoc =
                                // ttin*1.2/(1.2+rate). With a rate of 0.1 and ttin 11000, this
                                // gives 10153.85, rounded to 10154.
                                cuoc = (Math.Round(ttin / (1.2 + b_phu_phi / 100) * 1.2, 0, MidpointRounding.AwayFromZero));
                            }
                            else
                                cuoc = (Math.Round(ttin / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero));
                        }
                    }
                    else
                        cuoc = (Math.Round(ttin / (1 + b_phu_phi / 100), b_lg, MidpointRounding.AwayFromZero));
                    // p_phi takes the remainder, so p_phi plus cuoc equals p_phi_tt plus ttin. Any
                    // rounding difference therefore lands in p_phi.
                    p_phi = p_phi_tt + ttin - cuoc;
                    // These values go to the active row of gr, while dthu_qd goes to the active
                    // row of gr_lke.
                    gr.ActiveRow.Cells["p_phi"].Value = p_phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }
                // dthu_qd is set whether or not the split was recomputed. USD amounts are
                // converted with b_tg and rounded to whole units, and other currencies are copied
                // unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                // Focus moves on only when b_enter is set.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }
        }
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            try
            {
                string ma_ttoan = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Only the codes LP and EMS are accepted. Any other value shows a message and
                // returns without moving focus.
                if (ma_ttoan != "LP" & ma_ttoan != "EMS")
                {
                    MessageBox.Show("Lỗi:Chọn tuyến phát EMS hoặc LP");
                    return;
                }
                // Focus advances in gr_lke, not in the gr that was passed in.
                next_cell(gr_lke, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Tuyến phát");
            }
        }


        private void ktra_dthoai(UltraGrid gr, string b_cot)
        {
            string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.ToString().Trim();
            string dien_thoai = gr.ActiveRow.Cells["dien_thoai"].Text.ToString().Trim();
            string so_id_c = gr.ActiveRow.Cells["so_id"].Text.ToString().Trim();
            // An empty phone number skips the lookup, but focus still advances below.
            if (dien_thoai != "")
            {
                object[] pm = { ma_kh, dien_thoai };

                try
                {
                    // The lookup is keyed by customer code and phone, and only its first row is
                    // used.
                    DataTable dt = dbsql.Fdt_LKE(pm, "CPN_DT_XEM");
                    DataTable dt_tinh = se.b_dt_tinh.Copy();
                    bang.P_BO_COT(ref dt_tinh, new string[] { "ma", "kvuc" });
                    bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");
                    bang.P_DOI_TENCOL(ref dt_tinh, "ma_tinh", "ma");
                    if (dt.Rows.Count > 0)
                    {
                        // For each field, a so_id shorter than 10 characters overwrites the
                        // current value. Otherwise the field is filled only when it is empty, so
                        // values already entered are kept.
                        if (so_id_c.Length < 10 || gr.ActiveRow.Cells["ten_kh"].Text.ToString().Trim() == "")
                            gr.ActiveRow.Cells["ten_kh"].Value = dt.Rows[0]["ten"].ToString();
                        if (so_id_c.Length < 10 || gr.ActiveRow.Cells["dchi"].Text.ToString().Trim() == "")
                            gr.ActiveRow.Cells["dchi"].Value = dt.Rows[0]["dchi"].ToString();
                        if (so_id_c.Length < 10 || gr.ActiveRow.Cells["tinh"].Text.ToString().Trim() == "")
                            gr.ActiveRow.Cells["tinh"].Value = dt.Rows[0]["tinh"].ToString();
                    }
                }
                catch
                {
                }
            }
            // Focus advances even when the phone number is empty or the lookup failed.
            next_cell(gr, b_so_cot);
        }
    }
}
