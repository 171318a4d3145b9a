/*
 * Works out cash-on-delivery fees for the active waybill row of gr_lke, loads existing waybills by
 * tracking number, and routes the screen's button, checkbox and grid events. tinh_cuoc_cod,
 * tinh_cuoc_cod_tem and tinh_cuoc_cod_exel each run two CPN_MA_COD_CT style lookups. One is keyed
 * by the customer code and fills cuoc_cod and cuoc_ct. The other is keyed by a rate-table or
 * partner code and fills cuoc_cod_dtac and cuoc_ct_dtac. The choice of tables, defaults and note
 * format depends on the logged-in unit code b_nsd.ma_dvi and on b_kieu_cty. so_hieu_KeyDown calls
 * BILL_CT, which sets b_so_id_sdbs, and that field later decides whether Enter starts a new
 * voucher and whether chk_ngay is shown.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : fnhap
    {
        // tinh cuoc cod
        private void tinh_cuoc_cod(int b_tien_cod)
        {
            // The session user is read again on every call, so the unit-code branches below follow
            // whoever is logged in at the moment of the call.
            se.se_nsd b_nsd = se.Fse_KTRA();
            // Both temp fee fields are cleared on every call, including when b_tien_cod is zero or
            // negative; tinh_cuoc_cod_tem is the method that fills them.
            b_tem_cuoc_cod = 0;
            b_tem_cuoc_cod_dtac = 0;
            if (b_tien_cod > 0)
            {
                System.Data.DataTable tbl = new System.Data.DataTable();
                System.Data.DataTable tbl1 = new System.Data.DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                // xu ly ma khac viet thanh ma goc

                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // Only unit 190 maps the typed customer code through P_HOI_MA_kh before the rate
                // lookup; every other unit uses the cell text as it is.
                if (b_nsd.ma_dvi == "190")
                {
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
                string b_chuyen_hoan = "0";
                string b_bang_cuoc = "";

                // If ma_bcuoc has no selected value, ToString throws, the empty catch swallows it,
                // and b_bang_cuoc stays "".
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // These overrides replace the combo choice; unit 630 is checked last, so it ends
                // on "ASEAN" even when b_kieu_cty is 740 or 200.
                if (b_kieu_cty == "740" || b_kieu_cty == "200")
                    b_bang_cuoc = "TUPHAT";
                if (b_nsd.ma_dvi == "630")
                    b_bang_cuoc = "ASEAN";

                try
                {
                    // Argument order matters to the stored procedures: customer or table code,
                    // amount, province, district, return flag; the SP variant takes loai_bp as a
                    // sixth value.
                    object[] p1cu_a = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan };
                    object[] p1cu_ngay = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan, chuyen.CNG_SO(ngay_nh.Text) };
                    object[] p2cu = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan, b_loai_bp };
                    // Units 180 to 185 and 300 use CPN_MA_COD_SP_CT, which also receives the row's
                    // loai_bp; all other units use the five-argument CPN_MA_COD_CT.
                    if (b_nsd.ma_dvi == "181" ||
                       b_nsd.ma_dvi == "180" ||
                       b_nsd.ma_dvi == "182" ||
                       b_nsd.ma_dvi == "183" ||
                       b_nsd.ma_dvi == "184" ||
                       b_nsd.ma_dvi == "185" ||
                       b_nsd.ma_dvi == "300")
                    {
                        // cong ty lo qua nhieu cuoc va co nhieu bang cuoc
                        tbl = dbsql.Fdt_LKE(p2cu, "CPN_MA_COD_SP_CT");
                    }
                    else
                    {
                        // chi co 1 bang cuoc
                        tbl = dbsql.Fdt_LKE(p1cu_a, "CPN_MA_COD_CT");
                    }
                    // so lieu chon doi tac
                    object[] p3cu = { b_bang_cuoc, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan };
                    // The partner fee always comes from CPN_MA_COD_CT and is keyed by b_bang_cuoc
                    // instead of the customer code, so the same amount and area can price
                    // differently for the carrier partner.
                    tbl1 = dbsql.Fdt_LKE(p3cu, "CPN_MA_COD_CT");

                    // The tracking number is copied into both so_cod and so_hd, and the COD amount
                    // becomes tien_hd, which the note logic below reads back.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    // If the customer lookup returns no rows, this indexing throws and control
                    // jumps to the outer empty catch, so the partner fees, cuoc_bs and notes are
                    // left untouched.
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tbl.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tbl.Rows[0]["chuyen_tien"].ToString();
                    try
                    {
                        // A missing partner row is not fatal; the catch writes "0" to both partner
                        // fee cells and the method carries on.
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tbl1.Rows[0]["thu_ho"].ToString();
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tbl1.Rows[0]["chuyen_tien"].ToString();

                    }
                    catch
                    {
                        gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = "0";
                        gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = "0";
                    }

                    // tinh cuoc bs
                    double b_cuoc_bs = 0;
                    double b_cuoc_bs1 = 0;
                    int b_cuoc0 = 0;
                    int b_cuoc1 = 0;
                    // cuoc_bs_temp runs before b_tem_cuoc_dv and b_tem_cuoc_dv_dtac are read
                    // below.
                    cuoc_bs_temp();
                    try
                    {
                        // The customer COD total is collection plus transfer, e.g. thu_ho 15000
                        // and chuyen_tien 5000 give 20000; a parse failure leaves it at 0.
                        b_cuoc0 = int.Parse(tbl.Rows[0]["thu_ho"].ToString()) + int.Parse(tbl.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The partner total works the same way; with no partner row the exception
                        // keeps b_cuoc1 at 0.
                        b_cuoc1 = int.Parse(tbl1.Rows[0]["thu_ho"].ToString()) + int.Parse(tbl1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch
                    {
                    }
                    // cuoc_bs is the service fee plus the COD total, e.g. b_tem_cuoc_dv 30000 plus
                    // 20000 gives 50000; cuoc_phat_bs does the same for the partner side.
                    b_cuoc_bs = b_tem_cuoc_dv + b_cuoc0;
                    b_cuoc_bs1 = b_tem_cuoc_dv_dtac + b_cuoc1;
                    gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc_bs;
                    gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_bs1;

                    // ghi_chu
                    string b_ghi_chu = "";
                    // The payment method decides whether the revenue amount is added to the amount
                    // quoted in the notes.
                    string b_pt_tt = gr_lke.ActiveRow.Cells["pt_tt"].Text;

                    double b_dthu = 0;
                    try
                    {
                        // Empty or non-numeric dthu text leaves b_dthu at 0.
                        b_dthu = double.Parse(gr_lke.ActiveRow.Cells["dthu"].Text);
                    }
                    catch { }


                    // This reads back the tien_hd value written above, so it equals b_tien_cod.
                    double b_tien_hd = double.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text);
                    // Only unit 650 with payment method "P" adds revenue, e.g. COD 200000 plus
                    // dthu 30000 quotes 230000.
                    if (b_nsd.ma_dvi == "650" && b_pt_tt == "P")
                    {
                        try
                        {
                            b_tien_hd = b_tien_hd + b_dthu;
                        }
                        catch { }
                    }
                    else
                    {

                    }
                    // This branch formats the full amount through chuyen.CH_CSO and only here can
                    // the 650 revenue addition appear; the other branch quotes thousands.
                    if (b_kieu_cty == "740" || b_kieu_cty == "200" || b_nsd.ma_dvi == "200")
                    {
                        b_ghi_chu = " Thu " + chuyen.CH_CSO(b_tien_hd.ToString(), -1) + "; ";
                        // The Contains check keeps repeated calls from adding the same prefix
                        // twice; a changed amount gives a different text and is prefixed again.
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Text.ToString().Contains(b_ghi_chu) == false)
                        {
                            // Units 150 and 550 keep their notes unchanged here.
                            if (b_nsd.ma_dvi == "150" || b_nsd.ma_dvi == "550")
                            {

                            }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    else
                    {
                        // The cell text is parsed, not b_tien_hd, and integer division truncates:
                        // 250000 becomes "Thu 250K; " and 1500 becomes "Thu 1K; ".
                        b_ghi_chu = "Thu " + (int.Parse(gr_lke.ActiveRow.Cells["tien_hd"].Text.ToString()) / 1000).ToString() + "K; ";
                        if (gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Contains(b_ghi_chu) == false)
                        {
                            // Unit 150 keeps its notes unchanged in this branch too.
                            if (b_nsd.ma_dvi == "150")
                            {

                            }
                            else
                                gr_lke.ActiveRow.Cells["ghi_chu"].Value = b_ghi_chu + " " + gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString();
                        }
                    }
                    // Every unit except 150 has its notes cut to the first 99 characters; a
                    // failure here also ends in the outer empty catch.
                    if (b_nsd.ma_dvi == "150")
                    {

                    }
                    else
                        gr_lke.ActiveRow.Cells["ghi_chu"].Value = gr_lke.ActiveRow.Cells["ghi_chu"].Value.ToString().Substring(0, 99);
                }
                catch (Exception ex)
                {
                }

            }
            else
            {
                // With no COD amount, every COD cell on the row is blanked or zeroed so earlier
                // fees do not remain.
                gr_lke.ActiveRow.Cells["so_cod"].Value = "";
                gr_lke.ActiveRow.Cells["tien_hd"].Value = 0;
                gr_lke.ActiveRow.Cells["so_hd"].Value = "";
                gr_lke.ActiveRow.Cells["cuoc_cod"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = 0;
                gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = 0;
            }
        }
        // tinh cuoc cod tem
        private void tinh_cuoc_cod_tem()
        {
            // Unlike tinh_cuoc_cod, this method reads the amount from the row's cod cell and fills
            // the temp totals b_tem_cuoc_cod and b_tem_cuoc_cod_dtac.
            se.se_nsd b_nsd = se.Fse_KTRA();

            int b_tien_cod = 0;
            try
            {
                // Empty or non-numeric cod text keeps the amount at 0, so the method ends without
                // changing any cell or field.
                b_tien_cod = int.Parse(gr_lke.ActiveRow.Cells["cod"].Text);
            }
            catch { }

            if (b_tien_cod > 0)
            {
                System.Data.DataTable tbl = new System.Data.DataTable();
                System.Data.DataTable tbl1 = new System.Data.DataTable();
                string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                // xu ly ma khac viet thanh ma goc
                if (b_nsd.ma_dvi == "190")
                {
                    // As in tinh_cuoc_cod, only unit 190 maps the customer code through
                    // P_HOI_MA_kh.
                    b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                }
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_chuyen_hoan = "0";
                string b_bang_cuoc = "";
                try
                {
                    b_bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                }
                catch { }
                // The default table codes apply only when the row has no table of its own ("" or
                // "0"); otherwise the combo's value is used. Unit 630 is set last, so it wins.
                if (gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "" || gr_lke.ActiveRow.Cells["bang_cuoc"].Text == "0")
                {
                    if (b_kieu_cty == "740" || b_kieu_cty == "200")
                        b_bang_cuoc = "TUPHAT";
                    if (b_nsd.ma_dvi == "530")
                        b_bang_cuoc = "VIPTP";
                    if (b_nsd.ma_dvi == "630")
                        b_bang_cuoc = "ASEAN";
                }

                try
                {
                    object[] p1cu = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan };
                    // This path always uses the plain CPN_MA_COD_CT procedure, even for the units
                    // that use the SP variant in tinh_cuoc_cod.
                    tbl = dbsql.Fdt_LKE(p1cu, "CPN_MA_COD_CT");
                    object[] p3cu = { b_bang_cuoc, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan };
                    tbl1 = dbsql.Fdt_LKE(p3cu, "CPN_MA_COD_CT");
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tbl.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tbl.Rows[0]["chuyen_tien"].ToString();
                    // There is no separate catch for the partner row here: if it is missing, the
                    // customer cells above are already set, the outer catch ends the method, and
                    // the temp totals keep their earlier values.
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tbl1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tbl1.Rows[0]["chuyen_tien"].ToString();

                    try
                    {
                        // Total is collection plus transfer, e.g. 12000 + 3000 = 15000; a parse
                        // failure keeps the previous value.
                        b_tem_cuoc_cod = int.Parse(tbl.Rows[0]["thu_ho"].ToString()) + int.Parse(tbl.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                    try
                    {
                        b_tem_cuoc_cod_dtac = int.Parse(tbl1.Rows[0]["thu_ho"].ToString()) + int.Parse(tbl1.Rows[0]["chuyen_tien"].ToString());
                    }
                    catch { }
                }
                catch { }
            }
        }
        // tinh cuoc cod exel
        private void tinh_cuoc_cod_exel(int b_tien_cod, string b_tinh, string b_huyen, string b_ma_kh, string b_so_hieu, string b_ma_dtac)
        {
            // Takes the amount, area, customer, tracking number and partner code as arguments, for
            // rows read from a spreadsheet, but still writes the results into gr_lke's active row.
            se.se_nsd b_nsd = se.Fse_KTRA();
            // A zero or negative amount changes nothing here; unlike tinh_cuoc_cod, it does not
            // clear the COD cells.
            if (b_tien_cod > 0)
            {
                System.Data.DataTable tbl = new System.Data.DataTable();
                System.Data.DataTable tbl1 = new System.Data.DataTable();

                string b_chuyen_hoan = "0";

                // For the listed units, the partner code passed in is replaced by "TUPHAT", and
                // unit 630 below switches it to "ASEAN"; other units keep b_ma_dtac.
                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "260" ||
                              b_nsd.ma_dvi == "261" ||
                              b_nsd.ma_dvi == "262" ||
                              b_nsd.ma_dvi == "710" ||
                              b_nsd.ma_dvi == "720" ||
                              b_nsd.ma_dvi == "730" ||
                              b_nsd.ma_dvi == "740" ||
                              b_nsd.ma_dvi == "743" ||
                              b_nsd.ma_dvi == "170" ||
                              b_nsd.ma_dvi == "171" ||
                              b_nsd.ma_dvi == "172" ||
                              b_nsd.ma_dvi == "680" ||
                              b_nsd.ma_dvi == "681" ||
                              b_nsd.ma_dvi == "682" ||
                              b_nsd.ma_dvi == "683" ||
                              b_nsd.ma_dvi == "684" ||
                              b_nsd.ma_dvi == "685" ||
                              b_nsd.ma_dvi == "686" ||
                              b_nsd.ma_dvi == "687" ||
                              b_nsd.ma_dvi == "688" ||
                              b_nsd.ma_dvi == "689" ||
                              b_nsd.ma_dvi == "690" ||
                              b_nsd.ma_dvi == "691" ||
                              b_nsd.ma_dvi == "760" ||
                              b_nsd.ma_dvi == "144" ||
                              b_nsd.ma_dvi == "141" ||
                              b_nsd.ma_dvi == "180" ||
                              b_nsd.ma_dvi == "181" ||
                              b_nsd.ma_dvi == "182" ||
                              b_nsd.ma_dvi == "183" ||
                              b_nsd.ma_dvi == "184" ||
                              b_nsd.ma_dvi == "110" ||
                              b_nsd.ma_dvi == "120" ||
                              b_nsd.ma_dvi == "150" ||
                              b_nsd.ma_dvi == "190" ||
                              b_nsd.ma_dvi == "641" ||
                              b_nsd.ma_dvi == "280" ||
                              b_nsd.ma_dvi == "300" ||
                              b_nsd.ma_dvi == "260" ||
                              b_nsd.ma_dvi == "310" ||
                              b_nsd.ma_dvi == "320" ||
                              b_nsd.ma_dvi == "620" ||
                              b_nsd.ma_dvi == "470" ||
                              b_nsd.ma_dvi == "330" ||
                              b_nsd.ma_dvi == "350" ||
                              b_nsd.ma_dvi == "351" ||
                              b_nsd.ma_dvi == "642" ||
                              b_nsd.ma_dvi == "380" ||
                              b_nsd.ma_dvi == "390" ||
                              b_nsd.ma_dvi == "400" ||
                              b_nsd.ma_dvi == "401" ||
                              b_nsd.ma_dvi == "290" ||
                              b_nsd.ma_dvi == "420" ||
                              b_nsd.ma_dvi == "430" ||
                              b_nsd.ma_dvi == "440" ||
                              b_nsd.ma_dvi == "460" ||
                              b_nsd.ma_dvi == "500" ||
                              b_nsd.ma_dvi == "220" ||
                              b_nsd.ma_dvi == "340" ||
                              b_nsd.ma_dvi == "660" ||
                              b_nsd.ma_dvi == "631" ||
                              b_nsd.ma_dvi == "550" ||
                              b_nsd.ma_dvi == "510" ||
                              b_nsd.ma_dvi == "580" ||
                              b_nsd.ma_dvi == "240" ||
                              b_nsd.ma_dvi == "590" ||
                              b_nsd.ma_dvi == "591" ||
                              b_nsd.ma_dvi == "850" ||
                              b_nsd.ma_dvi == "900" ||
                              b_nsd.ma_dvi == "920" ||
                              b_nsd.ma_dvi == "910" ||
                              b_nsd.ma_dvi == "700" ||
                              b_nsd.ma_dvi == "710" ||
                              b_nsd.ma_dvi == "550" ||
                              b_nsd.ma_dvi == "720" ||
                              b_nsd.ma_dvi == "750" ||
                              b_nsd.ma_dvi == "751")
                    b_ma_dtac = "TUPHAT";
                if (b_nsd.ma_dvi == "630")
                    b_ma_dtac = "ASEAN";

                try
                {
                    // The customer code is used as given, with no unit 190 mapping as in the other
                    // two fee methods.
                    object[] p1cu = { b_ma_kh, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan };
                    tbl = dbsql.Fdt_LKE(p1cu, "CPN_MA_COD_CT");
                    object[] p3cu = { b_ma_dtac, b_tien_cod, b_tinh, b_huyen, b_chuyen_hoan };
                    tbl1 = dbsql.Fdt_LKE(p3cu, "CPN_MA_COD_CT");

                    // Each cell assignment that runs before a failing lookup or row index stays
                    // written; the empty catch hides the failure.
                    gr_lke.ActiveRow.Cells["so_cod"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["tien_hd"].Value = b_tien_cod;
                    gr_lke.ActiveRow.Cells["so_hd"].Value = b_so_hieu;
                    gr_lke.ActiveRow.Cells["cuoc_cod"].Value = tbl.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct"].Value = tbl.Rows[0]["chuyen_tien"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_cod_dtac"].Value = tbl1.Rows[0]["thu_ho"].ToString();
                    gr_lke.ActiveRow.Cells["cuoc_ct_dtac"].Value = tbl1.Rows[0]["chuyen_tien"].ToString();
                }
                catch
                { }
            }
        }
        // luu tam cod
        private void luu_cod(string b_so_hieu, string b_so_cod, int b_tien_cod, string b_so_hd, int b_cuoc_cod, int b_cuoc_ct, int b_cuoc_cod_dtac, int b_cuoc_ct_dtac)
        {
            // Builds a single-row table of the eight COD values; the integer arguments are stored
            // into string columns.
            System.Data.DataTable tbl = new System.Data.DataTable();
            tbl.Columns.Add("so_hieu", typeof(string));
            tbl.Columns.Add("so_cod", typeof(string));
            tbl.Columns.Add("tien_hd", typeof(string));
            tbl.Columns.Add("so_hd", typeof(string));
            tbl.Columns.Add("cuoc_cod", typeof(string));
            tbl.Columns.Add("cuoc_ct", typeof(string));
            tbl.Columns.Add("cuoc_cod_dtac", typeof(string));
            tbl.Columns.Add("cuoc_ct_dtac", typeof(string));
            tbl.Rows.Add();
            tbl.Rows[0][0] = b_so_hieu;
            tbl.Rows[0][1] = b_so_cod;
            tbl.Rows[0][2] = b_tien_cod;
            tbl.Rows[0][3] = b_so_hd;
            tbl.Rows[0][4] = b_cuoc_cod;
            tbl.Rows[0][5] = b_cuoc_ct;
            tbl.Rows[0][6] = b_cuoc_cod_dtac;
            tbl.Rows[0][7] = b_cuoc_ct_dtac;
            // AcceptChanges marks the new row as unchanged before it is merged into se.ket_qua.
            tbl.AcceptChanges();
            try
            {
                // P_BO_HANG is given the so_hieu column and this tracking number before
                // P_THEM_HANG appends the new row.
                bang.P_BO_HANG(ref se.ket_qua, "so_hieu", b_so_hieu);
                bang.P_THEM_HANG(ref se.ket_qua, tbl);

            }
            catch (Exception ex)
            {
                // If either call throws, se.ket_qua is replaced by a copy holding only this
                // waybill's row, and whatever it held before is dropped.
                se.ket_qua = tbl.Copy();
            }
        }
        // nhap cod QH_
        private void ret_cod_TextChanged(object sender, EventArgs e)
        {
            // An empty active cell takes ret_ma_kh's text as it is; otherwise the text is appended
            // after a comma, e.g. "A01" and "B02" give "A01,B02".
            if (gr_lke.ActiveCell.Value.ToString().Trim() == "")
            {
                gr_lke.ActiveCell.Value = ret_ma_kh.Text;
            }
            else
                gr_lke.ActiveCell.Value = gr_lke.ActiveCell.Value?.ToString() + "," + ret_ma_kh.Text;



        }
        private void btn_tt_Click(object sender, EventArgs e)
        {

            // An open cpn_tt window returned by form2.Ff_MO is reused; a new one is created only
            // when none comes back.
            cpn_tt f = (cpn_tt)form2.Ff_MO("cpn_tt");

            if (f == null)
                f = new cpn_tt();
            // Setting Owner ties the child window to this form before it is shown and brought to
            // the front.
            f.Owner = this;
            f.Show();
            f.Activate();

        }
        private void bill_dtac_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox and grid are handed to chon_cot; phong and dthu below do the same with
            // their own checkbox.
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
            // Checked hides the exchange-rate label and box; unchecking shows them again and
            // resets the box to b_tg, discarding any typed rate.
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
            if (b_cell == null) return;
            ultraToolTipManager1.SetUltraToolTip(gr_lke, new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(b_cell.Text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.True));
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_enter = false;
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // A tracking number must have at least 4 characters before Enter acts; unit 300
            // accepts 3.
            int b_len = 4;// do dai cua tem nho nhat da nhap
            if (b_nsd.ma_dvi == "300")
            {
                b_len = 3;
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Length >= b_len)
                {
                    // Fee, total and VAT cells are disabled before the waybill is loaded or
                    // selected.
                    gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].CellActivation = Activation.Disabled;
                    gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                    // With no loaded waybill ("0"), a new voucher is started and the grid's data
                    // source is emptied before the lookup.
                    if (b_so_id_sdbs == "0")
                    {
                        ctu_moi();
                        ultraDataSource1.Rows.Clear();
                    }
                    b_chuyen_hang = "0";
                    // BILL_CT either moves to a grid row that already has this tracking number or
                    // loads the waybill, which also sets b_so_id_sdbs.
                    BILL_CT();
                    // The search uses the upper-cased text, so the match does not depend on how
                    // the number was typed.
                    int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text.ToUpper());
                    try
                    {
                        // If dthu is empty or the row index is not valid, this throws and the
                        // catch below tries to move into the row.
                        double b_dthu = double.Parse(gr_lke.Rows[row].Cells["dthu"].Value.ToString());
                        if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "710" ||
                             b_nsd.ma_dvi == "720" ||
                             b_nsd.ma_dvi == "630" ||
                             b_nsd.ma_dvi == "730" ||
                             b_nsd.ma_dvi == "740" ||
                             b_nsd.ma_dvi == "743" ||
                             b_nsd.ma_dvi == "170" ||
                             b_nsd.ma_dvi == "171" ||
                             b_nsd.ma_dvi == "172" ||
                             b_nsd.ma_dvi == "680" ||
                             b_nsd.ma_dvi == "681" ||
                             b_nsd.ma_dvi == "682" ||
                             b_nsd.ma_dvi == "683" ||
                             b_nsd.ma_dvi == "684" ||
                             b_nsd.ma_dvi == "685" ||
                             b_nsd.ma_dvi == "686" ||
                             b_nsd.ma_dvi == "687" ||
                             b_nsd.ma_dvi == "688" ||
                             b_nsd.ma_dvi == "689" ||
                             b_nsd.ma_dvi == "690" ||
                             b_nsd.ma_dvi == "691" ||
                             b_nsd.ma_dvi == "760" ||
                             b_nsd.ma_dvi == "180" ||
                             b_nsd.ma_dvi == "181" ||
                             b_nsd.ma_dvi == "182" ||
                             b_nsd.ma_dvi == "183" ||
                             b_nsd.ma_dvi == "184" ||
                             b_nsd.ma_dvi == "110" ||
                             b_nsd.ma_dvi == "120" ||
                             b_nsd.ma_dvi == "150" ||
                             b_nsd.ma_dvi == "190" ||
                             b_nsd.ma_dvi == "641" ||
                             b_nsd.ma_dvi == "280" ||
                             b_nsd.ma_dvi == "300" ||
                             b_nsd.ma_dvi == "260" ||
                             b_nsd.ma_dvi == "310" ||
                             b_nsd.ma_dvi == "320" ||
                             b_nsd.ma_dvi == "620" ||
                             b_nsd.ma_dvi == "470" ||
                             b_nsd.ma_dvi == "330" ||
                             b_nsd.ma_dvi == "350" ||
                             b_nsd.ma_dvi == "351" ||
                             b_nsd.ma_dvi == "642" ||
                             b_nsd.ma_dvi == "380" ||
                             b_nsd.ma_dvi == "390" ||
                             b_nsd.ma_dvi == "400" ||
                             b_nsd.ma_dvi == "401" ||
                             b_nsd.ma_dvi == "290" ||
                             b_nsd.ma_dvi == "420" ||
                             b_nsd.ma_dvi == "430" ||
                             b_nsd.ma_dvi == "440" ||
                             b_nsd.ma_dvi == "460" ||
                             b_nsd.ma_dvi == "500" ||
                             b_nsd.ma_dvi == "220" ||
                             b_nsd.ma_dvi == "340" ||
                             b_nsd.ma_dvi == "660" ||
                             b_nsd.ma_dvi == "550" ||
                             b_nsd.ma_dvi == "510" ||
                             b_nsd.ma_dvi == "580" ||
                             b_nsd.ma_dvi == "240" ||
                             b_nsd.ma_dvi == "590" ||
                             b_nsd.ma_dvi == "591" ||
                             b_nsd.ma_dvi == "850" ||
                             b_nsd.ma_dvi == "900" ||
                             b_nsd.ma_dvi == "920" ||
                             b_nsd.ma_dvi == "910" ||
                             b_nsd.ma_dvi == "130" ||
                             b_nsd.ma_dvi == "700" ||
                             b_nsd.ma_dvi == "710" ||
                             b_nsd.ma_dvi == "720" ||
                             b_nsd.ma_dvi == "550" ||
                             b_nsd.ma_dvi == "750" ||
                             b_nsd.ma_dvi == "751")
                        {
                            // For the listed units, focus always moves to the cell after so_hieu,
                            // whatever the revenue value.
                            gr_lke.Rows[row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                        }
                        else
                        {
                            // For other units, a row that already has revenue clears and refocuses
                            // the input for the next scan and sets b_so_hieu_enter to "1".
                            if (b_dthu > 0)
                            {
                                so_hieu.Text = "";
                                so_hieu.Focus();
                                b_so_hieu_enter = "1";
                            }
                            else
                            {
                                gr_lke.Rows[row].Cells["so_hieu"].Activate();
                                gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                            }
                        }
                    }
                    catch
                    {
                        try
                        {
                            // When no grid row matches, this indexing fails as well and the error
                            // text is shown in a message box.
                            gr_lke.Rows[row].Cells["so_hieu"].Activate();
                            gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("lỗi:" + ex.Message);
                        }
                    }
                }
                else
                {
                    // Too-short input sets b_so_hieu_enter to "-1" and returns early, so
                    // chk_ngay's visibility below is not updated.
                    b_so_hieu_enter = "-1";
                    return;
                }
            }
            else
            {

                // Any key other than Enter sets b_so_hieu_enter to "0".
                b_so_hieu_enter = "0";
            }
            // The date checkbox appears only when a waybill is loaded and FQL_HOI_Q returns "C"
            // for the CPN/NBO/Q query.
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
            else
                chk_ngay.Visible = false;
        }
        /// <summary>
        /// Looks up the tracking number typed in so_hieu; called from so_hieu_KeyDown after the
        /// grid may already have been cleared.
        /// </summary>
        private void BILL_CT()
        {
            string so_hieu_bill = so_hieu.Text;
            int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_bill.ToUpper());
            // A number already in the grid is selected by moving to its next cell, with no
            // database call.
            if (row >= 0)
            {
                gr_lke.Rows[row].Cells["so_hieu"].Activate();
                gr_lke.PerformAction(UltraGridAction.NextCellByTab);
                return;
            }
            object[] p1list = { so_hieu_bill };
            // CPN_SO_HIEU_CTU returns the waybill's so_id and its voucher so_id_ctu; only the
            // first row is used.
            System.Data.DataTable tbl = dbsql.Fdt_LKE(p1list, "CPN_SO_HIEU_CTU");
            if (tbl.Rows.Count > 0)
            {
                string b_so_id = tbl.Rows[0]["so_id"].ToString();
                string b_so_id_ctu = tbl.Rows[0]["so_id_ctu"].ToString();
                // Storing so_id in b_so_id_sdbs marks a waybill as loaded, which so_hieu_KeyDown
                // checks before clearing the grid and when showing chk_ngay.
                b_so_id_sdbs = tbl.Rows[0]["so_id"].ToString();
                btnchon.Visible = true;
                KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);
                return;
            }
            else
            {
                // An unknown number shows a message and refocuses the input, leaving b_so_id_sdbs
                // unchanged.
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }
        private void btn_in_Click(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            // The listed units print with bill_a5_ttiep("X") and stop there.
            if (b_nsd.ma_dvi == "200" ||
                b_nsd.ma_dvi == "330" ||
                b_nsd.ma_dvi == "743" ||
                b_nsd.ma_dvi == "740" ||
                b_nsd.ma_dvi == "930" ||
                b_nsd.ma_dvi == "550" ||
                b_nsd.ma_dvi == "520" ||
                b_nsd.ma_dvi == "830" ||
                b_nsd.ma_dvi == "831")
            {
                bill_a5_ttiep("X");
                return;
            }
            // Units 650 and 655 reach the same bill_a5("xem") call that every other unit uses at
            // the end of the method.
            if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "655")
            {
                bill_a5("xem");
                return;
            }
            bill_a5("xem");
        }
    }
}
