/*
 * Works out COD fees for the active row of the gr_lke grid and handles bill-number entry and a few
 * small controls of this partial form. tinh_cuoc_cod, tinh_cuoc_cod_tem and tinh_cuoc_cod_exel
 * each look up two pairs of fees through Cthuvien.dbsql.Fdt_LKE: the collection fee (thu_ho) and
 * the transfer fee (chuyen_tien), once for the customer and once for the partner. They write both
 * pairs into the row and differ in where their inputs come from and what else they update. The
 * partner price-list code comes from the ma_bcuoc box, but fixed codes replace it for some company
 * kinds (b_kieu_cty) and unit codes (bse_nsd.ma_dvi). Fee totals pass through form fields such as
 * b_tem_cuoc_cod and b_tem_cuoc_dv that are shared with the rest of the class. so_hieu_KeyDown and
 * BILL_CT find a typed bill in the grid or load it from the database, and luu_cod merges one COD
 * record into the shared table Cthuvien.se.ket_qua.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using Cthuvien;
using System.Management;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.Windows;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using ClosedXML.Excel;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {

        /// <summary>
        /// Fills the COD cells of the active grid row for the given COD amount and builds the
        /// supplementary totals cuoc_bs and cuoc_phat_bs. Both temp COD fields are zeroed first, so
        /// a call with an amount of zero or less leaves them at 0. Any failure after the lookups
        /// start is swallowed, so cells written before the failure keep their new values.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            // The current user's unit code picks the price procedure, the partner override and the
            // note format below.
            se.se_nsd bse_nsd = Cthuvien.se.Fse_KTRA();
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            /// tính COD khi tiền COD lớn hơn 0
            if (b_tien_cod > 0)
            {
                DataTable bdt = new DataTable();
                DataTable bdt1 = new DataTable();
                // Province, district, customer and bill number are all read from the active row,
                // so a row must be active when this runs.
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (bse_nsd.ma_dvi == "190")
                {
                    // For unit 190 the customer code is passed through P_HOI_MA_kh before any
                    // price lookup.
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text; /// loại phong
                string b_phong = "0";
                string b_ma_dtac = "";
                try
                {
                    // If nothing is selected in ma_bcuoc, the exception is swallowed and the
                    // partner code stays empty unless an override below sets it.
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }

                /// Dbs cuoc bo sung
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_dtac = "TUPHAT";
                // These overrides run after the ma_bcuoc read, so they always win over the
                // selected price list.
                if (bse_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";/// Tam thoi trong thoi gian lam dong goi rieng
                try
                {
                    /// Cước dịch vụ
                    object[] bok = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phong };
                    object[] bok_sp = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phong, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] bok_sp_ct = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phong, b_loai_bp };
                    // Units 180 to 185 and 300 use the procedure that also takes the room type
                    // (loai_bp); all other units use the plain one with five arguments.
                    if (bse_nsd.ma_dvi == "181" || bse_nsd.ma_dvi == "180" || bse_nsd.ma_dvi == "182" ||  /// Tối ưu hóa cước trong COM
                        bse_nsd.ma_dvi == "183" || bse_nsd.ma_dvi == "184" || bse_nsd.ma_dvi == "185" || bse_nsd.ma_dvi == "300")
                    {
                        bdt = Cthuvien.dbsql.Fdt_LKE(bok_sp_ct, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        bdt = Cthuvien.dbsql.Fdt_LKE(bok, "CPN_MA_COD_CT");
                    }

                    /// Cước dịch vụ  đối tác
                    object[] bok_dtac = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_phong };
                    // The partner lookup always uses CPN_MA_COD_CT, whatever the customer branch
                    // chose.
                    bdt1 = Cthuvien.dbsql.Fdt_LKE(bok_dtac, "CPN_MA_COD_CT");

                    /// Cap nhat Qua Luoi
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // If the customer lookup returned no row, Rows[0] throws here and the outer
                    // catch skips everything after it, including the totals and the note.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = bdt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = bdt.Rows[0]["chuyen_tien"].ToString();

                    /// Cap nhat cuoc doi tac trend grid
                    try
                    {
                        // A missing partner price row is tolerated: both partner cells fall back
                        // to "0" and the rest of the method still runs.
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = bdt1.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = bdt1.Rows[0]["chuyen_tien"].ToString();

                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }

                    /// Cap nhat tien bo sung len Grid
                    double b_tinh_tien = 0;
                    double b_tinh_tien_phat = 0;
                    // Each sum stays 0 if its row is missing or a fee does not parse as an int,
                    // because the parse errors are swallowed separately.
                    int b_tien_cod_cg = 0;/// Tien COD+TIen chuyen hoan chu gui
                    int b_tien_cod_cg1 = 0;/// Tien COD+TIen chuyen hoan chu gui(Doi tac)

                    // Runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read below, so their
                    // values reflect this call.
                    cuoc_bs_temp();
                    try
                    {
                        b_tien_cod_cg = int.Parse(bdt.Rows[0]["thu_ho"].ToString()) + int.Parse(bdt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_tien_cod_cg1 = int.Parse(bdt1.Rows[0]["thu_ho"].ToString()) + int.Parse(bdt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }

                    // Example: with thu_ho 15000, chuyen_tien 5000 and b_tem_cuoc_dv 30000,
                    // cuoc_bs becomes 50000; the partner total in cuoc_phat_bs is built the same
                    // way from the partner row.
                    b_tinh_tien = b_tem_cuoc_dv + b_tien_cod_cg;
                    b_tinh_tien_phat = b_tem_cuoc_dv_dtac + b_tien_cod_cg1;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tinh_tien;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tinh_tien_phat;
                    string b_ghi_chu = "";
                    // For company kinds 740 and 200, the note prefix holds the amount formatted by
                    // chuyen.CH_CSO; for other kinds it holds the amount in thousands.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        b_ghi_chu = " Thu " + chuyen.CH_CSO(gr_lke.ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";
                        // The Contains test keeps the prefix from being added twice when the fee
                        // is recalculated for the same amount.
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu))
                        {
                            // Units 150 and 550 never get the prefix on this path.
                            if (bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "550")
                            {
                            }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // Integer division drops the remainder: tien_hd 250000 gives "Thu 250K; "
                        // and 1500 gives "Thu 1K; ".
                        b_ghi_chu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (!gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu))
                        {
                            // Only unit 150 is skipped on this path; unit 550 does get the "K"
                            // prefix.
                            if (bse_nsd.ma_dvi == "150")
                            {
                            }
                            else gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }

                    }
                    // Every unit except 150 has the note cut to its first 99 characters.
                    if (bse_nsd.ma_dvi == "150")
                    {
                    }
                    else gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // A zero or negative amount clears the COD number and bill number and zeroes the
                // amount and all four fee cells. cuoc_bs and the note are left as they are.
                gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }
        }// void tinh_cod
        /// <summary>
        /// Recalculates the COD fees from the row's own cod cell and stores the customer and
        /// partner sums in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac. Unlike tinh_cuoc_cod, it does
        /// not reset those fields first. When cod is not above 0 or a lookup fails, they keep
        /// whatever value they held before.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            se.se_nsd bse_nsd = Cthuvien.se.Fse_KTRA();
            /// tính COD khi tiền COD lớn hơn 0
            int b_ttk = 0;
            try
            {
                // An empty or non-numeric cod cell leaves b_ttk at 0, which skips the whole
                // calculation.
                b_ttk = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }
            if (b_ttk > 0)
            {
                DataTable bdt = new DataTable();
                DataTable bdt1 = new DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                if (bse_nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_phong = "0";
                string b_ma_dtac = "";
                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // The partner overrides apply only when the row has no price list of its own
                // (bang_cuoc empty or "0"). Otherwise the ma_bcuoc selection is used as read.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    /// Sử dụng cước cho khách hàng theo dự án
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_dtac = "TUPHAT";/// Dbs cuoc bo sung
                    // Unit 530 is overridden on this path only; tinh_cuoc_cod has no VIPTP case.
                    if (bse_nsd.ma_dvi == "530") b_ma_dtac = "VIPTP";/// Tam thoi trong thoi gian lam dong goi rieng
                    if (bse_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";/// Tam thoi trong thoi gian lam dong goi rieng
                }
                try
                {
                    /// Cước dịch vụ chu gui
                    object[] bok = { b_ma_kh, b_ttk, b_tinh, b_huyen, b_phong };
                    // This path always uses CPN_MA_COD_CT, even for the units that tinh_cuoc_cod
                    // sends to the room-type procedure.
                    bdt = Cthuvien.dbsql.Fdt_LKE(bok, "CPN_MA_COD_CT");
                    /// Cước dịch vụ doi tac
                    object[] bok_dtac = { b_ma_dtac, b_ttk, b_tinh, b_huyen, b_phong };
                    bdt1 = Cthuvien.dbsql.Fdt_LKE(bok_dtac, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = bdt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = bdt.Rows[0]["chuyen_tien"].ToString();
                    // A missing partner row throws here and the outer catch swallows it. The
                    // customer cells stay updated but neither temp sum changes.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = bdt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = bdt1.Rows[0]["chuyen_tien"].ToString();

                    try
                    {
                        // Example: thu_ho 15000 and chuyen_tien 5000 give b_tem_cuoc_cod = 20000.
                        // If either value fails to parse, the field keeps its previous value.
                        b_tem_cuoc_cod = int.Parse(bdt.Rows[0]["thu_ho"].ToString()) + int.Parse(bdt.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(bdt1.Rows[0]["thu_ho"].ToString()) + int.Parse(bdt1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Same fee lookup as tinh_cuoc_cod, but the province, district, customer, bill number and
        /// partner code come in as arguments instead of being read from the row and the ma_bcuoc
        /// box. Only the COD number, bill number, amount and the four fee cells are written; no
        /// totals or note are built.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            se.se_nsd bse_nsd = Cthuvien.se.Fse_KTRA();
            /// tính COD khi tiền COD lớn hơn 0
            if (b_tien_cod > 0)
            {
                DataTable bdt = new DataTable();
                DataTable bdt1 = new DataTable();
                string b_phong = "0";
                // For every unit in this list, the partner code passed in is replaced by TUPHAT;
                // unit 260 appears twice, which does not change the result.
                if (bse_nsd.ma_dvi == "650" || bse_nsd.ma_dvi == "260" || bse_nsd.ma_dvi == "261" || bse_nsd.ma_dvi == "262" ||
                     bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "720" || bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" ||
                     bse_nsd.ma_dvi == "743" || bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "171" || bse_nsd.ma_dvi == "172" ||
                     bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" || bse_nsd.ma_dvi == "683" ||
                   bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" || bse_nsd.ma_dvi == "686" || bse_nsd.ma_dvi == "687" ||
                    bse_nsd.ma_dvi == "688" || bse_nsd.ma_dvi == "689" || bse_nsd.ma_dvi == "690" || bse_nsd.ma_dvi == "691" ||
                    bse_nsd.ma_dvi == "760" || bse_nsd.ma_dvi == "144" || bse_nsd.ma_dvi == "141" || bse_nsd.ma_dvi == "180" ||
                    bse_nsd.ma_dvi == "181" || bse_nsd.ma_dvi == "182" || bse_nsd.ma_dvi == "183" || bse_nsd.ma_dvi == "184" ||
                    bse_nsd.ma_dvi == "110" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "190" ||
                    bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "260" ||
                    bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                   bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "350" || bse_nsd.ma_dvi == "351" || bse_nsd.ma_dvi == "642" ||
                   bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" || bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" ||
                  bse_nsd.ma_dvi == "290" || bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" || bse_nsd.ma_dvi == "440" ||
                  bse_nsd.ma_dvi == "460" || bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "220" || bse_nsd.ma_dvi == "340" ||
                 bse_nsd.ma_dvi == "660" || bse_nsd.ma_dvi == "631" || bse_nsd.ma_dvi == "550" || bse_nsd.ma_dvi == "510" ||
                bse_nsd.ma_dvi == "580" || bse_nsd.ma_dvi == "240" || bse_nsd.ma_dvi == "590" || bse_nsd.ma_dvi == "591" ||
                bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "900" || bse_nsd.ma_dvi == "920" ||
                 bse_nsd.ma_dvi == "910")
                    b_ma_dtac = "TUPHAT";/// Tam thoi trong thoi gian lam dong goi rieng
                // This check comes after the list, and 630 is not in the list, so unit 630 always
                // uses ASEAN.
                if (bse_nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";/// Tam thoi trong thoi gian lam dong goi rieng

                try
                {
                    /// Cước dịch vụ
                    object[] bok = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_phong };
                    bdt = Cthuvien.dbsql.Fdt_LKE(bok, "CPN_MA_COD_CT");

                    /// Cước dịch vụ doi tac
                    object[] bok_dtac = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_phong };
                    // Unlike tinh_cuoc_cod, there is no fallback to "0" here. A missing partner
                    // row throws and is swallowed after the customer cells are already written.
                    bdt1 = Cthuvien.dbsql.Fdt_LKE(bok_dtac, "CPN_MA_COD_CT");
                    /// Cap nhat Qua Luoi
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = bdt.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = bdt.Rows[0]["chuyen_tien"].ToString();

                    /// Cap nhat cuoc doi tac trend grid
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = bdt1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = bdt1.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                {

                }
            }
        }// void tinh_cod_exel
        /// <summary>
        /// Builds a one-row table of eight string columns holding the bill's COD data and merges it
        /// into the shared result table Cthuvien.se.ket_qua.
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable bdt = new DataTable();
            bdt.Columns.Add("so_hieu", typeof(string));
            bdt.Columns.Add("so_cod", typeof(string));
            bdt.Columns.Add("tien_hd", typeof(string));
            bdt.Columns.Add("so_hd", typeof(string));
            bdt.Columns.Add("cuoc_cod", typeof(string));
            bdt.Columns.Add("cuoc_ct", typeof(string));
            bdt.Columns.Add("cuoc_cod_dtac", typeof(string));
            bdt.Columns.Add("cuoc_ct_dtac", typeof(string));
            bdt.Rows.Add();

            // Values go in by column position, so the order of the Columns.Add calls above must
            // match these indexes. The int arguments are stored as text, for example 15000 as
            // "15000".
            bdt.Rows[0][0] = b_so_hieu;
            bdt.Rows[0][1] = b_so_cod;
            bdt.Rows[0][2] = b_tien_cod;
            bdt.Rows[0][3] = b_so_hd;
            bdt.Rows[0][4] = b_cuoc_cod;
            bdt.Rows[0][5] = b_cuoc_ct;
            bdt.Rows[0][6] = b_cuoc_cod_dtac;
            bdt.Rows[0][7] = b_cuoc_ct_dtac;

            // Marks the new row as unchanged, so the table carries no pending row state into the
            // shared result.
            bdt.AcceptChanges();

            try
            {
                // P_BO_HANG is called on ket_qua with the key so_hieu and this bill's number
                // before P_THEM_HANG adds the new row.
                Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, bdt);
            }
            catch (Exception)
            {
                // If either call throws, ket_qua is replaced by a copy of this single-row table,
                // so the copy no longer shares rows with bdt.
                Cthuvien.se.ket_qua = bdt.Copy();
            }
        }

        /// <summary>
        /// Adds ret_ma_kh's text to the active grid cell. An empty cell gets the text as is;
        /// otherwise it is appended after a comma, so "A" followed by "B" gives "A,B".
        /// </summary>
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {

            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
            {
                gr_lke.ActiveCell.Value += "," + ret_ma_kh.Text;
            }

        }

        private void btn_tt_Click(object sender, EventArgs e)
        {
            // Reuses an open cpn_tt form when Ff_MO returns one and creates a new one only on
            // null. Setting this form as owner keeps the two windows linked.
            cpn_tt bfrm = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
            if (bfrm == null) bfrm = new cpn_tt();
            bfrm.Owner = this;
            bfrm.Show();
            bfrm.Activate();
        }

        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // Column visibility for these check boxes is delegated to chon_cot with the box and
            // the list grid.
            chon_cot(bill_dtac, gr_lke);
        }

        private void phong_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(phong, gr_lke);
        }

        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG("0", "0");/// Khong insert Tai Bang chuyen hang 27/06/2015
        }

        private void chk_nt_CheckedChanged(object sender, EventArgs e)
        {
            // When chk_nt is checked the exchange-rate label and box are hidden. Unchecking shows
            // them again and resets the rate to b_tg, discarding any edit.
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

        private void gr_lke_Click(object sender, EventArgs e)
        {
            // Clicking the grid or one of its cells clears b_enter.
            b_enter = false;
        }

        /// <summary>
        /// Shows the text of the list cell under the mouse as the grid's tool tip, so a value cut off by a narrow column can be read.
        /// </summary>
        private void gr_lke_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            // Elements that are not part of a cell give no cell context, and the current tool tip
            // is left unchanged.
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Handles the bill-number box. Enter with at least 4 characters (3 for unit 300) loads or
        /// locates the bill and moves the grid to it. A shorter entry sets b_so_hieu_enter to "-1"
        /// and returns at once, and any other key resets b_so_hieu_enter to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd bse_nsd = Cthuvien.se.Fse_KTRA();
            int b_songayhis = 4;
            if (bse_nsd.ma_dvi == "300")
            {
                b_songayhis = 3;
            }
            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Length >= b_songayhis)
                {
                    /// Load thêm phí bảo hiểm lên LƯới thêm cột mới giao_dich_ds.cs
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // While no supplementary bill has been loaded (b_so_id_sdbs "0"), the form is
                    // reset with ctu_moi and the data source is emptied before loading.
                    if (b_so_id_sdbs == "0")/// tức là chưa Click vào CLick đầu tiên
                    {
                        ctu_moi();
                        /// Clear DataSource
                        ultraDataSource1.Rows.Clear();
                    }
                    b_chuyen_hang = "0";
                    BILL_CT();
                    // Looks the bill up again after BILL_CT, using the upper-cased number, because
                    // BILL_CT may have just added its row.
                    int n1 = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        double b_tongtien = double.Parse(gr_lke.Rows[n1].Cells["dthu"].Value.ToString());
                        // For the listed units, the grid always moves to the cell below the bill's
                        // number cell. Other units do so only when the row's dthu is not positive.
                        if (bse_nsd.ma_dvi == "650"
                || bse_nsd.ma_dvi == "710" || bse_nsd.ma_dvi == "720" || bse_nsd.ma_dvi == "630"
                || bse_nsd.ma_dvi == "730" || bse_nsd.ma_dvi == "740" ||
                   bse_nsd.ma_dvi == "743" || bse_nsd.ma_dvi == "170" || bse_nsd.ma_dvi == "171" || bse_nsd.ma_dvi == "172" ||
                    bse_nsd.ma_dvi == "680" || bse_nsd.ma_dvi == "681" || bse_nsd.ma_dvi == "682" || bse_nsd.ma_dvi == "683" ||
                    bse_nsd.ma_dvi == "684" || bse_nsd.ma_dvi == "685" || bse_nsd.ma_dvi == "686" || bse_nsd.ma_dvi == "687" ||
                    bse_nsd.ma_dvi == "688" || bse_nsd.ma_dvi == "689" || bse_nsd.ma_dvi == "690" || bse_nsd.ma_dvi == "691" ||
                    bse_nsd.ma_dvi == "760" || bse_nsd.ma_dvi == "180" ||
                    bse_nsd.ma_dvi == "181" || bse_nsd.ma_dvi == "182" || bse_nsd.ma_dvi == "183" || bse_nsd.ma_dvi == "184" ||
                    bse_nsd.ma_dvi == "110" || bse_nsd.ma_dvi == "120" || bse_nsd.ma_dvi == "150" || bse_nsd.ma_dvi == "190" ||
                     bse_nsd.ma_dvi == "641" || bse_nsd.ma_dvi == "280" || bse_nsd.ma_dvi == "300" || bse_nsd.ma_dvi == "260" ||
                    bse_nsd.ma_dvi == "310" || bse_nsd.ma_dvi == "320" || bse_nsd.ma_dvi == "620" || bse_nsd.ma_dvi == "470" ||
                   bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "350" || bse_nsd.ma_dvi == "351" || bse_nsd.ma_dvi == "642" ||
                   bse_nsd.ma_dvi == "380" || bse_nsd.ma_dvi == "390" || bse_nsd.ma_dvi == "400" || bse_nsd.ma_dvi == "401" ||
                  bse_nsd.ma_dvi == "290" || bse_nsd.ma_dvi == "420" || bse_nsd.ma_dvi == "430" || bse_nsd.ma_dvi == "440" ||
                  bse_nsd.ma_dvi == "460" || bse_nsd.ma_dvi == "500" || bse_nsd.ma_dvi == "220" || bse_nsd.ma_dvi == "340" ||
                 bse_nsd.ma_dvi == "660" || bse_nsd.ma_dvi == "550" || bse_nsd.ma_dvi == "510" ||
                bse_nsd.ma_dvi == "580" || bse_nsd.ma_dvi == "240" || bse_nsd.ma_dvi == "590" || bse_nsd.ma_dvi == "591" ||
                bse_nsd.ma_dvi == "850" || bse_nsd.ma_dvi == "900" || bse_nsd.ma_dvi == "920" ||
                 bse_nsd.ma_dvi == "910" ||
                 bse_nsd.ma_dvi == "130")
                        {
                            gr_lke.Rows[n1].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.BelowCell);
                        }
                        else
                        {
                            // A positive dthu for an unlisted unit leaves the grid alone. Instead
                            // it clears the box and sets b_so_hieu_enter to "1" so the warning
                            // fires only once.
                            if (b_tongtien > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1"; /// de chi canh bao enter 1 lan
                            }
                            else
                            {
                                gr_lke.Rows[n1].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.BelowCell);
                            }
                        }
                    }
                    catch
                    {
                        // If the row lookup or the dthu read throws, the code still tries to move
                        // to the bill's row and shows the error text only when that fails too.
                        try
                        {
                            gr_lke.Rows[n1].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.BelowCell);
                        }

                        catch (Exception loi)
                        {
                            MessageBox.Show("lỗi:" + loi.Message);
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
            // The date check box is shown only for a loaded bill when FQL_HOI_Q("CPN", "NBO", "Q")
            // returns "C". Without a loaded bill it stays hidden.
            if (b_so_id_sdbs != "0")
            {
                if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C")
                {
                    chk_ngay.Visible = true;
                }// nếu đang là quyền cho phép chỉnh ngày Id thì tao hiển thi button
                else
                {
                    chk_ngay.Visible = false;
                }
            }
            else chk_ngay.Visible = false;
        }
        /// <summary>
        /// Finds the typed bill in the grid, matching on the upper-cased number. If it is absent,
        /// the bill is fetched through CPN_SO_HIEU_CTU. A found bill sets b_so_id_sdbs, shows the
        /// btnchon button and is passed to KTRA_BILL_SDBS with its so_id_ctu and so_id. An unknown
        /// bill shows a message and returns focus to the box.
        /// </summary>
        private void BILL_CT()
        {
            string b_id_HH_bill_mat_phat;
            b_id_HH_bill_mat_phat = so_hieu.Text;
            int n2 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_id_HH_bill_mat_phat.ToUpper());
            if (n2 < 0)
            {
                /// Kiểm tra trên Oracle sau mới qua bill mặt đứng
                object[] bok = { b_id_HH_bill_mat_phat };
                DataTable bdt = dbsql.Fdt_LKE(bok, "CPN_SO_HIEU_CTU");
                if (bdt.Rows.Count > 0)
                {
                    string b_sid = bdt.Rows[0]["so_id"].ToString();
                    string b_sid_ctu = bdt.Rows[0]["so_id_ctu"].ToString();
                    /// Biến toàn cục giữ số_id của tờ khai
                    b_so_id_sdbs = bdt.Rows[0]["so_id"].ToString();
                    /// Load bill tường thuật lên
                    btnchon.Visible = true;/// Cho nut chon theo bill
                    KTRA_BILL_SDBS(b_sid_ctu, b_sid);/// Cho bill tương thuật
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
            else
            {
                // A bill that is already in the grid just gets focus, and the grid moves to the
                // cell below its number.
                gr_lke.Rows[n2].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.BelowCell);
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd bse_nsd = Cthuvien.se.Fse_KTRA();
            // Units 200, 330, 743 and 740 print with bill_a5_ttiep("X"); every other unit previews
            // through bill_a5("xem").
            if (bse_nsd.ma_dvi == "200" || bse_nsd.ma_dvi == "330" || bse_nsd.ma_dvi == "743" || bse_nsd.ma_dvi == "740")
            {
                bill_a5_ttiep("X");
            }
            else
                bill_a5("xem");
        }
    }
}
