/*
 * Checks the cell just entered in the active row of a grid and, when the check passes, moves entry
 * on with next_cell and b_so_cot; when it fails, it shows a MessageBox and entry stays on the
 * cell. Several checks fill cached code lists in fields on first use: b_sp/b_ma_sp from se.b_dt_sp
 * and b_dv/b_ma_dv from se.b_dt_dv, each kept as a comma-wrapped string. Later checks search that
 * string for ",code,", so ktra_lbp or ktra_bill_dtac must run before ktra_loai_bp, and ktra_bs
 * before ktra_dv. ktra_cod and ktra_dthu recompute charge cells from the amounts entered. P_LKE
 * lists the vouchers for the date in ngay_nh, and button5_Click starts a new voucher.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Security.Cryptography;
using System.Data.OracleClient;
using System.Text.RegularExpressions;
using System.Management;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using ClosedXML.Excel;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
        // ktra ma quoc gia
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            // Stays 0 until a matching row is found in dr_tinh; after the loop it picks between
            // the error message and writing the code back.
            int b_i = 0;
            string b_lbp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            // ktra ma hop le
            try
            {
                // When dr_den has a selected row, its "ma" replaces the typed text. If reading it
                // throws, the exception is swallowed and the trimmed typed text is kept.
                b_lbp = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch { }
            // ktra ma hop le
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                // Plain string equality, so the match is exact and case-sensitive; the first
                // matching row wins.
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == b_lbp)
                {
                    // On a match, entry moves on and ten_huyen shows the row's name with two
                    // trailing spaces.
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    b_i = 1;
                    break;
                }
            }
            // ktra ma quoc gia not fail
            if (b_i == 0)
            {
                // With no match the cell keeps whatever was typed.
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // Writes the accepted code into the cell, which matters when the code came from
                // the dr_den selection rather than the typed text.
                gr.ActiveRow.Cells[b_cot].Value = b_lbp;
            }

        }
        // ktra ma loai buu pham
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // An empty b_sp means the list is not built yet. The first call builds it, and
                // every later call just shows the cached text.
                if (b_sp == "")
                {
                    // Loops over a copy of the table.
                    DataTable dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
                        b_ma_sp += "," + dt.Rows[i]["ma"].ToString();
                    }
                    // If the table has no rows, b_sp stays "". The next call then rebuilds the
                    // list and adds one more comma to b_ma_sp.
                    b_sp = ten_huyen.Text;
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se.se_nsd dt_4 = se.Fse_KTRA();
                // For the three unit codes listed, the customer name is put in front of the list
                // text. The customer code is read from gr_lke's active row, not from gr.
                if ((dt_4.ma_dvi == "610") || (dt_4.ma_dvi == "611") || dt_4.ma_dvi=="590")
                {
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    // A negative index means the customer code was not found, and the text is left
                    // as it is.
                    int i = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh);
                    if (i >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[i]["ten"].ToString()+" : "+ten_huyen.Text;
                    }
                }
            }
            catch
            {
                // Any exception ends up here, for example a missing active row or a null cell
                // value.
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        // ktra ma bill dtac
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // Builds the same cache as ktra_lbp and shares its fields, so whichever of the two
                // runs first fills b_sp and b_ma_sp.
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
                    b_ma_sp += ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                // Unlike ktra_lbp, this always moves on once the list is shown; it does not check
                // the cell.
                next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }
        }
        // ktra loai bp bill dtac
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string b_lbp = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty cell is accepted without a message, but entry does not move on.
                if (b_lbp == "") return;
                // Wrapping the code in commas makes the match whole: "1" does not match inside
                // ",12,". While b_ma_sp holds no codes, every non-empty entry is rejected.
                if (b_ma_sp.Contains("," + b_lbp + ",") == false)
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
        // ktra ma dv GTGT BC
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                // The entry is a comma-separated list of service codes, uppercased before
                // checking.
                string a = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();

                se.se_nsd row = se.Fse_KTRA();
                // For unit "570" this is a substring test, so any entry that contains "01,13" is
                // rejected, for example "05,01,13".
                if (row.ma_dvi == "570" && a.ToString().Contains("01,13"))
                {
                    MessageBox.Show("Lỗi: dịch vụ " + a);
                    return;
                }
                string so_hieu = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma_kh = gr.ActiveRow.Cells["ma_kh"].Text.Trim();
                // Regex.Split with "," splits on each comma, like a plain split. An empty entry
                // gives one empty element.
                string[] split = Regex.Split(a, ",");
                DataTable dtgt = new DataTable();
                DataTable dtcod = new DataTable();
                if (a.Trim() != "")
                {
                    try
                    {
                        // Keeps only the rows for this row's so_hieu. If filtering throws, the
                        // exception is swallowed and the empty table remains, so no code can be
                        // found in it.
                        dtgt = bang.Fdt_LOC(se.dv_gt, "so_hieu", so_hieu);
                    }
                    catch { }
                    try
                    {
                        dtcod = bang.Fdt_LOC(se.cod, "so_hieu", so_hieu);
                    }
                    catch { }
                    for (int i = 0; i < split.Length; i++)
                    {
                        if (split[i].Trim() != "")
                        {
                            // A code passes if it is in the cached b_ma_dv list built by ktra_bs,
                            // or if it appears in the filtered dtgt rows. "COD" is exempt from
                            // both lookups.
                            if (b_ma_dv.Contains(string.Format(",{0},", split[i])) == false)
                            {
                                if (bang.Fi_TIM_ROW(dtgt, "ma", split[i]) < 0)
                                {
                                    if (split[i] == "COD")
                                    {
                                    }
                                    else
                                    {
                                        // The first unknown code stops the whole check: cuoc_bs1
                                        // does not run, ghi_chu is not touched and entry does not
                                        // move on.
                                        MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", split[i]));
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    // Additional charges are recalculated only after every code in the list has
                    // passed.
                    cuoc_bs1();
                }
                else
                {

                }

                // Them dv cho ghi_chu
                se.se_nsd dt_4 = se.Fse_KTRA();
                // For unit "520", the name of each recognised code is appended to ghi_chu. This
                // runs on every check, so checking the same row again appends the names again.
                if (dt_4.ma_dvi == "520")
                {
                    string ghi_chu = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();
                    DataTable dt_dv = se.b_dt_dv.Copy();
                    for (int i = 0; i < split.Length; i++)
                    {
                        // The split parts are not trimmed here, so "01, 02" looks up " 02" and
                        // does not find it.
                        int ind = bang.Fi_TIM_ROW(dt_dv, "ma", split[i].ToString());
                        if (ind >= 0)
                        {
                            ghi_chu += "," + dt_dv.Rows[ind]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = ghi_chu;
                }


                // Moves on in gr_lke only while b_loi_dv is empty. Note that the move uses gr_lke,
                // not the gr that was passed in.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: dịch vụ " + ex.Message);
            }
        }
        // ktra cod
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // An empty cell or "0" both mean no COD amount, and the cell is normalised to "0".
                if ((gr.ActiveRow.Cells[b_cot].Text.Trim() == "") || (gr.ActiveRow.Cells[b_cot].Text.Trim() == "0"))
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";
                    // When vung_sau is filled, the COD charges are zeroed, so cuoc_bs and
                    // cuoc_phat_bs end up holding only the service charges that cuoc_bs_temp
                    // computed.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double so_tien_cu = 0;
                        so_tien_cu += b_tem_cuoc_dv;
                        double so_tien_cu_dtac = 0;
                        so_tien_cu_dtac += b_tem_cuoc_dv_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = so_tien_cu;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = so_tien_cu_dtac;
                    }
                    else
                    {
                        // Without vung_sau, COD charges are worked out for the amount in the cell,
                        // and those charges are added to the service charges.
                        int tien = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod((int)tien);
                        cuoc_bs_temp();
                        double so_tien_cu = 0;
                        double so_tien_cu_dtac = 0;
                        so_tien_cu = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        so_tien_cu_dtac = b_tem_cuoc_dv_dtac + b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = so_tien_cu;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = so_tien_cu_dtac;
                    }

                    // Clears every COD-related cell in the row so that no stale amounts or charges
                    // remain for it.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = "0";
                    gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";

                    next_cell(gr_lke, b_so_cot);
                }
                else {
                    // Strips thousands separators before parsing, so "1,000" becomes 1000. Text
                    // that is not a number, or a value beyond the int range, throws and reaches
                    // the COD error message. Unlike the zero branch, cuoc_bs and cuoc_phat_bs are
                    // not rewritten here.
                    int tien = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",",""));
                    tinh_cuoc_cod((int)tien);
                    next_cell(gr_lke, b_so_cot);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: COD " + ex.Message);
            }
        }
        // ktra ma dich vu khac
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                // Builds b_dv, and the comma-wrapped b_ma_dv that ktra_dv searches, on first use,
                // in the same way as ktra_lbp. This check never moves entry on.
                if (b_dv == "")
                {
                    DataTable dt = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ten_huyen.Text += dt.Rows[i]["ma"].ToString() + "-" + dt.Rows[i]["ten"].ToString() + "; ";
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


        // ktra thu
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {
            double cuoc_chinh = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double bs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double phi = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double phi_xang = 0;
            double tong_cuoc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vat = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string huyen = gr.ActiveRow.Cells["huyen"].Text.Trim();
            // Commas and underscores are removed before conversion, so "1,100,000" is read as
            // 1100000.
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim().Replace(",", "").Replace("_", ""));
            double tong = 0;
            try
            {
                // The split is recalculated only when the entered total differs from tong_cuoc +
                // vat. Otherwise the cells are left alone and only the optional move happens.
                if (dthu != (tong_cuoc + vat))
                {
                    // them vao khong gtgt
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked == true)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // VAT is taken as one eleventh of a VAT-inclusive total. For
                                // example, dthu 110000 gives vat 10000 and tong_cuoc 100000.
                                // Foreign currencies keep 4 decimals.
                                vat = Math.Round((dthu / 11), 0, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round((dthu / 11) * 10, 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vat = Math.Round((dthu / 11), 4, MidpointRounding.AwayFromZero);
                                tong_cuoc = Math.Round((dthu / 11) * 10, 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            vat = 0;
                            tong_cuoc = dthu - vat;
                        }
                    }
                    else
                    {
                        // When b_vat is not positive, tong_cuoc keeps the full dthu while vat is
                        // still set to dthu/11.
                        tong_cuoc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vat = Math.Round((dthu / 11), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vat = Math.Round((dthu / 11), 4, MidpointRounding.AwayFromZero);
                        }
                    }

                    // Removes the additional charges, so the amount left is the part the surcharge
                    // split applies to.
                    tong = tong_cuoc - bs;

                    // Ktra ppnn cac khoan
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            // The surcharge on additional charges applies only when both ppnl_dv
                            // and ppnl_cod return "C"; in every other case phi_xang stays 0. For
                            // example, bs 20000 with b_phu_phi 10 gives 2000.
                            phi_xang = Math.Round((bs * b_phu_phi / 100), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        phi_xang = 0;
                    }
                    tong = tong - phi_xang;
                    // chia tach cuoc bao gom xang
                    int lamtron = 4;
                    se.se_nsd dtse = se.Fse_KTRA();
                    // ktra xem ban tho nen de 2 so le
                    if (dtse.ma_dvi == "231") lamtron = 2;
                    if (ma_nt.Text == "VND")
                    {
                        // chi tiết xăng
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // Takes the surcharge out of the remainder. For example, tong
                            // 100000-20000-2000 = 78000 with b_phu_phi 10 gives 78000/1.1 =
                            // 70909.09, which rounds to 70909.
                            cuoc_chinh = Math.Round(tong / (1 + (b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (huyen == "1")
                            {
                                // When huyen is "1", the base carries a 1.2 factor. With the same
                                // figures, 78000/1.3*1.2 = 72000.
                                cuoc_chinh = Math.Round(tong / (1.2 + (b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else cuoc_chinh = Math.Round(tong / (1 + (b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else cuoc_chinh = Math.Round(tong / (1 + (b_phu_phi / 100)), lamtron, MidpointRounding.AwayFromZero);
                    // Because tong = tong_cuoc - bs - phi_xang, the stored cuoc_chinh + p_phi +
                    // cuoc_bs always equals tong_cuoc. In the first example p_phi is
                    // 2000+78000-70909 = 9091.
                    phi = phi_xang + tong - cuoc_chinh;
                    gr.ActiveRow.Cells["p_phi"].Value = phi;
                    gr.ActiveRow.Cells["cuoc_chinh"].Value = cuoc_chinh;
                    gr.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc;
                    gr.ActiveRow.Cells["vat"].Value = vat;
                    // chenh lech quy doi
                    if (ma_nt.Text == "USD")
                    {
                        // USD totals are converted at rate b_tg and rounded to whole units. All
                        // other currencies are copied as they are.
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }
                // Moving on depends on b_enter and happens whether or not a recalculation took
                // place.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                // Any failure here shows the same message that the service-code check uses.
                MessageBox.Show("Lỗi: Mã dịch vụ");

            }
        }

        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            // Read outside the try, so an exception from this call is not caught by this method's
            // handler.
            se.se_nsd dt_4 = se.Fse_KTRA();
            try
            {
                ten_huyen.Text = "";
                string nv_gn = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Payment type "T" requires a code in this cell, and the code must exist in
                // se.b_dt_cbo.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (nv_gn == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }
                    if (nv_gn != "")
                    {
                        int i = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", nv_gn);
                        if (i < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[i]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);
                        }
                    }
                }
                else if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                {
                    // Because && binds tighter than ||, any unit code not in this list moves on
                    // without a check, and so does "480". The listed units go on to the payer
                    // check below.
                    if (dt_4.ma_dvi != "650" && dt_4.ma_dvi != "680" && dt_4.ma_dvi != "681" && dt_4.ma_dvi != "682"
                   && dt_4.ma_dvi != "683" && dt_4.ma_dvi != "260" && dt_4.ma_dvi != "261" && dt_4.ma_dvi != "262" && dt_4.ma_dvi != "710" && dt_4.ma_dvi != "720" &&
                   dt_4.ma_dvi != "630" && dt_4.ma_dvi != "631" && dt_4.ma_dvi != "730" && dt_4.ma_dvi != "740" && dt_4.ma_dvi != "170" && dt_4.ma_dvi != "171" &&
                   dt_4.ma_dvi != "172" && dt_4.ma_dvi != "680" && dt_4.ma_dvi != "681" && dt_4.ma_dvi != "682" && dt_4.ma_dvi != "683" && dt_4.ma_dvi != "684"
                   && dt_4.ma_dvi != "685" && dt_4.ma_dvi != "686" && dt_4.ma_dvi != "687" && dt_4.ma_dvi != "688" && dt_4.ma_dvi != "689" && dt_4.ma_dvi != "690" &&
                   dt_4.ma_dvi != "691" && dt_4.ma_dvi != "694" && dt_4.ma_dvi != "760" && dt_4.ma_dvi != "144" && dt_4.ma_dvi != "141" && dt_4.ma_dvi != "148" &&
                   dt_4.ma_dvi != "140" && dt_4.ma_dvi != "180" && dt_4.ma_dvi != "181" && dt_4.ma_dvi != "182" && dt_4.ma_dvi != "183" && dt_4.ma_dvi != "184" &&
                   dt_4.ma_dvi != "110" && dt_4.ma_dvi != "120" && dt_4.ma_dvi != "150" && dt_4.ma_dvi != "190" && dt_4.ma_dvi != "641" && dt_4.ma_dvi != "280" &&
                   dt_4.ma_dvi != "300" && dt_4.ma_dvi != "260" && dt_4.ma_dvi != "310" && dt_4.ma_dvi != "320" && dt_4.ma_dvi != "330" && dt_4.ma_dvi != "350" &&
                   dt_4.ma_dvi != "642" && dt_4.ma_dvi != "380" && dt_4.ma_dvi != "390" && dt_4.ma_dvi != "400" && dt_4.ma_dvi != "290" && dt_4.ma_dvi != "420" &&
                   dt_4.ma_dvi != "430" && dt_4.ma_dvi != "440" && dt_4.ma_dvi != "460" && dt_4.ma_dvi != "500" && dt_4.ma_dvi != "220" && dt_4.ma_dvi != "340" &&
                   dt_4.ma_dvi != "660" && dt_4.ma_dvi != "550" && dt_4.ma_dvi != "510" && dt_4.ma_dvi != "511" && dt_4.ma_dvi != "512" && dt_4.ma_dvi != "513" &&
                   dt_4.ma_dvi != "580" && dt_4.ma_dvi != "240" && dt_4.ma_dvi != "610" && dt_4.ma_dvi != "590" && dt_4.ma_dvi != "570" && dt_4.ma_dvi != "100" &&
                   dt_4.ma_dvi != "820" || dt_4.ma_dvi == "480")
                    {
                        next_cell(gr_lke, b_so_cot);
                    }
                    else
                    {
                        // When the ng_phat column is hidden, the payer check is skipped.
                        if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden == true) { next_cell(gr_lke, b_so_cot); }
                        else
                        {
                            if (nv_gn == "")
                            {
                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");
                                return;
                            }
                            // The first character gives the payer kind and the rest is the code,
                            // so "K123" means kind K with code "123". A one-character entry looks
                            // up an empty code.
                            string NNTT = nv_gn.Substring(0, 1);
                            string ma = nv_gn.Substring(1);
                            if (NNTT == "K")
                            {
                                // Ktra xem mã kh đúng ko 
                                int n = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                if (n < 0)
                                {
                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                    return;
                                }
                                next_cell(gr_lke, b_so_cot);

                            }
                            else if (NNTT == "D")
                            {
                                // Kind D is looked up in se.b_dt_dvi first and falls back to
                                // se.b_dt_ma_kh, so a customer code is accepted for D as well.
                                int n = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
                                if (n < 0)
                                {
                                    n = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                    if (n < 0)
                                    {
                                        // Ktra xem mã kh đúng ko 
                                        MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                        return;
                                    }
                                    next_cell(gr_lke, b_so_cot);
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
                }
                else
                {
                    // Any other payment type moves on without a check.
                    next_cell(gr_lke, b_so_cot);
                }
            }
            catch
            {
                // Covers exceptions such as a null pt_tt value, with the same message as an
                // unknown staff code.
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }
        }
        // ktra so tuyen phat
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd dt_4 = se.Fse_KTRA();
            try
            {
                string nv_gn = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Only the exact, case-sensitive strings "LP" and "EMS" are accepted.
                if (nv_gn != "LP" & nv_gn != "EMS")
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

        private void P_LKE()
        {
            int ngay = 0;
            // A date containing "/" is converted from its first 10 characters by chuyen.CNG_SO.
            if (ngay_nh.Text.Contains("/"))
            {
                ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }

            else
            {
                // Otherwise the text is treated as ddMMyyyy digits and reordered into a yyyyMMdd
                // number. Shorter text throws, and this method has no handler for it.
                ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }

            object[] p_1 = new object[] { ngay.ToString() };
            // The date number is passed as a string, and the first table of the result is bound to
            // gr_ctu.
            DataSet dt = dbsql.Fds_LKE(p_1, "CPN_CTU_LKE");

            DataTable dt_ctu = dt.Tables[0];

            gr_ctu.DataSource = dt_ctu;

            for (int j = 0; j < gr_ctu.Rows.Count; j++)
            {
                if (gr_ctu.Rows[j].Cells["ma_tke"].Value.ToString() != "0")
                {
                    // Rows whose ma_tke is not "0" are shaded cyan. The same index j is used on
                    // gr_ctu.Rows and DisplayLayout.Rows.
                    gr_ctu.DisplayLayout.Rows[j].CellAppearance.BackColor = Color.Cyan;
                }

            }

        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Resets the voucher through ctu_moi, then opens ten_ctu for a new name and selects
            // the first ma_bcuoc item.
            ctu_moi();
            ten_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ten_ctu.Focus();
            ma_bcuoc.SelectedIndex = 0;
            // Reloads se.b_dt_dv. The cached b_dv and b_ma_dv are not reset here, so ktra_bs and
            // ktra_dv keep using the list built earlier.
            se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
        }
    }
}
