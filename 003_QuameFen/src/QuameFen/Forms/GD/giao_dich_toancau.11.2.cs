/*
 * Computes COD charges for the active row of the gr_lke grid, records COD rows into the shared
 * se.ket_qua table, and handles several events of the form. The three tinh_cuoc_cod methods each
 * run a named lookup through dbsql.Fdt_LKE twice, once with the customer code and once with a
 * partner code, and copy the thu_ho and chuyen_tien columns of each result's first row into the
 * row's cuoc_cod/cuoc_ct and cuoc_cod_dtac/cuoc_ct_dtac cells. tinh_cuoc_cod_tem keeps the
 * per-lookup totals in the fields b_tem_cuoc_cod and b_tem_cuoc_cod_dtac, which tinh_cuoc_cod
 * zeroes at its start. The Enter handler of so_hieu finds the typed number in the grid or, through
 * BILL_CT, in the database, then activates and commits the matching row. Most methods take the
 * unit code from se.Fse_KTRA() and branch on it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Misc;
using System.Net.Http;
using System.Web.Services.Description;
using Cthuvien;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Fills the COD cells of gr_lke.ActiveRow for the amount b_tien_cod. A positive amount
        /// triggers two fee lookups, the cuoc_bs sums and a note update, while zero or a negative
        /// amount resets the COD cells to empty or 0. Any exception inside the lookup block,
        /// including an empty result table, is swallowed by the outer catch, so cells written
        /// before the failure keep their new values and later steps are skipped.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            se.se_nsd L_HOI = se.Fse_KTRA();
            // Both fields are zeroed on every call, whatever the amount, so nothing left by an
            // earlier call carries over into them.
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt_cod_dtac = new DataTable();
                //  thông số đầu vào
                string CPN_TINH = gr_lke.ActiveRow.Cells["tinh"].Text;
                string CPN_HUYEN = gr_lke.ActiveRow.Cells["huyen"].Text;
                string CPN_MA_KH_THU = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // For unit 190 the customer code from the grid is passed through P_HOI_MA_kh
                // first, so the lookup receives the mapped code rather than the cell text.
                if (L_HOI.ma_dvi == "190")
                {
                    CPN_MA_KH_THU = P_HOI_MA_kh(CPN_MA_KH_THU);
                }
                string CPN_SO_H = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string CPN_LOAI_BPHAT = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string CPN_DICH_VU = "0";
                string CPN_MA_DTAC = "";
                // If ma_bcuoc has no selection, SelectedValue is null and the exception from
                // ToString is swallowed, leaving the partner code empty unless a rule below sets
                // it.
                try
                {
                    CPN_MA_DTAC = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }

                // These overrides run after the combo box read and take precedence over it:
                // company type 740 or 200 forces TUPHAT, and unit 630 forces ASEAN; if both hold,
                // ASEAN wins because it is assigned last.
                if (b_kieu_cty == "740" || b_kieu_cty == "200") CPN_MA_DTAC = "TUPHAT";
                if (L_HOI.ma_dvi == "630") CPN_MA_DTAC = "ASEAN";
                try
                {
                    // The parameter arrays share the same first five values; the _sp array adds
                    // the delivery type from the loai_bp cell.
                    object[] row_data_q = new object[] { CPN_MA_KH_THU, b_tien_cod, CPN_TINH, CPN_HUYEN, CPN_DICH_VU };
                    object[] row_data_q_cntt = new object[] { CPN_MA_KH_THU, b_tien_cod, CPN_TINH, CPN_HUYEN, CPN_DICH_VU, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] row_data_q_sp = new object[] { CPN_MA_KH_THU, b_tien_cod, CPN_TINH, CPN_HUYEN, CPN_DICH_VU, CPN_LOAI_BPHAT };
                    // Units 180 to 185 and 300 use the CPN_MA_COD_SP_CT lookup, which also
                    // receives loai_bp; all other units use CPN_MA_COD_CT with five values.
                    if (L_HOI.ma_dvi == "181" || L_HOI.ma_dvi == "180" || L_HOI.ma_dvi == "182" || L_HOI.ma_dvi == "183" || L_HOI.ma_dvi == "184" || L_HOI.ma_dvi == "185" || L_HOI.ma_dvi == "300")
                    {
                        dt = dbsql.Fdt_LKE(row_data_q_sp, "CPN_MA_COD_SP_CT");
                    }
                    else dt = dbsql.Fdt_LKE(row_data_q, "CPN_MA_COD_CT");
                    //  thông số đầu vào
                    object[] row_data_dtac = new object[] { CPN_MA_DTAC, b_tien_cod, CPN_TINH, CPN_HUYEN, CPN_DICH_VU };
                    // The partner lookup uses CPN_MA_COD_CT for every unit, with the partner code
                    // in place of the customer code.
                    dt_cod_dtac = dbsql.Fdt_LKE(row_data_dtac, "CPN_MA_COD_CT");

                    // so_cod and so_hd both receive the number from the so_hieu cell.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = CPN_SO_H;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = CPN_SO_H;
                    // Only the first row of each result is read; an empty customer result throws
                    // here and the outer catch skips everything below, so the partner cells,
                    // cuoc_bs and the note are left unchanged.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    // A failing partner result is not fatal: its two cells fall back to "0" and
                    // processing continues.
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
                    //  cước bs
                    double sum_bs = 0;
                    double sum_bs_dtac = 0;
                    int bs_dv = 0;
                    int bs_dv_dtac = 0;
                    // The sums below use b_tem_cuoc_dv and b_tem_cuoc_dv_dtac as they stand after
                    // this call, so it has to stay ahead of them.
                    cuoc_bs_temp();
                    // Each fee pair is parsed as int; a value that is not a plain integer, such as
                    // "1500.5", makes the whole pair count as 0 because the exception leaves bs_dv
                    // at its initial value.
                    try
                    {
                        bs_dv = int.Parse(dt.Rows[0]["thu_ho"].ToString()) + int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        bs_dv_dtac = int.Parse(dt_cod_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(dt_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    // Example: with b_tem_cuoc_dv = 20000, thu_ho = 15000 and chuyen_tien = 5000,
                    // cuoc_bs becomes 40000; the partner-side total goes to cuoc_phat_bs the same
                    // way.
                    sum_bs = b_tem_cuoc_dv + bs_dv;
                    sum_bs_dtac = b_tem_cuoc_dv_dtac + bs_dv_dtac;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = sum_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = sum_bs_dtac;
                    //  cước bs
                    //  ghi chú
                    string thu_tam = "";
                    // For company types 740 and 200 the note prefix formats the amount with
                    // chuyen.CH_CSO; units 150 and 550 leave the note untouched in this branch.
                    // The Contains check keeps the prefix from being added twice when the method
                    // runs again for the same amount.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        thu_tam = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(thu_tam))
                        {
                            if (L_HOI.ma_dvi == "150" || L_HOI.ma_dvi == "550") { }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = thu_tam + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Other company types write the amount in thousands with integer division,
                        // so a tien_hd of 125500 gives "Thu 125K; "; unit 150 skips the prefix. A
                        // tien_hd text that is not a plain integer throws and ends the block
                        // through the outer catch.
                        thu_tam = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000) + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(thu_tam))
                        {
                            if (L_HOI.ma_dvi == "150") { }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = thu_tam + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    // For every unit but 150 the note is cut to its first 99 characters;
                    // Substring(0, 99) throws when the note holds fewer characters, and the outer
                    // catch absorbs it, so shorter notes stay as they are.
                    if (L_HOI.ma_dvi == "150") { }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                    //  ghi chú
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // With no positive amount only the seven COD cells are reset; cuoc_bs,
                // cuoc_phat_bs and ghi_chu are not touched in this branch.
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
        /// Reads the amount from the row's own cod cell and, when it is positive, fills the four
        /// fee cells and stores the two per-lookup totals in b_tem_cuoc_cod and
        /// b_tem_cuoc_cod_dtac. Unlike tinh_cuoc_cod it always uses CPN_MA_COD_CT, writes neither
        /// so_cod, tien_hd, so_hd nor the note, and leaves the two fields as they were when the
        /// amount is not positive.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            se.se_nsd L_HOI = se.Fse_KTRA();
            int b_tien_cod = 0;
            try
            {
                // An empty or non-numeric cod cell leaves the amount at 0, so the rest of the
                // method is skipped.
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch
            {
            }
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt_cod = new DataTable();
                //  thông số đầu vào
                string CPN_TINH = gr_lke.ActiveRow.Cells["tinh"].Text;
                string CPN_HUYEN = gr_lke.ActiveRow.Cells["huyen"].Text;
                string CPN_MA_KH_THU = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (L_HOI.ma_dvi == "190")
                {
                    CPN_MA_KH_THU = P_HOI_MA_kh(CPN_MA_KH_THU);
                }
                string CPN_SO_H = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string CPN_DICH_VU = "0";
                string CPN_MA_DTAC = "";
                try
                {
                    CPN_MA_DTAC = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // Partner code overrides apply only when the row's bang_cuoc cell is empty or "0";
                // otherwise the combo box value is kept. Here unit 530 forces VIPTP, and a 630
                // unit ends with ASEAN even when the company type had set TUPHAT.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") CPN_MA_DTAC = "TUPHAT";
                    if (L_HOI.ma_dvi == "530")
                    {
                        CPN_MA_DTAC = "VIPTP";
                    }
                    if (L_HOI.ma_dvi == "630")
                    {
                        CPN_MA_DTAC = "ASEAN";
                    }
                }
                try
                {
                    //  thông số đầu vào
                    object[] row_data = new object[] { CPN_MA_KH_THU, b_tien_cod, CPN_TINH, CPN_HUYEN, CPN_DICH_VU };
                    dt = dbsql.Fdt_LKE(row_data, "CPN_MA_COD_CT");
                    //  thông số đầu vào
                    object[] row_data_d = new object[] { CPN_MA_DTAC, b_tien_cod, CPN_TINH, CPN_HUYEN, CPN_DICH_VU };
                    dt_cod = dbsql.Fdt_LKE(row_data_d, "CPN_MA_COD_CT");

                    // If either result is empty, the exception here skips the total calculation,
                    // so the two fields keep whatever they held before the call.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();

                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod.Rows[0]["chuyen_tien"].ToString();
                    // Example: thu_ho 15000 and chuyen_tien 5000 give b_tem_cuoc_cod = 20000; a
                    // non-integer value leaves the field unchanged.
                    try
                    {
                        b_tem_cuoc_cod =
                        int.Parse(dt.Rows[0]["thu_ho"].ToString()) +
                        int.Parse(dt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_tem_cuoc_cod_dtac =
                            int.Parse(dt_cod.Rows[0]["thu_ho"].ToString()) +
                            int.Parse(dt_cod.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Takes all inputs as parameters instead of reading grid cells, but still writes the
        /// results into gr_lke.ActiveRow, so the row to fill must be active before the call. The
        /// given partner code is replaced by TUPHAT for the listed units and by ASEAN for 630; for
        /// other units b_ma_dtac is used as passed. A non-positive amount changes nothing.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            se.se_nsd L_HOI = se.Fse_KTRA();
            if (b_tien_cod > 0)
            {
                DataTable dt = new DataTable();
                DataTable dt_cod_dtac = new DataTable();
                //  thông số đầu vào
                string CPN_DICH_VU = "0";
                if (L_HOI.ma_dvi == "650" || L_HOI.ma_dvi == "260" || L_HOI.ma_dvi == "261" || L_HOI.ma_dvi == "262" || L_HOI.ma_dvi == "710" || L_HOI.ma_dvi == "720" || L_HOI.ma_dvi == "730" || L_HOI.ma_dvi == "740" ||
                    L_HOI.ma_dvi == "743" || L_HOI.ma_dvi == "170" || L_HOI.ma_dvi == "171" || L_HOI.ma_dvi == "172" || L_HOI.ma_dvi == "680" || L_HOI.ma_dvi == "681" || L_HOI.ma_dvi == "682" || L_HOI.ma_dvi == "683" || L_HOI.ma_dvi == "684" ||
                    L_HOI.ma_dvi == "685" || L_HOI.ma_dvi == "686" || L_HOI.ma_dvi == "687" || L_HOI.ma_dvi == "688" || L_HOI.ma_dvi == "689" || L_HOI.ma_dvi == "690" || L_HOI.ma_dvi == "691" || L_HOI.ma_dvi == "760" || L_HOI.ma_dvi == "144" ||
                    L_HOI.ma_dvi == "141" || L_HOI.ma_dvi == "180" || L_HOI.ma_dvi == "181" || L_HOI.ma_dvi == "182" || L_HOI.ma_dvi == "183" || L_HOI.ma_dvi == "184" || L_HOI.ma_dvi == "110" || L_HOI.ma_dvi == "120" || L_HOI.ma_dvi == "150" || L_HOI.ma_dvi == "190" || L_HOI.ma_dvi == "641" ||
                    L_HOI.ma_dvi == "280" || L_HOI.ma_dvi == "300" || L_HOI.ma_dvi == "260" || L_HOI.ma_dvi == "310" || L_HOI.ma_dvi == "320" || L_HOI.ma_dvi == "620" || L_HOI.ma_dvi == "470" || L_HOI.ma_dvi == "330" || L_HOI.ma_dvi == "350" || L_HOI.ma_dvi == "351" || L_HOI.ma_dvi == "642" ||
                    L_HOI.ma_dvi == "380" || L_HOI.ma_dvi == "390" || L_HOI.ma_dvi == "400" || L_HOI.ma_dvi == "401" || L_HOI.ma_dvi == "290" || L_HOI.ma_dvi == "420" || L_HOI.ma_dvi == "430" || L_HOI.ma_dvi == "440" || L_HOI.ma_dvi == "460" || L_HOI.ma_dvi == "500" || L_HOI.ma_dvi == "220" ||
                    L_HOI.ma_dvi == "340" || L_HOI.ma_dvi == "660" || L_HOI.ma_dvi == "631" || L_HOI.ma_dvi == "550" || L_HOI.ma_dvi == "510" || L_HOI.ma_dvi == "580" || L_HOI.ma_dvi == "240" || L_HOI.ma_dvi == "590" || L_HOI.ma_dvi == "591" ||
                    L_HOI.ma_dvi == "850" || L_HOI.ma_dvi == "900" || L_HOI.ma_dvi == "920" || L_HOI.ma_dvi == "910") b_ma_dtac = "TUPHAT";
                if (L_HOI.ma_dvi == "630") b_ma_dtac = "ASEAN";
                try
                {
                    object[] row_data_q = new object[] { b_ma_kh, b_tien_cod, b_tinh, b_huyen, CPN_DICH_VU };
                    // Both lookups use CPN_MA_COD_CT; any failure, including an empty partner
                    // result, stops the writes at that point with no fallback to "0".
                    dt = dbsql.Fdt_LKE(row_data_q, "CPN_MA_COD_CT");
                    //  thông số đầu vào
                    object[] row_data_q2 = new object[] { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, CPN_DICH_VU };
                    dt_cod_dtac = dbsql.Fdt_LKE(row_data_q2, "CPN_MA_COD_CT");

                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = dt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = dt.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = dt_cod_dtac.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = dt_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds a one-row table and merges it into the shared se.ket_qua: rows with the same
        /// so_hieu are removed first and the new row is added after, so each number keeps a single
        /// COD record.
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable b_table = new DataTable();
            // All eight columns are typed string; the int arguments assigned below are stored as
            // their text form.
            b_table.Columns.Add("so_hieu", typeof(string));
            b_table.Columns.Add("so_cod", typeof(string));
            b_table.Columns.Add("tien_hd", typeof(string));
            b_table.Columns.Add("so_hd", typeof(string));
            b_table.Columns.Add("cuoc_cod", typeof(string));
            b_table.Columns.Add("cuoc_ct", typeof(string));
            b_table.Columns.Add("cuoc_cod_dtac", typeof(string));
            b_table.Columns.Add("cuoc_ct_dtac", typeof(string));
            //  them hang rong
            b_table.Rows.Add();

            //  gan gia tri
            b_table.Rows[0][0] = b_so_hieu;
            b_table.Rows[0][1] = b_so_cod;
            b_table.Rows[0][2] = b_tien_cod;
            b_table.Rows[0][3] = b_so_hd;
            b_table.Rows[0][4] = b_cuoc_cod;
            b_table.Rows[0][5] = b_cuoc_ct;
            b_table.Rows[0][6] = b_cuoc_cod_dtac;
            b_table.Rows[0][7] = b_cuoc_ct_dtac;
            b_table.AcceptChanges();
            try
            {
                //  xoa trung
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", (object)b_so_hieu);
                //  them vao demo
                bang.P_THEM_HANG(ref se.ket_qua, b_table);

            }
            catch (Exception)
            {
                // If removing or adding fails, se.ket_qua is replaced by a copy holding only this
                // row, dropping whatever it held before.
                se.ket_qua = b_table.Copy();
            }
        }

        /// <summary>
        /// Appends the text of ret_ma_kh to the active grid cell, joined by a comma when the cell
        /// already holds something; an empty or whitespace-only cell is simply overwritten.
        /// Example: cell "KH1" and text "KH2" give "KH1,KH2".
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value?.ToString() + "," + ret_ma_kh.Text;
        }

        /// <summary>
        /// Reuses an open cpn_tt window when form2.Ff_MO returns one, otherwise creates a new one,
        /// then shows it as owned by this form so it stays in front of it.
        /// </summary>
        private void btn_tt_Click(object sender, EventArgs e)
        {
            cpn_tt f = (cpn_tt)form2.Ff_MO("cpn_tt");
            if (f == null)
                f = new cpn_tt();
            f.Owner = this;
            f.Show();
            f.Activate();
        }


        /// <summary>
        /// bill_dtac, phong and dthu each pass themselves with gr_lke to chon_cot when toggled.
        /// </summary>
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }


        //------------chuyen hang hoa-------------
        //-----------------------------------------------
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
             CHUYEN_HANG("0", "0");
        }

        /// <summary>
        /// Checking chk_nt hides lbl_tg and ty_gia; unchecking shows them again and resets ty_gia
        /// to b_tg, discarding any edit made before.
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
                ty_gia.Text = b_tg.ToString();
            }
        }

        private void dthu_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(dthu, gr_lke);
        }

        /// <summary>
        /// Mouse clicks on the grid and on its cells both clear b_enter.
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
            // Elements with no cell context, such as headers, leave the current tool tip
            // unchanged.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// On Enter with at least 4 characters (3 for unit 300) this locks p_phi, tong_cuoc and
        /// vat, starts a new document when b_so_id_sdbs is "0", loads the number through BILL_CT
        /// and commits the matching row; a shorter entry sets b_so_hieu_enter to "-1" and returns,
        /// and any other key sets it to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd L_HOI = se.Fse_KTRA();
            int b_length = 4;
            if (L_HOI.ma_dvi == "300")
            {
                b_length = 3;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= b_length)
                {
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // BILL_CT can set b_so_id_sdbs to a stored id, after which later Enter presses
                    // skip ctu_moi and keep the rows already loaded.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    b_chuyen_hang = "0";
                    BILL_CT();
                    //  kiểm tra tồn tại theo so_hieu
                    int b_item = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", (object)so_hieu.Text.ToUpper());
                    try
                    {
                        double b_dthu = 0;
                        b_dthu = double.Parse(gr_lke.Rows[b_item].Cells["dthu"].Value.ToString());
                        // For the listed units the row is committed whatever dthu holds; for other
                        // units a positive dthu instead clears so_hieu, returns focus to it and
                        // sets b_so_hieu_enter to "1" without committing.
                        if (L_HOI.ma_dvi == "650" || L_HOI.ma_dvi == "710" || L_HOI.ma_dvi == "720" || L_HOI.ma_dvi == "630" || L_HOI.ma_dvi == "730" || L_HOI.ma_dvi == "740" || L_HOI.ma_dvi == "743" || L_HOI.ma_dvi == "170" || L_HOI.ma_dvi == "171" ||
                            L_HOI.ma_dvi == "172" || L_HOI.ma_dvi == "680" || L_HOI.ma_dvi == "681" || L_HOI.ma_dvi == "682" || L_HOI.ma_dvi == "683" || L_HOI.ma_dvi == "684" || L_HOI.ma_dvi == "685" || L_HOI.ma_dvi == "686" || L_HOI.ma_dvi == "687" || L_HOI.ma_dvi == "688" || L_HOI.ma_dvi == "689" || L_HOI.ma_dvi == "690" || L_HOI.ma_dvi == "691" ||
                            L_HOI.ma_dvi == "760" || L_HOI.ma_dvi == "180" || L_HOI.ma_dvi == "181" || L_HOI.ma_dvi == "182" || L_HOI.ma_dvi == "183" || L_HOI.ma_dvi == "184" || L_HOI.ma_dvi == "110" || L_HOI.ma_dvi == "120" || L_HOI.ma_dvi == "150" || L_HOI.ma_dvi == "190" || L_HOI.ma_dvi == "641" ||
                            L_HOI.ma_dvi == "280" || L_HOI.ma_dvi == "300" || L_HOI.ma_dvi == "260" || L_HOI.ma_dvi == "310" || L_HOI.ma_dvi == "320" || L_HOI.ma_dvi == "620" || L_HOI.ma_dvi == "470" || L_HOI.ma_dvi == "330" || L_HOI.ma_dvi == "350" || L_HOI.ma_dvi == "351" || L_HOI.ma_dvi == "642" ||
                            L_HOI.ma_dvi == "380" || L_HOI.ma_dvi == "390" || L_HOI.ma_dvi == "400" || L_HOI.ma_dvi == "401" || L_HOI.ma_dvi == "290" || L_HOI.ma_dvi == "420" || L_HOI.ma_dvi == "430" || L_HOI.ma_dvi == "440" || L_HOI.ma_dvi == "460" ||
                            L_HOI.ma_dvi == "500" || L_HOI.ma_dvi == "220" || L_HOI.ma_dvi == "340" || L_HOI.ma_dvi == "660" || L_HOI.ma_dvi == "550" || L_HOI.ma_dvi == "510" || L_HOI.ma_dvi == "580" || L_HOI.ma_dvi == "240" || L_HOI.ma_dvi == "590" || L_HOI.ma_dvi == "591" ||
                            L_HOI.ma_dvi == "850" || L_HOI.ma_dvi == "900" || L_HOI.ma_dvi == "920" || L_HOI.ma_dvi == "910" || L_HOI.ma_dvi == "130")
                        {
                            gr_lke.Rows[b_item].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.CommitRow);
                        }
                        else if (b_dthu > 0)
                        {
                            so_hieu.Text = "";
                            so_hieu.Focus();
                            b_so_hieu_enter = "1";
                        }
                        else
                        {
                            gr_lke.Rows[b_item].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.CommitRow);
                        }
                    }
                    catch
                    {
                        // A failed dthu read, such as when no row matched and the index is out of
                        // range, lands here; the activate-and-commit is tried again and a second
                        // failure is shown in a message box.
                        try
                        {
                            gr_lke.Rows[b_item].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.CommitRow);
                        }
                        catch (Exception g)
                        {
                            MessageBox.Show("lỗi:" + g.Message);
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
            // This check runs for non-Enter keys and after a handled Enter, but not after a
            // too-short Enter, which returned above. chk_ngay is shown only when b_so_id_sdbs is
            // not "0" and lenh.FQL_HOI_Q returns "C".
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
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
        /// Commits the matching grid row when the number is already in gr_lke; otherwise queries
        /// CPN_SO_HIEU_CTU and, on a hit, stores so_id in b_so_id_sdbs, shows btnchon and passes
        /// so_id_ctu and so_id to KTRA_BILL_SDBS. A miss shows an error and returns focus to
        /// so_hieu. The grid search upper-cases the number, while the database lookup receives it
        /// as typed.
        /// </summary>
        private void BILL_CT()
        {
            string so_hieu_sd = so_hieu.Text;
            //  kiểm tra tồn tại theo so_hieu
            int b_item = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", (object)so_hieu_sd.ToUpper());
            if (b_item >= 0)
            {
                gr_lke.Rows[b_item].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.CommitRow);
            }
            else
            {
                object[] so = new object[] { so_hieu_sd };
                DataTable b_table = dbsql.Fdt_LKE(so, "CPN_SO_HIEU_CTU");
                if (b_table.Rows.Count > 0)
                {
                    string id = b_table.Rows[0]["so_id"].ToString();
                    string id_ctu = b_table.Rows[0]["so_id_ctu"].ToString();
                    b_so_id_sdbs = b_table.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(id_ctu, id);
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        /// <summary>
        /// Units 200, 330, 743 and 740 go through bill_a5_ttiep("X"); every other unit calls
        /// bill_a5("xem").
        /// </summary>
        private void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd L_HOI = se.Fse_KTRA();
            if (L_HOI.ma_dvi == "200" || L_HOI.ma_dvi == "330" || L_HOI.ma_dvi == "743" || L_HOI.ma_dvi == "740")
            {
                bill_a5_ttiep("X");
            }
            else bill_a5("xem");
        }
    }
}
