/*
 * Part of the giao_dich_900 form: works out charges for the active row of gr_lke and handles
 * several of the form's control events. tinh_cuoc_chinh and tinh_cuoc_bs run lookups through
 * dbsql.Fdt_LKE and hand the result back to their caller. The three COD methods run the
 * CPN_MA_COD_* lookups twice, once for the customer and once for a partner code, and write the
 * thu_ho and chuyen_tien values straight into grid cells. tinh_cuoc_cod_tem stores its totals in
 * the fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, and tinh_cuoc_cod resets those fields to
 * zero. luu_cod packs one COD record into a row and merges it into se.ket_qua. Most methods need
 * gr_lke.ActiveRow or ActiveCell to be set before they are called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Linq;
using QuameFen.Classes;
using DevComponents.DotNetBar;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_900 : fnhap
    {
        /// <summary>
        /// Returns the main charge as text, taken from the first cell of CPN_GTRI_CUOC_CHINH_1, or
        /// an empty string when the lookup returns no rows. The zone value b_cv comes first from
        /// khaithac.cuoc_vung and is then passed on with the rate table, part type and weight.
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string mm;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            string b_ma_dvi = se.ma_dvi;
            // The charge type stays "K" unless the "vung_sp" setting reads "C". In that case the
            // part type b_lbp is used as the charge type.
            string b_lcuoc = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_lcuoc = b_lbp;
            }
            int tinh_nt = 0;
            // Only a b_huyen of exactly "1" sets the flag passed to cuoc_vung. Any other text,
            // including an empty string, leaves it at 0.
            if (b_huyen == "1") tinh_nt = 1;
            string b_cv = QuameFen.Classes.khaithac.cuoc_vung(1, b_lcuoc, b_ma_dvi, b_tinh, tinh_nt, 0, b_ma_kh);
            object[] pp = { b_bcuoc, b_lbp, b_kl, b_cv };
            DataTable dt = dbsql.Fdt_LKE(pp, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0)
                mm = dt.Rows[0][0].ToString();
            else
                mm = ""; return mm;
        }

        /// <summary>
        /// Returns the lookup for the parameter string b_tso. An empty b_tso skips the query and
        /// returns a new DataTable with no columns and no rows, so callers must check Rows.Count
        /// before indexing.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable dt = new DataTable();
            if (b_tso != "")
            {
                object[] ps = { b_tso };
                dt = dbsql.Fdt_LKE(ps, "CPN_TSC_GT");
            }
            return dt;
        }

        /// <summary>
        /// Fills the COD cells of the active row for the amount b_tien_cod and prepends a "Thu ...;
        /// " note to ghi_chu. It first resets the shared fields b_tem_cuoc_cod and
        /// b_tem_cuoc_cod_dtac to zero, so totals left by tinh_cuoc_cod_tem do not carry over. An
        /// amount of zero or less clears the COD cells instead.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable dt_cod = new DataTable();
                DataTable dt_cod_dtac = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string b_ma_dtac = "0";
                string b_ma_dvi = "";
                // If ma_bcuoc has no selection, SelectedValue.ToString() throws. The empty catch
                // then leaves the partner code as "".
                try
                {
                    b_ma_dvi = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {

                }
                // For login units in this list, the partner code sent to the second lookup is
                // replaced by "TUPHAT"; unit 630 gets "ASEAN" instead. Every other unit keeps the
                // ma_bcuoc value.
                if (se.ma_dvi == "150" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" || se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "650" || se.ma_dvi == "760" || se.ma_dvi == "144" || se.ma_dvi == "141" || se.ma_dvi == "140" || se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" || se.ma_dvi == "190" || se.ma_dvi == "641" || se.ma_dvi == "280" || se.ma_dvi == "300" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "290" || se.ma_dvi == "650" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" || se.ma_dvi == "631" || se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" || se.ma_dvi == "590" || se.ma_dvi == "570" || se.ma_dvi == "100" || se.ma_dvi == "820" || se.ma_dvi == "480" || se.ma_dvi == "150") b_ma_dvi = "TUPHAT";
                if (se.ma_dvi == "630") b_ma_dvi = "ASEAN";
                try
                {
                    object[] p_cod = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    object[] p_cod1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] p_cod2 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, b_lbp };
                    // All three parameter sets are built up front, and the login unit picks one of
                    // them. Unit 520 sends the ngay_nh date, converted by chuyen.CNG_SO, as a
                    // sixth argument to CPN_MA_COD_LS_CT. Units 180 to 185 and 300 send the part
                    // type to CPN_MA_COD_SP_CT. Every other unit uses CPN_MA_COD_CT with five
                    // arguments.
                    if (se.ma_dvi == "520")
                    {
                        dt_cod = dbsql.Fdt_LKE(p_cod1, "CPN_MA_COD_LS_CT");
                    }
                    else if (se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi == "185" || se.ma_dvi == "300")
                    {
                        dt_cod = dbsql.Fdt_LKE(p_cod2, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        dt_cod = dbsql.Fdt_LKE(p_cod, "CPN_MA_COD_CT");
                    }
                    //Dtac
                    object[] p_cod_dtac = { b_ma_dvi, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    dt_cod_dtac = dbsql.Fdt_LKE(p_cod_dtac, "CPN_MA_COD_CT");
                    //Dtac
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // CUOC DV
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_cod.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_cod.Rows[0]["chuyen_tien"].ToString();
                    // A partner lookup with no rows falls back to "0" in both partner cells
                    // instead of ending the method.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod_dtac.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_cuoc_bs = 0;
                    double b_cuoc_bs_dtac = 0;
                    int b_cuoc = 0;
                    int b_cuoc_dtac = 0;
                    // cuoc_bs_temp runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read
                    // below. Whatever it leaves in those fields is added to the COD charges.
                    cuoc_bs_temp();
                    try
                    {
                        // The COD charge is thu_ho plus chuyen_tien, for example 15000 + 5000 =
                        // 20000. If either value does not parse as an int, the charge stays 0.
                        b_cuoc = int.Parse(dt_cod.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        b_cuoc_dtac = int.Parse(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {

                    }
                    // Extra charge = service total + COD total. For example, b_tem_cuoc_dv 10000
                    // plus b_cuoc 20000 writes 30000 to cuoc_bs; the partner total goes to
                    // cuoc_phat_bs.
                    b_cuoc_bs = b_tem_cuoc_dv + b_cuoc;
                    b_cuoc_bs_dtac = b_tem_cuoc_dv_dtac + b_cuoc_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_bs_dtac;
                    string b_gc = "";
                    // For the units in this list, the note prefix is tien_hd formatted by
                    // chuyen.CH_CSO with a leading space. Units 150 and 550 build the prefix but
                    // never write it.
                    if (se.ma_dvi == "200" || se.ma_dvi == "740" || se.ma_dvi == "741" || se.ma_dvi == "730" || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" || se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" || se.ma_dvi == "760" || se.ma_dvi == "144" || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" || se.ma_dvi == "190" || se.ma_dvi == "280" || se.ma_dvi == "300" || se.ma_dvi == "260" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" || se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" || se.ma_dvi == "590" || se.ma_dvi == "570" || se.ma_dvi == "100" || se.ma_dvi == "820")
                    {
                        b_gc = " Thu " + chuyen.CH_CSO(Convert.ToString(gr_lke.ActiveRow.Cells["tien_hd"].Value), -1) + "; ";
                        // The prefix is added only if the note does not already contain it.
                        // Running the method again for the same amount therefore does not stack
                        // the prefix.
                        if ((gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(b_gc) == false)
                        {
                            if (se.ma_dvi == "150" || se.ma_dvi == "550")
                            {

                            }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_gc + " " + (gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                        }

                    }
                    else
                    {
                        // For other units, the amount is shown in thousands using integer
                        // division. For example, 250000 gives "Thu 250K; " and 1500 gives "Thu 1K;
                        // ". A tien_hd cell that does not parse throws here and is caught by the
                        // outer catch.
                        b_gc = "Thu " + ((int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString())) / 1000).ToString() + "K; ";
                        if ((gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(b_gc) == false)
                        {
                            if (se.ma_dvi == "150")
                            {

                            }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_gc + " " + (gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                        }

                    }
                    // Every unit except 150 trims the note to its first 99 characters. For a note
                    // shorter than 99 characters, Substring throws and the outer catch leaves the
                    // note untrimmed.
                    if (se.ma_dvi == "150")
                    {

                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = ((gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString()).Substring(0, 99);
                }
                catch (Exception ex) { }

            }
            else
            {
                // With no COD amount, the COD number, amount and all four charge cells are
                // cleared. The ghi_chu note and cuoc_bs are left as they are.
                gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                // CUOC DV
                gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }
        }

        /// <summary>
        /// Reads the COD amount from the active row's "cod" cell, fills the four COD charge cells,
        /// and stores the totals in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. It does not touch
        /// so_cod, tien_hd or the note. When the amount is missing, unparsable or not positive, it
        /// does nothing, and the shared fields keep their earlier values.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            int b_cod = 0;

            try
            {
                b_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch
            {

            }

            if (b_cod > 0)
            {
                DataTable dt_cod = new DataTable();
                DataTable dt_cod_dtac = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ma_dtac = "0";
                string b_ma_dvi = "";
                try
                {
                    b_ma_dvi = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {

                }
                // The partner code is overridden only when the row's bang_cuoc cell is empty or
                // "0". A row with its own rate table keeps the ma_bcuoc value.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (se.ma_dvi == "150" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" || se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "650" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "760" || se.ma_dvi == "144" || se.ma_dvi == "141" || se.ma_dvi == "140" || se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" || se.ma_dvi == "190" || se.ma_dvi == "641" || se.ma_dvi == "280" || se.ma_dvi == "300" || se.ma_dvi == "260" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "350" || se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" || se.ma_dvi == "631" || se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" || se.ma_dvi == "590" || se.ma_dvi == "570" || se.ma_dvi == "100" || se.ma_dvi == "820" || se.ma_dvi == "531" || se.ma_dvi == "480" || se.ma_dvi == "150") b_ma_dvi = "TUPHAT";
                    // Units 530, 533, 534 and 535 map to "VIPTP", an override the other two COD
                    // methods do not have.
                    if (se.ma_dvi == "530" || se.ma_dvi == "533" || se.ma_dvi == "534" || se.ma_dvi == "535") b_ma_dvi = "VIPTP";
                    if (se.ma_dvi == "630") b_ma_dvi = "ASEAN";
                }
                try
                {
                    object[] p_cod = { b_ma_kh, b_cod, b_tinh, b_huyen, b_ma_dtac };
                    // Both lookups use CPN_MA_COD_CT regardless of the unit. Either one returning
                    // no rows throws at Rows[0], and the outer catch then skips every later
                    // assignment, including the shared totals.
                    dt_cod = dbsql.Fdt_LKE(p_cod, "CPN_MA_COD_CT");
                    //Dtac
                    object[] p_cod_dtac = { b_ma_dvi, b_cod, b_tinh, b_huyen, b_ma_dtac };
                    dt_cod_dtac = dbsql.Fdt_LKE(p_cod_dtac, "CPN_MA_COD_CT");
                    //Dtac
                    // CUOC DV
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_cod.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_cod.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        // Total = thu_ho + chuyen_tien. For example, 12000 + 3000 stores 15000 in
                        // b_tem_cuoc_cod.
                        b_tem_cuoc_cod = int.Parse(dt_cod.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {

                    }
                }
                catch (Exception ex) { }
            }
        }

        /// <summary>
        /// Fills the COD cells of the active row from values passed in rather than read from the
        /// grid. It leaves the shared totals and the note alone, and does nothing for an amount of
        /// zero or less.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable dt_cod = new DataTable();
                DataTable dt_cod_dtac = new DataTable();
                // The string "0" fills the fifth argument of both lookups, which the other methods
                // fill with the partner code. The b_ma_dtac parameter is used only as the first
                // argument of the partner lookup.
                string b_ma_dvi = "0";
                if (se.ma_dvi == "150" || se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" || se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" || se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" || se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" || se.ma_dvi == "650" || se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "760" || se.ma_dvi == "144" || se.ma_dvi == "141" || se.ma_dvi == "140" || se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" || se.ma_dvi == "184" || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" || se.ma_dvi == "190" || se.ma_dvi == "641" || se.ma_dvi == "280" || se.ma_dvi == "300" || se.ma_dvi == "260" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" || se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "500" || se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" || se.ma_dvi == "631" || se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" || se.ma_dvi == "590" || se.ma_dvi == "570" || se.ma_dvi == "100" || se.ma_dvi == "820" || se.ma_dvi == "480" || se.ma_dvi == "150") b_ma_dtac = "TUPHAT";
                if (se.ma_dvi == "630") b_ma_dtac = "ASEAN";
                // Any failure in this block, including a lookup with no rows, is swallowed. The
                // cells written before the failure keep their new values.
                try
                {
                    object[] p_cod = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dvi };
                    dt_cod = dbsql.Fdt_LKE(p_cod, "CPN_MA_COD_CT");
                    //Dtac
                    object[] p_cod_dtac = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ma_dvi };
                    dt_cod_dtac = dbsql.Fdt_LKE(p_cod_dtac, "CPN_MA_COD_CT");
                    //Dtac
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // CUOC DV
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt_cod.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt_cod.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();

                }
                catch { }

            }
        }

        /// <summary>
        /// Builds a one-row table of eight string columns; the int arguments are stored through
        /// DataTable's conversion to string. It then merges that row into se.ket_qua, which is a
        /// member of the form because no local se is declared here.
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {

            DataTable p_duc = new DataTable();
            p_duc.Columns.Add("so_hieu", typeof(string));
            p_duc.Columns.Add("so_cod", typeof(string));
            p_duc.Columns.Add("tien_hd", typeof(string));
            p_duc.Columns.Add("so_hd", typeof(string));
            p_duc.Columns.Add("cuoc_cod", typeof(string));
            p_duc.Columns.Add("cuoc_ct", typeof(string));
            p_duc.Columns.Add("cuoc_cod_dtac", typeof(string));
            p_duc.Columns.Add("cuoc_ct_dtac", typeof(string));
            p_duc.Rows.Add();
            p_duc.Rows[0][0] = b_so_hieu;
            p_duc.Rows[0][1] = b_so_cod;
            p_duc.Rows[0][2] = b_tien_cod;
            p_duc.Rows[0][3] = b_so_hd;
            p_duc.Rows[0][4] = b_cuoc_cod;
            p_duc.Rows[0][5] = b_cuoc_ct;
            p_duc.Rows[0][6] = b_cuoc_cod_dtac;
            p_duc.Rows[0][7] = b_cuoc_ct_dtac;
            // AcceptChanges marks the new row as Unchanged before it is handed on to the bang
            // helpers.
            p_duc.AcceptChanges();
            try
            {
                // Existing rows are removed with P_BO_HANG keyed on so_hieu before P_THEM_HANG
                // adds the new row. If either call throws, se.ket_qua is replaced by a standalone
                // copy holding only this record.
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, p_duc);
            }
            catch (Exception ex)
            {
                se.ket_qua = p_duc.Copy();
            }
        }

        /// <summary>
        /// Appends ret_ma_kh's text to the active grid cell, separated by commas. For example, a
        /// cell holding "A1" with ret_ma_kh "B2" becomes "A1,B2", while a blank or whitespace-only
        /// cell is replaced outright. Each raised event appends once more.
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
            {
                gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value + "," + ret_ma_kh.Text;
            }
        }

        private void btn_tt_Click(object sender, EventArgs e)
        {
            // Reuses the cpn_tt window that form2.Ff_MO returns and creates a new one only when it
            // returns null. Setting Owner to this form ties the window to it.
            cpn_tt frm = (cpn_tt)form2.Ff_MO("cpn_tt");
            if (frm == null) frm = new cpn_tt();
            frm.Owner = this;
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// Each of these checkbox handlers passes its own checkbox and gr_lke to chon_cot.
        /// </summary>
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        /// <summary>
        /// Any cell click in gr_ctu calls CHUYEN_HANG with "0" for both arguments.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG("0", "0");
        }

        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // Checking chk_nt hides the exchange-rate label and box.
            if (chk_nt.Checked)
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                // Unchecking chk_nt shows them again and resets the box to the field b_tg, so a
                // rate typed in earlier is overwritten.
                ty_gia.Text = b_tg.ToString();
            }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }
        /// <summary>
        /// A mouse click on the grid or on one of its cells sets b_enter to false. Code that reads
        /// the flag afterwards sees false until something else sets it.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = false;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }
    }
}
