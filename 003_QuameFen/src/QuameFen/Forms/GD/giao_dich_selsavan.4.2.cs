/*
 * Validates and fills the cells of the active row in the gr_lke entry grid one at a time, and
 * reloads the voucher list for the chosen date. Each ktra_* handler reads the active row's cell
 * named by b_cot, checks it against lookup tables such as se.b_dt_sp, se.b_dt_dv, se.b_dt_cbo and
 * se.b_dt_ma_kh, shows a name or list in ten_huyen, and calls next_cell to move on when the value
 * passes. On a bad value it shows a MessageBox and does not move, so the user stays on that cell.
 * ktra_lbp, ktra_bill_dtac and ktra_bs fill the cached strings b_sp/b_ma_sp and b_dv/b_ma_dv the
 * first time they run, and ktra_loai_bp and ktra_dv rely on those codes being there. Several rules
 * depend on the unit code returned by se.Fse_KTRA().ma_dvi, and ktra_dthu recomputes the fee
 * breakdown backwards from the revenue that was typed in.
 */
#region LIBRARY

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;
using Cthuvien;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.Security.Cryptography;
using Infragistics.Shared;
using Microsoft.Win32;
using System.Resources;
using DevComponents.DotNetBar.Controls;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using Cthuvien;
using QuameFen.Forms.report;
using System.Net.NetworkInformation;
using System.Net.Http;
using DevComponents.DotNetBar.SuperGrid;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevComponents.AdvTree;

#endregion

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        #region Khai bao ham

        /// <summary>
        /// Checks the code in cell b_cot against the "ma" column of dr_tinh. On a match it shows
        /// that row's "ten" in ten_huyen, moves to the next cell and writes the code back into the
        /// cell. On no match it shows an error and the cell keeps what was typed.
        /// </summary>
        private void P_KTRA_QT(UltraGrid gr, string b_cot)
        {
            int c_kt = 0;
            string a = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
            try
            {
                // A selected row in the dr_den dropdown takes priority over the typed text. If
                // there is no selection, the exception is swallowed and the typed, trimmed text is
                // checked instead.
                a = dr_den.SelectedRow.Cells["ma"].Text;
            }
            catch
            {

            }
            // Linear scan that stops at the first row whose "ma" equals the code exactly, with
            // case and spacing significant.
            for (int i = 0; i < dr_tinh.Rows.Count; i++)
            {
                if (dr_tinh.Rows[i].Cells["ma"].Value.ToString() == a)
                {
                    next_cell(gr, b_so_cot);
                    ten_huyen.Text = dr_tinh.Rows[i].Cells["ten"].Value.ToString() + "  ";
                    c_kt = 1;
                    break;
                }
            }
            if (c_kt == 0)
            {
                MessageBox.Show("Lỗi: mã nước không hợp lệ");
            }
            else
            {
                // Reached only after a match, so the cell never receives a code that is missing
                // from dr_tinh.
                gr.ActiveRow.Cells[b_cot].Value = a;
            }
        }

        /// <summary>
        /// Shows the list of item types in ten_huyen and fills the b_sp/b_ma_sp cache on first use.
        /// It does not call next_cell, so moving on is left to the caller.
        /// </summary>
        private void ktra_lbp(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                se.se_nsd se_n;
                // b_sp doubles as the cache flag. If se.b_dt_sp has no rows, b_sp stays empty and
                // the list is rebuilt on the next call.
                if (b_sp == "")
                {
                    DataTable b_dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int io = 0; io < b_dt.Rows.Count; io++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt.Rows[io]["ma"].ToString() + "-" + b_dt.Rows[io]["ten"].ToString() + "; ";
                        // Each code is prefixed with a comma and one closing comma is added after
                        // the loop, so codes A and B give ",A,B,". ktra_loai_bp needs exactly this
                        // format for its whole-code match.
                        b_ma_sp = b_ma_sp + "," + b_dt.Rows[io]["ma"].ToString();
                    }
                    b_sp = ten_huyen.Text;
                    b_ma_sp = b_ma_sp + ",";
                }
                else
                {
                    ten_huyen.Text = b_sp;
                }
                se_n = se.Fse_KTRA();
                // For these three units, the name of the customer in gr_lke's active row (column
                // ma_kh, looked up in se.b_dt_ma_kh) is put in front of the list. If the customer
                // is not found, only the list is shown.
                if ((se_n.ma_dvi == "610") || (se_n.ma_dvi == "611") || (se_n.ma_dvi == "590"))
                {
                    string ch = gr_lke.ActiveRow.Cells["ma_kh"].Value.ToString();
                    int j = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ch);
                    if (j >= 0)
                    {
                        ten_huyen.Text = se.b_dt_ma_kh.Rows[j]["ten"].ToString() + " : " + ten_huyen.Text;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Sai mã bưu phẩm");
            }

        }

        /// <summary>
        /// Same first-use caching of b_sp/b_ma_sp as ktra_lbp, but it always moves to the next cell
        /// afterwards, unless reading se.b_dt_sp throws.
        /// </summary>
        private void ktra_bill_dtac(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";

                if (b_sp == "")
                {
                    DataTable b_dt = se.b_dt_sp.Copy();
                    ten_huyen.Text = "";
                    for (int io = 0; io < b_dt.Rows.Count; io++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt.Rows[io]["ma"].ToString() + "-" + b_dt.Rows[io]["ten"].ToString() + "; ";
                        b_ma_sp = b_ma_sp + "," + b_dt.Rows[io]["ma"].ToString();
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
        /// Accepts an item type only if it is in b_ma_sp. This list is filled by ktra_lbp or
        /// ktra_bill_dtac, so one of them has to have run first.
        /// </summary>
        private void ktra_loai_bp(UltraGrid gr, string b_cot)
        {
            try
            {
                string ch = gr.ActiveRow.Cells[b_cot].Text.ToString().Trim();
                // An empty cell is accepted silently and focus is not moved.
                if (ch == "") return;                    
                // Wrapping the code in commas stops partial matches: with b_ma_sp ",AB,C,", "A" is
                // rejected while "AB" and "C" pass.
                if (!(b_ma_sp.Contains( "," + ch  + ",")))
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
        /// Checks a comma-separated list of service codes in upper case. Each code must be either
        /// in b_ma_dv (filled by ktra_bs) or declared for this item number in the table that
        /// bang.Fdt_LOC returns from se.dv_gt. It then recomputes the extra charges through
        /// cuoc_bs1.
        /// </summary>
        private void ktra_dv(UltraGrid gr, string b_cot)
        {
            try
            {
                string s = gr.ActiveRow.Cells[b_cot].Text.Trim().ToUpper();

                se.se_nsd se_n = se.Fse_KTRA();
                if (se_n.ma_dvi == "570")
                {
                    // This is a substring test on the whole list, so "01,13,05" is rejected while
                    // "13,01" and "01,05,13" pass.
                    if (s.ToString().Contains("01,13"))
                    { MessageBox.Show("Lỗi: dịch vụ " + s); return; }
                }  

                string so = gr.ActiveRow.Cells["so_hieu"].Text.Trim();
                string ma = gr.ActiveRow.Cells["ma_kh"].Text.Trim();

                // Entries are not trimmed before lookup, so a space after a comma stays part of
                // the code being searched for.
                string[] m_n = Regex.Split(s, ",");

                // Kie tra co khai bao dich vu chua .
                DataTable dv_l = new DataTable();               
                DataTable dv_l_cod = new DataTable();
                se.se_nsd se_n1;
                if (s.Trim() != "")
                {
                    // If filtering fails, the exception is dropped and dv_l stays an empty table,
                    // so only b_ma_dv can accept a code.
                    try
                    {
                        dv_l = bang.Fdt_LOC(se.dv_gt, "so_hieu", so);
                    }
                    catch
                    { }
                    try
                    {
                        dv_l_cod = bang.Fdt_LOC(se.cod, "so_hieu", so);
                    }
                    catch
                    { }
                    for ( int l = 0;l< m_n.Length;l++)
                    {                        
                        if (m_n[l].Trim() != "")
                        {
                            // Unknown codes stop at the first failure. The grid keeps the text and
                            // cuoc_bs1 is not called for a list with an undeclared code.
                            if (!b_ma_dv.Contains(string.Format(",{0},", m_n[l])) && bang.Fi_TIM_ROW(dv_l, "ma", m_n[l]) < 0)
                            {
                                // COD is let through even when it is not declared; its fee is
                                // handled by ktra_cod.
                                if (m_n[l] == "COD") continue;
                                MessageBox.Show(string.Format("Lỗi: dịch vụ {0} chưa khai báo", m_n[l]));
                                return;
                            }
                        }
                    }
                    // Runs only when the list is non-empty and every code passed.
                    cuoc_bs1();
                }
                se_n1 = se.Fse_KTRA();
                // For unit 520, the names of recognised codes from se.b_dt_dv are appended to the
                // existing ghi_chu note, each after a comma. Note "x" with code 01 named Y becomes
                // "x,Y", and running the check again appends the names again.
                if (se_n1.ma_dvi == "520")
                {
                    string s1 = gr.ActiveRow.Cells["ghi_chu"].Text.Trim();                    
                    DataTable dt_n=se.b_dt_dv.Copy();
                    for (int tt = 0; tt<m_n.Length;tt++)
                    {                        
                        int c_so = bang.Fi_TIM_ROW(dt_n, "ma", m_n[tt].ToString());
                        if (c_so >= 0)
                        {
                            s1 = s1 + "," + dt_n.Rows[c_so]["ten"].ToString();
                        }
                    }
                    gr.ActiveRow.Cells["ghi_chu"].Value = s1;
                }
                // Moves on only while b_loi_dv is empty, and moves gr_lke rather than the gr
                // passed in.
                if (b_loi_dv == "") next_cell(gr_lke, b_so_cot);
            }
            catch(Exception e)
            {
                MessageBox.Show("Lỗi: dịch vụ " + e.Message);
            }
        }
        /// <summary>
        /// Sets the COD amount and its fees. An empty or zero amount resets the COD fields and
        /// recomputes the extra charges, and a non-zero amount is passed to tinh_cuoc_cod. Parse
        /// errors, including values above int.MaxValue, end in the catch with the exception text
        /// shown.
        /// </summary>
        private void ktra_cod(UltraGrid gr, string b_cot)
        {
            try
            {
                // Empty is treated the same as "0", and the cell is normalised to "0" first.
                if ((gr.ActiveRow.Cells[b_cot].Text.Trim() == "") || (gr.ActiveRow.Cells[b_cot].Text.Trim() == "0"))
                {
                    gr.ActiveRow.Cells[b_cot].Value = "0";

                    // When vung_sau is filled, both COD fee fields are zeroed and only the service
                    // fees from cuoc_bs_temp go into cuoc_bs and cuoc_phat_bs.
                    if (gr.ActiveRow.Cells["vung_sau"].Text.Trim() != "")
                    {
                        b_tem_cuoc_cod = 0;
                        b_tem_cuoc_cod_dtac = 0;
                        cuoc_bs_temp();
                        double s_m = 0;
                        s_m = s_m + b_tem_cuoc_dv;
                        double s_m1 = 0;
                        s_m1 = s_m1 + b_tem_cuoc_dv_dtac;
                        
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = s_m;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = s_m1;
                    }
                    else
                    {
                        // Here the cell has just been set to "0", so tinh_cuoc_cod gets zero. The
                        // sums then add whatever COD fees it leaves in b_tem_cuoc_cod and
                        // b_tem_cuoc_cod_dtac to the service fees.
                        int s = int.Parse(gr.ActiveRow.Cells[b_cot].Text);
                        tinh_cuoc_cod(s);
                        cuoc_bs_temp();
                        double s_m=0;
                        double s_m1=0;
                        s_m = b_tem_cuoc_dv + b_tem_cuoc_cod;
                        s_m1 = b_tem_cuoc_dv_dtac + +b_tem_cuoc_cod_dtac;
                        gr_lke.ActiveRow.Cells["cuoc_bs"].Value = s_m;
                        gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = s_m1;

                    }
                    // Phi cod
                    gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                    // With no COD amount, the invoice and COD fields are cleared so they do not
                    // keep values from an earlier entry.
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
                    // Thousand separators are removed before parsing, so "1,500,000" becomes
                    // 1500000. A decimal point or other text throws a FormatException and is
                    // reported by the catch.
                    int s = int.Parse(gr.ActiveRow.Cells[b_cot].Text.Replace(",",""));
                    tinh_cuoc_cod(s);
                    next_cell(gr_lke, b_so_cot);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: COD " + e.Message);
            }
        }
        /// <summary>
        /// Fills the b_dv/b_ma_dv service cache from se.b_dt_dv on first use and shows the list in
        /// ten_huyen. ktra_dv uses b_ma_dv for its ",code," membership test.
        /// </summary>
        private void ktra_bs(UltraGrid gr, string b_cot)
        {
            try
            {
                ten_huyen.Text = "";
                if (b_dv == "")
                {
                    DataTable b_dt = se.b_dt_dv.Copy();
                    ten_huyen.Text = "";
                    for (int io = 0; io < b_dt.Rows.Count; io++)
                    {
                        ten_huyen.Text = ten_huyen.Text + b_dt.Rows[io]["ma"].ToString() + "-" + b_dt.Rows[io]["ten"].ToString() + "; ";
                        // Builds ",01,02," in the same comma-wrapped form as b_ma_sp.
                        b_ma_dv = b_ma_dv + "," + b_dt.Rows[io]["ma"].ToString();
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
        /// When the typed revenue dthu differs from tong_cuoc + vat, it splits dthu into net charge
        /// and VAT. It then splits the net charge into the main fee cuoc_chinh and the surcharge
        /// p_phi, leaving the extra charge cuoc_bs as it is. It also writes the converted revenue
        /// dthu_qd into gr_lke.
        /// </summary>
        private void ktra_dthu(UltraGrid gr, string b_cot)
        {

            se.se_nsd se_n = se.Fse_KTRA();

            double ccc = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_chinh"].Text.Trim());
            double cbs = chuyen.OBJ_N(gr.ActiveRow.Cells["cuoc_bs"].Text.Trim());
            double p_p = chuyen.OBJ_N(gr.ActiveRow.Cells["p_phi"].Text.Trim());
            double k_b = 0;
            double tongc = chuyen.OBJ_N(gr.ActiveRow.Cells["tong_cuoc"].Text.Trim());
            double vatt = chuyen.OBJ_N(gr.ActiveRow.Cells["vat"].Text.Trim());
            string huyen1 = gr.ActiveRow.Cells["huyen"].Text.Trim();
            double dthu = chuyen.OBJ_N(gr.ActiveRow.Cells["dthu"].Text.Trim());
            double ppza = 0;
            double b_vat_n = 0;
            // The date text is turned into a number by chuyen.CNG_SO. Values below 20230700 use a
            // 10% rate and all others use 8%.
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

            b_vat_n = b_vat / 100;
            try
            {
                // A difference of 1 or less is treated as rounding, and the stored breakdown is
                // kept.
                if (Math.Abs(dthu - (tongc + vatt)) > 1)
                {
                    if (b_vat > 0)
                    {
                        if (chk_vat.Checked)
                        {
                            if (ma_nt.Text == "VND")
                            {
                                // For a rate r, vatt = dthu*r/(1+r) and tongc = dthu/(1+r). With r
                                // = 0.08 and dthu = 108000, this gives vatt 8000 and tongc 100000.
                                // VND rounds to whole units and other currencies to 4 decimals.
                                vatt = Math.Round((dthu / (10 + (b_vat_n) * 10)) * (b_vat_n) * 10, 0, MidpointRounding.AwayFromZero);
                                tongc = Math.Round((dthu / (10 + (b_vat_n) * 10)) * (10), 0, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                vatt = Math.Round((dthu / (10 + (b_vat_n) * 10)) * (b_vat_n) * 10, 4, MidpointRounding.AwayFromZero);
                                tongc = Math.Round((dthu / (10 + (b_vat_n) * 10)) * (10), 4, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            // With the VAT box unchecked, the whole revenue counts as net charge.
                            vatt = 0;
                            tongc = dthu - vatt;
                        }
                    }
                    else
                    {
                        tongc = dthu;
                        if (ma_nt.Text == "VND")
                        {
                            vatt = Math.Round((dthu / (10 + (b_vat_n) * 10)) * (b_vat_n) * 10, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            vatt = Math.Round((dthu / (10 + (b_vat_n) * 10)) * (b_vat_n) * 10, 4, MidpointRounding.AwayFromZero);
                        }
                    }
                    // Whatever the extra charge does not cover is left for the main fee and the
                    // surcharge.
                    p_p = tongc - cbs;
                    // The & evaluates both sides, and both must hold.
                    if (se_n.ma_dvi == "710" & tn_qt.Text == "QT")
                    {
                        P_HOI_PPNL();
                    }
                    // k_b is a surcharge share of the extra charge, taken only when both ppnl_dv
                    // and ppnl_cod are "C". If only ppnl_dv is "C", k_b stays at its initial 0.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            k_b = Math.Round(cbs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }

                    }
                    else
                    {
                        k_b = 0;
                    }
                    // Taking k_b out makes the main fee derive only from the part not tied to the
                    // extra charge.
                    p_p = p_p - k_b;
                    int l_t = 4;
                    // Decimals for non-VND main fees: 2 for unit 231, otherwise 4.
                    if (se_n.ma_dvi == "231") l_t = 2;
                    if (ma_nt.Text == "VND")
                    {

                        // tinh lai cuoc chinh
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            // The main fee is the base that the b_phu_phi percent surcharge sits
                            // on. With p_p 110000 and b_phu_phi 10, ccc is 100000.
                            ccc = Math.Round(p_p / (1 + (b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (huyen1 == "1")
                            {
                                // When huyen is "1", a 20% uplift is part of the main fee. With
                                // p_p 130000 and b_phu_phi 10, ccc = 130000/1.3*1.2 = 120000.
                                ccc = Math.Round(p_p / (1.2 + (b_phu_phi / 100)) * 1.2, 0, MidpointRounding.AwayFromZero);
                            }
                            else ccc = Math.Round(p_p / (1 + (b_phu_phi / 100)), 0, MidpointRounding.AwayFromZero);
                        }
                    }
                    else ccc = Math.Round(p_p / (1 + (b_phu_phi / 100)), l_t, MidpointRounding.AwayFromZero);

                    // This works out to tongc - cbs - ccc, because k_b was subtracted before and
                    // is added back. The three fees therefore always add up to tongc.
                    p_p = k_b + p_p - ccc;
                    gr.ActiveRow.Cells["p_phi"].Value = p_p;

                    gr.ActiveRow.Cells["cuoc_chinh"].Value = ccc;

                    gr.ActiveRow.Cells["tong_cuoc"].Value = tongc;
                    gr.ActiveRow.Cells["vat"].Value = vatt;
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }      
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                    }
                }
                // Runs whether or not the breakdown was recomputed. USD revenue is converted at
                // rate b_tg and rounded to whole units, and other currencies are copied as they
                // are.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
                // b_enter decides whether this check also moves focus.
                if (b_enter) next_cell(gr, b_so_cot);
            }
            catch
            {
                MessageBox.Show("Lỗi: Mã dịch vụ");
            }

        }
        /// <summary>
        /// Checks the payer field according to the payment method pt_tt. "T" needs a staff code
        /// from se.b_dt_cbo. "P" needs, for units outside the listed codes, a prefixed payer code.
        /// Any other method moves on at once. Every exception, including a null pt_tt, shows the
        /// same staff-code error.
        /// </summary>
        private void ktra_nv_gn(UltraGrid gr, string b_cot)
        {
            se.se_nsd se_n = se.Fse_KTRA();
            try
            {
                ten_huyen.Text = "";
                string ch = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());

                // A typed code that is missing from se.b_dt_cbo shows an error and focus stays
                // put.
                if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "T")
                {
                    if (ch == "")
                    {
                        MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                        return;
                    }

                    if (ch != "")
                    {


                        int j = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", ch);
                        if (j < 0)
                        {
                            MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
                        }
                        else
                        {
                            ten_huyen.Text = se.b_dt_cbo.Rows[j]["ten"].ToString();
                            next_cell(gr_lke, b_so_cot);

                        }
                    }
                }
                else
                {
                    if (gr.ActiveRow.Cells["pt_tt"].Value.ToString() == "P")
                    {
                        // Units in this list skip the payer check for method "P" and move on.
                        if (!( (se_n.ma_dvi == "650") || (se_n.ma_dvi == "680") || (se_n.ma_dvi == "681") || (se_n.ma_dvi == "682") || (se_n.ma_dvi == "683") || (se_n.ma_dvi == "260") || (se_n.ma_dvi == "261") || (se_n.ma_dvi == "262") || (se_n.ma_dvi == "710") || (se_n.ma_dvi == "720") || (se_n.ma_dvi == "630") || (se_n.ma_dvi == "631") || (se_n.ma_dvi == "730") || (se_n.ma_dvi == "740") || (se_n.ma_dvi == "170") || (se_n.ma_dvi == "171") || (se_n.ma_dvi == "172") || (se_n.ma_dvi == "680") || (se_n.ma_dvi == "681") || (se_n.ma_dvi == "682") || (se_n.ma_dvi == "683") || (se_n.ma_dvi == "684") || (se_n.ma_dvi == "685") || (se_n.ma_dvi == "686") || (se_n.ma_dvi == "687") || (se_n.ma_dvi == "688") || (se_n.ma_dvi == "689") || (se_n.ma_dvi == "690") || (se_n.ma_dvi == "691") || (se_n.ma_dvi == "760") || (se_n.ma_dvi == "144") || (se_n.ma_dvi == "141") || (se_n.ma_dvi == "148") || (se_n.ma_dvi == "140") || (se_n.ma_dvi == "180") || (se_n.ma_dvi == "181") || (se_n.ma_dvi == "182") || (se_n.ma_dvi == "183") || (se_n.ma_dvi == "184") || (se_n.ma_dvi == "110") || (se_n.ma_dvi == "120") || (se_n.ma_dvi == "150") || (se_n.ma_dvi == "190") || (se_n.ma_dvi == "641") || (se_n.ma_dvi == "280") || (se_n.ma_dvi == "300") || (se_n.ma_dvi == "260") || (se_n.ma_dvi == "310") || (se_n.ma_dvi == "320") || (se_n.ma_dvi == "330") || (se_n.ma_dvi == "350") || (se_n.ma_dvi == "642") || (se_n.ma_dvi == "380") || (se_n.ma_dvi == "390") || (se_n.ma_dvi == "400") || (se_n.ma_dvi == "290") || (se_n.ma_dvi == "420") || (se_n.ma_dvi == "430") || (se_n.ma_dvi == "440") || (se_n.ma_dvi == "460") || (se_n.ma_dvi == "500") || (se_n.ma_dvi == "220") || (se_n.ma_dvi == "340") ||  se_n.ma_dvi == "660" || 
                            (se_n.ma_dvi == "550" || (se_n.ma_dvi == "510" ||  (se_n.ma_dvi == "580" ||
                            (se_n.ma_dvi == "240" ||  (se_n.ma_dvi == "610" ||  (se_n.ma_dvi == "590" ||  (se_n.ma_dvi == "570" ||
                            (se_n.ma_dvi == "100" ||  (se_n.ma_dvi == "820" ||  (se_n.ma_dvi == "480" || se_n.ma_dvi == "150")))))))) ))))
                            
                        {
                            next_cell(gr_lke, b_so_cot);
                        }
                        else
                        {

                            // If the ng_phat column is hidden, there is nothing to check for this
                            // layout, so it moves on.
                            if (gr_lke.DisplayLayout.Bands[0].Columns["ng_phat"].Hidden) { next_cell(gr_lke, b_so_cot); return; }
                            if (ch == "")
                            {
                                MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-Đơn vị, Đối tác;K-Khách hàng; ");                                                                
                                return;
                            }
                            // The first character picks the table and the rest is the code. "K"
                            // looks in the customer table and "D" looks in the units table, so
                            // "K123" searches se.b_dt_ma_kh for "123".
                            string dvHe = ch.Substring(0, 1);
                            string ma = ch.Substring(1);
                            if (dvHe == "K")
                            {
                                int j = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                if (j < 0)
                                {
                                    MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                    return;
                                }
                                else
                                {
                                    next_cell(gr_lke, b_so_cot);
                                }
                            }
                            else if (dvHe == "D")
                            {
                                
                                int j = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", ma);
                                if (j < 0)
                                {
                                    // A "D" code that is not a unit is also accepted if it is a
                                    // customer code.
                                    j= bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma);
                                    if (j < 0)
                                    {
                                        MessageBox.Show("Lỗi:Chưa khai báo đối tượng thu hộ");
                                        return;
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
                        next_cell(gr_lke, b_so_cot);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Lỗi:Mã nhân viên chưa khai báo");
            }

        }
        /// <summary>
        /// Accepts only the exact upper-case strings "LP" or "EMS" as the delivery route, then
        /// moves to the next cell.
        /// </summary>
        private void ktra_nv_phat(UltraGrid gr, string b_cot)
        {
            se.se_nsd se_n = se.Fse_KTRA();
            try
            {
                string ch = chuyen.OBJ_S(gr.ActiveRow.Cells[b_cot].Text.Trim());
                // Both comparisons are evaluated, and any other text, including an empty one, is
                // rejected without moving focus.
                if (ch != "LP" & ch != "EMS")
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

        // Reload grid
        private void P_LKE()
        {
            // Reloads gr_ctu with the vouchers for the date in ngay_nh through the CPN_CTU_LKE
            // procedure, and colours rows cyan where ma_tke is not "0".
            int c_ngay = 0;
            // Text containing "/" is converted by chuyen.CNG_SO. Plain digits in ddMMyyyy order
            // are rearranged into the integer yyyyMMdd, and this throws if there are fewer than 8
            // characters.
            if (ngay_nh.Text.Contains("/"))
            {
                c_ngay = chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0, 10));
            }
            else
            {
                c_ngay = int.Parse(ngay_nh.Text.Substring(4, 4) + ngay_nh.Text.Substring(2, 2) + ngay_nh.Text.Substring(0, 2));
            }
            object[] pasd5 = { c_ngay.ToString() };
            // The date goes as a single string parameter, and only the first table of the result
            // is shown.
            DataSet ds100 = dbsql.Fds_LKE(pasd5, "CPN_CTU_LKE");
            DataTable d_ctu = ds100.Tables[0];
            gr_ctu.DataSource = d_ctu;
            for (int h = 0; h < gr_ctu.Rows.Count; h++)
            {
                if (gr_ctu.Rows[h].Cells["ma_tke"].Value.ToString() != "0")
                {
                    // Rows are coloured by the same index in gr_ctu.Rows and DisplayLayout.Rows,
                    // so the grid is expected to be unsorted and unfiltered right after binding.
                    gr_ctu.DisplayLayout.Rows[h].CellAppearance.BackColor = System.Drawing.Color.Cyan;

                }
            }
        }
        #endregion
    }
}
