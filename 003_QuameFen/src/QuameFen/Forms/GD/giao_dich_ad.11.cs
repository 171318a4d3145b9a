/*
 * Works out cash-on-delivery charges for the active row of the gr_lke grid. Each calculation makes
 * two lookups through dbsql.Fdt_LKE: one keyed by the row's customer code, and one keyed by a
 * partner tariff name that comes from ma_bcuoc or is forced from the user's unit code ma_dvi. The
 * thu_ho and chuyen_tien results go back into the row's cuoc_cod, cuoc_ct and matching _dtac
 * cells. tinh_cuoc_cod also adds them to fields read after cuoc_bs_temp runs and edits the ghi_chu
 * note. tinh_cuoc_cod_tem keeps the sums in b_tem_cuoc_cod fields, and luu_cod packs one COD row
 * into the shared se.ket_qua table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        #region tw1

        /// <summary>
        /// Needs gr_lke to have an active row, because its cells are read before any try block. It
        /// writes the customer and partner charges, the totals cuoc_bs and cuoc_phat_bs, and the
        /// collected-amount note into that row.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd b_use = se.Fse_KTRA();
            // Both fields are zeroed and this method never sets them again, so after it runs they
            // read 0 until tinh_cuoc_cod_tem fills them.
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            // An amount of zero or less skips every lookup and goes to the else branch, which
            // blanks the COD cells.
            if (b_tien_cod>0)
            {
                DataTable dt = new DataTable();
                DataTable dt_dtac = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                // The date argument of every lookup below is this fixed "0" text, except the extra
                // date that unit 520 adds.
                string b_ngay = "0";
                string b_ten_bcuoc = "";
                // If nothing is selected, SelectedValue is null and the exception is swallowed,
                // leaving the name empty.
                try
                {
                    b_ten_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // For these unit codes the partner tariff name is overwritten whatever ma_bcuoc
                // shows, and the lines after can overwrite it again.
                if (b_use.ma_dvi == "650" || b_use.ma_dvi == "710" || b_use.ma_dvi == "720" || b_use.ma_dvi == "730" || b_use.ma_dvi == "740" || b_use.ma_dvi == "680" || b_use.ma_dvi == "681" || b_use.ma_dvi == "682" || b_use.ma_dvi == "683" || b_use.ma_dvi == "684" || b_use.ma_dvi == "685" || b_use.ma_dvi == "686" || b_use.ma_dvi == "687" || b_use.ma_dvi == "688" || b_use.ma_dvi == "689" || b_use.ma_dvi == "690" || b_use.ma_dvi == "691" || b_use.ma_dvi == "170" || b_use.ma_dvi == "171" || b_use.ma_dvi == "172" || b_use.ma_dvi == "760" || b_use.ma_dvi == "144" || b_use.ma_dvi == "141" || b_use.ma_dvi == "140" || b_use.ma_dvi == "180" || b_use.ma_dvi == "181" || b_use.ma_dvi == "182" || b_use.ma_dvi == "183" || b_use.ma_dvi == "184" || b_use.ma_dvi == "110" || b_use.ma_dvi == "120" || b_use.ma_dvi == "150" || b_use.ma_dvi == "190" || b_use.ma_dvi == "641" || b_use.ma_dvi == "280" || b_use.ma_dvi == "300" || b_use.ma_dvi == "260" || b_use.ma_dvi == "310" || b_use.ma_dvi == "320" || b_use.ma_dvi == "330" || b_use.ma_dvi == "350" || b_use.ma_dvi == "642" || b_use.ma_dvi == "380" || b_use.ma_dvi == "390" || b_use.ma_dvi == "400" || b_use.ma_dvi == "290" || b_use.ma_dvi == "420" || b_use.ma_dvi == "430" || b_use.ma_dvi == "440" || b_use.ma_dvi == "460" || b_use.ma_dvi == "500" || b_use.ma_dvi == "220" || b_use.ma_dvi == "340" || b_use.ma_dvi == "660" || b_use.ma_dvi == "631" || b_use.ma_dvi == "550" || b_use.ma_dvi == "510" || b_use.ma_dvi == "580" || b_use.ma_dvi == "240" || b_use.ma_dvi == "590" || b_use.ma_dvi == "570" || b_use.ma_dvi == "100" || b_use.ma_dvi == "820" || b_use.ma_dvi == "480"|| b_use.ma_dvi == "150") b_ten_bcuoc = "TUPHAT";
                if (b_use.ma_dvi == "260" || b_use.ma_dvi == "261" || b_use.ma_dvi == "262") b_ten_bcuoc = "TUPHAT";
                // This check runs last, so for unit 630 it decides the name.
                if (b_use.ma_dvi == "630") b_ten_bcuoc = "ASEAN";
                try
                {
                    object[] obj1 = { b_ma_kh,b_tien_cod, b_tinh, b_huyen, b_ngay };
                    // chuyen.CNG_SO on ngay_nh runs for every unit, not only 520, so a failure
                    // there jumps to the outer catch before any lookup.
                    object[] obj2 = {b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngay, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] obj3 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngay, b_loai_bp };
                    // Picks the customer lookup. Unit 520 calls CPN_MA_COD_LS_CT with the extra
                    // date. Units 180 to 185 and 300 call CPN_MA_COD_SP_CT with loai_bp. All
                    // others call CPN_MA_COD_CT with the five base arguments.
                    if (b_use.ma_dvi == "520" )
                    {
                        dt = dbsql.Fdt_LKE(obj2, "CPN_MA_COD_LS_CT");
                    }else
                        if (b_use.ma_dvi == "181" || b_use.ma_dvi == "180" || b_use.ma_dvi == "182" || b_use.ma_dvi == "183" || b_use.ma_dvi == "184" || b_use.ma_dvi == "185" || b_use.ma_dvi == "300")
                        {
                            dt = dbsql.Fdt_LKE(obj3, "CPN_MA_COD_SP_CT");
                        }
                    else
                    {
                        dt = dbsql.Fdt_LKE(obj1, "CPN_MA_COD_CT");
                    }
                    // The partner lookup always uses CPN_MA_COD_CT, with the tariff name in the
                    // customer-code slot.
                    object[] obj = { b_ten_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ngay };
                    dt_dtac = dbsql.Fdt_LKE(obj, "CPN_MA_COD_CT");
                    // so_cod and so_hd both take the shipment number.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // If the customer lookup returned no rows, this throws into the outer catch.
                    // so_cod, tien_hd and so_hd are already written by then, and the charge cells
                    // keep their old values.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    // A partner lookup with no rows does not abort. Its two cells fall back to "0"
                    // instead.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_dtac.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_dtac.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double c_tong_gia = 0;
                    double c_gtri_dich_vu_cod = 0;
                    int c_tt1 = 0;
                    int c_tt2 = 0;
                    // cuoc_bs_temp is called before the sums, and b_tem_cuoc_dv and
                    // b_tem_cuoc_dv_dtac are read afterwards.
                    cuoc_bs_temp();
                    // If either value fails int.Parse (empty or decimal text), the assignment
                    // never completes and c_tt1 stays 0. For example, thu_ho "15000" and
                    // chuyen_tien "5000" give 20000.
                    try
                    {
                        c_tt1 = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try {
                        c_tt2 = int.Parse(dt_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_dtac.Rows[0]["chuyen_tien"].ToString());
                    } catch { }
                    // With b_tem_cuoc_dv at 30000 and c_tt1 at 20000, cuoc_bs becomes 50000. The
                    // partner total adds in the same way into cuoc_phat_bs.
                    c_tong_gia = b_tem_cuoc_dv + c_tt1;
                    c_gtri_dich_vu_cod = b_tem_cuoc_dv_dtac + c_tt2;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = c_tong_gia;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = c_gtri_dich_vu_cod;
                    string b_noi_dung="";
                    // For these unit codes the note shows the amount formatted by chuyen.CH_CSO
                    // with -1. Other units get it in thousands.
                    if (b_use.ma_dvi == "200" || b_use.ma_dvi == "740" || b_use.ma_dvi == "741" || b_use.ma_dvi == "730" || b_use.ma_dvi == "170" || b_use.ma_dvi == "171" || b_use.ma_dvi == "172" || b_use.ma_dvi == "680" || b_use.ma_dvi == "681" || b_use.ma_dvi == "682" || b_use.ma_dvi == "683" || b_use.ma_dvi == "684" || b_use.ma_dvi == "685" || b_use.ma_dvi == "686" || b_use.ma_dvi == "687" || b_use.ma_dvi == "688" || b_use.ma_dvi == "689" || b_use.ma_dvi == "690" || b_use.ma_dvi == "691" || b_use.ma_dvi == "760" || b_use.ma_dvi == "144" || b_use.ma_dvi == "110" || b_use.ma_dvi == "120" || b_use.ma_dvi == "150" || b_use.ma_dvi == "190" || b_use.ma_dvi == "280" || b_use.ma_dvi == "300" || b_use.ma_dvi == "260" || b_use.ma_dvi == "310" || b_use.ma_dvi == "320" || b_use.ma_dvi == "330" || b_use.ma_dvi == "350" || b_use.ma_dvi == "642" || b_use.ma_dvi == "380" || b_use.ma_dvi == "390" || b_use.ma_dvi == "400" || b_use.ma_dvi == "290" || b_use.ma_dvi == "420" || b_use.ma_dvi == "430" || b_use.ma_dvi == "440" || b_use.ma_dvi == "460" || b_use.ma_dvi == "500" || b_use.ma_dvi == "220" || b_use.ma_dvi == "340" || b_use.ma_dvi == "660" || b_use.ma_dvi == "550" || b_use.ma_dvi == "510" || b_use.ma_dvi == "580" || b_use.ma_dvi == "240" || b_use.ma_dvi == "590" || b_use.ma_dvi == "570" || b_use.ma_dvi == "100" || b_use.ma_dvi == "820")
                    {
                        b_noi_dung= " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(),-1)+"; ";
                        // The Contains check stops a repeat run with the same amount from
                        // prefixing the note twice. A changed amount adds a second prefix in front
                        // of the old one.
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_noi_dung)) {
                            // Units 150 and 550 build the text but leave ghi_chu unchanged.
                            if (b_use.ma_dvi == "150" || b_use.ma_dvi=="550") { } else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_noi_dung + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Integer division truncates, so 250000 gives "Thu 250K; " and 1500 gives
                        // "Thu 1K; ". If tien_hd text is not a plain integer, int.Parse throws
                        // into the outer catch.
                        b_noi_dung= "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_noi_dung))
                        {
                            if (b_use.ma_dvi == "150") { } else 
                            gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_noi_dung + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    // Except for unit 150, the note is cut to 99 characters. A 120-character note
                    // keeps its first 99, so the new prefix survives and the old tail is dropped.
                    if (b_use.ma_dvi != "150") {
                        string kt;
                        kt = gr_lke.ActiveRow.Cells["ghi_chu"].Value?.ToString()??"";
                        if(kt.Length>99) gr_lke.ActiveRow.Cells["ghi_chu"].Value = kt.Substring(0, 99);
                        }
                }
                catch (Exception)
                {
                    // Any failure ends the method silently, and cell writes made before the
                    // failure stay in the row.
                    return;
                }
            }else
            {
                // Only the COD columns are reset here. cuoc_bs, cuoc_phat_bs and ghi_chu keep
                // their previous values.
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
        /// Reads the amount from the active row's cod cell and fills b_tem_cuoc_cod and
        /// b_tem_cuoc_cod_dtac with thu_ho plus chuyen_tien. These fields are not reset here, so if
        /// cod is zero, not a number, or a lookup fails, they keep what they held before.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            se.se_nsd b_use = se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                // If the text is not an integer, the amount stays 0 and nothing below runs.
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }
            if (b_tien_cod>0)
            {
                DataTable dt = new DataTable();
                DataTable dt_dtac = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ngay = "0";
                string b_ten_bcuoc = "";
                try
                {
                    b_ten_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // A partner tariff name is forced from the unit code only when the row's bang_cuoc
                // is empty or "0". Otherwise the ma_bcuoc selection stands.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_use.ma_dvi == "650" || b_use.ma_dvi == "260" || b_use.ma_dvi == "261" || b_use.ma_dvi == "262" || b_use.ma_dvi == "710" || b_use.ma_dvi == "720" || b_use.ma_dvi == "730" || b_use.ma_dvi == "740" || b_use.ma_dvi == "170" || b_use.ma_dvi == "171" || b_use.ma_dvi == "172" || b_use.ma_dvi == "680" || b_use.ma_dvi == "681" || b_use.ma_dvi == "682" || b_use.ma_dvi == "683" || b_use.ma_dvi == "684" || b_use.ma_dvi == "685" || b_use.ma_dvi == "686" || b_use.ma_dvi == "687" || b_use.ma_dvi == "688" || b_use.ma_dvi == "689" || b_use.ma_dvi == "690" || b_use.ma_dvi == "691" || b_use.ma_dvi == "760" || b_use.ma_dvi == "144" || b_use.ma_dvi == "141" || b_use.ma_dvi == "140" || b_use.ma_dvi == "180" || b_use.ma_dvi == "181" || b_use.ma_dvi == "182" || b_use.ma_dvi == "183" || b_use.ma_dvi == "184" || b_use.ma_dvi == "110" || b_use.ma_dvi == "120" || b_use.ma_dvi == "150" || b_use.ma_dvi == "190" || b_use.ma_dvi == "641" || b_use.ma_dvi == "280" || b_use.ma_dvi == "300" || b_use.ma_dvi == "260" || b_use.ma_dvi == "310" || b_use.ma_dvi == "320" || b_use.ma_dvi == "330" || b_use.ma_dvi == "350" || b_use.ma_dvi == "350" || b_use.ma_dvi == "642" || b_use.ma_dvi == "380" || b_use.ma_dvi == "390" || b_use.ma_dvi == "400" || b_use.ma_dvi == "290" || b_use.ma_dvi == "420" || b_use.ma_dvi == "430" || b_use.ma_dvi == "440" || b_use.ma_dvi == "460" || b_use.ma_dvi == "500" || b_use.ma_dvi == "220" || b_use.ma_dvi == "340" || b_use.ma_dvi == "660" || b_use.ma_dvi == "631" || b_use.ma_dvi == "550" || b_use.ma_dvi == "510" || b_use.ma_dvi == "580" || b_use.ma_dvi == "240" || b_use.ma_dvi == "590" || b_use.ma_dvi == "570" || b_use.ma_dvi == "100" || b_use.ma_dvi == "820" || b_use.ma_dvi == "531" || b_use.ma_dvi == "480" ||  b_use.ma_dvi == "150") b_ten_bcuoc = "TUPHAT";
                    if (b_use.ma_dvi == "530" || b_use.ma_dvi == "533" || b_use.ma_dvi == "534" || b_use.ma_dvi == "535")  b_ten_bcuoc = "VIPTP";
                    if (b_use.ma_dvi == "630") b_ten_bcuoc = "ASEAN";
                }
                try
                {
                    object[] obj1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngay };
                    // Unlike tinh_cuoc_cod, the customer lookup here is always CPN_MA_COD_CT,
                    // whatever the unit.
                    dt = dbsql.Fdt_LKE(obj1, "CPN_MA_COD_CT");
                    object[] obj = { b_ten_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ngay };
                    dt_dtac = dbsql.Fdt_LKE(obj, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_dtac.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        b_tem_cuoc_cod = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try {
                        b_tem_cuoc_cod_dtac = int.Parse(dt_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_dtac.Rows[0]["chuyen_tien"].ToString());
                    } catch { }
                }
                catch { }
            }
        }
        /// <summary>
        /// Row values arrive as parameters, but results are still written to gr_lke.ActiveRow, so
        /// the caller must make the target row active first. It fills only the charge cells and
        /// computes no totals or notes.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod,string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            se.se_nsd b_use = se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt_dtac = new DataTable();
                string b_ngay = "0";
                // For the listed unit codes, the partner code passed in by the caller is replaced.
                if (b_use.ma_dvi == "650" || b_use.ma_dvi == "260" || b_use.ma_dvi == "261" || b_use.ma_dvi == "262" || b_use.ma_dvi == "710" || b_use.ma_dvi == "720" || b_use.ma_dvi == "730" || b_use.ma_dvi == "740" || b_use.ma_dvi == "170" || b_use.ma_dvi == "171" || b_use.ma_dvi == "172" || b_use.ma_dvi == "680" || b_use.ma_dvi == "681" || b_use.ma_dvi == "682" || b_use.ma_dvi == "683" || b_use.ma_dvi == "684" || b_use.ma_dvi == "685" || b_use.ma_dvi == "686" || b_use.ma_dvi == "687" || b_use.ma_dvi == "688" || b_use.ma_dvi == "689" || b_use.ma_dvi == "690" || b_use.ma_dvi == "691" || b_use.ma_dvi == "760" || b_use.ma_dvi == "144" || b_use.ma_dvi == "141" || b_use.ma_dvi == "140" || b_use.ma_dvi == "180" || b_use.ma_dvi == "181" || b_use.ma_dvi == "182" || b_use.ma_dvi == "183" || b_use.ma_dvi == "184" || b_use.ma_dvi == "110" || b_use.ma_dvi == "120" || b_use.ma_dvi == "150" || b_use.ma_dvi == "190" || b_use.ma_dvi == "641" || b_use.ma_dvi == "280" || b_use.ma_dvi == "300" || b_use.ma_dvi == "260" || b_use.ma_dvi == "310" || b_use.ma_dvi == "320" || b_use.ma_dvi == "330" || b_use.ma_dvi == "350" || b_use.ma_dvi == "642" || b_use.ma_dvi == "380" || b_use.ma_dvi == "390" || b_use.ma_dvi == "400" || b_use.ma_dvi == "290" || b_use.ma_dvi == "420" || b_use.ma_dvi == "430" || b_use.ma_dvi == "440" || b_use.ma_dvi == "460" || b_use.ma_dvi == "500" || b_use.ma_dvi == "220" || b_use.ma_dvi == "340" || b_use.ma_dvi == "660" || b_use.ma_dvi == "631" || b_use.ma_dvi == "550" || b_use.ma_dvi == "510" || b_use.ma_dvi == "580" || b_use.ma_dvi == "240" || b_use.ma_dvi == "590" || b_use.ma_dvi == "570" || b_use.ma_dvi == "100" || b_use.ma_dvi == "820" || b_use.ma_dvi == "480" || b_use.ma_dvi == "150") b_ma_dtac = "TUPHAT";
                if (b_use.ma_dvi == "630") b_ma_dtac = "ASEAN";
                try
                {
                    object[] obj1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngay };
                    // Both lookups use CPN_MA_COD_CT. If either returns no rows, the empty catch
                    // leaves the cells written before the failure as they are.
                    dt = dbsql.Fdt_LKE(obj1, "CPN_MA_COD_CT");
                    object[] obj = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ngay };
                    dt_dtac = dbsql.Fdt_LKE(obj, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_dtac.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                {

                }
            }
        }
        #endregion
        #region form

        /// <summary>
        /// This handler and the other two CheckedChanged handlers that call chon_cot each pass
        /// their own checkbox together with gr_lke.
        /// </summary>
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Any cell click in gr_ctu calls CHUYEN_HANG with "0" for both arguments.
            CHUYEN_HANG("0", "0");
        }

        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // Checked hides the exchange-rate label and field. Unchecked shows them and resets
            // ty_gia to the b_tg field, overwriting any value that was typed in.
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
            chon_cot(dthu, gr_lke);
        }
        #endregion
        #region panel
        /// <summary>
        /// A click on the grid or on one of its cells clears the b_enter flag.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = false;
        }
        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }
        #endregion
    }
}
