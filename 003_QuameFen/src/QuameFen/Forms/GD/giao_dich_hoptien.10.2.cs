/*
 * Works out delivery charges for the active row of the gr_lke grid and writes them back into its
 * cells, and holds a few small event handlers for the same form. tinh_cuoc_chinh and tinh_cuoc_bs
 * each return the result of one named database lookup through dbsql.Fdt_LKE. The three COD methods
 * each run two lookups of the same kind: one keyed by the row's customer code and one keyed by
 * b_ma_dtac. b_ma_dtac comes from the ma_bcuoc selection, from the caller, or from a fixed value
 * chosen by the user's unit code nsd.ma_dvi. tinh_cuoc_cod and tinh_cuoc_cod_tem also leave their
 * COD totals in the form fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, which other code reads
 * later. luu_cod stores one COD record per so_hieu in the session table se.ket_qua.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using QuameFen.Classes;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
  public partial class giao_dich_hoptien : Cthuvien.fnhap
    {
        /// <summary>
        /// Returns the main charge as a string, or "" when the lookup finds no row. Only the first
        /// column of the first returned row is used.
        /// </summary>
        string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string kq;
            se.se_nsd nsd = se.Fse_KTRA();

            string b_ma_dvi = nsd.ma_dvi;

            // The pricing mode stays "K" unless the "vung_sp" setting reads "C". In that case the
            // row's loai_bp value is passed to cuoc_vung in place of "K".
            string b_htinh = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_htinh = b_lbp;
            }

            int b_hhuyen = 0;
            // Only the exact text "1" sets the district flag. Any other value, including "" or
            // "01", sends 0 to cuoc_vung.
            if (b_huyen == "1") b_hhuyen = 1;
            string b_ma = khaithac.cuoc_vung(1, b_htinh, b_ma_dvi, b_tinh, b_hhuyen, 0, b_ma_kh);

            // Parameter order is bang cuoc, loai_bp, weight, then the region code from cuoc_vung.
            // The lookup receives them by position, so keep this order.
            object[] ps = { b_bcuoc, b_lbp, b_kl, b_ma };
            DataTable dt = dbsql.Fdt_LKE(ps, "CPN_GTRI_CUOC_CHINH_1");
            if (dt.Rows.Count > 0) kq = dt.Rows[0][0].ToString();
            else kq = "";
            return kq;
        }

        /// <summary>
        /// An empty b_tso returns a new DataTable with no columns and no rows, and runs no query.
        /// Callers must therefore check the column count as well as the row count. A null b_tso is
        /// not equal to "", so it still reaches the query.
        /// </summary>
        DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable kq = new DataTable();
            if (b_tso != "")
            {
                object[] ps = { b_tso };
                kq = dbsql.Fdt_LKE(ps, "CPN_TSC_GT");
            }
            return kq;
        }
        /// <summary>
        /// Fills the COD cells of gr_lke.ActiveRow from the amount b_tien_cod, adds the COD fees to
        /// the service fees in cuoc_bs and cuoc_phat_bs, and prefixes the ghi_chu note with a "Thu"
        /// amount. A row must be active, because every path reads or writes ActiveRow. Both
        /// b_tem_cuoc_cod fields are reset to 0 here and this method never sets them again.
        /// </summary>
        void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            // Zero or a negative amount skips all lookups and goes to the else branch at the end,
            // which clears the COD cells.
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string b_ghi_chu_cod = "0";
                string b_ma_dtac = "";
                // With no selection in ma_bcuoc, SelectedValue is null and ToString throws. The
                // empty catch then keeps b_ma_dtac as "".
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }

                // For the listed unit codes, the ma_bcuoc choice is ignored and the second lookup
                // always uses the fixed code TUPHAT. Unit 630 uses ASEAN instead. Units not listed
                // keep whatever ma_bcuoc gave.
                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" ||
                    nsd.ma_dvi == "740" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" ||
                    nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" ||
                    nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" ||
                    nsd.ma_dvi == "691" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" ||
                    nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" || nsd.ma_dvi == "180" ||
                    nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" ||
                    nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" ||
                    nsd.ma_dvi == "641" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" ||
                    nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" ||
                    nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" ||
                    nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" ||
                    nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" ||
                    nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" ||
                    nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" ||
                    nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850") b_ma_dtac = "TUPHAT";

                if (nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi=="262") b_ma_dtac = "TUPHAT";

                if (nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";

                try
                {
                    object[] p_cod = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod };
                    // Three parameter sets are built, but only one is passed to the main lookup.
                    // The set chosen depends on the unit code: unit 520 adds the entry date from
                    // ngay_nh converted by chuyen.CNG_SO, and units 300 and 180 to 185 add
                    // loai_bp.
                    object[] p_cod_spn = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] p_cod_spn_kv = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod, b_lbp };
                    if (nsd.ma_dvi == "520")
                    {
                        dt = dbsql.Fdt_LKE(p_cod_spn, "CPN_MA_COD_LS_CT");
                    }
                    else if (nsd.ma_dvi == "300" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185")
                    {
                        dt = dbsql.Fdt_LKE(p_cod_spn_kv, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        dt = dbsql.Fdt_LKE(p_cod, "CPN_MA_COD_CT");
                    }
                    // The second lookup always uses CPN_MA_COD_CT, whatever the unit. It differs
                    // from the default main lookup only in having b_ma_dtac in place of the
                    // customer code.
                    object[] p_cod_1 = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod };
                    dt1 = dbsql.Fdt_LKE(p_cod_1, "CPN_MA_COD_CT");
                    // so_cod and so_hd both take the waybill number so_hieu, and tien_hd takes the
                    // COD amount. These three cells are written before the first result row is
                    // read. So if the main lookup returns no rows, they keep the new values while
                    // the exception skips every later step.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    // If the second lookup returns no row, its two cells are set to "0" rather
                    // than being left with stale values from an earlier calculation.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt1.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt1.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double cuoc_bs = 0, cuoc_bs_dtac = 0;
                    int cuoc_cod = 0;
                    int cuoc_cod_dtac = 0;
                    // cuoc_bs_temp is called before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read
                    // below. Whatever it stores in those fields is the service part of both
                    // totals.
                    cuoc_bs_temp();
                    try
                    {
                        // COD fee = thu_ho + chuyen_tien. For example, 15000 + 5000 gives 20000.
                        // If either value does not parse as an int, cuoc_cod stays 0.
                        cuoc_cod = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        cuoc_cod_dtac = int.Parse(dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(dt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    // Worked example: b_tem_cuoc_dv = 30000 and cuoc_cod = 20000 give cuoc_bs =
                    // 50000. The figure computed from the b_ma_dtac lookup goes to cuoc_phat_bs.
                    cuoc_bs = b_tem_cuoc_dv + cuoc_cod;
                    cuoc_bs_dtac = b_tem_cuoc_dv_dtac + cuoc_cod_dtac;

                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;
                    string b_thu = "";

                    // Units not in this list get the amount formatted by chuyen.CH_CSO with
                    // argument -1. Listed units get it in thousands with a K suffix.
                    if (!(nsd.ma_dvi == "200" || nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "730" ||
                            nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" ||
                            nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" ||
                            nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" ||
                            nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" ||
                            nsd.ma_dvi == "144" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" ||
                            nsd.ma_dvi == "190" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" ||
                            nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" ||
                            nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" ||
                            nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" ||
                            nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" ||
                            nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" ||
                            nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" ||
                            nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850" || nsd.ma_dvi == "210"))
                    {
                        b_thu = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        // The Contains check stops the same "Thu" text from being prefixed again
                        // when the charge is recalculated for a row whose note already has it.
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_thu))
                        {
                            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550") { }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_thu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }

                    }
                    else
                    {
                        // Integer division drops any remainder. For example, tien_hd 250500 gives
                        // "Thu 250K; ". This step reads the cell's Text and int.Parse, so a
                        // non-numeric tien_hd throws and the outer catch ends the method.
                        b_thu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_thu))
                        {
                            if (nsd.ma_dvi == "150") { }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_thu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value;
                        }
                    }
                    if (nsd.ma_dvi == "150") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // This branch runs when the COD amount is 0 or less. It clears the row's COD
                // numbers and references but leaves cuoc_bs, cuoc_phat_bs and ghi_chu as they
                // were.
                gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }

        }
        /// <summary>
        /// Recomputes only the COD fees for the active row, from its own cod cell, and stores the
        /// totals in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. It does not touch tien_hd, so_cod,
        /// so_hd, the totals or the note. When cod is empty, non-numeric or 0, nothing is written
        /// and both fields keep their earlier values.
        /// </summary>
        void tinh_cuoc_cod_tem()
        {
            se.se_nsd nsd = se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ghi_chu_cod = "0";
                string b_ma_dtac = "";

                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // The unit-based override of b_ma_dtac applies only when the row has no bang_cuoc
                // (empty or "0"). A row with its own bang_cuoc keeps the ma_bcuoc selection. This
                // override list also maps unit 530 to VIPTP.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (nsd.ma_dvi == "650" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" ||
                        nsd.ma_dvi == "740" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" ||
                        nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" ||
                        nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" ||
                        nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" ||
                        nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "350" ||
                        nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" ||
                        nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" ||
                        nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850") b_ma_dtac = "TUPHAT";

                    if (nsd.ma_dvi == "530") b_ma_dtac = "VIPTP";
                    if (nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                }
                try
                {
                    // Both lookups here use CPN_MA_COD_CT, for every unit. The second lookup has
                    // no fallback: if it returns no row, the outer catch skips it, and the b_tem
                    // fields are left unset by this call.
                    object[] p_cod = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod };
                    dt = dbsql.Fdt_LKE(p_cod, "CPN_MA_COD_CT");
                    object[] p_cod_1 = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod };
                    dt1 = dbsql.Fdt_LKE(p_cod_1, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt1.Rows[0]["chuyen_tien"].ToString();

                    try
                    {
                        // Same sum as in tinh_cuoc_cod. For example, thu_ho 12000 + chuyen_tien
                        // 3000 stores 15000. Here the result goes into the form field, not a local
                        // variable.
                        b_tem_cuoc_cod = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(dt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                }
                catch { }
            }

        }

        /// <summary>
        /// Variant for values that come from the caller rather than from the active row's cells. It
        /// still writes into gr_lke.ActiveRow, so the target row must be made active before the
        /// call. It changes no b_tem fields, totals or note. For the unit codes listed, the passed
        /// b_ma_dtac is replaced by TUPHAT, or by ASEAN for 630.
        /// </summary>
        void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu,string b_ma_dtac)
        {
            se.se_nsd nsd = se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                string b_ghi_chu_cod = "0";

                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" ||
                    nsd.ma_dvi == "740" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172" || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" ||
                    nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" ||
                    nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" ||
                    nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" ||
                    nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" ||
                    nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" ||
                    nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" ||
                    nsd.ma_dvi == "510" || nsd.ma_dvi == "580" || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850") b_ma_dtac = "TUPHAT";

                if (nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";

                // One catch covers both lookups and all cell writes. A missing result row stops
                // the writes partway, leaving the remaining cells with their previous values.
                try
                {
                    object[] p_cod = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod };
                    dt = dbsql.Fdt_LKE(p_cod, "CPN_MA_COD_CT");
                    object[] p_cod_1 = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ghi_chu_cod };
                    dt1 = dbsql.Fdt_LKE(p_cod_1, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt1.Rows[0]["chuyen_tien"].ToString();
                 }
                catch { }
            }
        }
        /// <summary>
        /// Saves one COD record for a waybill into se.ket_qua. It removes rows keyed by so_hieu
        /// through bang.P_BO_HANG and then adds the new one through bang.P_THEM_HANG. This keeps
        /// one record per so_hieu when the same waybill is saved again.
        /// </summary>
        void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable dtl;
            dtl = new DataTable();
            dtl.Columns.Add("so_hieu", typeof(string));
            dtl.Columns.Add("so_cod", typeof(string));
            // Every column is typed string, so the int amounts assigned below are stored as their
            // text forms, for example 20000 becomes "20000".
            dtl.Columns.Add("tien_hd", typeof(string));
            dtl.Columns.Add("so_hd", typeof(string));
            dtl.Columns.Add("cuoc_cod", typeof(string));
            dtl.Columns.Add("cuoc_ct", typeof(string));
            dtl.Columns.Add("cuoc_cod_dtac", typeof(string));
            dtl.Columns.Add("cuoc_ct_dtac", typeof(string));
            dtl.Rows.Add();
            dtl.Rows[0][0] = b_so_hieu;
            dtl.Rows[0][1] = b_so_cod;
            dtl.Rows[0][2] = b_tien_cod;
            dtl.Rows[0][3] = b_so_hd;
            dtl.Rows[0][4] = b_cuoc_cod;
            dtl.Rows[0][5] = b_cuoc_ct;
            dtl.Rows[0][6] = b_cuoc_cod_dtac;
            dtl.Rows[0][7] = b_cuoc_ct_dtac;
            // AcceptChanges marks the new row as Unchanged before it is merged into the session
            // table.
            dtl.AcceptChanges();

            try
            {
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, dtl);
            }
            catch (Exception)
            {
                // If removing or adding throws, se.ket_qua is replaced by a copy of this one-row
                // table, and any records it held for other waybills are dropped.
                se.ket_qua = dtl.Copy();
            }
        }
        /// <summary>
        /// Each text change appends ret_ma_kh.Text to the active grid cell, separated by commas.
        /// For example, an empty cell becomes "KH1", then "KH1,KH2". Because this runs on every
        /// change, intermediate texts are appended too. An active cell must exist when the event
        /// fires.
        /// </summary>
        void ret_cod_TextChanged(object sender, EventArgs e)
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
            cpn_tt ofrm;
            // Reuses the cpn_tt form returned by form2.Ff_MO if there is one, and otherwise
            // creates a new one. Setting Owner to this form before Show ties the window to this
            // form. Activate brings an already open instance to the front.
            ofrm = (cpn_tt)form2.Ff_MO("cpn_tt");
            if (ofrm == null) ofrm = new cpn_tt();
            ofrm.Owner = this;
            ofrm.Show();
            ofrm.Activate();
        }
        private void bill_dtac_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both check boxes pass themselves and the grid to chon_cot, which handles the column
            // change for each box.
            chon_cot(bill_dtac, gr_lke);
        }
        private void phong_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // A click on any gr_ctu cell calls CHUYEN_HANG with "0" for both arguments, whatever
            // cell was clicked.
            CHUYEN_HANG("0", "0");
        }
        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // When chk_nt is checked, the exchange-rate label and box are hidden. When it is
            // unchecked, they are shown again and ty_gia is reset to b_tg, so any rate typed
            // earlier is lost.
            if (chk_nt.Checked == true)
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                ty_gia.Text = b_tg.ToString();
            }
        }
        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            // Same handling as the other check boxes: chon_cot receives dthu and the grid.
            chon_cot(dthu, gr_lke);
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // Any click on the grid sets b_enter to false. The cell-click handler below does the
            // same.
            b_enter = false;
        }

        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            // Elements with no cell context, such as headers or empty grid space, give null and
            // leave the current tool tip unchanged.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Same reset as gr_lke_Click, for clicks raised as cell clicks.
            b_enter = false;
        }

      }

    

   
}
