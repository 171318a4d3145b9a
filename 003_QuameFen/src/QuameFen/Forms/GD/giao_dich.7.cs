/*
 * Computes shipment charges and writes them onto the active row of the gr_lke grid. There is a
 * base freight, looked up from zone and weight. There are also cash-on-delivery collection
 * (thu_ho) and transfer (chuyen_tien) fees, priced twice: once under the customer's code and once
 * under a partner rate-table code that some units or company types override. The COD methods read
 * province, district, customer and waybill from that row, then write fees, totals and a "Thu ..."
 * prefix on the note back into it. Some of them leave fee sums in the b_tem_cuoc_cod fields.
 * Entering a waybill in so_hieu finds or loads its bill through BILL_CT, and the print button
 * picks a receipt layout from the unit code, the chosen template and that template's view type.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Classes;
using QuameFen.Report;
using DevComponents.DotNetBar;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        /// <summary>
        /// Returns the base freight as the first cell of CPN_GTRI_CUOC_CHINH_1, or "" when the
        /// procedure returns no rows. The zone is resolved first by khaithac.cuoc_vung from the
        /// user's unit, province, customer and a district flag, then passed with the rate table,
        /// service type and weight.
        /// </summary>
        string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string b_kq;
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            string b_dvi = b_se.ma_dvi;
            // "K" is sent as the zone-lookup key unless the vung_sp setting is "C", in which case
            // the service type b_lbp is sent instead, so zones can differ per service.
            string b_km = "K";
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_km = b_lbp;

            }

            int b_tthanh = 0;
            // Only a district value of exactly "1" sets the flag to 1; any other text, including
            // "", leaves 0.
            if (b_huyen == "1") b_tthanh = 1;

            string b_vung_dvi = khaithac.cuoc_vung(1, b_km, b_dvi,b_tinh, b_tthanh, 0,b_ma_kh);
            object[] b_value = new object[4] { b_bcuoc, b_lbp, b_kl, b_vung_dvi };
            DataTable b_dt1 = Cthuvien.dbsql.Fdt_LKE(b_value, "CPN_GTRI_CUOC_CHINH_1");
            if (b_dt1.Rows.Count > 0) b_kq = b_dt1.Rows[0][0].ToString(); else b_kq = "";
            return b_kq;
        }
        /// <summary>
        /// Returns an empty DataTable with no columns when b_tso is "", so callers must check
        /// Rows.Count before reading; otherwise the rows CPN_TSC_GT gives for that parameter.
        /// </summary>
        DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable b_kq = new DataTable();
            if (b_tso != "")
            {
                object[] b_value = new object[1] { b_tso };
                b_kq = Cthuvien.dbsql.Fdt_LKE(b_value, "CPN_TSC_GT");
            }
            return b_kq;
        }

        /// <summary>
        /// Prices COD for the active gr_lke row and writes the results into it; a zero or negative
        /// amount clears the COD cells instead. b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are reset to
        /// 0 first and not set again here, so they read 0 after this call.
        /// </summary>
        void tinh_cuoc_cod(int b_tien_cod)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable b_dt = new DataTable();
                DataTable b_dt1 = new DataTable();
                
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // For unit 190 the customer code is mapped through P_HOI_MA_kh before pricing;
                // other units price under the code as it stands in the grid.
                if (b_se.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                            string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string b_tien_hd = "0";
                string b_bc = "";
                // A null SelectedValue throws here and leaves the partner code "", so only the
                // overrides below can then supply one.
                try
                {
                    b_bc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // These overrides win over the combo selection: company type 740 or 200 prices the
                // partner side under TUPHAT, and unit 630 under ASEAN, with 630 applied last.
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_bc = "TUPHAT";
                if (b_se.ma_dvi == "630") b_bc = "ASEAN";
                try
                {

                    object[] aValue = new object[5] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_tien_hd };
                    object[] aValue1 = new object[6] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_tien_hd, Cthuvien.chuyen.CNG_SO(ngay_nh.Text) };
                    object[] aValue2= new object[6] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_tien_hd , b_lbp };
                    // Units 180 to 185 and 300 use a procedure that also takes the service type,
                    // so their customer fees can vary by service; all other units use
                    // CPN_MA_COD_CT with five parameters.
                    if (b_se.ma_dvi == "181" || b_se.ma_dvi == "180" || b_se.ma_dvi == "182" || b_se.ma_dvi == "183" || b_se.ma_dvi=="184" || b_se.ma_dvi=="185" || b_se.ma_dvi=="300"  )
                    {
                        b_dt = dbsql.Fdt_LKE(aValue2, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        b_dt = dbsql.Fdt_LKE(aValue, "CPN_MA_COD_CT");
                    }
                    // The partner fee uses the same amount and destination but the rate-table code
                    // in place of the customer code.
                    object[] aValue1_2 = new object[5] { b_bc, b_tien_cod, b_tinh, b_huyen, b_tien_hd };
                    b_dt1 = dbsql.Fdt_LKE(aValue1_2, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // When the customer lookup returns no row this line throws and the outer catch
                    // ends the method; the three cells set just above keep their new values,
                    // everything below is left unchanged.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = b_dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = b_dt.Rows[0]["chuyen_tien"].ToString();
                    // A missing partner row does not stop pricing: both partner fee cells fall
                    // back to "0".
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = b_dt1.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = b_dt1.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value ="0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_cuoc_bs = 0;
                    double b_cuoc_bs_dtac = 0;

                    int b_cuoc_bs_du = 0;
                    int b_cuoc_bs_dtac_du = 0;
                    // cuoc_bs_temp is called just before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are
                    // read below.
                    cuoc_bs_temp();
                    try
                    {
                        // A non-numeric fee leaves this sum at 0 rather than failing.
                        b_cuoc_bs_du = int.Parse(b_dt.Rows[0]["thu_ho"].ToString()) + int.Parse(b_dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { };
                    try
                    {
                        b_cuoc_bs_dtac_du = int.Parse(b_dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(b_dt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { };

                    // Extra charge is the service field plus collection and transfer fee, e.g.
                    // b_tem_cuoc_dv 10000, thu_ho 15000 and chuyen_tien 5000 give cuoc_bs 30000;
                    // the partner side is summed the same way into cuoc_phat_bs.
                    b_cuoc_bs = b_tem_cuoc_dv + b_cuoc_bs_du;
                    b_cuoc_bs_dtac = b_tem_cuoc_dv_dtac + b_cuoc_bs_dtac_du;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_bs_dtac;
                    string b_hdon = "";
                    string b_pt = gr_lke.ActiveRow.Cells["pt_tt"].Text;
                    double b_tien_ban = 0;
                    try
                    {
                        b_tien_ban = double.Parse(gr_lke.ActiveRow.Cells["dthu"].Text);
                    }
                    catch { };
                    // The note amount starts from tien_hd, just set to the COD amount; for unit
                    // 650 with payment method "P" the dthu value (0 if unreadable) is added, e.g.
                    // 200000 + 35000 = 235000.
                    double b_tien_hdon=double.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text);
                    if (b_se.ma_dvi =="650" && b_pt =="P"){
                        try
                        {
                            b_tien_hdon = b_tien_hdon + b_tien_ban;
                        }
                        catch { }
                    }
                    // Company types 740 and 200 and unit 200 write the full amount through CH_CSO;
                    // the Contains check keeps a recomputation from prefixing the same text twice,
                    // and units 150 and 550 never get the prefix.
                    if (b_kieu_cty == "740" || b_kieu_cty=="200" || b_se.ma_dvi=="200")
                    {
                        b_hdon = " Thu " + chuyen.CH_CSO(b_tien_hdon.ToString(), -1) + "; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Text.ToString().Contains(b_hdon))
                        {
                             if (b_se.ma_dvi=="150" || b_se.ma_dvi == "550")
                                { }
                                else gr_lke.ActiveRow.Cells["ghi_chu"].Value = (b_hdon + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                            
                        }
                    }
                    else
                    {
                        // Other units write thousands by integer division of the tien_hd cell,
                        // without the 650 adjustment: 250000 gives "Thu 250K; " and 1500 gives
                        // "Thu 1K; ". Unit 150 is skipped here too.
                        b_hdon = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!(gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Contains(b_hdon))
                        {
                            if (b_se.ma_dvi=="150")
                                { }
                                else gr_lke.ActiveRow.Cells["ghi_chu"].Value = (b_hdon + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString();
                            
                        }
                    }
                    // Unit 150 stops before the note is cut to length.
                    if (b_se.ma_dvi == "150")
                    {
                        return;
                    }
                        // Substring(0, 99) throws when the note is shorter than 99 characters and
                        // the outer catch absorbs it, so only notes of 99 characters or more are
                        // cut, to their first 99.
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = (gr_lke.ActiveRow.Cells["ghi_chu"].Value).ToString().Substring(0, 99);
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                // With no COD amount the COD cells are cleared; cuoc_bs, cuoc_phat_bs and the note
                // are not touched.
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
        /// Re-prices COD from the row's own cod cell and stores the fee sums in b_tem_cuoc_cod and
        /// b_tem_cuoc_cod_dtac. Unlike tinh_cuoc_cod it does not reset those fields, so an empty or
        /// zero amount leaves earlier values, and it writes only the four fee cells, not the
        /// waybill or amount cells.
        /// </summary>
        void tinh_cuoc_cod_tem()
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                // Text that is empty or not an integer counts as 0 and skips pricing.
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }
            if (b_tien_cod > 0)
            {

                DataTable b_dt = new DataTable();
                DataTable b_dt1 = new DataTable(); 
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (b_se.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_tien_hd = "0";
                string b_bc = "";
                try
                {
                    b_bc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // The partner overrides apply only when the row has no rate table of its own
                // (empty or "0"); then company types 740 and 200 use TUPHAT, unit 530 VIPTP and
                // unit 630 ASEAN.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text=="" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text=="0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_bc = "TUPHAT";
                    if (b_se.ma_dvi == "530") b_bc = "VIPTP";
                    if (b_se.ma_dvi == "630") b_bc = "ASEAN";
                }
                try
                {

                    object[] aValue = new object[5] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_tien_hd };
                    // Both sides use CPN_MA_COD_CT here for every unit, including 180 to 185 and
                    // 300, which tinh_cuoc_cod prices with the service-type procedure.
                    b_dt = dbsql.Fdt_LKE(aValue, "CPN_MA_COD_CT");
                    object[] aValue1 = new object[5] { b_bc, b_tien_cod, b_tinh, b_huyen, b_tien_hd };
                    b_dt1 = dbsql.Fdt_LKE(aValue1, "CPN_MA_COD_CT");
                    // A missing row on either side throws into the outer catch, leaving the later
                    // cells and both sum fields as they were.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = b_dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = b_dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = b_dt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = b_dt1.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        b_tem_cuoc_cod = int.Parse(b_dt.Rows[0]["thu_ho"].ToString()) + int.Parse(b_dt.Rows[0]["chuyen_tien"].ToString());

                    }
                    catch { };
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(b_dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(b_dt1.Rows[0]["chuyen_tien"].ToString());

                    }
                    catch { };

                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Same pricing as tinh_cuoc_cod_tem, but destination, customer, waybill and partner code
        /// come as arguments instead of from the grid; results still go into the active row, so the
        /// row being filled must be active before the call.
        /// </summary>
        void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh,string b_so_hieu,string b_ma_dtac)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable b_dt = new DataTable();
                DataTable b_dt1 = new DataTable();
                string b_tien_hd = "0";
                // For every unit in this list the supplied partner code is replaced by TUPHAT, and
                // for unit 630 by ASEAN; other units price under b_ma_dtac as passed.
                if (b_se.ma_dvi == "650" || b_se.ma_dvi == "260" || b_se.ma_dvi == "261" || b_se.ma_dvi == "262" || b_se.ma_dvi == "710" || b_se.ma_dvi == "720" || b_se.ma_dvi == "730" || b_se.ma_dvi == "740" || b_se.ma_dvi == "743" || b_se.ma_dvi == "170" || b_se.ma_dvi == "171" || b_se.ma_dvi == "172" || b_se.ma_dvi == "680" || b_se.ma_dvi == "681" || b_se.ma_dvi == "682" || b_se.ma_dvi == "683" || b_se.ma_dvi == "684" || b_se.ma_dvi == "685"
                    || b_se.ma_dvi == "686" || b_se.ma_dvi == "687" || b_se.ma_dvi == "688" || b_se.ma_dvi == "689" || b_se.ma_dvi == "690" || b_se.ma_dvi == "691" || b_se.ma_dvi == "760" || b_se.ma_dvi == "144" || b_se.ma_dvi == "141" || b_se.ma_dvi == "180" || b_se.ma_dvi == "181" || b_se.ma_dvi == "182" || b_se.ma_dvi == "183" || b_se.ma_dvi == "184" || b_se.ma_dvi == "110"
                    || b_se.ma_dvi == "120" || b_se.ma_dvi == "150" || b_se.ma_dvi == "190" || b_se.ma_dvi == "641" || b_se.ma_dvi == "280" || b_se.ma_dvi == "300" || b_se.ma_dvi == "260" || b_se.ma_dvi == "310" || b_se.ma_dvi == "320" || b_se.ma_dvi == "620" || b_se.ma_dvi == "470" || b_se.ma_dvi == "330" || b_se.ma_dvi == "350" || b_se.ma_dvi == "351"
                    || b_se.ma_dvi == "642" || b_se.ma_dvi == "380" || b_se.ma_dvi == "390" || b_se.ma_dvi == "400" || b_se.ma_dvi == "401" || b_se.ma_dvi == "290" || b_se.ma_dvi == "420" || b_se.ma_dvi == "430" || b_se.ma_dvi == "440" || b_se.ma_dvi == "460" || b_se.ma_dvi == "500" || b_se.ma_dvi == "220" || b_se.ma_dvi == "340" || b_se.ma_dvi == "660"
                    || b_se.ma_dvi == "631" || b_se.ma_dvi == "550" || b_se.ma_dvi == "510" || b_se.ma_dvi == "580" || b_se.ma_dvi == "240" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591" || b_se.ma_dvi == "850" || b_se.ma_dvi == "900" || b_se.ma_dvi == "920" || b_se.ma_dvi == "910" || b_se.ma_dvi == "700" || b_se.ma_dvi == "710" || b_se.ma_dvi == "550" || b_se.ma_dvi == "720" || b_se.ma_dvi == "750" || b_se.ma_dvi == "751")
                    b_ma_dtac = "TUPHAT";
                if (b_se.ma_dvi == "630") b_ma_dtac = "ASEAN";

                // Any failure, such as an empty result, is swallowed: cells written before it keep
                // their values and the rest stay as they were.
                try
                {

                    object[] aValue = new object[5] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_tien_hd };
                    b_dt = dbsql.Fdt_LKE(aValue, "CPN_MA_COD_CT");
                    object[] aValue1 = new object[5] { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_tien_hd };
                    b_dt1 = dbsql.Fdt_LKE(aValue1, "CPN_MA_COD_CT");
                    // The waybill serves as both COD number and invoice number, and the COD amount
                    // as invoice amount.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = b_dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = b_dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = b_dt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = b_dt1.Rows[0]["chuyen_tien"].ToString();
                }
                catch{ };
            }
        }

        /// <summary>
        /// Builds a one-row table of the waybill's COD values and merges it into the shared
        /// se.ket_qua table. All eight columns are strings, so the integer amounts and fees are
        /// stored as their text.
        /// </summary>
        void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable b_kt = new DataTable();
            b_kt.Columns.Add("so_hieu", typeof(string));
            b_kt.Columns.Add("so_cod", typeof(string));
            b_kt.Columns.Add("tien_hd", typeof(string));
            b_kt.Columns.Add("so_hd", typeof(string));
            b_kt.Columns.Add("cuoc_cod", typeof(string));
            b_kt.Columns.Add("cuoc_ct", typeof(string));
            b_kt.Columns.Add("cuoc_cod_dtac", typeof(string));
            b_kt.Columns.Add("cuoc_ct_dtac", typeof(string));
            b_kt.Rows.Add();
            b_kt.Rows[0][0] = b_so_hieu;
            b_kt.Rows[0][1] = b_so_cod;
            b_kt.Rows[0][2] = b_tien_cod;
            b_kt.Rows[0][3] = b_so_hd;
            b_kt.Rows[0][4] = b_cuoc_cod;
            b_kt.Rows[0][5] = b_cuoc_ct;
            b_kt.Rows[0][6] = b_cuoc_cod_dtac;
            b_kt.Rows[0][7] = b_cuoc_ct_dtac;
            // AcceptChanges marks the new row Unchanged before it is handed on.
            b_kt.AcceptChanges();
            try
            {
                // P_BO_HANG is given the so_hieu column and this waybill before P_THEM_HANG
                // appends the new row.
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, b_kt);
            }
            catch (Exception ex)
            {
                // If either call fails, se.ket_qua is replaced by a copy of this single row, so
                // any other lines it held are dropped.
                se.ket_qua = b_kt.Copy();
            }
        }
        /// <summary>
        /// Builds a comma-separated list in the active grid cell: an empty cell takes ret_ma_kh's
        /// text, otherwise that text is appended after a comma, e.g. "A1" with "B2" becomes
        /// "A1,B2". Each text change appends again.
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;

            }
            else
            {
                gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value?.ToString() + "," + ret_ma_kh.Text; 
            }
        }

        private void btn_tt_Click(object sender, EventArgs e)
        {

            // An open cpn_tt form returned by form2.Ff_MO is reused; only when none is returned is
            // a new one created, then it is owned by this form and brought to the front.
            cpn_tt frm = (cpn_tt)form2.Ff_MO("cpn_tt");
            if (frm == null) frm = new cpn_tt();
            frm.Owner = this;
            frm.Show();
            frm.Activate();
        }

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
            // Any cell click in gr_ctu calls CHUYEN_HANG with "0", "0".
            CHUYEN_HANG("0", "0");
        }

        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // Checking chk_nt hides the exchange-rate label and box; unchecking shows them and
            // resets the box to b_tg, discarding any rate typed before.
            if (chk_nt.Checked)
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

        /// <summary>
        /// A click on the grid or on one of its cells sets b_enter to false.
        /// </summary>
        private void gr_lke_Click(object sender, EventArgs e)
        {
            b_enter = false;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Handles a waybill typed into so_hieu. Enter with enough characters finds or loads the
        /// bill and moves to its row; a shorter entry sets b_so_hieu_enter to "-1" and returns, and
        /// any other key sets it to "0". chk_ngay is then shown only when an existing bill is
        /// loaded and the NBO permission answers "C".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            // Minimum waybill length is 4 by default, 3 for unit 300 and 2 for units 630 and 631;
            // e.g. "AB1" is accepted at unit 300 but not at unit 110.
            int b_so_hieu_ky_tu = 4;
            if (b_se.ma_dvi == "300") {
                b_so_hieu_ky_tu = 3;
            }
            if (b_se.ma_dvi == "630" || b_se.ma_dvi =="631")
            {
                b_so_hieu_ky_tu = 2;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Length >= b_so_hieu_ky_tu)
                {
                    // Fee, total and VAT columns are made read-only before the bill is looked up.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;
                    // b_so_id_sdbs "0" means no stored bill is loaded, so a new voucher is started
                    // and the grid's data source emptied; once BILL_CT has loaded a bill, later
                    // waybills are handled without clearing.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                        
                    }
                    b_chuyen_hang = "0";
                    BILL_CT();
                    int b_ho_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    // When dthu cannot be parsed or the row cannot be reached, control moves to
                    // the catch below, which still tries to activate the row.
                    try
                    {
                        Double b_tien_ban = double.Parse(gr_lke.Rows[b_ho_dong].Cells["dthu"].Value.ToString());
                        // Units in this list always move to the found row; at other units a row
                        // with positive revenue (dthu) instead clears and refocuses so_hieu for
                        // the next waybill and sets b_so_hieu_enter to "1".
                        if (b_se.ma_dvi == "650" || b_se.ma_dvi == "710" || b_se.ma_dvi == "720" || b_se.ma_dvi=="630" ||b_se.ma_dvi == "730" || b_se.ma_dvi =="740" || b_se.ma_dvi=="743" || b_se.ma_dvi == "170" || b_se.ma_dvi == "171" || b_se.ma_dvi == "172" || b_se.ma_dvi == "680" || b_se.ma_dvi == "681" || b_se.ma_dvi == "682" || b_se.ma_dvi == "683" || b_se.ma_dvi == "684" || b_se.ma_dvi == "685"
                            || b_se.ma_dvi == "686" || b_se.ma_dvi == "687" || b_se.ma_dvi == "688" || b_se.ma_dvi == "689" || b_se.ma_dvi == "690" || b_se.ma_dvi == "691" || b_se.ma_dvi == "760" || b_se.ma_dvi == "180" || b_se.ma_dvi == "181" || b_se.ma_dvi == "182" || b_se.ma_dvi == "183" || b_se.ma_dvi == "184" || b_se.ma_dvi == "110"
                            || b_se.ma_dvi == "120" || b_se.ma_dvi == "150" || b_se.ma_dvi == "190" || b_se.ma_dvi == "641" || b_se.ma_dvi == "280" || b_se.ma_dvi == "300" || b_se.ma_dvi == "260" || b_se.ma_dvi == "310" || b_se.ma_dvi == "320" || b_se.ma_dvi == "620" || b_se.ma_dvi == "470" || b_se.ma_dvi == "330" || b_se.ma_dvi == "350" || b_se.ma_dvi == "351"
                            || b_se.ma_dvi == "642" || b_se.ma_dvi == "380" || b_se.ma_dvi == "390" || b_se.ma_dvi == "400" || b_se.ma_dvi == "401" || b_se.ma_dvi == "290" || b_se.ma_dvi == "420" || b_se.ma_dvi == "430" || b_se.ma_dvi == "440" || b_se.ma_dvi == "460" || b_se.ma_dvi == "500" || b_se.ma_dvi == "220" || b_se.ma_dvi == "340" || b_se.ma_dvi == "660"
                            ||  b_se.ma_dvi == "550" || b_se.ma_dvi == "510" || b_se.ma_dvi == "580" || b_se.ma_dvi == "240" || b_se.ma_dvi == "590" || b_se.ma_dvi == "591" || b_se.ma_dvi == "850" || b_se.ma_dvi == "900" || b_se.ma_dvi == "920" || b_se.ma_dvi == "910" || b_se.ma_dvi == "130" || b_se.ma_dvi == "700" || b_se.ma_dvi == "710" || b_se.ma_dvi == "720" || b_se.ma_dvi == "550" || b_se.ma_dvi == "750" || b_se.ma_dvi == "751")
                        {

                            gr_lke.Rows[b_ho_dong].Cells["so_hieu"].Activate();
                            // Activating the so_hieu cell and then deactivating it leaves that row
                            // active with no active cell.
                            gr_lke.PerformAction(UltraGridAction.DeactivateCell);
                        }
                        else
                        {

                            if (b_tien_ban > 0)
                            {

                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";

                            }
                            else
                            {
                                gr_lke.Rows[b_ho_dong].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.DeactivateCell);
                            }
                        }
                    }
                    catch
                    {
                        try
                        {
                            gr_lke.Rows[b_ho_dong].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.DeactivateCell);
                        }
                        catch (Exception ex)
                        {
                            // The error message appears only when even activating the row fails.
                            MessageBox.Show("lỗi:"+ex.Message);

                        }
                    }
                }
                else
                {
                    b_so_hieu_enter = "-1";
                    return;
                }

            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // This runs on every key press, not only Enter, so the NBO permission is queried again
            // on each key while a bill is loaded.
            if (b_so_id_sdbs!="0")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q")=="C")
                {
                    chk_ngay.Visible = true;
                }
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else chk_ngay.Visible = false;
            

        }

        /// <summary>
        /// Looks up the waybill in so_hieu. A row already in the grid, matched in upper case, is
        /// made active with no database call. Otherwise CPN_SO_HIEU_CTU is queried with the text as
        /// typed, and a hit records its so_id in b_so_id_sdbs, shows btnchon and passes voucher and
        /// bill ids to KTRA_BILL_SDBS.
        /// </summary>
        private void BILL_CT()
        {
            string b_sohieu = so_hieu.Text;
            int b_ho_dong = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_sohieu.ToUpper());
            if (b_ho_dong >=0)
            {
                gr_lke.Rows[b_ho_dong].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.DeactivateCell);
                return;
            }
            object[] aValue = new object[1] { b_sohieu };
            DataTable b_dt = Cthuvien.dbsql.Fdt_LKE(aValue, "CPN_SO_HIEU_CTU");
            if (b_dt.Rows.Count > 0)
            {
                string b_so_id = b_dt.Rows[0]["so_id"].ToString();
                string b_so_id_ctu = b_dt.Rows[0]["so_id_ctu"].ToString();
                b_so_id_sdbs = b_dt.Rows[0]["so_id"].ToString();
                btnchon.Visible = true;
                KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);


            }
            else
            {
                // For an unknown waybill the message is shown and focus returns to so_hieu;
                // b_so_id_sdbs keeps its previous value.
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
                return;
            }
        }
        /// <summary>
        /// Prints the receipt. The chuan_hoa_bc setting "C" sends every unit to XuatPDF; otherwise
        /// the layout depends on unit, template index and that template's kieu_xem.
        /// </summary>
        private async void btn_in_ClickAsync(object sender, EventArgs e)
        {
            if (Cthuvien.lenh.FQL_KTRA("chuan_hoa_bc") == "C")
            {
                XuatPDF();
                return;
            }
            // The template index defaults to 0 when mau_in has no integer value, and kieu_xem to
            // "" when b_dt_in_bill has no row at that index.
            int b_in_stt = 0;
            string b_kieu_xem="";
            try
            {
                b_in_stt = int.Parse(mau_in.Value.ToString());
            }
            catch { }
            try
            {
                b_kieu_xem = b_dt_in_bill.Rows[b_in_stt]["kieu_xem"].ToString();
            }
            catch { }
            Cthuvien.se.se_nsd b_se = Cthuvien.se.Fse_KTRA();
            // Unit 500 uses the non-Crystal receipt only with template 5; its other templates fall
            // to the next branch.
            if (b_se.ma_dvi=="500" && b_in_stt==5)
            {
               await  bill_temp_NOCrystalAsync("PHIEU_THU_500_5_ghep");
            }
            else if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi== "743" || b_se.ma_dvi=="740" || b_se.ma_dvi == "930" || b_se.ma_dvi=="550" || b_se.ma_dvi == "520" || b_se.ma_dvi=="830"||b_se.ma_dvi=="831" || b_se.ma_dvi=="500" || b_kieu_xem=="pdf")
            {
                // The units listed above, and any unit whose template has kieu_xem "pdf", print
                // through bill_a5_ttiep.
                bill_a5_ttiep("X");
            }
            else if (b_se.ma_dvi == "650" || b_se.ma_dvi=="655")
            {
                // Units 650 and 655 reach the same bill_a5("xem") call as all remaining units.
                bill_a5("xem");
            }
            else bill_a5("xem");




        }

    }
}
