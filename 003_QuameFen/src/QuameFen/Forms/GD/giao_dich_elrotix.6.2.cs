/*
 * Recomputes the charge cells of rows in the gr_lke grid and checks a DataTable of those rows
 * before it is used further. tong_cuoc1 works on the active row and tong_cuoc_dong on a row given
 * by index. Each builds a base from cuoc_chinh and cuoc_bs, adds a surcharge from the b_phu_phi
 * percentage and a VAT amount at a rate chosen from the ngay_nh value, then writes tong_cuoc,
 * p_phi, vat, dthu and dthu_qd back into the row. ktra_th_bp walks every cell of the table and
 * returns 0 at the first invalid value after showing a message, or 1 when all pass. Its closing
 * checks require those stored cells to agree within 2 units, which matches how the two charge
 * methods build them. The fields b_vat and b_vat_dv are set here, while b_phu_phi and b_tg are
 * only read.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using DevComponents.DotNetBar;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web.Services.Description;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_elrotix : fnhap
    {

        /// <summary>
        /// Fills the active row's charge cells from that row's own inputs, calling P_HOI_PPNL
        /// before any formula reads b_phu_phi. All cells are written at the end, so if anything
        /// throws earlier the catch only blanks tong_cuoc and the other cells keep their previous
        /// values. This includes the case where no row is active.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                // Session data; its ma_dvi selects the unit-specific surcharge rules below.
                se.se_nsd b_se = se.Fse_KTRA();
                // chuyen_double turns empty or unparsable cell text into 0, so blank charge cells
                // count as zero in every sum below.
                double b_cuoc_chinh = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Main charge less cuoc_hx. It is the surcharge base only when no unit rule
                // matches, ppnl_hx is not "C" and huyen is "1".
                double b_cuoc_chinh_hx = b_cuoc_chinh - b_cuoc_hx;
                double b_phat = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_bs = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_cohuyen = this.gr_lke.ActiveRow.Cells["huyen"].Text;
                // COD and cuoc_ct are added together. When ppnl_cod is not "C", the branches below
                // subtract this sum from the base so that part carries no surcharge.
                double b_qtich = 0, b_cuoc_cod_ct = this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_cod"].Text) +
                    this.chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // For example, cuoc_chinh 20000 and cuoc_bs 5000 give a base of 25000. cuoc_phat
                // is not part of the base and is written back unchanged.
                double b_tong_cuoc = b_cuoc_chinh + b_bs;
                double b_cuoc_phat_dvi = b_phat;
                string b_nh = P_HOI_BCUOC(b_ma_kh);
                P_HOI_PPNL();
                // The first matching rule wins: the ppnl_dv setting, then unit 210 with one of the
                // listed rate-table codes, then unit 400 with C1HT. These three share one formula,
                // and any other case falls to the main-charge rules at the end.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")//tinh theo don vi
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        // Percentage of the whole base, rounded to a whole amount with halves away
                        // from zero. With b_phu_phi 10 and a base of 25000 this gives 25000 * 10 /
                        // 100 = 2500.
                        b_qtich = Math.Round((b_tong_cuoc * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_qtich = Math.Round(((b_tong_cuoc - b_cuoc_cod_ct) * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                    if ((b_se.ma_dvi == "210" & (
                            P_HOI_BCUOC(b_ma_kh) == "SSD0017" || P_HOI_BCUOC(b_ma_kh) == "SD2000" || P_HOI_BCUOC(b_ma_kh) == "SD2005" ||
                            P_HOI_BCUOC(b_ma_kh) == "SD2010" || P_HOI_BCUOC(b_ma_kh) == "SD2015" || P_HOI_BCUOC(b_ma_kh) == "SD2020" ||
                            P_HOI_BCUOC(b_ma_kh) == "SD2025" || P_HOI_BCUOC(b_ma_kh) == "SD0017" || P_HOI_BCUOC(b_ma_kh) == "SD0517" ||
                            P_HOI_BCUOC(b_ma_kh) == "SD1017" || P_HOI_BCUOC(b_ma_kh) == "SD1517"
                            || P_HOI_BCUOC(b_ma_kh) == "SD3019ACB" || P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD" || P_HOI_BCUOC(b_ma_kh) == "SD3019.")
                        ))
                    {
                        // Uses the same two formulas as the ppnl_dv branch, for unit 210 when
                        // P_HOI_BCUOC returns one of the codes listed above for this customer.
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_qtich = Math.Round((b_tong_cuoc * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_qtich = Math.Round(((b_tong_cuoc - b_cuoc_cod_ct) * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else if ((b_se.ma_dvi == "400" & P_HOI_BCUOC(b_ma_kh) == "C1HT"))
                    {
                        // Uses the same formulas for unit 400 when the customer's rate-table code
                        // is C1HT.
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_qtich = Math.Round((b_tong_cuoc * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_qtich = Math.Round(((b_tong_cuoc - b_cuoc_cod_ct) * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")//NX ko co hang xung
                        {

                            // Math.Round without a mode rounds halves to the even number, so 2.5
                            // becomes 2 here, where the branches above would give 3.
                            b_qtich = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                        }
                        else
                        {
                            // ktra_th_bp accepts only "0" or "1" for huyen. With "1" the surcharge
                            // is taken on the main charge less cuoc_hx: cuoc_chinh 20000, cuoc_hx
                            // 4000 and b_phu_phi 10 give 1600.
                            if (b_cohuyen == "1")
                            {
                                b_qtich = Math.Round(b_cuoc_chinh_hx * b_phu_phi / 100);
                            }
                            else
                                b_qtich = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                        }
                    }

                // The number CNG_SO returns for the ngay_nh text picks the rate: 10 below the
                // threshold, 8 otherwise. Both b_vat and b_vat_dv are fields, so the chosen rate
                // stays set after the method returns.
                if (chuyen.CNG_SO(this.ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                // The rate divided by 100 becomes the multiplier applied to the taxable amounts
                // below.
                double b_vat_pt_ptu = b_vat / 100;
                double b_vat_ng = 0;
                // In VND the surcharge chosen above is kept and VAT is rounded to 3 decimals.
                // Other currencies take the else branch.
                if (this.ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // A b_vat_dv of zero splits the VAT. The main charge plus surcharge is
                        // taxed at the multiplier, and a separate amount is derived from cuoc_bs
                        // by division.
                        if (b_vat_dv == 0)
                            b_vat_ng = Math.Round(((b_cuoc_chinh + b_qtich) * b_vat_pt_ptu), 3, MidpointRounding.AwayFromZero) + Math.Round(b_bs / (10 + b_vat_pt_ptu), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat_ng = Math.Round(((b_tong_cuoc + b_qtich) * b_vat_pt_ptu), 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // When b_vat is zero the multiplier is 0 too, so this divides the base
                        // plus surcharge by 10.
                        b_vat_ng = Math.Round(((b_tong_cuoc + b_qtich) / (10 + (b_vat_pt_ptu * 10))), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies the surcharge is recomputed on the whole base at 3
                    // decimals, replacing whatever the rules above chose, and VAT is kept to 4
                    // decimals.
                    b_qtich = Math.Round(b_tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                        b_vat_ng = Math.Round((b_tong_cuoc + b_qtich) * b_vat_pt_ptu, 4, MidpointRounding.AwayFromZero);
                    else
                    {
                        b_vat_ng = Math.Round(((b_tong_cuoc + b_qtich) / (10 + (b_vat_pt_ptu * 10))), 3, MidpointRounding.AwayFromZero);
                    }
                }

                // Revenue starts as base plus surcharge. When a rate applies it adds the VAT
                // amount, or with b_vat_dv at zero it is rebuilt from the split parts.
                double b_dthu = b_tong_cuoc + b_qtich;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_dthu += b_vat_ng;
                    else
                        b_dthu = b_cuoc_chinh + Math.Round(b_bs / (10 + (b_vat_pt_ptu * 10)) * 10, 0, MidpointRounding.AwayFromZero) + b_qtich + b_vat_ng;
                }
                // With chk_vat unchecked, VAT is zeroed and revenue is base plus surcharge. The
                // division by 1 plus the multiplier runs only when b_vat is zero, where it just
                // rounds the amounts to whole values.
                if (!(this.chk_vat.Checked))
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / (1 + b_vat_pt_ptu), 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / (1 + b_vat_pt_ptu), 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_cuoc_chinh + b_bs;
                        b_qtich = Math.Round(b_qtich / (1 + b_vat_pt_ptu), 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat_ng = 0;
                    b_dthu = b_tong_cuoc + b_qtich;
                }
                // Base plus surcharge, which is the cuoc_chinh + cuoc_bs + p_phi sum that
                // ktra_th_bp compares this cell against.
                this.gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc + b_qtich;
                this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat_dvi;
                this.gr_lke.ActiveRow.Cells["p_phi"].Value = b_qtich;
                this.gr_lke.ActiveRow.Cells["vat"].Value = b_vat_ng;
                this.gr_lke.ActiveRow.Cells["dthu"].Value = b_dthu;
                // For USD, revenue is multiplied by b_tg and rounded to a whole amount. Any other
                // currency copies dthu unchanged, which satisfies ktra_th_bp's VND check of
                // dthu_qd against dthu.
                if (this.ma_nt.Text == "USD")
                {
                    this.gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * this.b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                    this.gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
            }
            catch (Exception)
            {
                // Only this cell is cleared; the row's other charge cells keep their earlier
                // values.
                this.gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Does the same computation as tong_cuoc1 for the grid row at index b_dong, with three
        /// differences. COD amounts come from se.ket_qua, P_HOI_PPNL is not called so b_phu_phi
        /// keeps whatever value it last had, and only the ppnl_dv rule is checked for the
        /// surcharge.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_chinh = this.chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_phat = this.chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_bs = this.chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = this.gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_qtich = 0;
                double b_cuoc_cod_ct = 0;
                try
                {
                    // COD and cuoc_ct are looked up by so_hieu in se.ket_qua rather than read from
                    // the grid. Any failure in the lookup is swallowed and leaves the sum at 0, so
                    // the base is then not reduced.
                    int b_i = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod_ct = chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_cod"].ToString()) +
                        chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_ct"].ToString());
                }
                catch { }
                double b_tong_cuoc = b_cuoc_chinh + b_bs;
                double b_cuoc_phat_dvi = b_phat;

                // Without ppnl_dv the surcharge always falls on the main charge. The unit,
                // customer and huyen rules of tong_cuoc1 are not applied here.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_qtich = Math.Round((b_tong_cuoc * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_qtich = Math.Round(((b_tong_cuoc - b_cuoc_cod_ct) * b_phu_phi) / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Math.Round without a mode rounds halves to even, unlike the away-from-zero
                    // rounding in the ppnl_dv branch.
                    b_qtich = Math.Round((b_cuoc_chinh * b_phu_phi / 100));
                }
                // Rate selection matches tong_cuoc1 and also overwrites the shared b_vat and
                // b_vat_dv fields.
                if (chuyen.CNG_SO(this.ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                double b_vat_pt_ptu = b_vat / 100;
                double b_vat_ng = 0;
                if (this.ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_vat_ng = Math.Round(((b_cuoc_chinh + b_qtich) * b_vat_pt_ptu), 3, MidpointRounding.AwayFromZero) + Math.Round(b_bs / (10 + b_vat_pt_ptu), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat_ng = Math.Round(((b_tong_cuoc + b_qtich) * b_vat_pt_ptu), 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_ng = Math.Round(((b_tong_cuoc + b_qtich) / (10 + (b_vat_pt_ptu * 10))), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // As in tong_cuoc1, non-VND currencies recompute the surcharge on the whole
                    // base, so the ppnl_dv choice above has no effect for them.
                    b_qtich = Math.Round(b_tong_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                        b_vat_ng = Math.Round((b_tong_cuoc + b_qtich) * b_vat_pt_ptu, 4, MidpointRounding.AwayFromZero);
                    else
                    {
                        b_vat_ng = Math.Round(((b_tong_cuoc + b_qtich) / (10 + (b_vat_pt_ptu * 10))), 3, MidpointRounding.AwayFromZero);
                    }
                }

                double b_dthu = b_tong_cuoc + b_qtich;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_dthu += b_vat_ng;
                    else
                        b_dthu = b_cuoc_chinh + Math.Round(b_bs / (10 + (b_vat_pt_ptu * 10)) * 10, 0, MidpointRounding.AwayFromZero) + b_qtich + b_vat_ng;
                }
                // With chk_vat unchecked, VAT is zeroed and revenue is base plus surcharge, as in
                // tong_cuoc1.
                if (!(this.chk_vat.Checked))
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / (1 + b_vat_pt_ptu), 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / (1 + b_vat_pt_ptu), 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_cuoc_chinh + b_bs;
                        b_qtich = Math.Round(b_qtich / (1 + b_vat_pt_ptu), 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat_ng = 0;
                    b_dthu = b_tong_cuoc + b_qtich;
                }
                // Writes the same five cells as tong_cuoc1, to the row at b_dong.
                this.gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_tong_cuoc + b_qtich;
                this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat_dvi;
                this.gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_qtich;
                this.gr_lke.Rows[b_dong].Cells["vat"].Value = b_vat_ng;
                this.gr_lke.Rows[b_dong].Cells["dthu"].Value = b_dthu;
                if (this.ma_nt.Text == "USD")
                {
                    this.gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_dthu * this.b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                    this.gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_dthu;
            }
            catch (Exception)
            {
                // On failure only this row's tong_cuoc cell is blanked.
                this.gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }


        /// <summary>
        /// Parses the text as a double, floors it, then parses the result as an int. "12.7" gives
        /// 12 and "-1.5" gives -2, while empty, non-numeric or out-of-int-range input gives 0.
        /// </summary>
        int chuyen_int(String b_bien) { int chuyen; try { chuyen = int.Parse(Math.Floor(double.Parse(b_bien)).ToString()); } catch { chuyen = 0; } return chuyen; }
        /// <summary>
        /// Returns 0 for any text double.Parse rejects, including empty text. Parsing follows the
        /// current culture.
        /// </summary>
        double chuyen_double(String b_bien) { double chuyen; try { chuyen = double.Parse(b_bien); } catch { chuyen = 0; } return chuyen; }

        /// <summary>
        /// Checks b_dt row by row and column by column, returning 1 when everything passes or 0 at
        /// the first failure after a message. In most cases it also activates the offending grid
        /// cell. It rewrites the table as it goes: ma_dvi and ma_dvi_htai are overwritten and empty
        /// cells become "0". Grid row i and cell j are assumed to line up with table row i and
        /// column j.
        /// </summary>
        int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            String b_dvi = b_se.ma_dvi;
            // CHUAN_BI_SO_LIEU_SESSION is called when the customer table has no rows, before any
            // ma_kh check reads it.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }

            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    // Columns not named in the switch only go through the empty-to-"0" step and
                    // the totals checks below.
                    String b_cot = b_dt.Columns[j].ColumnName;
                    String b_object = b_dt.Rows[i][j].ToString();
                    switch (b_cot)
                    {
                        case "ma_kh":
                            {
                                String b_ktra = "K";
                                for (int la = 0; la < se.b_dt_ma_kh.Rows.Count; la++)
                                {
                                    // The stored code is trimmed but the cell value is not, so a
                                    // value with surrounding spaces does not match.
                                    if (b_object == se.b_dt_ma_kh.Rows[la]["ma"].ToString().Trim())
                                    {
                                        b_ktra = "C";
                                        break;
                                    }
                                }
                                if (b_ktra == "K")
                                {
                                    MessageBox.Show("Mã khách hàng không hợp lệ"); ;
                                    this.gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }
                                break;
                            }
                        case "bang_cuoc":
                            {
                                // A bang_cuoc of "0" is accepted only when the khai_thac setting
                                // is "C".
                                if (b_object == "0")
                                {
                                    if (lenh.FQL_KTRA("khai_thac") != "C")
                                    {
                                        MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi"); this.gr_lke.Rows[i].Cells[j].Activate(); return 0;
                                    }
                                }
                                break;
                            }
                        case "kluong":
                            {
                                double b_kluong = chuyen.OBJ_N(b_object);
                                if (b_kluong == 0)
                                {
                                    // A zero weight is allowed only for units 631, 160 and 720.
                                    if (b_se.ma_dvi != "631" && b_se.ma_dvi != "160" && b_se.ma_dvi != "720")
                                    { MessageBox.Show("Khối lượng không hợp lệ"); this.gr_lke.Rows[i].Cells[j].Activate(); return 0; }
                                }
                                break;
                            }
                        case "tinh":
                            {
                                String b_noi_phat = chuyen.OBJ_S(b_object);
                                // An empty or "0" destination is rejected, and the message
                                // includes the row's stt value.
                                if (b_noi_phat == "" || b_noi_phat == "0") { MessageBox.Show("Nơi đến không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString()); this.gr_lke.Rows[i].Cells[j].Activate(); return 0; }
                                break;
                            }
                        case "quan_huyen":
                            {
                                String b_hchieu = chuyen.OBJ_S(b_object);
                                // The province is read from the grid row rather than the table,
                                // and ktra_huyen_tinh's answer is compared with the string
                                // "false".
                                String b_tinh = this.gr_lke.Rows[i].Cells["tinh"].Value.ToString();
                                String b_ktra = ktra_huyen_tinh(b_tinh, b_hchieu);
                                if (b_ktra == "false") { MessageBox.Show("Huyện không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString()); this.gr_lke.Rows[i].Cells[j].Activate(); return 0; }
                                break;
                            }
                        case "huyen":
                            {
                                String b_hchieu = chuyen.OBJ_S(b_object);
                                // Only "0" and "1" pass. tong_cuoc1 treats "1" as the case that
                                // subtracts cuoc_hx from the surcharge base.
                                if (b_hchieu != "0" && b_hchieu != "1") { MessageBox.Show("Huyện không hợp lệ STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString()); this.gr_lke.Rows[i].Cells[j].Activate(); return 0; }
                                break;
                            }
                        case "stt":
                            {
                                String b_stt = chuyen.OBJ_S(b_object);
                                try
                                {
                                    // stt must parse as an int; the parsed value itself is
                                    // discarded.
                                    int a = int.Parse(b_stt);
                                }
                                catch
                                {
                                    MessageBox.Show("STT không hợp lệ -STT: " + this.gr_lke.Rows[i].Cells["stt"].Value.ToString());
                                    this.gr_lke.Rows[i].Cells[j].Activate(); return 0;
                                }
                                break;
                            }
                        // These two columns are not checked but overwritten, ma_dvi with the
                        // session unit and ma_dvi_htai with tinh_gui's text.
                        case "ma_dvi":
                            b_dt.Rows[i][j] = b_dvi; break;
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = this.tinh_gui.Text; break;
                        case "tong_cuoc":
                            {
                                var b_khinh_ktra = this.gr_lke.Rows[i].Cells["ma_kh"].Text;
                                // Unit 250 skips the missing-charge check for the five listed
                                // customer codes. Elsewhere an empty or "0" charge fails unless
                                // b_kieu_cty is 740 or 200.
                                if (b_se.ma_dvi == "250" && (b_khinh_ktra == "TTHY" || b_khinh_ktra == "TTCM" || b_khinh_ktra == "TTHCM" || b_khinh_ktra == "TTBG" || b_khinh_ktra == "TTBN")) { }
                                else
                                if (b_object == "" || b_object == "0")
                                {
                                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                                    { }
                                    else
                                    {
                                        // The message shows the zero-based row index i and the
                                        // row's province text, and the grid's row filters are then
                                        // shown.
                                        MessageBox.Show("Lỗi: Chưa nhập cước " + i.ToString() + " " + this.gr_lke.Rows[i].Cells["tinh"].Text);
                                        this.gr_lke.Rows[i].Cells[j].Activate();
                                        this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ShowRowFilters);
                                        return 0;
                                    }
                                }
                                break;
                            }
                        case "ng_nhan":
                            {
                                // pt_tt decides the ng_nhan rule. If pt_tt comes after ng_nhan in
                                // column order, it is read here before its own empty-to-"0" step.
                                String b_pt_thu = b_dt.Rows[i]["pt_tt"].ToString();
                                // With "T" the code is required and must exist in se.b_dt_cbo,
                                // looked up in upper case.
                                if (b_pt_thu == "T")
                                {
                                    if (b_object == "")
                                    {
                                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận"); this.gr_lke.Rows[i].Cells[j].Activate(); return 0;
                                    }
                                    else
                                    {
                                        int b_vitri = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_object.ToUpper());
                                        if (b_vitri < 0)
                                        {
                                            MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo"); return 0;
                                        }
                                    }
                                }
                                else
                                    if (b_pt_thu == "P")//phat
                                    { }
                                else if (b_pt_thu.ToUpper() == "C")//cam
                                    {
                                        // With "C" in any letter case, a non-blank, non-"0" code
                                        // is checked against se.b_dt_cbo only for unit 640.
                                        if (b_object.Trim() != "" & b_object.Trim() != "0" & b_se.ma_dvi == "640")
                                        {
                                            int b_vitri = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_object.ToUpper());
                                            if (b_vitri < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo"); this.gr_lke.Rows[i].Cells[j].Activate();
                                                this.gr_lke.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ShowRowFilters);
                                                return 0;
                                            }
                                        }
                                    }
                                break;
                            }
                        case "ng_phat":
                            {
                                if (b_se.ma_dvi == "200")
                                {
                                }
                                break;
                            }
                        case "ma_tinh":
                            {
                                String b_notinh_den = b_dt.Rows[i]["ma_tinh"].ToString();
                                // A ma_tinh of exactly three characters is rejected without
                                // activating a cell.
                                if (b_notinh_den.Length == 3)
                                {
                                    MessageBox.Show("Mã tỉnh không hợp lệ"); return 0;
                                }
                                break;
                            }
                    }

                    // Empty cells become "0" after their checks, so later columns and the totals
                    // below read zero. A DBNull cell also becomes "0", since its ToString is
                    // empty.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }

                    #region So sánh thành tiền
                    // This block sits inside the column loop, so it runs after every column, and a
                    // row whose totals disagree is reported right after its first column. For
                    // example, cuoc_chinh 20000, cuoc_bs 5000 and p_phi 2500 sum to 27500: a
                    // tong_cuoc of 27501 passes and 27503 fails.
                    double b_cuoc_de = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    b_cuoc_de = Math.Round(b_cuoc_de, 4);
                    // A difference over 2 fails, except for unit 631.
                    if (Math.Abs(b_cuoc_de - chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"])) > 2)
                    {
                        if (b_se.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi :01 không đồng bộ cước bill: " + b_dt.Rows[i]["so_hieu"].ToString());
                            this.gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // Base total plus VAT is compared with dthu rounded to a whole amount. This
                    // check applies only in VND and is skipped for units 610, 590, 591 and 631.
                    double b_tc_da_vat = b_cuoc_de + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    if (b_se.ma_dvi == "610" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591" || (b_se.ma_dvi == "631"))
                    {
                    }
                    else
                    {
                        if (Math.Abs(b_tc_da_vat - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && this.ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi 1: 02 không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            this.gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // In VND, dthu_qd and dthu, each rounded to whole amounts, may differ by at
                    // most 2, except for unit 631.
                    if (Math.Abs(Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]), 0) - Math.Round(chuyen.OBJ_N(b_dt.Rows[i]["dthu"]), 0)) > 2 && this.ma_nt.Text == "VND")
                    {
                        if (b_se.ma_dvi != "631")
                        {
                            MessageBox.Show("Lỗi 2: 03 không đồng bộ cước bill 1:  " + b_dt.Rows[i]["so_hieu"].ToString());
                            this.gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    #endregion
                }
            }
            // Reached only when every cell of every row has passed.
            return 1;
        }
    }//class
}
