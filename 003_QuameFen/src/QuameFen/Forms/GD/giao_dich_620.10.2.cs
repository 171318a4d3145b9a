/*
 * Computes and shows COD (cash-on-delivery) charges and handles bill entry for the giao_dich_620
 * form, working mostly on the active row of the gr_lke grid. The COD routines look up two rates
 * through Cthuvien.dbsql.Fdt_LKE: one for the customer and one for a partner or rate-table code.
 * They write thu_ho and chuyen_tien from each result's first row into the cuoc_cod/cuoc_ct cells
 * and their _dtac counterparts. Many branches depend on the user's unit code nsd.ma_dvi from
 * Fse_KTRA and on b_kieu_cty. Entering a number in so_hieu either jumps to that bill's row or
 * loads it through BILL_CT. BILL_CT sets b_so_id_sdbs, and later keystrokes read it to decide
 * whether the form is reset and whether chk_ngay shows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        /// <summary>
        /// Clicking the grid clears b_enter; gr_lke_ClickCell below does the same, so a plain click
        /// and a cell click both reset it.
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
            // GetContext gives null when the mouse is over a header, scrollbar or other non-cell
            // element, and the handler then returns without changing the tool tip.
            Infragistics.Win.UltraWinGrid.UltraGridCell b_cell = e.Element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        /// <summary>
        /// Fills the active row's COD fields for the given amount, sums the charges into cuoc_bs
        /// and cuoc_phat_bs, and prefixes the amount to the ghi_chu note.
        /// </summary>
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            // Both b_tem_ totals are zeroed on every call and this method does not set them again;
            // tinh_cuoc_cod_tem is the method that fills them.
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;


            // A zero or negative amount takes the else branch, which clears so_cod and so_hd and
            // sets tien_hd and all four charge cells to 0 without any lookup.
            if (b_tien_cod > 0)
            {
                DataTable cuoc_cod = new DataTable();
                DataTable cuoc_cod_dtac = new DataTable();


                // Location and customer come from the active row, and this happens outside any
                // try, so a row must be active before this method runs.
                string b_tinh = ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Text;
                string b_huyen = ((UltraGridBase)gr_lke).ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Text;

                // For unit 190 the customer code is replaced by what P_HOI_MA_kh returns before it
                // is used in the lookup.
                if (nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }


                string b_so_hieu = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_hieu"].Text;
                string b_loai_bp = ((UltraGridBase)gr_lke).ActiveRow.Cells["loai_bp"].Text;
                string b_ma_dtac = "0";

                string b_ma_bcuoc = "";

                // SelectedValue can be null when nothing is chosen; the empty catch then leaves
                // b_ma_bcuoc at its initial value.
                try
                {
                    b_ma_bcuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }

                // Both overrides run in order, so for unit 630 with b_kieu_cty 740 the code ends
                // as ASEAN.
                if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_bcuoc = "TUPHAT";
                if (nsd.ma_dvi == "630") b_ma_bcuoc = "ASEAN";

               

                // The lookups, cell writes and note all run inside one try. A failure part-way,
                // such as an empty customer rate table making Rows[0] throw, is swallowed, and the
                // row keeps only the cells written so far.
                try
                {
                    Object[] b_tham_so = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    Object[] b_tham_so1 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, Cthuvien.chuyen.CNG_SO(ngay_nh.Text) };
                    Object[] b_tham_so3 = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dtac, b_loai_bp };
                    // For units in this list the customer rate comes from CPN_MA_COD_SP_CT, with
                    // loai_bp as a sixth argument; all other units use CPN_MA_COD_CT with the five
                    // common arguments.
                    if (nsd.ma_dvi == "181" || nsd.ma_dvi == "180" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "185" || nsd.ma_dvi == "300"
                        || nsd.ma_dvi == "990" || nsd.ma_dvi == "620"
                        )
                    {
                        cuoc_cod = Cthuvien.dbsql.Fdt_LKE(b_tham_so3, "CPN_MA_COD_SP_CT");   //cuoc cod
                    }
                    else
                    {
                        cuoc_cod = Cthuvien.dbsql.Fdt_LKE(b_tham_so, "CPN_MA_COD_CT");   //cuoc cod
                    }
                    // The partner rate always uses CPN_MA_COD_CT with the same arguments, except
                    // that b_ma_bcuoc takes the place of the customer code.
                    Object[] b_tham_so2 = { b_ma_bcuoc, b_tien_cod, b_tinh, b_huyen, b_ma_dtac };
                    cuoc_cod_dtac = Cthuvien.dbsql.Fdt_LKE(b_tham_so2, "CPN_MA_COD_CT");   //cuoc cod





                    ((UltraGridBase)gr_lke).ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod"].Value = cuoc_cod.Rows[0]["thu_ho"].ToString();
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct"].Value = cuoc_cod.Rows[0]["chuyen_tien"].ToString();

                    // A missing partner rate does not abort the update; the two partner cells fall
                    // back to "0".
                    try
                    {
                        ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod_dtac"].Value = cuoc_cod_dtac.Rows[0]["thu_ho"].ToString();
                        ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct_dtac"].Value = cuoc_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                    }
                    catch
                    {
                        ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }

                    double b_cuoc_ngoai_da = 0;
                    double b_cuoc_ngoai_da_dtac = 0;
                    int bao_hiem_cuoc = 0;
                    int bao_hiem_cuoc_dtac = 0;


                    // cuoc_bs_temp is called here, before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are
                    // read in the sums below.
                    cuoc_bs_temp();

                    // bao_hiem_cuoc is thu_ho plus chuyen_tien of the customer rate. If either
                    // value does not parse as an int, it stays 0, and the partner sum below
                    // behaves the same way.
                    try
                    {
                        bao_hiem_cuoc = int.Parse(cuoc_cod.Rows[0]["thu_ho"].ToString()) + int.Parse(cuoc_cod.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        bao_hiem_cuoc_dtac = int.Parse(cuoc_cod_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(cuoc_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    { }


                    // Example: b_tem_cuoc_dv 30000 with thu_ho 15000 and chuyen_tien 5000 gives
                    // cuoc_bs 50000; the partner figures go the same way into cuoc_phat_bs.
                    b_cuoc_ngoai_da = b_tem_cuoc_dv + bao_hiem_cuoc;
                    b_cuoc_ngoai_da_dtac = b_tem_cuoc_dv_dtac + bao_hiem_cuoc_dtac;

                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_ngoai_da;
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_ngoai_da_dtac;

                    // The "Thu" text is prepended to ghi_chu only when the note does not already
                    // contain it, so recalculating the same amount does not repeat it.
                    string b_gca = "";

                    // For b_kieu_cty 740 or 200 the amount is formatted by CH_CSO, and the note is
                    // left unchanged for units 150 and 550.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    {
                        b_gca = " Thu " + Cthuvien.chuyen.CH_CSO(((UltraGridBase)gr_lke).ActiveRow.Cells["tien_hd"].Value.ToString(), -1) + "; ";

                        if (!((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_gca))
                        {
                            if (nsd.ma_dvi == "150" || nsd.ma_dvi == "550") { }
                            else ((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value = b_gca + " " + ((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value;
                        }
                    }
                    else
                    {
                        // Other company types show the amount in thousands using integer division:
                        // tien_hd 250000 gives "Thu 250K; " and 1500 gives "Thu 1K; ". Unit 150
                        // skips the prefix.
                        b_gca = "Thu " + (int.Parse(((UltraGridBase)gr_lke).ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";

                        if (!((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_gca))
                        {
                            if (nsd.ma_dvi == "150") { }
                            else ((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value = b_gca + " " + ((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value;
                        }
                    }

                    if (nsd.ma_dvi == "150") { }
                    else ((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value = ((UltraGridBase)gr_lke).ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                ((UltraGridBase)gr_lke).ActiveRow.Cells["so_cod"].Value = "";
                ((UltraGridBase)gr_lke).ActiveRow.Cells["tien_hd"].Value = 0;
                ((UltraGridBase)gr_lke).ActiveRow.Cells["so_hd"].Value = "";
                ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod"].Value = 0;
                ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct"].Value = 0;
                ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }

        }

        /// <summary>
        /// Recomputes COD charges from the row's own cod cell. It writes the customer and partner
        /// charges to the grid and stores their sums in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac.
        /// </summary>
        private void tinh_cuoc_cod_tem()
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            int bcod = 0;

            // A blank or non-numeric cod leaves bcod at 0. Nothing is then changed, so the two
            // totals keep their earlier values.
            try
            {
                bcod = int.Parse(((UltraGridBase)gr_lke).ActiveRow.Cells["cod"].Text);
            }
            catch
            { }

            if (bcod > 0)
            {
                DataTable cuoc_cod = new DataTable();
                DataTable cuoc_cod_dtac = new DataTable();


                string b_tinh = ((UltraGridBase)gr_lke).ActiveRow.Cells["tinh"].Text;
                string b_huyen = ((UltraGridBase)gr_lke).ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = ((UltraGridBase)gr_lke).ActiveRow.Cells["ma_kh"].Text;

                if (nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = ((UltraGridBase)gr_lke).ActiveRow.Cells["so_hieu"].Text;

                string b_ma_dtac = "";


                try
                {
                    b_ma_dtac = ma_bcuoc.SelectedValue.ToString();
                }
                catch
                {
                }


                // The partner code from ma_bcuoc is overridden only when the row has no rate table
                // of its own (bang_cuoc blank or "0"). Later assignments win, so unit 630 gets
                // ASEAN even when b_kieu_cty is 740.
                if (((UltraGridBase)gr_lke).ActiveRow.Cells["bang_cuoc"].Text == "" || ((UltraGridBase)gr_lke).ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200") b_ma_dtac = "TUPHAT";
                    if (nsd.ma_dvi == "530") b_ma_dtac = "VIPTP";
                    if (nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";
                }


                // Unlike tinh_cuoc_cod, both lookups use CPN_MA_COD_CT with "0" as the fifth
                // argument. An empty partner table aborts the rest through the outer catch after
                // the customer cells are written, leaving both totals unchanged.
                try
                {
                    Object[] b_tham_so2 = { b_ma_kh, bcod, b_tinh, b_huyen, "0" };
                    cuoc_cod = Cthuvien.dbsql.Fdt_LKE(b_tham_so2, "CPN_MA_COD_CT");   //cuoc cod

                    Object[] b_tham_so = { b_ma_dtac, bcod, b_tinh, b_huyen, "0" };
                    cuoc_cod_dtac = Cthuvien.dbsql.Fdt_LKE(b_tham_so, "CPN_MA_COD_CT");   //cuoc cod


                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod"].Value = cuoc_cod.Rows[0]["thu_ho"].ToString();
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct"].Value = cuoc_cod.Rows[0]["chuyen_tien"].ToString();

                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod_dtac"].Value = cuoc_cod_dtac.Rows[0]["thu_ho"].ToString();
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct_dtac"].Value = cuoc_cod_dtac.Rows[0]["chuyen_tien"].ToString();

                    // Each total is thu_ho plus chuyen_tien, so 15000 and 5000 give 20000. A value
                    // that does not parse keeps the previous total rather than zeroing it.
                    try
                    {
                        b_tem_cuoc_cod = int.Parse(cuoc_cod.Rows[0]["thu_ho"].ToString()) + int.Parse(cuoc_cod.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(cuoc_cod_dtac.Rows[0]["thu_ho"].ToString()) + int.Parse(cuoc_cod_dtac.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    { }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Takes location, customer, bill number and partner code as arguments instead of reading
        /// them from the row, but still writes the results into the grid's active row.
        /// </summary>
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            if (b_tien_cod > 0)
            {
                DataTable cuoc_cod = new DataTable();
                DataTable cuoc_cod_dtac = new DataTable();

                string b_ma_dthu = "0";


                // For every unit in this list the passed partner code is replaced by TUPHAT, and
                // for unit 630 by ASEAN; other units keep b_ma_dtac as given.
                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172"
                    || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "144" || nsd.ma_dvi == "141" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "631" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580"
                    || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850" || nsd.ma_dvi == "900" || nsd.ma_dvi == "920" || nsd.ma_dvi == "910" || nsd.ma_dvi == "700" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "990" || nsd.ma_dvi == "620"
                    )
                {
                    b_ma_dtac = "TUPHAT";
                }
                if (nsd.ma_dvi == "630") b_ma_dtac = "ASEAN";


                // Both lookups use CPN_MA_COD_CT with b_ma_dthu "0". Any failure, including an
                // empty result table, is swallowed and the cells written before it remain. A
                // non-positive amount changes nothing, and neither the b_tem_ totals nor the note
                // are touched here.
                try
                {
                    Object[] b_tham_so = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_ma_dthu };
                    cuoc_cod = Cthuvien.dbsql.Fdt_LKE(b_tham_so, "CPN_MA_COD_CT");   //cuoc cod


                    Object[] b_tham_so1 = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_ma_dthu };
                    cuoc_cod_dtac = Cthuvien.dbsql.Fdt_LKE(b_tham_so1, "CPN_MA_COD_CT");   //cuoc cod




                    ((UltraGridBase)gr_lke).ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod"].Value = cuoc_cod.Rows[0]["thu_ho"].ToString();
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct"].Value = cuoc_cod.Rows[0]["chuyen_tien"].ToString();

                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_cod_dtac"].Value = cuoc_cod_dtac.Rows[0]["thu_ho"].ToString();
                    ((UltraGridBase)gr_lke).ActiveRow.Cells["cuoc_ct_dtac"].Value = cuoc_cod_dtac.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                {
                }


            }
        }

        /// <summary>
        /// Records one bill's COD values as a single row in the shared Cthuvien.se.ket_qua table,
        /// keyed by so_hieu.
        /// </summary>
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            DataTable dt = new DataTable();

            // All eight columns are strings, so the int arguments are stored as text when
            // assigned. The column order must match the indexes 0 to 7 used below.
            dt.Columns.Add("so_hieu", typeof(String));
            dt.Columns.Add("so_cod", typeof(String));
            dt.Columns.Add("tien_hd", typeof(String));
            dt.Columns.Add("so_hd", typeof(String));
            dt.Columns.Add("cuoc_cod", typeof(String));
            dt.Columns.Add("cuoc_ct", typeof(String));
            dt.Columns.Add("cuoc_cod_dtac", typeof(String));
            dt.Columns.Add("cuoc_ct_dtac", typeof(String));
            dt.Rows.Add();
            dt.Rows[0][0] = b_so_hieu;
            dt.Rows[0][1] = b_so_cod;
            dt.Rows[0][2] = b_tien_cod;
            dt.Rows[0][3] = b_so_hd;
            dt.Rows[0][4] = b_cuoc_cod;
            dt.Rows[0][5] = b_cuoc_ct;
            dt.Rows[0][6] = b_cuoc_cod_dtac;
            dt.Rows[0][7] = b_cuoc_ct_dtac;

            // AcceptChanges marks the new row as unchanged before the table is handed on.
            dt.AcceptChanges();
            try
            {
                // P_BO_HANG is called with the so_hieu column and b_so_hieu before P_THEM_HANG
                // receives dt; both take ket_qua by ref.
                Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.ket_qua, dt);
            }
            catch (Exception ex)
            {
                // If either call throws, ket_qua is replaced by a copy of this one-row table, so
                // anything it referred to before is dropped.
                Cthuvien.se.ket_qua = dt.Copy();
            }
        }

        /// <summary>
        /// Appends ret_ma_kh's text to the active grid cell as a comma-separated list: a blank cell
        /// gets the text alone, and a cell holding A becomes A,B after B arrives. An active cell
        /// with a non-null value is needed.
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
            // Ff_MO is asked for a cpn_tt form first, and a new one is created only when it
            // returns null; either way this form becomes its owner and it is shown and brought to
            // front.
            cpn_tt form_dis = (cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
            if (form_dis == null)
                form_dis = new cpn_tt();
            form_dis.Owner = this;
            form_dis.Show();
            form_dis.Activate();
        }

        /// <summary>
        /// The check boxes bill_dtac, phong and dthu each pass themselves and gr_lke to chon_cot.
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

        /// <summary>
        /// Checking chk_nt hides the rate label and field. Unchecking shows them and refills ty_gia
        /// from b_tg, overwriting any rate typed earlier.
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
        /// On Enter with a long enough number, this loads or finds the bill and moves focus. Any
        /// other key only sets b_so_hieu_enter to "0".
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // The minimum length is 4, or 3 for units 300, 990 and 620, so a 3-character number is
            // accepted there but not elsewhere.
            int bmax = 4;

            if (nsd.ma_dvi == "300" || nsd.ma_dvi == "990" || nsd.ma_dvi == "620")
            {
                bmax = 3;
            }


            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Length >= bmax)
                {


                    // The p_phi, tong_cuoc and vat columns are disabled each time a bill number is
                    // entered.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;



                    // The form is reset and the data source emptied only when no existing bill is
                    // loaded. This check runs before BILL_CT, which may set b_so_id_sdbs.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }

                    // b_chuyen_hang is reset to "0" before BILL_CT runs.
                    b_chuyen_hang = "0";
                    BILL_CT();

                    // The row is searched again after BILL_CT, by the upper-cased number.
                    int b_k = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());

                    try
                    {
                        double bdthu = double.Parse(((UltraGridBase)gr_lke).Rows[b_k].Cells["dthu"].Value.ToString());

                        // Units in this list always put the bill's cell into edit mode. For other
                        // units, a positive dthu clears the box for the next number and sets
                        // b_so_hieu_enter to "1"; otherwise the cell goes into edit mode.
                        if (nsd.ma_dvi == "650" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "630" || nsd.ma_dvi == "730" || nsd.ma_dvi == "740" || nsd.ma_dvi == "743" || nsd.ma_dvi == "170" || nsd.ma_dvi == "171" || nsd.ma_dvi == "172"
                        || nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684" || nsd.ma_dvi == "685" || nsd.ma_dvi == "686" || nsd.ma_dvi == "687" || nsd.ma_dvi == "688" || nsd.ma_dvi == "689" || nsd.ma_dvi == "690" || nsd.ma_dvi == "691" || nsd.ma_dvi == "760" || nsd.ma_dvi == "180" || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183" || nsd.ma_dvi == "184" || nsd.ma_dvi == "110" || nsd.ma_dvi == "120" || nsd.ma_dvi == "150" || nsd.ma_dvi == "190" || nsd.ma_dvi == "641" || nsd.ma_dvi == "280" || nsd.ma_dvi == "300" || nsd.ma_dvi == "260" || nsd.ma_dvi == "310" || nsd.ma_dvi == "320" || nsd.ma_dvi == "620" || nsd.ma_dvi == "470" || nsd.ma_dvi == "330" || nsd.ma_dvi == "350" || nsd.ma_dvi == "351" || nsd.ma_dvi == "642" || nsd.ma_dvi == "380" || nsd.ma_dvi == "390" || nsd.ma_dvi == "400" || nsd.ma_dvi == "401" || nsd.ma_dvi == "290" || nsd.ma_dvi == "420" || nsd.ma_dvi == "430" || nsd.ma_dvi == "440" || nsd.ma_dvi == "460" || nsd.ma_dvi == "500" || nsd.ma_dvi == "220" || nsd.ma_dvi == "340" || nsd.ma_dvi == "660" || nsd.ma_dvi == "550" || nsd.ma_dvi == "510" || nsd.ma_dvi == "580"
                        || nsd.ma_dvi == "240" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591" || nsd.ma_dvi == "850" || nsd.ma_dvi == "900" || nsd.ma_dvi == "920" || nsd.ma_dvi == "910" || nsd.ma_dvi == "130" || nsd.ma_dvi == "700" || nsd.ma_dvi == "710" || nsd.ma_dvi == "720" || nsd.ma_dvi == "990" || nsd.ma_dvi == "620"
                            )
                        {
                            ((UltraGridBase)gr_lke).Rows[b_k].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            if (bdthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                ((UltraGridBase)gr_lke).Rows[b_k].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }


                    }
                    catch
                    {
                        // If the row is not found or dthu is not numeric, activation is tried once
                        // more and any error is shown in a message box.
                        try
                        {
                            ((UltraGridBase)gr_lke).Rows[b_k].Cells["so_hieu"].Activate();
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
                    // A too-short number sets b_so_hieu_enter to "-1" and returns before the
                    // chk_ngay check below.
                    b_so_hieu_enter = "-1";
                    return;
                }


            }
            else
            {
                b_so_hieu_enter = "0";
            }

            // chk_ngay shows only while an existing bill is loaded and FQL_HOI_Q("CPN", "NBO",
            // "Q") returns "C"; every other case reaching this point hides it.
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
        /// Goes to the bill typed in so_hieu: if the grid already holds it, its cell enters edit
        /// mode; otherwise CPN_SO_HIEU_CTU is queried for it.
        /// </summary>
        private void BILL_CT()
        {

            string b_so_hieu = so_hieu.Text;

            // The grid search upper-cases the number, but the query below passes it as typed.
            int b_k = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
            if (b_k >= 0)
            {
                ((UltraGridBase)gr_lke).Rows[b_k].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {
                Object[] tham_so = { b_so_hieu };
                DataTable d = Cthuvien.dbsql.Fdt_LKE(tham_so, "CPN_SO_HIEU_CTU");

                if (d.Rows.Count > 0)
                {
                    string b_so_id = d.Rows[0]["so_id"].ToString();
                    string b_so_id_ctu = d.Rows[0]["so_id_ctu"].ToString();

                    // Only the first returned row is used. Its so_id becomes b_so_id_sdbs, which
                    // so_hieu_KeyDown reads afterwards, and btnchon is made visible before
                    // KTRA_BILL_SDBS is called with so_id_ctu and so_id.
                    b_so_id_sdbs = d.Rows[0]["so_id"].ToString();
                    btnchon.Visible = true;
                    KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);

                }
                else
                {
                    // With no matching row a message is shown and focus returns to so_hieu, while
                    // b_so_id_sdbs keeps its previous value.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        private void btn_in_Click(object sender, EventArgs e)
        {

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            // Units 200, 330, 743 and 740 print through bill_a5_ttiep("X"); all other units call
            // bill_a5("xem").
            if (nsd.ma_dvi == "200" || nsd.ma_dvi=="330" || nsd.ma_dvi == "743" || nsd.ma_dvi == "740")
            {
                bill_a5_ttiep("X");
            }
            else
            {
                bill_a5("xem");
            }
        }
    }
}
