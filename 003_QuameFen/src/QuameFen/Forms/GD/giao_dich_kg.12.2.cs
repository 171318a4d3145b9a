/*
 * Computes charges for the active row of the gr_lke grid, stores per-bill amounts in the shared
 * table Cthuvien.se.ket_qua, and handles several control events on the form. tinh_cuoc_chinh and
 * tinh_cuoc_bs run stored procedures and return their results. The three tinh_cuoc_cod variants
 * each run the CPN_MA_COD_CT family twice, once for the customer and once for a partner code, and
 * write the thu_ho and chuyen_tien values into the active row. They share the fields
 * b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, and they read or write gr_lke.ActiveRow, so a row must
 * be active before any of them is called. so_hieu_KeyDown drives bill entry: on Enter it calls
 * BILL_CT, which either reuses a row already in the grid or loads the bill's voucher.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using JR = iTextSharp.text;
using JRpdf = iTextSharp.text.pdf;
using Infragistics.Shared;
using Newtonsoft.Json;
using CrystalDecisions.Windows.Forms;
using QuameFen.Classes;



namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : Cthuvien.fnhap
    {
        /// <summary>
        /// Returns the first cell of the first row from CPN_GTRI_CUOC_CHINH_1, or "" when the
        /// procedure returns no rows. The zone value passed in comes from khaithac.cuoc_vung. For
        /// example, with the vung_sp setting not "C" and b_huyen "1", the call is cuoc_vung(1, "K",
        /// ma_dvi, b_tinh, 1, 0, b_ma_kh).
        /// </summary>
        private string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            // dung tinh cuoc chinh theo ma_kh

            string v_kq;
            // The user's unit code ma_dvi is passed to cuoc_vung as b_ban_cuoc.
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Ban cuoc
            string b_ban_cuoc = b_nsd.ma_dvi;
            string b_vung = "K";
            // Only the exact value "C" makes b_lbp the zone input; any other result keeps "K".
            if (Cthuvien.lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_vung = b_lbp;
            }
            int b_huyen1 = 0;
            // Only the string "1" maps to 1; "0", "", "2" and every other value give 0.
            if (b_huyen == "1") b_huyen1 = 1;
            string b_cuoc_vung = QuameFen.Classes.khaithac.cuoc_vung(1, b_vung, b_ban_cuoc, b_tinh, b_huyen1, 0, b_ma_kh);
            // The order must match the procedure's parameters: table code, b_lbp, weight text, and
            // then the zone value.
            object[] parameters = new object[] { b_bcuoc, b_lbp, b_kl, b_cuoc_vung };
            DataTable table = Cthuvien.dbsql.Fdt_LKE(parameters, "CPN_GTRI_CUOC_CHINH_1");
            // An empty result gives "" instead of throwing, so callers must handle an empty
            // string.
            if (table.Rows.Count > 0) v_kq = table.Rows[0][0].ToString(); else v_kq = "";
            return v_kq;
        }

        /// <summary>
        /// Returns an empty DataTable with no columns when b_tso is "", so callers that check
        /// Rows.Count get 0 without querying the database.
        /// </summary>
        private DataTable tinh_cuoc_bs(string b_tso)
        {
            DataTable v_kq = new DataTable();
            // tinh_tsc:
            if (b_tso != "")
            {
                object[] parameters = new object[] { b_tso };
                v_kq = Cthuvien.dbsql.Fdt_LKE(parameters, "CPN_TSC_GT");
            }
            return v_kq;
        }

        /// <summary>
        /// A b_tien_cod above 0 looks up the customer and partner rows and fills cuoc_cod, cuoc_ct,
        /// the _dtac cells, cuoc_bs, cuoc_phat_bs and ghi_chu on the active row. Zero or a negative
        /// amount clears the link cells and zeroes the four charge cells instead.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            // tinh_cod:
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Both fields are zeroed on every call and are not set again in this method, so values
            // left by tinh_cuoc_cod_tem for an earlier row do not carry over.
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable tab_ = new DataTable();
                DataTable tab_dtac = new DataTable();

                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text, b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text, b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                // For unit "190", the customer code from the row is replaced by the result of
                // P_HOI_MA_kh before any lookup.
                if (b_nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                // b_ban_cuoc stays "0" for every lookup in this method.
                string b_ban_cuoc = "0",
                       b_cod = "";
                // A null SelectedValue throws on ToString; the empty catch leaves b_cod as "".
                try
                {
                    b_cod = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }
                // The overrides run in order, so unit "630" gets "ASEAN" even when b_kieu_cty is
                // "740" or "200".
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_cod = "TUPHAT";
                if (b_nsd.ma_dvi == "630") b_cod = "ASEAN";
                try
                {
                    object[] parameters = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc };
                    object[] parameters_ = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] parameters_b = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc, b_lbp };

                    // Units 180 to 185 and 300 use CPN_MA_COD_SP_CT, which takes the row's loai_bp
                    // as a sixth parameter. Every other unit uses the five-parameter
                    // CPN_MA_COD_CT.
                    if (b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "182" || b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "185" || b_nsd.ma_dvi == "300")
                    {
                        tab_ = Cthuvien.dbsql.Fdt_LKE(parameters_b, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        tab_ = Cthuvien.dbsql.Fdt_LKE(parameters, "CPN_MA_COD_CT");
                    }
                    // The partner lookup always uses CPN_MA_COD_CT, whatever the unit.
                    object[] parameters_dtac = new object[] { b_cod, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc };
                    tab_dtac = Cthuvien.dbsql.Fdt_LKE(parameters_dtac, "CPN_MA_COD_CT");

                    // Chung:
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    // so_cod and so_hd both receive the bill number, and tien_hd receives the
                    // amount.
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

                    // When the customer lookup returns no rows, Rows[0] throws here. The outer
                    // catch then absorbs it, and the partner cells, cuoc_bs and ghi_chu keep their
                    // old values.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tab_.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tab_.Rows[0]["chuyen_tien"].ToString();

                    // A partner lookup with no rows writes "0" to both partner cells instead of
                    // stopping the method.
                    try
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tab_dtac.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tab_dtac.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }
                    double b_cuoc_bs = 0, b_p_phi_bs = 0;
                    int thu_ho = 0, thu_ho_dtac = 0;
                    // The service totals b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read below,
                    // after this call has run.
                    cuoc_bs_temp();
                    try
                    {
                        // An empty or non-integer value such as "1500.5" makes int.Parse throw,
                        // and thu_ho stays 0.
                        thu_ho = int.Parse(tab_.Rows[0]["thu_ho"].ToString()) + int.Parse(tab_.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        thu_ho_dtac = int.Parse(tab_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(tab_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    // Worked example: b_tem_cuoc_dv 20000, thu_ho 15000 and chuyen_tien 5000 give
                    // a thu_ho of 20000 and a cuoc_bs of 40000.
                    b_cuoc_bs = b_tem_cuoc_dv + thu_ho;
                    b_p_phi_bs = b_tem_cuoc_dv_dtac + thu_ho_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_p_phi_bs;
                    // tu phat:
                    string ghi_chu = "";
                    // For b_kieu_cty "740" or "200", the note uses chuyen.CH_CSO on tien_hd. Units
                    // 150 and 550 leave the note unchanged.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        ghi_chu = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu))
                        {
                            if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550")
                            {
                            }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Integer division by 1000 drops the remainder, so a tien_hd of 250500
                        // gives "Thu 250K; ". The Contains check stops the same note from being
                        // prepended again when the charge is recomputed. Unit 150 is skipped.
                        ghi_chu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(ghi_chu))
                        {
                            if (b_nsd.ma_dvi == "150")
                            {
                            }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    if (b_nsd.ma_dvi == "150")
                    {
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception) { }
            }
            else
            {
                // cuoc_bs, cuoc_phat_bs and ghi_chu are not reset on this branch.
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
        /// Reads the amount from the active row's cod cell and stores the customer and partner sums
        /// in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. It writes the four charge cells but not
        /// so_cod, tien_hd or so_hd. The two fields are assigned only when both lookups succeed,
        /// and otherwise keep their earlier values.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            // tinh_cod:
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                // An empty or non-integer cell such as "1,000" throws, b_tien_cod stays 0, and the
                // method does nothing.
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch
            {
            }
            if (b_tien_cod > 0)
            {
                DataTable tab_ = new DataTable();
                DataTable tab_dtac = new DataTable();

                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text, b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                if (b_nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_ban_cuoc = "0",
                       b_cod = "";
                try
                {
                    b_cod = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }
                // The partner-code overrides apply only when the row has no bang_cuoc of its own
                // ("" or "0"). Later overrides win, so unit "630" ends with "ASEAN".
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_cod = "TUPHAT";
                    if (b_nsd.ma_dvi == "530") b_cod = "VIPTP";
                    if (b_nsd.ma_dvi == "630") b_cod = "ASEAN";
                }
                try
                {
                    // lay du lieu tu bo tra cuoc cod
                    object[] parameters = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc };
                    // The customer lookup always uses CPN_MA_COD_CT here and never
                    // CPN_MA_COD_SP_CT, and the customer code is the one from the row, except for
                    // unit "190".
                    tab_ = Cthuvien.dbsql.Fdt_LKE(parameters, "CPN_MA_COD_CT");
                    object[] parameters_dtac = new object[] { b_cod, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc };
                    tab_dtac = Cthuvien.dbsql.Fdt_LKE(parameters_dtac, "CPN_MA_COD_CT");

                    // If either table has no rows, Rows[0] throws before the b_tem fields are
                    // assigned. The outer catch swallows it, and any cells already written stay as
                    // they are.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tab_.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tab_.Rows[0]["chuyen_tien"].ToString();

                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tab_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tab_dtac.Rows[0]["chuyen_tien"].ToString();

                    try
                    {
                        // For example, a thu_ho of 15000 and a chuyen_tien of 5000 store 20000.
                        b_tem_cuoc_cod = int.Parse(tab_.Rows[0]["thu_ho"].ToString()) + int.Parse(tab_.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(tab_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(tab_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Takes the row's values as parameters instead of reading the grid, but still writes into
        /// gr_lke.ActiveRow, so the target row must be active. It does not touch b_tem_cuoc_cod or
        /// b_tem_cuoc_cod_dtac.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            // tinh_cod:
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable tab_ = new DataTable();
                DataTable tab_dtac = new DataTable();

                string b_ban_cuoc = "0";
                // For every listed unit, the b_ma_dtac argument is replaced by "TUPHAT". Other
                // units keep the caller's partner code, except "630", which is set next.
                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "261" || b_nsd.ma_dvi == "262" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720"||
                   b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" ||
                   b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" ||
                   b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" ||
                   b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "144" || b_nsd.ma_dvi == "141" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" ||
                   b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" ||
                   b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" ||
                   b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "642" ||
                   b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" ||
                   b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" ||
                   b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" ||
                   b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "910" ||
                   b_nsd.ma_dvi == "700" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "750" || b_nsd.ma_dvi == "751") b_ma_dtac = "TUPHAT";
                if (b_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                try
                {
                    // lay du lieu tu bo tra cuoc cod

                    object[] parameters = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc };
                    // Both lookups run before any cell is written. An empty result throws at the
                    // first Rows[0] access, and the catch stops the remaining writes; cells
                    // already set, such as so_cod when only the partner table is empty, stay
                    // changed.
                    tab_ = Cthuvien.dbsql.Fdt_LKE(parameters, "CPN_MA_COD_CT");
                    object[] parameters_dtac = new object[] { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ban_cuoc };
                    tab_dtac = Cthuvien.dbsql.Fdt_LKE(parameters_dtac, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;

                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tab_.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tab_.Rows[0]["chuyen_tien"].ToString();

                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tab_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tab_dtac.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds a one-row table with eight string columns from the arguments and merges it into
        /// Cthuvien.se.ket_qua. P_BO_HANG is called with so_hieu and the bill number before
        /// P_THEM_HANG adds the new row.
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd,
           int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            // tinh_cod:
            DataTable tab_luu = new DataTable();
            tab_luu.Columns.Add("so_hieu", typeof(System.String));
            tab_luu.Columns.Add("so_cod", typeof(System.String));
            tab_luu.Columns.Add("tien_hd", typeof(System.String));
            tab_luu.Columns.Add("so_hd", typeof(System.String));

            tab_luu.Columns.Add("cuoc_cod", typeof(System.String));
            tab_luu.Columns.Add("cuoc_ct", typeof(System.String));
            tab_luu.Columns.Add("cuoc_cod_dtac", typeof(System.String));
            tab_luu.Columns.Add("cuoc_ct_dtac", typeof(System.String));
            tab_luu.Rows.Add();
            tab_luu.Rows[0][0] = b_so_hieu;
            tab_luu.Rows[0][1] = b_so_cod;
            // The integer arguments are stored in string columns, so DataTable converts them; for
            // example, 15000 becomes "15000".
            tab_luu.Rows[0][2] = b_tien_cod;
            tab_luu.Rows[0][3] = b_so_hd;

            tab_luu.Rows[0][4] = b_cuoc_cod;
            tab_luu.Rows[0][5] = b_cuoc_ct;
            tab_luu.Rows[0][6] = b_cuoc_cod_dtac;
            tab_luu.Rows[0][7] = b_cuoc_ct_dtac;
            // Marks the new row as Unchanged before it is handed to the merge.
            tab_luu.AcceptChanges();

            try
            {
                // If either call throws, ket_qua is replaced by a copy of this single row, and any
                // earlier rows are dropped.
                bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, tab_luu);
            }
            catch (Exception)
            {
                // Copy gives ket_qua its own table instead of sharing the local tab_luu.
                Cthuvien.se.ket_qua = tab_luu.Copy();
            }
        }

        /// <summary>
        /// Adds ret_ma_kh's text to the active grid cell as a comma list. An empty cell becomes
        /// "KH1", and "KH1" becomes "KH1,KH2". Because this runs on each text change, each change
        /// appends the whole current text again.
        /// </summary>
        void ret_cod_TextChanged(object sender, EventArgs e)
        {
            // ActiveCell.Value is read without a null check here, unlike the ?. used in the else
            // branch.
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
            // Reuses a cpn_tt form if Ff_MO returns an open one, and otherwise creates a new one.
            cpn_tt fGD = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
            if (fGD == null) fGD = new cpn_tt();
            // Setting Owner makes the form an owned window of this one, so it minimizes and closes
            // along with it.
            fGD.Owner = this;
            fGD.Show();
            fGD.Activate();
        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these checkbox handlers passes its own checkbox, together with gr_lke, to
            // chon_cot.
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
            if (chk_nt.Checked)
            {
                lbl_tg.Visible = false;
                ty_gia.Visible = false;
            }
            else
            {
                lbl_tg.Visible = true;
                ty_gia.Visible = true;
                // Unchecking refills ty_gia from b_tg, which overwrites any rate typed earlier.
                ty_gia.Text = b_tg.ToString();
            }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // Any mouse click on the grid clears b_enter.
            b_enter = false;
        }

        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            // GetContext gives null over parts that are not cells, such as headers, and returning
            // there keeps the previous tool tip.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Pressing Enter with at least b_so_hieu characters locks the p_phi, tong_cuoc and vat
        /// columns, starts a new voucher when none is loaded, loads the bill through BILL_CT, and
        /// then either commits its grid row or clears the box for the next bill. Other keys set
        /// b_so_hieu_enter to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            int b_so_hieu = 4;
            // Unit "300" accepts 3-character bill numbers; every other unit needs at least 4.
            if (b_nsd.ma_dvi == "300")
            {
                b_so_hieu = 3;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= b_so_hieu)
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

                    // Only when no voucher is loaded ("0") does this start a new voucher and clear
                    // every row from ultraDataSource1. BILL_CT sets b_so_id_sdbs once a bill is
                    // found, so later bills are added to the same list.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    b_chuyen_hang = "0";

                    BILL_CT();

                    // A negative result, which BILL_CT treats as not found, makes
                    // gr_lke.Rows[b_row] throw and sends control to the catch below.
                    int b_row = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        // A dthu that is empty or not a number also throws into the catch, which
                        // commits the row.
                        double b_tien = double.Parse(gr_lke.Rows[b_row].Cells["dthu"].Value.ToString());
                        // Listed units always commit the row. For other units, a positive dthu
                        // clears the box and sets b_so_hieu_enter to "1", ready for the next bill,
                        // while zero or a negative dthu commits. For example, unit "999" with a
                        // dthu of 50000 clears the box.
                        if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "630" ||
                        b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "170" || b_nsd.ma_dvi == "171" || b_nsd.ma_dvi == "172" ||
                       b_nsd.ma_dvi == "680" || b_nsd.ma_dvi == "681" || b_nsd.ma_dvi == "682" || b_nsd.ma_dvi == "683" || b_nsd.ma_dvi == "684" || b_nsd.ma_dvi == "685" ||
                       b_nsd.ma_dvi == "686" || b_nsd.ma_dvi == "687" || b_nsd.ma_dvi == "688" || b_nsd.ma_dvi == "689" || b_nsd.ma_dvi == "690" || b_nsd.ma_dvi == "691" ||
                       b_nsd.ma_dvi == "760" || b_nsd.ma_dvi == "180" || b_nsd.ma_dvi == "181" || b_nsd.ma_dvi == "182" ||
                       b_nsd.ma_dvi == "183" || b_nsd.ma_dvi == "184" || b_nsd.ma_dvi == "110" || b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "190" ||
                       b_nsd.ma_dvi == "641" || b_nsd.ma_dvi == "280" || b_nsd.ma_dvi == "300" || b_nsd.ma_dvi == "260" || b_nsd.ma_dvi == "310" || b_nsd.ma_dvi == "320" ||
                       b_nsd.ma_dvi == "620" || b_nsd.ma_dvi == "470" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "350" || b_nsd.ma_dvi == "351" || b_nsd.ma_dvi == "642" ||
                       b_nsd.ma_dvi == "380" || b_nsd.ma_dvi == "390" || b_nsd.ma_dvi == "400" || b_nsd.ma_dvi == "401" || b_nsd.ma_dvi == "290" || b_nsd.ma_dvi == "420" ||
                       b_nsd.ma_dvi == "430" || b_nsd.ma_dvi == "440" || b_nsd.ma_dvi == "460" || b_nsd.ma_dvi == "500" || b_nsd.ma_dvi == "220" || b_nsd.ma_dvi == "340" ||
                       b_nsd.ma_dvi == "660" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "510" || b_nsd.ma_dvi == "580" || b_nsd.ma_dvi == "240" ||
                       b_nsd.ma_dvi == "590" || b_nsd.ma_dvi == "591" || b_nsd.ma_dvi == "850" || b_nsd.ma_dvi == "900" || b_nsd.ma_dvi == "920" || b_nsd.ma_dvi == "910" || b_nsd.ma_dvi == "130" ||
                       b_nsd.ma_dvi == "700" || b_nsd.ma_dvi == "710" || b_nsd.ma_dvi == "720" || b_nsd.ma_dvi == "550" || b_nsd.ma_dvi == "750" || b_nsd.ma_dvi == "751")
                        {
                            gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.CommitRow);
                        }
                        else
                        {
                            if (b_tien > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.CommitRow);
                            }
                        }
                    }
                    catch
                    {
                        try
                        {
                            // A second failure, such as the row not being found, is shown to the
                            // user in a message box.
                            gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.CommitRow);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                }
                else
                {
                    // A number that is too short returns early, so the chk_ngay visibility below
                    // is not updated.
                    b_so_hieu_enter = "-1";
                    return;
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // With a voucher loaded, chk_ngay is shown only when FQL_HOI_Q("CPN", "NBO", "Q")
            // returns "C"; with none loaded, it is hidden.
            if (b_so_id_sdbs != "0")
            {
                if (Cthuvien.lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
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
        /// If the bill number is already in the grid, this activates and commits that row and
        /// returns without querying the database. Otherwise it looks the bill up with
        /// CPN_SO_HIEU_CTU and passes the voucher id and bill id to KTRA_BILL_SDBS.
        /// </summary>
        void BILL_CT()
        {
            string b_so_hieu = so_hieu.Text;
            // so_hieu #sdbs:
            int b_kq1 = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
            // The grid search uses the upper-case text, while the database lookup below passes
            // so_hieu.Text unchanged.
            if (b_kq1 >= 0)
            {
                gr_lke.Rows[b_kq1].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.CommitRow);
                return;
            }
            object[] parameters = new object[] { b_so_hieu };
            DataTable tab_ = Cthuvien.dbsql.Fdt_LKE(parameters, "CPN_SO_HIEU_CTU");
            if (tab_.Rows.Count > 0)
            {
                string id_bill = tab_.Rows[0]["so_id"].ToString();
                string id_ctu = tab_.Rows[0]["so_id_ctu"].ToString();

                // This is the same so_id value as id_bill. Setting it to a value other than "0"
                // stops later Enter presses from clearing the list.
                b_so_id_sdbs = tab_.Rows[0]["so_id"].ToString();
                btnchon.Visible = true;
                    KTRA_BILL_SDBS(id_ctu, id_bill);
            }
            else
            {
                // An unknown bill leaves b_so_id_sdbs and btnchon unchanged and puts focus back in
                // the bill box.
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Units 200, 330, 743, 740 and 930 print through bill_a5_ttiep("X"); every other unit
            // uses bill_a5("xem").
            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "330" || b_nsd.ma_dvi == "743" || b_nsd.ma_dvi == "740" || b_nsd.ma_dvi == "930")
            {
                bill_a5_ttiep("X");
            }
            else
                bill_a5("xem");
        }
    }
}
