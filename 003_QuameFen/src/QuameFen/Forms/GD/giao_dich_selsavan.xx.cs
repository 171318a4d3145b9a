/*
 * Computes cash-on-delivery (COD) fees for the active row of the gr_lke grid and keeps one COD
 * record per waybill in the shared table Cthuvien.se.ket_qua. Each fee method runs the
 * CPN_MA_COD_* stored procedures through Cthuvien.dbsql.Fdt_LKE twice: once with the row's
 * customer code and once with a partner code. The partner code comes from the ma_bcuoc combo
 * unless the user's unit code (ma_dvi from Cthuvien.se.Fse_KTRA) forces a fixed code.
 * tinh_cuoc_cod_tem leaves its fee sums in the form fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac,
 * while tinh_cuoc_cod resets both and fills the row's COD, surcharge and note cells. The remaining
 * handlers toggle grid columns and the exchange-rate box, open the cpn_tt form, and clear the
 * b_enter flag on mouse clicks.
 */
using System;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_selsavan : Cthuvien.fnhap
    {
        /// <summary>
        /// Fills the active row's COD cells for a collection amount of b_tien_cod. The customer fee
        /// table depends on the unit: 520 uses CPN_MA_COD_LS_CT with the entry date, 180–185 and
        /// 300 use CPN_MA_COD_SP_CT with loai_bp, and every other unit uses CPN_MA_COD_CT. It then
        /// stores surcharge totals and prefixes a "Thu …" text to ghi_chu. A zero or negative
        /// amount clears the COD cells instead.
        /// </summary>
        void tinh_cuoc_cod(int b_tien_cod)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Both fields are zeroed before the amount check, so after this method they are always
            // 0, whatever the amount. Only tinh_cuoc_cod_tem gives them non-zero values.
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable b = new DataTable();
                DataTable b_cuocdtac = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_loaibp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string b_ngaykt = "0";
                string b_ma_dtac = "";
                // With nothing selected in ma_bcuoc, SelectedValue can be null and the exception
                // is swallowed, leaving the partner code empty unless a unit rule below sets it.
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }
                // For these units the combo choice is ignored and the partner fee is always looked
                // up under TUPHAT.
                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687"
                      || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181"
                      || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310"
                      || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500"
                      || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820"
                      || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150") b_ma_dtac = "TUPHAT";
                if (b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262") b_ma_dtac = "TUPHAT";
                if (b_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                // Every exception in this block is absorbed. Cells already written before the
                // failure keep their new values, and the steps after it are skipped.
                try
                {
                    // The procedures read these values by position. b_ngaykt is always passed as
                    // "0".
                    object[] p_cpnd = new object[5] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngaykt };
                    object[] p_cpnm = new object[6] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngaykt, Cthuvien.chuyen.CNG_SO(ngay_nh.Text) };
                    object[] p_cpnm_t = new object[6] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngaykt, b_loaibp };
                    // Example: for unit 181 the second branch runs and sends loai_bp as the sixth
                    // value. For unit 520 the first branch sends the entry date from ngay_nh after
                    // CNG_SO.
                    if (b_nsd.ma_dvi == "520")
                    {
                        b = Cthuvien.dbsql.Fdt_LKE(p_cpnm, "CPN_MA_COD_LS_CT");
                    }
                    else if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "300")
                    {
                        b = Cthuvien.dbsql.Fdt_LKE(p_cpnm_t, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        b = Cthuvien.dbsql.Fdt_LKE(p_cpnd, "CPN_MA_COD_CT");
                    }
                    // The partner fee always uses CPN_MA_COD_CT, with the partner code in the slot
                    // where the customer code goes.
                    object[] p_cuocdtac = new object[5] { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ngaykt };
                    b_cuocdtac = Cthuvien.dbsql.Fdt_LKE(p_cuocdtac, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // If the customer lookup returns no row, Rows[0] throws here. Control jumps to
                    // the outer catch, so the partner fees, the totals and the note are all left
                    // unchanged.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = b.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = b.Rows[0]["chuyen_tien"].ToString();
                    // A missing partner row is tolerated: both partner fee cells become "0" and
                    // the method goes on.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = b_cuocdtac.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = b_cuocdtac.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_tong_cuoc = 0;
                    double b_tong_cuocdtac = 0;
                    int b_border = 0;
                    int b_bordertac = 0;
                    // cuoc_bs_temp runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read
                    // below.
                    cuoc_bs_temp();
                    try
                    {
                        // Non-integer fee text leaves b_border at 0 instead of stopping the
                        // method.
                        b_border = int.Parse(b.Rows[0]["thu_ho"].ToString()) + int.Parse(b.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {

                    }
                    try
                    {
                        b_bordertac = int.Parse(b_cuocdtac.Rows[0]["thu_ho"].ToString()) + int.Parse(b_cuocdtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {

                    }
                    // Example: thu_ho 15000 and chuyen_tien 5000 give b_border 20000. With
                    // b_tem_cuoc_dv at 30000, cuoc_bs becomes 50000.
                    b_tong_cuoc = b_tem_cuoc_dv + b_border;
                    b_tong_cuocdtac = b_tem_cuoc_dv_dtac + b_bordertac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tong_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tong_cuocdtac;

                    string b_tgchu = "";
                    // Units in this list write the amount in the note through CH_CSO. All other
                    // units use the thousands form in the else branch.
                    if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "741" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682"
                        || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "144"
                        || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350"
                        || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220"
                        || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820")
                    {
                        b_tgchu = " Thu " + Cthuvien.chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        // The Contains check stops the same prefix from being added again when the
                        // fee is recomputed for the same amount. Units 150 and 550 never get the
                        // prefix.
                        if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_tgchu)))
                        {
                            if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550")
                            {

                            }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tgchu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }

                    }
                    else
                    {
                        // Integer division drops the remainder: 250000 gives "Thu 250K; " and 1500
                        // gives "Thu 1K; ".
                        b_tgchu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_tgchu)))
                        {
                            if (b_nsd.ma_dvi == "150") { }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_tgchu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }

                    }
                    if (b_nsd.ma_dvi == "150") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);

                }
                catch (Exception)
                {
                }
            }
            else
            {
                // A non-positive amount removes the COD data from the row: numbers become empty
                // and fees become 0.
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
        /// Reads the amount from the row's cod cell and stores the customer and partner fee sums in
        /// b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. It does not touch so_cod, tien_hd or the note.
        /// </summary>
        void tinh_cuoc_cod_tem()
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            int b_tien = 0;
            try
            {
                b_tien = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch
            {
                // A cod value that is not an integer ends the method with both fields still
                // holding whatever they held before. A zero or negative amount does the same.
                return;
            }
            if (b_tien > 0)
            {
                DataTable b = new DataTable();
                DataTable b_cuocdtac = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_ngaykt = "0";
                string b_ma_dtac = "";
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }
                // The unit rules apply only when the row has no bang_cuoc value (empty or "0"). A
                // row that has one keeps the partner code chosen in ma_bcuoc.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "144"
                        || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "350"
                        || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580"
                        || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150") b_ma_dtac = "TUPHAT";
                    // In this method units 530, 533, 534 and 535 map to VIPTP, and 531 is included
                    // in the TUPHAT list.
                    if (b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "533" || b_nsd.ma_dvi == "534" || b_nsd.ma_dvi == "535") b_ma_dtac = "VIPTP";
                    if (b_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                }
                try
                {
                    object[] p_cpnd = new object[5] { b_ma_kh, b_tien, b_tinh, b_huyen, b_ngaykt };
                    // Unlike tinh_cuoc_cod, this method always uses CPN_MA_COD_CT, whatever the
                    // unit.
                    b = Cthuvien.dbsql.Fdt_LKE(p_cpnd, "CPN_MA_COD_CT");
                    object[] p_cuocdtac = new object[5] { b_ma_dtac, b_tien, b_tinh, b_huyen, b_ngaykt };
                    b_cuocdtac = Cthuvien.dbsql.Fdt_LKE(p_cuocdtac, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = b.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = b.Rows[0]["chuyen_tien"].ToString();
                    // The partner cells have no separate fallback. A missing partner row throws
                    // here after the customer cells are set, and both sum fields keep their
                    // earlier values.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = b_cuocdtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = b_cuocdtac.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        // Example: thu_ho 12000 and chuyen_tien 3000 store 15000 in
                        // b_tem_cuoc_cod. A parse failure leaves the previous value in place.
                        b_tem_cuoc_cod = int.Parse(b.Rows[0]["thu_ho"].ToString()) + int.Parse(b.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(b_cuocdtac.Rows[0]["thu_ho"].ToString()) + int.Parse(b_cuocdtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Does the same fee lookup from values passed in rather than read from the row, but still
        /// writes the results into gr_lke's active row. Only CPN_MA_COD_CT is used, and no
        /// surcharge or note is set. A non-positive amount changes nothing.
        /// </summary>
        void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable b = new DataTable();
                DataTable b_cuocdtac = new DataTable();
                string b_ngaykt = "0";
                // The caller's b_ma_dtac is overridden for these units and for 630. For other
                // units the value passed in is used as is.
                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" || b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" || b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" || b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "144"
                     || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "140" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" || b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "350"
                     || b_nsd.ma_dvi == "642" || b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" || b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" || b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580"
                      || b_nsd.ma_dvi == "240" || b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "570" || b_nsd.ma_dvi == "100" || b_nsd.ma_dvi == "820" || b_nsd.ma_dvi == "480" || b_nsd.ma_dvi == "150") b_ma_dtac = "TUPHAT";
                if (b_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                // Any failure, such as an empty result, is swallowed. Cells written before the
                // failure stay written.
                try
                {
                    object[] p_cpnd = new object[5] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ngaykt };
                    b = Cthuvien.dbsql.Fdt_LKE(p_cpnd, "CPN_MA_COD_CT");
                    object[] p_cuocdtac = new object[5] { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ngaykt };
                    b_cuocdtac = Cthuvien.dbsql.Fdt_LKE(p_cuocdtac, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = b.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = b.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = b_cuocdtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = b_cuocdtac.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Builds a one-row record for waybill b_so_hieu and puts it in the shared table
        /// Cthuvien.se.ket_qua, replacing any rows already held for that so_hieu.
        /// </summary>
        void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable b = new DataTable();
            b.Columns.Add("so_hieu", typeof(string));
            b.Columns.Add("so_cod", typeof(string));
            b.Columns.Add("tien_hd", typeof(string));
            b.Columns.Add("so_hd", typeof(string));
            b.Columns.Add("cuoc_cod", typeof(string));
            b.Columns.Add("cuoc_ct", typeof(string));
            b.Columns.Add("cuoc_cod_dtac", typeof(string));
            b.Columns.Add("cuoc_ct_dtac", typeof(string));
            // All columns are typed as string, so the integer fees below are stored as their text
            // form.
            b.Rows.Add();
            b.Rows[0][0] = b_so_hieu;
            b.Rows[0][1] = b_so_cod;
            b.Rows[0][2] = b_tien_cod;
            b.Rows[0][3] = b_so_hd;
            b.Rows[0][4] = b_cuoc_cod;
            b.Rows[0][5] = b_cuoc_ct;
            b.Rows[0][6] = b_cuoc_cod_dtac;
            b.Rows[0][7] = b_cuoc_ct_dtac;
            // AcceptChanges marks the new row as unchanged before it is passed on.
            b.AcceptChanges();
            try
            {
                // Removing by so_hieu before adding keeps one row per waybill when the method is
                // called again for it.
                Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, b);
            }
            catch (Exception)
            {
                // If removal or insertion throws, ket_qua is replaced by a copy of this one-row
                // table, and any rows it held before are dropped.
                Cthuvien.se.ket_qua = b.Copy();
            }
        }
        /// <summary>
        /// Adds the ret_ma_kh text to the grid's active cell, separated by commas.
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {

            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                // Example: an empty cell becomes "KH1". A later run with "KH2" makes it "KH1,KH2",
                // because every run appends, even for a value already present.
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
            {
                Infragistics.Win.UltraWinGrid.UltraGridCell Active_Cell = gr_lke.ActiveCell;
                Active_Cell.Value = Active_Cell.Value + "," + this.ret_ma_kh.Text;
            }
        }

        private void btn_tt_Click(object sender, EventArgs e)
        {
            // Uses the form returned by Ff_MO when it is not null, otherwise creates a new one.
            // Activate brings it to the front.
            cpn_tt form = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
            if (form == null) form = new cpn_tt();
            form.Owner = this;
            form.Show();
            form.Activate();
        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // bill_dtac, phong and dthu each pass their own checkbox and gr_lke to chon_cot.
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Any click on a gr_ctu cell calls CHUYEN_HANG with "0", "0".
            CHUYEN_HANG("0", "0");
        }

        /// <summary>
        /// Ticking chk_nt hides the exchange-rate label and box.
        /// </summary>
        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_nt.Checked)
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                // Unticking refills ty_gia from b_tg, overwriting anything typed there before.
                ty_gia.Text = b_tg.ToString();
            }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // A mouse click on the grid or one of its cells clears b_enter.
            b_enter = false;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }
    }
}
