/*
 * Partial members of the giao_dich_kg form that check values typed into grid cells, plus a list
 * loader and a new-record button handler. Each ktra_ method reads the active row's cell, shows a
 * MessageBox when the value is rejected, and calls next_cell with b_so_cot only when the value is
 * accepted, so a rejected value leaves focus on the cell. Many branches depend on the ma_dvi of
 * the object returned by se.Fse_KTRA(). ktra_lbp, ktra_bill_dtac and ktra_bs build and cache
 * comma-delimited code lists (b_ma_sp, b_ma_dv) once. ktra_loai_bp and ktra_dv search those lists,
 * so they only accept cached codes after a builder has run. ktra_cod and ktra_dthu recompute
 * charge cells from values filled by cuoc_bs_temp, tinh_cuoc_cod and form fields such as b_phu_phi
 * and b_tg.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;
using se = Cthuvien.se;
using System.Data;
using Infragistics.Win.Misc;
using Infragistics.Win;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {
        private void ktra_kluong(UltraGrid gr, string b_cot)
        {
            // Fetched before anything else; its ma_dvi decides below whether the cursor moves on
            // after the weight is entered.
            se.se_nsd sd = se.Fse_KTRA();
            string kl_qd = gr.ActiveRow.Cells["kluong_qd"].Text.ToString().Trim();
            // A blank or zero converted weight is seeded from the raw weight, so later charge
            // steps always see a value.
            if (kl_qd == "" || kl_qd == "0") gr.ActiveRow.Cells["kluong_qd"].Value = gr.ActiveRow.Cells["kluong"].Text.ToString().Trim();
            if (trang_thai.Text == "Treo") { next_cell(gr, b_so_cot); return; }
            if (chk_dtac.Checked)
            {
                try
                {
                    // If SelectedValue is null, ToString throws, and the catch below handles that
                    // case instead of the empty-string check.
                    if (ma_bcuoc.SelectedValue.ToString() == "")
                    {
                        MessageBox.Show("Lỗi: Chọn đối tác"); return;
                    }
                }
                catch
                {
                    // With no selection, entry is only allowed to continue when the "khai_thac"
                    // setting is "C".
                    if (lenh.FQL_KTRA("khai_thac") != "C")
                    {
                        MessageBox.Show("Lỗi: chưa chọn tuyến phát"); return;
                    }

                }
            }
            try
            {
                if (trang_thai.Text == "Treo") { next_cell(gr, b_so_cot); return; }


                // Units other than 631 first get the main charge recomputed by cuoc_chinh1, then
                // one of several rules may advance the cursor. Unit 631 always advances.
                if (sd.ma_dvi != "631")
                {
                    cuoc_chinh1();


                    string makh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (sd.ma_dvi == "190")
                    {
                        // Unit 190 maps the customer code through P_HOI_MA_kh before the code is
                        // compared below.
                        makh = P_HOI_MA_kh(makh);

                    }



                    if (sd.ma_dvi == "250" && (makh == "TTHY" || makh == "TTCM" || makh == "TTHCM" || makh == "TTBG" || makh == "TTBN"))
                    { next_cell(gr, b_so_cot); return; }
                    // The cursor advances for units outside this list, or when b_kieu_cty is
                    // "740". Listed units fall through to the charge check below.
                    if (!(sd.ma_dvi == "740" || sd.ma_dvi == "741" || sd.ma_dvi == "743" || sd.ma_dvi == "150" ||
                        sd.ma_dvi == "540" || sd.ma_dvi == "330" || sd.ma_dvi == "920" || sd.ma_dvi == "310" || sd.ma_dvi == "631" || sd.ma_dvi == "960" ||
                        sd.ma_dvi == "961" || sd.ma_dvi == "962" || sd.ma_dvi == "963" || sd.ma_dvi == "964" || sd.ma_dvi == "700" || sd.ma_dvi == "550" ||
                        sd.ma_dvi == "0" || sd.ma_dvi == "720" || sd.ma_dvi == "710" || sd.ma_dvi == "750" || sd.ma_dvi == "751" || sd.ma_dvi == "460" || sd.ma_dvi == "461")
                        || b_kieu_cty == "740"
                        )
                    { next_cell(gr, b_so_cot); return; }

                    // For listed units the cursor only moves on once cuoc_chinh is positive.
                    // Otherwise focus stays so the charge can be fixed.
                    if (chuyen.OBJ_N(gr_lke.ActiveRow.Cells["cuoc_chinh"].Value) > 0) { next_cell(gr, b_so_cot); return; }
                }
                else
                {
                    next_cell(gr, b_so_cot); return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("lỗi: khối lượng " + ex.Message);
            }

        }

        /// <summary>
        /// Chooses between a domestic province check and an international country check. The TN/QT
        /// selector wins when it is visible. Otherwise the currency decides: VND goes domestic and
        /// anything else goes international.
        /// </summary>
        private void ktra_tinh(UltraGrid gr, string b_cot)
        {
            if (ma_nt.Text == "")
            {
                // An empty currency is set to VND first, so the fallback branch below sends it to
                // the domestic check.
                ma_nt.Text = "VND";
            } se.se_nsd sd = se.Fse_KTRA();
            if (tn_qt.Visible)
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
                if (ma_nt.Text == "VND") { P_KTRA_TN(gr, b_cot); }
                else { P_KTRA_QT(gr, b_cot); }
            }

        }
        /// <summary>
        /// Looks up the typed code, upper-cased, in the ma_tinh column of se.b_dt_tinh. It stores
        /// that row's ma value in the ma_tinh cell and shows the row's name with a hint in
        /// ten_huyen.
        /// </summary>
        private void P_KTRA_TN(UltraGrid gr, string b_cot)
        {
            string ma = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            int vt = bang.Fi_TIM_ROW(se.b_dt_tinh, "ma_tinh", ma.ToUpper());
            if (vt >= 0)
            {
                ma = se.b_dt_tinh.Rows[vt]["ma"].ToString();
                gr.ActiveRow.Cells["ma_tinh"].Value = ma;

                ten_huyen.Text = se.b_dt_tinh.Rows[vt]["ten"].ToString() + " 0-Trung tâm tỉnh; 1-Huyện xã ";
                // The cursor only moves on when b_enter is set, so leaving the cell any other way
                // keeps it in place.
                if (b_enter)
                {
                    next_cell(gr, b_so_cot);
                }

            }
            else
            {
                MessageBox.Show("Tỉnh chưa khai báo");
                // On a miss, focus returns to the tinh cell of gr_lke, which is not necessarily
                // the grid passed in.
                gr_lke.ActiveRow.Cells["tinh"].Activate();
            }
        }
        /// <summary>
        /// Validates a country code against the rows of dr_tinh, and writes the accepted code back
        /// into the cell.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int ktra = 0;
            string ten = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in the dr_den drop-down overrides the typed text. With no
                // selection the exception is swallowed and the typed text is kept.
                ten = dr_den.SelectedRow.Cells["ma"].Text;

            }
            catch
            {

            }
            // Linear scan with an exact, case-sensitive match on ma. The first hit advances the
            // cursor, shows the name and stops the loop.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == ten)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    ktra = 1;
                    break;
                }
            }
            if (ktra == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // Written only after a successful match, so an invalid code is left as typed.
                gr.ActiveRow.Cells[b_cot].Value = ten;
            }
        }
        /// <summary>
        /// Shows the parcel-type list in ten_huyen and does not advance the cursor.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                se.se_nsd sd;
                // The list is built only on the first call and cached in b_sp. Later calls reuse
                // it without rereading se.b_dt_sp.
                if (b_sp == "")
                {
                    DataTable dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        // Builds the lookup string used by ktra_loai_bp. Starting from empty, rows
                        // with codes A and B give ",A,B," after the trailing comma is appended.
                        b_ma_sp += "," + dt.Rows[i]["ma"].ToString();
                    }

                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                sd = se.Fse_KTRA();
                // For these units, the name of the row's customer is put in front of the list when
                // the customer code is found in se.b_dt_ma_kh.
                if (sd.ma_dvi == "610" || sd.ma_dvi == "611" || sd.ma_dvi == "590" || sd.ma_dvi == "591")
                {
                    string makh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int vt_makh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", makh);
                    if (vt_makh >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[vt_makh]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        /// <summary>
        /// Builds or reuses the same parcel-type cache as ktra_lbp, and then always advances the
        /// cursor.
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
                        b_ma_sp += "," + dt.Rows[i]["ma"].ToString();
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
        /// Accepts a parcel type only if it appears in the cached b_ma_sp list.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string makh = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty cell returns with no message and no cursor move.
                if (makh == "") return;
                // The surrounding commas stop partial matches. "A" is not found inside ",AB,". The
                // match is case-sensitive.
                if (!b_ma_sp.Contains("," + makh + ","))
                {
                    MessageBox.Show("lỗi: loại bưu phẩm");
                    return;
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
        /// Validates a comma-separated list of service codes and then recalculates the
        /// supplementary charge with cuoc_bs1.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                // Normalises the input by trimming, upper-casing and removing spaces, and writes
                // the result back into the cell. For example, "sms, cod" becomes "SMS,COD".
                string ma_dv = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();
                ma_dv = ma_dv.Replace(" ", "").Replace(" ", "");
                gr.ActiveRow.Cells[b_cot].Value = ma_dv;
                string sh = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string[] dv = System.Text.RegularExpressions.Regex.Split(ma_dv, ",");
                DataTable dt = new DataTable();
                DataTable dtt = new DataTable();
                if (ma_dv.Trim() != "")
                {
                    try
                    {
                        // Restricts se.dv_gt to rows for this item number. If filtering fails, dt
                        // stays an empty table, so only cached codes and COD can pass.
                        dt = bang.Fdt_LOC(se.dv_gt, "so_hieu", sh);

                    }
                    catch
                    {

                    }
                    try
                    {
                        dtt = bang.Fdt_LOC(se.cod, "so_hieu", sh);
                    }
                    catch
                    {
                    }
                    for (int i = 0; i < dv.Length; i++)
                    {
                        // Empty pieces, such as the one after a trailing comma, are skipped.
                        if (dv[i].Trim() != "")
                        {
                            // A code passes if it is in the cached b_ma_dv list, or in the
                            // filtered dt rows, or if it is exactly "COD". Any other code stops
                            // the method before cuoc_bs1 and before the cursor moves.
                            if (b_ma_dv.Contains("," + dv[i] + ","))
                            {
                            }
                            else if (bang.Fi_TIM_ROW(dt, "ma", dv[i]) < 0)
                            {
                                if (dv[i] == "COD")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", dv[i])); return;
                                }
                            }
                        }
                    }
                    cuoc_bs1();
                }
                se.se_nsd sd = se.Fse_KTRA();
         
              
                // The cursor advances only when b_loi_dv is empty, and the move happens on gr_lke.
                if (b_loi_dv == "")
                next_cell(gr_lke, b_so_cot);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }



        }
        /// <summary>
        /// Handles the COD amount. A zero or blank amount resets all COD cells and recalculates
        /// supplementary charges without COD. Any other amount is passed to tinh_cuoc_cod.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                if (gr.ActiveRow.Cells[b_cot].Text.Trim() == "" || gr.ActiveRow.Cells[b_cot].Text.Trim() == "0")
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";

                    // When vung_sau is filled, the COD temporaries are zeroed before cuoc_bs_temp.
                    // The supplementary charges then come from the service part only.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double cuoc_tem = 0;
                        cuoc_tem += b_tem_cuoc_dv;

                        double cuoc_dtac = 0;
                        cuoc_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_tem;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_dtac;
                    }
                    else
                    {
                        int val = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(val);
                        cuoc_bs_temp();
                        double cuoc_tem = 0;
                        double cuoc_dtac = 0;
                        // The supplementary charges are the service charge plus the COD charge,
                        // for both the customer side and the partner side.
                        cuoc_tem = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        cuoc_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_tem;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_dtac;
                    }
                    // These cells are cleared in every zero-COD case, so no COD figures remain on
                    // the row.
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


                // Thousands separators are removed before parsing, so "1,500,000" becomes 1500000.
                // Decimals or values beyond the int range throw, and the catch below shows the
                // message.
                int val2 = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",", ""));

                tinh_cuoc_cod(val2);
                next_cell(gr_lke, b_so_cot);


            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        /// <summary>
        /// Shows the service-code list and, on the first call only, builds the b_ma_dv cache that
        /// ktra_dv uses. Once b_dv is set, reloading se.b_dt_dv does not rebuild the cache here.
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
                        // Produces ",X,Y," style delimiters so that ktra_dv can match whole codes
                        // with Contains.
                        b_ma_dv += "," + dt.Rows[i]["ma"].ToString();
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


        /// <summary>
        /// Back-calculates the row's charge breakdown from the revenue typed into dthu.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            se.se_nsd sd = se.Fse_KTRA();
            double b_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double b_cuoc_bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double b_pphi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double b_ins = 0;
            double b_tc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            // This local b_vat shadows the field this.b_vat, which is tested below as the rate
            // flag.
            double b_vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string b_huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double b_td = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double b_vl = 0;
            try
            {
                // Runs only when the typed revenue differs from tong_cuoc plus vat, so re-entering
                // a consistent value changes nothing but dthu_qd.
                if (b_td != (b_tc + b_vat))
                {
                    if (this.b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // Takes VAT as one eleventh of the gross amount. For 110000, vat
                                // is 10000 and tong_cuoc is 100000. VND rounds to whole units and
                                // other currencies to 4 decimals.
                                b_vat = Math.Round(b_td / 11, 0, MidpointRounding.AwayFromZero);
                                b_tc = Math.Round((b_td / 11) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                b_vat = Math.Round(b_td / 11, 4, MidpointRounding.AwayFromZero);
                                b_tc = Math.Round((b_td / 11) * 10, 4, MidpointRounding.AwayFromZero);
                            }

                        }
                        else
                        {
                            b_vat = 0;
                            b_tc = b_td - b_vat;
                        }
                    }
                    else
                    {
                        // In this branch tong_cuoc takes the whole revenue, while vat is still
                        // derived as one eleventh of it.
                        b_tc = b_td;
                        if (ma_nt.Text == "VND")
                        {
                            b_vat = Math.Round(b_td / 11, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_vat = Math.Round(b_td / 11, 4, MidpointRounding.AwayFromZero);
                        }
                    }

                    // b_vl is the part of tong_cuoc left after supplementary charges. It is split
                    // below into the main charge and the surcharge.
                    b_vl = b_tc - b_cuoc_bs;




                    if (sd.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // b_ins is non-zero only when both the ppnl_dv and ppnl_cod settings are "C".
                    // It is then the surcharge percentage applied to cuoc_bs.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_ins = Math.Round(b_cuoc_bs * this.b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        b_ins = 0;
                    }

                    b_vl -= b_ins;




                    int arr = 4;
                    // Non-VND amounts round to 4 decimals, or to 2 decimals for unit 231.
                    if (sd.ma_dvi == "231") arr = 2;
                    if (ma_nt.Text == "VND")
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            b_cuoc = Math.Round(b_vl / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (b_huyen == "1")
                            {
                                // For huyen "1" without ppnl_hx, a 1.2 factor is applied. If
                                // b_phu_phi / 100 evaluates to 0.1 and b_vl is 100000, then 100000
                                // / 1.3 * 1.2 gives 92308, against 90909 for the plain formula.
                                b_cuoc = Math.Round((b_vl / (1.2 + b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);

                            }
                            else
                                b_cuoc = Math.Round(b_vl / (1 + b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                        b_cuoc = Math.Round(b_vl / (1 + b_phu_phi / 100), arr, MidpointRounding.AwayFromZero);
                    // Defining the surcharge as the remainder keeps cuoc_chinh + cuoc_bs + p_phi
                    // equal to tong_cuoc, and any rounding lands in p_phi. With the plain formula
                    // above, p_phi is 100000 - 90909 = 9091.
                    b_pphi = b_ins + b_vl - b_cuoc;


                    gr.ActiveRow.Cells["p_phi"].Value = b_pphi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = b_cuoc;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = b_tc;
                    gr.ActiveRow.Cells["vat"].Value = b_vat;

                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_td * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_td;
                    }
                }
                // Runs whether or not the breakdown was recomputed, so dthu_qd always follows
                // dthu. USD is converted with b_tg and rounded to whole units.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_td * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_td;
                }




                if (b_enter)
                    next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }

        }
        /// <summary>
        /// Validates the staff code or payer code, depending on the row's payment method in pt_tt.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd sd = se.Fse_KTRA();
            string cbo = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
            // For unit 640, any code other than blank or "0" must already exist in se.b_dt_cbo,
            // whatever the payment method.
            if ((cbo != "" & cbo != "0") & (sd.ma_dvi == "640"))
            {
                int vt = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", cbo);
                if (vt < 0)
                {
                    MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                    return;

                }
            }
            try
            {



                ten_huyen.Text = "";

                // Payment method "T" requires a staff code found in se.b_dt_cbo, and shows that
                // staff member's name.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {

                    if (cbo == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (cbo != "")
                    {
                        int vt = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", cbo);
                        if (vt < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[vt]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }

                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // For method "P", the payer check is skipped when b_kieu_cty is 740 or 200, or
                    // when the ng_phat column is hidden.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden)
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        if (cbo == "")
                        {
                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                            return;
                        }
                        // The first character is the payer kind and the rest is the code. For
                        // example, "K123" means kind K with code 123.
                        string kt = cbo.Substring(0, 1);
                        string ma = cbo.Substring(1);
                        if (kt == "K")
                        {
                            int vt = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                            if (vt < 0)
                            {
                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                            }
                            else
                            {
                                next_cell(gr_lke, b_so_cot);
                            }
                        }
                        else if (kt == "D")
                        {
                            // A "D" code is looked up in se.b_dt_dvi first and then in
                            // se.b_dt_ma_kh, and either hit is accepted.
                            int dr = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
                            if (dr < 0)
                            {

                                dr = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                if (dr < 0)
                                {
                                    MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);

                                }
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
                    }

                }
                else
                {
                    // Any other payment method advances without checking. A null pt_tt makes
                    // ToString throw, and the catch shows its message.
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd sd = se.Fse_KTRA();
            try
            {
                string val = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Only the exact strings "LP" or "EMS" are accepted. The check is case-sensitive
                // after trimming.
                if (val != "LP" & val != "EMS")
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
        /// <summary>
        /// Loads the record list for the date in ngay_nh into gr_ctu.
        /// </summary>
        private void P_LKE()
        {
            b_chuyen_hang = "0";
            int a = 0;
            // Text containing "/" goes through chuyen.CNG_SO on its first 10 characters. Otherwise
            // the text is assumed to be eight ddMMyyyy digits and is reordered into a yyyyMMdd
            // integer. Bad text throws here, and there is no catch in this method.
            if (ngay_nh.Text.Contains("/"))
            {
                a = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                a = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] p = new object[] { a.ToString() };
            // The date is passed as a string to the CPN_CTU_LKE procedure, and only the first
            // returned table is bound.
            DataSet ds1 = dbsql.Fds_LKE(p, "CPN_CTU_LKE");
            DataTable dt1 = ds1.Tables[0];
            gr_ctu.DataSource = dt1;
            for (int a1 = 0; a1 < gr_ctu.Rows.Count; a1++)
            {
                // Rows whose ma_tke is not "0" are drawn in cyan.
                if (gr_ctu.Rows[a1].Cells["ma_tke"].Value.ToString() != "0")
                {
                    gr_ctu.DisplayLayout.Rows[a1].CellAppearance.BackColor = Color.Cyan;
                }
            }
        }
        /// <summary>
        /// Starts a new record with ctu_moi, unlocks and focuses the name box, and resets the
        /// partner selection to its first item.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus(); ma_bcuoc.SelectedIndex = 0;
            // Reloads se.b_dt_dv. ktra_bs only reads this table while its b_dv cache is still
            // empty.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
    }
}
