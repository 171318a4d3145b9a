/*
 * Recomputes the charge breakdown of a grid's active row from its entered revenue (dthu) when that
 * revenue no longer equals the stored total charge plus VAT. ktra_dthu first splits dthu into VAT
 * and a pre-VAT total. It then removes cuoc_bs and an optional surcharge part ck, and divides the
 * rest into main charge and surcharge using b_phu_phi and flags read through lenh.FQL_KTRA. It
 * shares form state with the rest of the partial class: b_vat, b_vat_dv, b_phu_phi, b_tg, b_enter,
 * b_so_cot and the controls ngay_nh, chk_vat, ma_nt and tn_qt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using static Cthuvien.se;
using System.Linq;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        #region Ktra dthu
        /// <summary>
        /// gr must have an active row with cells tong_cuoc, vat, huyen, dthu, cuoc_bs, p_phi and
        /// cuoc_chinh, and gr_lke must also have an active row. The cell reads below come before
        /// the try, so failures there reach the caller instead of the catch message.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se_nsd sf = Cthuvien.se.Fse_KTRA();
            //công thức tổng cước
            double ca = 0, cc = 0, ck = 0;
            double cf = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double ci = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string ting = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double cd = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double ch = 0, ct;
           ////Vat
			if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
            {
                b_vat = 10;
                b_vat_dv = 10;
            }
			if (chuyen.CNG_SO(ngay_nh.Text) >= 20230700)
            {
                b_vat = 8;
                b_vat_dv = 8;
            }
            // The formulas below use 10 + ct*10, which is ten times (1 + ct).
            ct = (b_vat / 100);
            try
            {
                // Recalculation runs only when dthu differs from cf + ci. For example, tong_cuoc
                // 100000 and vat 8000 with dthu 108000 skip straight to the dthu_qd update.
                if (cd != cf + ci)
                {
                    //Tinh vat và tổng cước bưu gửi (đã bao gồm VAT)
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                            {
                                // dthu / (10 + ct*10) * ct*10 equals dthu*ct/(1+ct). With ct 0.08
                                // and dthu 108000, ci = 108000/10.8*0.8 = 8000 and cf = 10000*10 =
                                // 100000. VND rounds to whole units and other currencies round to
                                // 4 decimals.
                                ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                    / ((10 + (ct * 10))) * ct * 10, 0, MidpointRounding.AwayFromZero);
                                cf = Math.Round((chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                      / ((10 + (ct * 10)))) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                    / ((10 + (ct * 10))) * ct * 10, 4, MidpointRounding.AwayFromZero);
                                cf = Math.Round((chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                      / ((10 + (ct * 10)))) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unchecked, the whole revenue counts as pre-VAT
                            // total and VAT is zero.
                            ci = 0;
                            cf = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim()) - ci;
                        }
                    }

                    else
                    {

                        // When b_vat is not positive, cf takes all of dthu while ci is still
                        // computed from ct by the same formula.
                        cf = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
                        if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                            ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                / ((10 + (ct * 10))) * ct * 10, 0, MidpointRounding.AwayFromZero);
                        else
                            ci = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim())
                                / ((10 + (ct * 10))) * ct * 10, 4, MidpointRounding.AwayFromZero);
                    }
                    ////Tính phụ phí
                    ch = cf - chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());

                    //Chuyen hang
                    if (sf.ma_dvi == "710" & ((System.Windows.Forms.Control)tn_qt).Text == "QT")
                    {
                        // Runs only for unit code 710 with tn_qt showing QT, and before the ppnl
                        // flags and b_phu_phi are used below.
                        P_HOI_PPNL();
                    }
                    // ck is a percentage of cuoc_bs only when both ppnl_dv and ppnl_cod read C.
                    // With ppnl_dv C and ppnl_cod not C, ck keeps its initial 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                            ck = Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim()) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                    }
                    else ck = 0;
                    // ch is now cf minus cuoc_bs minus ck, the amount split into main charge and
                    // surcharge.
                    ch = ch - ck;


                    // Decimal places for non-VND rounding are 4, or 2 for unit code 231.
                    int custDigits = 4;
                    if (sf.ma_dvi == "231") custDigits = 2;
                    if (((System.Windows.Forms.Control)ma_nt).Text == "VND")
                    {
                        // For VND, ppnl_hx C forces the plain split ch/(1 + b_phu_phi/100) and
                        // ignores huyen.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                            ca = Math.Round(chuyen.OBJ_N(ch) / ((1 + (b_phu_phi / 100))), 0, MidpointRounding.AwayFromZero);
                        else
                        {
                            if (ting == "1")
                            {
                                // For huyen 1 the main charge keeps 1.2 parts out of 1.2 +
                                // b_phu_phi/100. With ch 100000 and b_phu_phi 25, ca =
                                // 100000/1.45*1.2 ≈ 82759 instead of 80000.
                                ca = Math.Round(chuyen.OBJ_N(ch) / ((1.2 + (b_phu_phi / 100))) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else ca = Math.Round(chuyen.OBJ_N(ch) / ((1 + (b_phu_phi / 100))), 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else ca = Math.Round(chuyen.OBJ_N(ch) / ((1 + (b_phu_phi / 100))), custDigits, MidpointRounding.AwayFromZero);

                    // The surcharge is the remainder, so ca + cc equals ch + ck. In the example
                    // above, cc = 100000 - 82759 = 17241 when ck is 0.
                    cc = ck + ch - ca;

                    // These writes replace the tong_cuoc and vat values read at the start.
                    gr.ActiveRow.Cells["p_phi"].Value = cc;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = ca;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = cf;
                    gr.ActiveRow.Cells["vat"].Value = ci;

                    if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim()) * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
                    }
                }
                // Runs whether or not the recalculation ran. USD revenue is multiplied by b_tg and
                // rounded to whole units, while any other currency is copied unchanged, into
                // gr_lke's active row.
                if (((System.Windows.Forms.Control)ma_nt).Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = System.Math.Round(chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim()) * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
                }

                // When b_enter is set, focus moves on through next_cell with b_so_cot.
                if (b_enter == true)
                    this.next_cell(gr, b_so_cot);
            }
            catch
            {
                // Cells already assigned before an exception inside the try keep their new values.
                MessageBox.Show("Lỗi: Mã dịch vụ");
                return;
            }
        }
        #endregion
        #region ktra nguong nhan
        #endregion
        #region ktra_nv_phat
        #endregion
        #region P_LKE
        #endregion
        #region gr_lke_KeyDown
        #endregion
        #region gr_lke_AfterCellActivate
        #endregion
    }
}
