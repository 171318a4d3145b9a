/*
 * Part of the giao_dich form that prices and edits the active row of the gr_lke list grid. The
 * charge helpers read that row or take parameters, call database procedures through dbsql.Fdt_LKE,
 * and write the results back into the row's cells. tinh_cuoc_cod and tinh_cuoc_cod_tem also reset
 * or fill the form fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, which they share with other
 * members. luu_cod keeps one summary row per so_hieu in se.ket_qua. The event handlers load a
 * typed bill into the grid, toggle columns and rate controls, and route printing by unit code and
 * print template.
 */
using DevComponents.DotNetBar;
using Cthuvien;
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using ClosedXML.Excel;
using System.Management;
using Newtonsoft.Json.Linq;
using System.Data.OleDb;
using Newtonsoft.Json;
using System.Net.Http;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using QuameFen.Classes;
using CrystalDecisions.Windows.Forms;
using QuameFen.Forms.GD;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        /// <summary>
        /// Returns the main charge as text, taken from the first cell of the first row of
        /// CPN_GTRI_CUOC_CHINH_1. The input to that procedure is a value from khaithac.cuoc_vung,
        /// and what it gets depends on the "vung_sp" setting and on b_huyen.
        /// </summary>
        string tinh_cuoc_chinh(string b_tinh, string b_huyen, string b_kl, string b_bcuoc, string b_lbp, string b_ma_kh)
        {
            string hm;
            var se = Cthuvien.se.Fse_KTRA();
            var b_ma_dvi = se.ma_dvi;
            // The region code is "K" unless the "vung_sp" setting returns exactly "C". In that
            // case the b_lbp value is used as the region code instead.
            var b_vung_cuoc_chinh = "K";
            if (lenh.FQL_KTRA("vung_sp") == "C")
            {
                b_vung_cuoc_chinh = b_lbp;
            }
            int b_huyen_chan = 0;
            // Only the exact text "1" sets the flag. Values such as "01" or " 1" leave it at 0.
            if (b_huyen == "1") b_huyen_chan = 1;

            var b_cuoc_chinh = khaithac.cuoc_vung(1, b_vung_cuoc_chinh, b_ma_dvi, b_tinh, b_huyen_chan, 0, b_ma_kh);
            var par = new object[] { b_bcuoc, b_lbp, b_kl, b_cuoc_chinh };
            var dtt = dbsql.Fdt_LKE(par, "CPN_GTRI_CUOC_CHINH_1");
            // When the procedure returns no row, callers get an empty string, not "0".
            if (dtt.Rows.Count > 0)
                hm = dtt.Rows[0][0].ToString();
            else hm = "";
            return hm;
        }
        /// <summary>
        /// Returns a new empty table with no columns when b_tso is "", and skips the database call
        /// in that case. A null b_tso is not equal to "", so it is passed on to CPN_TSC_GT.
        /// </summary>
        DataTable tinh_cuoc_bs(string b_tso) // bang tinh so huu va gia tri
        {
            DataTable dt_t = new DataTable();
            if (b_tso != "")
            {
                var par = new object[] { b_tso, };
                dt_t = dbsql.Fdt_LKE(par, "CPN_TSC_GT");
            }
            return dt_t;
        }
        /// <summary>
        /// Fills the cod cells, the cuoc_bs and cuoc_phat_bs totals and the ghi_chu note of the
        /// active row for a given amount. It first resets both b_tem_cuoc_cod fields to 0 and sets
        /// neither of them again afterwards. An amount of zero or less clears the cod cells
        /// instead.
        /// </summary>
        void tinh_cuoc_cod(int b_tien_cod)
        {
            var se = Cthuvien.se.Fse_KTRA();
            this.b_tem_cuoc_cod = 0;
            this.b_tem_cuoc_cod_dtac = 0;

            if (b_tien_cod > 0)
            {
                var dt = new DataTable(); var dt1 = new DataTable();
                var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (se.ma_dvi == "190") // hoi hien tai
                {
                    // For unit 190 the lookup uses the customer code returned by P_HOI_MA_kh, not
                    // the code shown in the row.
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh); // thay đổi ma_kh 
                }
                var b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                var b_lbp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                var b_ma_dtac = "0";
                var b_ma_bcuoc = "";
                try
                {
                    // If nothing is selected in ma_bcuoc, SelectedValue is null and the exception
                    // leaves the rate table code as "". The overrides below still apply.
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { };
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_bcuoc = "TUPHAT"; // Bo cach
                // This check runs after the b_kieu_cty check. So unit 630 ends up with "ASEAN"
                // even when b_kieu_cty is 740 or 200.
                if (se.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
                try
                {
                    var par = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    var par1 = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, chuyen.CNG_SO(ngay_nh.Text) };
                    var par4 = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, b_lbp };

                    // Units 180 to 185 and 300 use the procedure that also takes loai_bp (par4).
                    // All other units use CPN_MA_COD_CT with the customer code.
                    if (se.ma_dvi == "181" || se.ma_dvi == "180" || se.ma_dvi == "182" || se.ma_dvi == "183" ||
                        se.ma_dvi == "184" || se.ma_dvi == "185" || se.ma_dvi == "300")
                    {
                        dt = dbsql.Fdt_LKE(par4, "CPN_MA_COD_SP_CT");
                    }
                    else
                        dt = dbsql.Fdt_LKE(par, "CPN_MA_COD_CT");
                    var par2 = new object[] { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    // The second lookup uses the rate table code in place of the customer code.
                    // Its thu_ho and chuyen_tien fill the _dtac cells.
                    dt1 = dbsql.Fdt_LKE(par2, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // If the first lookup returns no row, this line throws. The outer catch then
                    // stops all later updates silently, while so_cod, tien_hd and so_hd keep the
                    // values already written.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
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
                    var b_tien_cuoc = 0.0;
                    var b_tien_cuoc_dtac = 0.0;
                    var dinh_dang_cuoc = 0;
                    var dinh_dang_cuoc_dtac = 0;
                    // b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read only after cuoc_bs_temp() has
                    // run, so that call must stay before the sums.
                    cuoc_bs_temp();
                    try
                    {
                        // A value that is not an integer leaves the sum at 0 rather than failing.
                        // For example, thu_ho "15000" and chuyen_tien "5000" give 20000.
                        dinh_dang_cuoc = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        dinh_dang_cuoc_dtac = int.Parse(dt1.Rows[0]["thu_ho"].ToString()) + int.Parse(dt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }

                    // Example: with b_tem_cuoc_dv at 10000 and the sum above at 20000, cuoc_bs
                    // becomes 30000.
                    b_tien_cuoc = b_tem_cuoc_dv + dinh_dang_cuoc;
                    b_tien_cuoc_dtac = b_tem_cuoc_dv_dtac + dinh_dang_cuoc_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tien_cuoc;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tien_cuoc_dtac;
                    var b_part_cod_bs = "";
                    var b_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Text;
                    var b_dthu = 0.0;
                    try
                    {
                        b_dthu = Double.Parse(gr_lke.ActiveRow.Cells["dthu"].Text);
                    }
                    catch { }
                    // tien_hd was just set to b_tien_cod, so this reads back the same amount as
                    // text.
                    double b_ghichu_tien_tu = Double.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text);
                    // For unit 650 with pt_tt "P", the amount shown in the note also includes
                    // dthu. A dthu that could not be parsed counts as 0.
                    if (se.ma_dvi == "650" && b_pt_tt == "P")
                    {
                        try
                        {
                            b_ghichu_tien_tu = b_ghichu_tien_tu + b_dthu;
                        }
                        catch { }
                    }
                    else
                    { }
                    if (b_kieu_cty == "740" || b_kieu_cty == "200" ||  se.ma_dvi == "200")
                    {
                        // The note prefix uses chuyen.CH_CSO to format the amount.
                        b_part_cod_bs = " Thu " + chuyen.CH_CSO(b_ghichu_tien_tu.ToString(), -1) + "; ";
                        // The Contains check stops the same prefix from being added twice when the
                        // method runs again for an unchanged amount.
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Text.ToString().Contains(b_part_cod_bs) == false)
                        {
                            // Units 150 and 550 build the prefix but never write it to ghi_chu.
                            if (se.ma_dvi == "150" || se.ma_dvi == "550")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_part_cod_bs + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Integer division drops the remainder. For example, 250000 gives "Thu
                        // 250K; " and 1500 gives "Thu 1K; ". Only unit 150 is left out here.
                        b_part_cod_bs = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_part_cod_bs) == false)
                        {
                            if (se.ma_dvi == "150")
                            { }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_part_cod_bs + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }

                    }
                    if (se.ma_dvi == "150")
                    { }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception) { }
            }
            else
            {
                // Clears the cod cells only. cuoc_bs, cuoc_phat_bs and ghi_chu keep whatever they
                // held before.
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
        /// Recomputes the cod charges for the amount already in the active row's cod cell. Unlike
        /// tinh_cuoc_cod, it does not write so_cod, tien_hd, so_hd, the totals or the note. When
        /// the amount is missing, not an integer, or not positive, nothing is changed, including
        /// the b_tem fields.
        /// </summary>
        void tinh_cuoc_cod_tem()
        {
            var se = Cthuvien.se.Fse_KTRA();

            int b_tien_cod = 0;
            try
            {
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { };
            if (b_tien_cod > 0)
            {
                var dt = new DataTable(); var dt1 = new DataTable();
                var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (se.ma_dvi == "190") // hoi hien tai
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh); // thay đổi ma_kh 
                }
                var b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                var b_ma_dtac = "0";
                var b_ma_bcuoc = "";
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { };
                // The rate table code is overridden only when the row has no bang_cuoc, meaning
                // the cell is empty or "0". The overrides run in order, so the last matching unit
                // wins. For example, unit 630 gets "ASEAN".
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_bcuoc = "TUPHAT"; // Bo cach
                    if (se.ma_dvi == "530") b_ma_bcuoc = "VIPTP";
                    if (se.ma_dvi == "630") b_ma_bcuoc = "ASEAN";
                }
                try
                {
                    var par2 = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    // Both lookups here use CPN_MA_COD_CT, whatever the unit.
                    dt = dbsql.Fdt_LKE(par2, "CPN_MA_COD_CT");
                    var par3 = new object[] { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    dt1 = dbsql.Fdt_LKE(par3, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    // There is no fallback for the second lookup. With no row, the exception skips
                    // both _dtac cells and both b_tem assignments, so the b_tem fields keep their
                    // previous values.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt1.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        // The b_tem fields are set only when both lookups return a row. Each holds
                        // thu_ho plus chuyen_tien as an integer.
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
        /// Same cell updates as tinh_cuoc_cod, but the amount, place, customer, bill number and
        /// second code all come from the parameters rather than the active row. Nothing is written
        /// for an amount of zero or less, and the note and totals are not touched.
        /// </summary>
        void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            var se = Cthuvien.se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                var dt = new DataTable(); var dt1 = new DataTable();
                // The fifth procedure argument is "0" in both lookups here, not a partner code.
                var b_lbp = "0";
                //-Cước--
                if (se.ma_dvi == "650" ||
                    se.ma_dvi == "260" || se.ma_dvi == "261" || se.ma_dvi == "262" ||
                    se.ma_dvi == "710" || se.ma_dvi == "720" ||
                    se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "743" ||
                    se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" ||
                    se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" ||
                    se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" ||
                    se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" ||
                    se.ma_dvi == "760" || se.ma_dvi == "144" || se.ma_dvi == "141" ||
                    se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" ||
                    se.ma_dvi == "184" || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" ||
                    se.ma_dvi == "190" || se.ma_dvi == "641" || se.ma_dvi == "280" || se.ma_dvi == "300" ||
                    se.ma_dvi == "260" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "620" ||
                    se.ma_dvi == "470" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "351" ||
                    se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" ||
                    se.ma_dvi == "401" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" ||
                    se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "500" ||
                    se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" || se.ma_dvi == "631" ||
                    se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" ||
                    se.ma_dvi == "590" || se.ma_dvi == "591" || se.ma_dvi == "850" || se.ma_dvi == "900" ||
                    se.ma_dvi == "920" || se.ma_dvi == "910" ||
                    se.ma_dvi == "700" || se.ma_dvi == "710" || se.ma_dvi == "550" ||
                    se.ma_dvi == "720" || se.ma_dvi == "750" || se.ma_dvi == "751")
                    b_ma_dtac = "TUPHAT";
                if (se.ma_dvi == "630") b_ma_dtac = "ASEAN";
                try
                {
                    var par = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_lbp };
                    dt = dbsql.Fdt_LKE(par, "CPN_MA_COD_CT");
                    var par2 = new object[] { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_lbp };
                    dt1 = dbsql.Fdt_LKE(par2, "CPN_MA_COD_CT");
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
        /// Builds a one-row table of cod figures for a bill and stores it in the shared se.ket_qua.
        /// Any earlier row with the same so_hieu is removed first, so each bill has at most one
        /// entry.
        /// </summary>
        void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            var dtcod = new DataTable();
            dtcod.Columns.Add("so_hieu", typeof(string));
            dtcod.Columns.Add("so_cod", typeof(string));
            dtcod.Columns.Add("tien_hd", typeof(string));
            dtcod.Columns.Add("so_hd", typeof(string));
            dtcod.Columns.Add("cuoc_cod", typeof(string));
            dtcod.Columns.Add("cuoc_ct", typeof(string));
            dtcod.Columns.Add("cuoc_cod_dtac", typeof(string));
            dtcod.Columns.Add("cuoc_ct_dtac", typeof(string));
            // The integer arguments go into string columns and are stored as text.
            dtcod.Rows.Add();
            dtcod.Rows[0][0] = b_so_hieu; // dong hien tai
            dtcod.Rows[0][1] = b_so_cod; // dong hien tai
            dtcod.Rows[0][2] = b_tien_cod; // dong hien tai
            dtcod.Rows[0][3] = b_so_hd; // dong hien tai
            dtcod.Rows[0][4] = b_cuoc_cod; // dong hien tai
            dtcod.Rows[0][5] = b_cuoc_ct; // dong hien tai
            dtcod.Rows[0][6] = b_cuoc_cod_dtac; // dong hien tai
            dtcod.Rows[0][7] = b_cuoc_ct_dtac; // dong hien tai
            // AcceptChanges marks the new row as unchanged before it is merged.
            dtcod.AcceptChanges();
            try
            {
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, dtcod);
            }
            catch (Exception)
            {
                // If removing or adding fails, for example when se.ket_qua has no usable table,
                // se.ket_qua is replaced by a copy of this single row. Any rows it held before are
                // dropped.
                se.ket_qua = dtcod.Copy();
            }
        }
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            // Each text change appends ret_ma_kh's text with a comma. For example, a cell holding
            // "A" and text "B" become "A,B". A blank cell takes the text alone.
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            { gr_lke.ActiveCell.Value = ret_ma_kh.Text; }
            else
            { gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value + "," + ret_ma_kh.Text; }
        }
        private void btn_tt_Click(object sender, EventArgs e)
        {
            // Reuses the open cpn_tt form when form2.Ff_MO returns one, and creates a new one
            // otherwise. Setting Owner ties the form's lifetime and stacking to this form.
            var form = (cpn_tt)form2.Ff_MO("cpn_tt");
            if (form == null) form = new cpn_tt();
            form.Owner = this;
            form.Show();
            form.Activate();
        }
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox and the list grid to chon_cot. The phong and dthu handlers below
            // do the same with their own checkboxes.
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Any cell click in gr_ctu calls CHUYEN_HANG with "0", "0", whichever cell was
            // clicked.
            CHUYEN_HANG("0", "0");
        }

        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking shows the rate controls again and resets ty_gia to b_tg, which replaces
            // anything typed there before.
            if (chk_nt.Checked) { lbl_tg.Visible = false; ty_gia.Visible = false; }
            else { lbl_tg.Visible = true; ty_gia.Visible = true; ty_gia.Text = b_tg.ToString(); }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // Any click on the list grid clears b_enter.
            b_enter = false;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            // Elements outside a cell, such as headers, give null, and the previous tool tip stays
            // set.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        /// <summary>
        /// Handles keys in the so_hieu box. On Enter with enough characters it loads or finds the
        /// bill and decides whether to edit its row or clear the box for the next bill. It also
        /// records the outcome in b_so_hieu_enter and sets whether chk_ngay is visible.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            var se = Cthuvien.se.Fse_KTRA();
            // Minimum bill number length: 4 by default, 3 for unit 300, 2 for units 630 and 631.
            // For example, "AB1" passes for unit 300 but is too short elsewhere.
            int b_sl = 4;
            if (se.ma_dvi == "300")
            {
                b_sl = 3;
            }
            if (se.ma_dvi == "630" || se.ma_dvi == "631")
            {
                b_sl = 2;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= b_sl)
                {
                    // Fee, total and VAT columns are made read-only before the bill is loaded.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.NoEdit;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.NoEdit;

                    // When no amendment is open (b_so_id_sdbs "0"), a new voucher is started and
                    // the data source is cleared. This happens before BILL_CT, which searches the
                    // grid first.
                    if (b_so_id_sdbs == "0") { ctu_moi(); ultraDataSource1.Rows.Clear(); };
                    b_chuyen_hang = "0";

                    BILL_CT();
                    // If the bill is not in the grid, b_stt does not point to a row, the indexing
                    // throws, and the catch below retries the activation.
                    var b_stt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double dthu = double.Parse(gr_lke.Rows[b_stt].Cells["dthu"].Value.ToString());
                        // The listed units always move into editing the bill's row. Other units do
                        // so only when dthu is not positive.
                        if (se.ma_dvi == "650" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "630" ||
                              se.ma_dvi == "730" || se.ma_dvi == "740" || se.ma_dvi == "743" ||
                              se.ma_dvi == "170" || se.ma_dvi == "171" || se.ma_dvi == "172" ||
                              se.ma_dvi == "680" || se.ma_dvi == "681" || se.ma_dvi == "682" || se.ma_dvi == "683" ||
                              se.ma_dvi == "684" || se.ma_dvi == "685" || se.ma_dvi == "686" || se.ma_dvi == "687" ||
                              se.ma_dvi == "688" || se.ma_dvi == "689" || se.ma_dvi == "690" || se.ma_dvi == "691" ||
                              se.ma_dvi == "760" || 
                              se.ma_dvi == "180" || se.ma_dvi == "181" || se.ma_dvi == "182" || se.ma_dvi == "183" ||
                              se.ma_dvi == "184" || se.ma_dvi == "110" || se.ma_dvi == "120" || se.ma_dvi == "150" ||
                              se.ma_dvi == "190" || se.ma_dvi == "641" || se.ma_dvi == "280" || se.ma_dvi == "300" ||
                              se.ma_dvi == "260" || se.ma_dvi == "310" || se.ma_dvi == "320" || se.ma_dvi == "620" ||
                              se.ma_dvi == "470" || se.ma_dvi == "330" || se.ma_dvi == "350" || se.ma_dvi == "351" ||
                              se.ma_dvi == "642" || se.ma_dvi == "380" || se.ma_dvi == "390" || se.ma_dvi == "400" ||
                              se.ma_dvi == "401" || se.ma_dvi == "290" || se.ma_dvi == "420" || se.ma_dvi == "430" ||
                              se.ma_dvi == "440" || se.ma_dvi == "460" || se.ma_dvi == "500" ||
                              se.ma_dvi == "220" || se.ma_dvi == "340" || se.ma_dvi == "660" ||
                              se.ma_dvi == "550" || se.ma_dvi == "510" || se.ma_dvi == "580" || se.ma_dvi == "240" ||
                              se.ma_dvi == "590" || se.ma_dvi == "591" || se.ma_dvi == "850" || se.ma_dvi == "900" ||
                              se.ma_dvi == "920" || se.ma_dvi == "910" || se.ma_dvi == "130" ||
                              se.ma_dvi == "700" || se.ma_dvi == "710" || se.ma_dvi == "720" || se.ma_dvi == "550" ||
                              se.ma_dvi == "750" || se.ma_dvi == "751")
                        {
                            gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            if (dthu > 0)
                            {
                                // For a row with positive dthu, the box is emptied and refocused
                                // so the next bill number can be typed, and b_so_hieu_enter is set
                                // to "1".
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    catch
                    {
                        try
                        {
                            gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                }
                else
                {
                    // A number that is too short sets "-1" and returns early, so the chk_ngay
                    // visibility below is not updated. Any key other than Enter sets "0".
                    b_so_hieu_enter = "-1";
                    return;
                }
            }
            else
            {
                b_so_hieu_enter = "0";
            }
            // BILL_CT may have set b_so_id_sdbs just above, so this check sees the newly loaded
            // amendment. chk_ngay shows only when FQL_HOI_Q returns "C".
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") // hiển thị 
                { chk_ngay.Visible = true; }
                else { chk_ngay.Visible = false; };

            }
            else
                chk_ngay.Visible = false;
        }
        /// <summary>
        /// Finds the typed bill in the grid and edits its row. When the bill is not in the grid, it
        /// looks the number up with CPN_SO_HIEU_CTU and opens it as an amendment through
        /// KTRA_BILL_SDBS.
        /// </summary>
        void BILL_CT()
        {
            var b_so_hieu = so_hieu.Text;
            // The grid search uses the upper-cased number, while the procedure below receives the
            // text as typed.
            var b_stt = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
            if (b_stt >= 0) // ton tai bill ben trên
            {
                gr_lke.Rows[b_stt].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                object[] par = { b_so_hieu }; //thong tin so sanh
                DataTable dt2 = dbsql.Fdt_LKE(par, "CPN_SO_HIEU_CTU");
                if (dt2.Rows.Count > 0)
                {
                    var b_so_id = dt2.Rows[0]["so_id"].ToString();
                    var b_so_id_ctu = dt2.Rows[0]["so_id_ctu"].ToString();
                    // Recording so_id in b_so_id_sdbs marks an amendment as open, which
                    // so_hieu_KeyDown then reads.
                    b_so_id_sdbs = dt2.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    // KTRA_BILL_SDBS takes the voucher id first and the bill id second.
                    KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);

                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        /// <summary>
        /// Chooses the print routine from the unit code, the template index in mau_in and that
        /// template's kieu_xem.
        /// </summary>
        private async void btn_in_ClickAsync(object sender, EventArgs e)
        {
            int b_in_stt = 0;
            var b_kieu_xem = "";
            try
            {
                // A missing or non-numeric template selection falls back to index 0.
                b_in_stt = int.Parse(mau_in.Value.ToString());
            }
            catch { }
            // kieu_xem stays "" when b_dt_in_bill has no row at that index.
            try { b_kieu_xem = b_dt_in_bill.Rows[b_in_stt]["kieu_xem"].ToString(); }
            catch { }
            var b_se = se.Fse_KTRA();

            // This check comes before the list that also contains unit 500. So unit 500 with
            // template 5 takes the awaited path, while unit 500 with template 2 goes to
            // bill_a5_ttiep.
            if (b_se.ma_dvi == "500" && b_in_stt == 5)
                await bill_temp_NOCrystalAsync("PHIEU_THU_500_5_ghep");
            else if (b_se.ma_dvi == "200" || b_se.ma_dvi == "330" || b_se.ma_dvi == "743" || b_se.ma_dvi == "740"
              || b_se.ma_dvi == "930" || b_se.ma_dvi == "550" || b_se.ma_dvi == "520"
              || b_se.ma_dvi == "830" || b_se.ma_dvi == "831" || b_se.ma_dvi == "500" || b_kieu_xem == "pdf")
            {
                // Any template whose kieu_xem is "pdf" goes here, whatever the unit.
                bill_a5_ttiep("X");
            }
            else if (b_se.ma_dvi == "650" || b_se.ma_dvi == "655")
                bill_a5("xem");
            else
                bill_a5("xem");
        }
    }
}
