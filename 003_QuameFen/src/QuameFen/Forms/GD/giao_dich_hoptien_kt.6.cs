/*
 * Computes each consignment's surcharge, VAT and revenue in the gr_lke grid, and validates the
 * grid's data before it is saved. tong_cuoc1 (active row) and tong_cuoc_dong (row by index) share
 * one formula: a surcharge of b_phu_phi percent on a base picked by lenh.FQL_KTRA flags, then VAT
 * chosen by currency and the b_vat/b_vat_dv fields, then revenue, with tax removed when chk_vat is
 * unchecked. Both write tong_cuoc, p_phi, vat, dthu and dthu_qd. chuyen_double turns cell text
 * into numbers, treating unparsable text as 0. ktra_th_bp walks a DataTable aligned by index with
 * the grid, stops at the first failing rule, and re-checks the totals these calculators produce.
 */
using System;
using System.Data;
using System.Web;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        /// <summary>
        /// Recalculates the grid's active row in place from its cuoc_chinh, cuoc_hx, cuoc_phat,
        /// cuoc_bs, cuoc_cod, cuoc_ct and huyen cells. It needs gr_lke.ActiveRow to be set, and it
        /// reads the class fields b_phu_phi (a percentage), b_vat, b_vat_dv and b_tg. Any
        /// exception, including a null active row, is caught by the final catch.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Main charge minus the cuoc_hx cell. This is the surcharge base only when the
                // ppnl_dv and ppnl_hx flags are not "C" and huyen is "1".
                double b_cuoc_chinh_hx = b_cuoc_chinh - b_cuoc_hx;
                // Cước phạt
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);

                // The huyen cell is used here as a selector. ktra_th_bp only accepts "0" or "1"
                // for it.
                string b_noi_tra = gr_lke.ActiveRow.Cells["huyen"].Text;
                // COD plus cuoc_ct. It is subtracted from the base only on the ppnl_dv "C" path
                // when ppnl_cod is not "C".
                double b_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double tong_cuoc_ch = b_cuoc_chinh + b_cuoc_bs;
                // Holds the penalty charge as read. It is written back unchanged to cuoc_phat and
                // takes no part in the totals.
                double b_tong_cuoc = b_cuoc_phat;
                double b_p_phi = 0;
                double b_tien_vat = 0;
                // Picks the surcharge base. Example with b_phu_phi 15, main 100000 and extra
                // 20000: with both flags "C", the surcharge is 120000*15/100 = 18000. With
                // ppnl_cod not "C" and COD 20000, it is 100000*15/100 = 15000. These VND-path
                // values are replaced in the non-VND branch below.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {

                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(tong_cuoc_ch * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi = Math.Round((tong_cuoc_ch - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // Math.Round without a MidpointRounding argument rounds halves to even, so
                        // 2.5 becomes 2. The ppnl_dv branch above rounds halves away from zero
                        // instead.
                        b_p_phi = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        // The reduced base (main minus cuoc_hx) applies only when huyen is "1";
                        // any other value uses the full main charge.
                        if (b_noi_tra == "1")
                        {
                            b_p_phi = Math.Round(b_cuoc_chinh_hx * b_phu_phi / 100);
                        }
                        else
                            b_p_phi = Math.Round(b_cuoc_chinh  * b_phu_phi / 100);
                    }
                }
                // In VND, dividing by 10 adds 10% on top of a net amount, and dividing by 11 takes
                // the 10% tax share already inside a gross amount. All results are rounded to
                // whole units.
                if (ma_nt.Text == "VND")
                {
                    // With b_vat_dv 0, the main charge plus surcharge is taxed on top while the
                    // extra charge is treated as tax-inclusive. Example: main 100000, extra 22000,
                    // surcharge 0 gives round(100000/10) + round(22000/11) = 10000 + 2000 = 12000.
                    if (b_vat > 0)
                    { 
                        // Nếu cước dịch vụ có thuế
                        if (b_vat_dv == 0)
                            b_tien_vat = Math.Round((b_cuoc_chinh + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero) +
                                    Math.Round((b_cuoc_bs) / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_tien_vat = Math.Round((tong_cuoc_ch + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // With b_vat not positive, VAT is only the share already inside the total.
                        // Example: main 110000 plus surcharge 11000 gives 121000/11 = 11000.
                        b_tien_vat = Math.Round((tong_cuoc_ch + b_p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {
                    // For any currency other than VND, the surcharge is recomputed with the same
                    // flag logic but rounded to 2 decimals, overwriting the whole-unit value
                    // computed above.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {

                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        {
                            b_p_phi = Math.Round(tong_cuoc_ch * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                            b_p_phi = Math.Round((tong_cuoc_ch - b_cod) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            b_p_phi = Math.Round((b_cuoc_chinh) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            if (b_noi_tra == "1")
                            {
                                b_p_phi = Math.Round(b_cuoc_chinh_hx * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                                b_p_phi = Math.Round((b_cuoc_chinh) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                        }
                    }

                    // For foreign currency, added VAT is kept to 4 decimals and included VAT to 2.
                    // b_vat_dv is not consulted on this path.
                    if (b_vat > 0)
                    {
                        b_tien_vat = Math.Round((tong_cuoc_ch + b_p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((tong_cuoc_ch + b_p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }

                // Revenue starts as the tax-inclusive total. When b_vat is not positive it stays
                // that way, because VAT is already inside.
                double b_thanh_tien = tong_cuoc_ch + b_p_phi;
                // Example with b_vat_dv positive: 120000 + 18000 = 138000, plus VAT 13800 gives
                // 151800. With b_vat_dv 0, main 100000 and extra 22000: 100000 +
                // round(22000/11*10) = 20000, plus surcharge 0 and VAT 12000, gives 132000.
                if (b_vat > 0)
                {
                    // Nếu cước dịch vụ có thuế
                    if (b_vat_dv > 0)
                        b_thanh_tien = b_thanh_tien + b_tien_vat;
                    else
                        b_thanh_tien = b_cuoc_chinh +
                                       Math.Round((b_cuoc_bs) / 11 * 10, 0, MidpointRounding.AwayFromZero)
                                       + b_p_phi + b_tien_vat;
                }
                // Nếu bỏ cước
                if (!(chk_vat.Checked))
                {
                    // Nếu chủ hàng không tính thuế, gửi dịch vụ Không tính thuế
                    if (b_vat == 0)
                    {
                        // When tax is dropped (chk_vat unchecked) and b_vat is 0, the charges are
                        // treated as gross and reduced to net by dividing by 1.1. Example: main
                        // 110000 and surcharge 11000 become 100000 and 10000, so revenue is
                        // 110000. Only local values change; the cuoc_chinh and cuoc_bs cells keep
                        // their original text.
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tong_cuoc_ch = b_cuoc_chinh + b_cuoc_bs;
                        b_p_phi = Math.Round(b_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    // Dropping tax always zeroes VAT and makes revenue equal charges plus
                    // surcharge, whatever b_vat is.
                    b_tien_vat = 0;
                    b_thanh_tien = tong_cuoc_ch + b_p_phi;
                }
                // The written tong_cuoc is charges plus surcharge without VAT. ktra_th_bp later
                // expects it to equal cuoc_chinh + cuoc_bs + p_phi.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tong_cuoc_ch + b_p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_tong_cuoc;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_tien_vat;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_thanh_tien;
                // Only USD is converted, at rate b_tg and rounded to whole units. Example: 12.5 at
                // 23000 gives 287500. Every other currency copies dthu, which ktra_th_bp requires
                // to match in VND.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round((b_thanh_tien * b_tg), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_thanh_tien;
                }
            }
            catch (Exception)
            {
                // On any failure only tong_cuoc is blanked. Cells already written earlier in the
                // try keep their new values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Same calculation as tong_cuoc1 for grid row b_dong. COD comes from the se.ket_qua table
        /// by so_hieu rather than from the row's cells. The surcharge has no cuoc_hx or huyen
        /// branch.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_cod = 0;
                double b_tong_cuoc;
                try
                {
                    // Finds the row in se.ket_qua with the same so_hieu. If that lookup or the
                    // conversion throws, the empty catch leaves COD at 0, so the ppnl_cod
                    // deduction has no effect.
                    int b_dong_d = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_dong_d]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_dong_d]["cuoc_ct"].ToString());
                }
                catch
                {

                }
                // Main plus extra charge. It is the surcharge base on the ppnl_dv "C" path and the
                // amount VAT and revenue are built on.
                b_tong_cuoc = b_cuoc_chinh + b_cuoc_bs;
                double b_p_phi = 0;
                double b_tien_vat = 0;
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {

                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi = Math.Round((b_tong_cuoc - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Without the ppnl_dv flag, the surcharge is always a percentage of the main
                    // charge, rounded half to even.
                    b_p_phi = Math.Round(b_cuoc_chinh    * b_phu_phi / 100);
                }
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // Nếu cước dịch vụ có thuế
                        if (b_vat_dv == 0)
                            b_tien_vat = Math.Round((b_cuoc_chinh + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero) +
                                    Math.Round((b_cuoc_bs) / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_tien_vat = Math.Round((b_tong_cuoc + b_p_phi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_tong_cuoc + b_p_phi) / 11, 0, MidpointRounding.AwayFromZero);
                    }

                }
                else
                {

                    // For foreign currency, the surcharge is always main plus extra times
                    // b_phu_phi/100 at 2 decimals. This ignores every flag and the COD deduction
                    // chosen above.
                    b_p_phi = Math.Round(b_tong_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);

                    if (b_vat > 0)
                    {
                        b_tien_vat = Math.Round((b_tong_cuoc + b_p_phi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tien_vat = Math.Round((b_tong_cuoc + b_p_phi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                // Revenue and the tax-dropping step below follow exactly the same rules and
                // rounding as in tong_cuoc1.
                double b_thanh_tien = b_tong_cuoc + b_p_phi;
                if (b_vat > 0)
                {
                    // Nếu cước dịch vụ có thuế
                    if (b_vat_dv > 0)
                        b_thanh_tien = b_thanh_tien + b_tien_vat;
                    else
                        b_thanh_tien = b_cuoc_chinh +
                                       Math.Round((b_cuoc_bs) / 11 * 10, 0, MidpointRounding.AwayFromZero)
                                       + b_p_phi + b_tien_vat;
                }
                // Nếu bỏ cước
                if (!(chk_vat.Checked))
                {
                    // Nếu chủ hàng không tính thuế, gửi dịch vụ Không tính thuế
                    if (b_vat == 0)
                    {
                        // When tax is dropped and b_vat is 0, net values come from dividing by
                        // 1.1. Example: main 110000 becomes 100000.
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_cuoc_chinh + b_cuoc_bs;
                        b_p_phi = Math.Round(b_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    b_tien_vat = 0;
                    b_thanh_tien = b_tong_cuoc + b_p_phi;
                }
                // Writes the same five result cells as tong_cuoc1, and puts cuoc_phat back as it
                // was read.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_tong_cuoc + b_p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_tien_vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_thanh_tien;
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round((b_thanh_tien * b_tg), 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_thanh_tien;
                }
            }
            catch (Exception)
            {
                // An exception anywhere, including a bad b_dong index, blanks tong_cuoc for that
                // row. That index access can itself throw out of the catch.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Converts text to an int by flooring its numeric value. Anything unparsable or out of int
        /// range yields 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_return;
            try
            {
                // Example: "12.7" floors to 12 and "-1.2" to -2. A value such as 3e9 overflows
                // int.Parse, and very large doubles print in exponent form; both are caught and
                // return 0. double.Parse follows the current culture's decimal separator.
                b_return = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                b_return = 0;
            }
            return b_return;
        }
        /// <summary>
        /// Reads cell text as a double, returning 0 for empty, null or unparsable text. A blank
        /// cell therefore counts as 0 in the charge formulas.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_return;
            try
            {
                b_return = double.Parse(b_bien);
            }
            catch
            {
                b_return = 0;
            }
            return b_return;
        }
        /// <summary>
        /// Validates every cell of b_dt, whose row i and column j are assumed to match
        /// gr_lke.Rows[i].Cells[j]. It returns 0 on the first failing rule, after showing a message
        /// and usually activating the offending grid cell, and returns 1 when all rows pass. It
        /// also writes into b_dt: ma_dvi, ma_dvi_htai, and "0" for blank cells.
        /// </summary>
        private int ktra_th_bp(ref DataTable b_dt)
        {
            se.se_nsd b_nsd;
            // The session user's unit code (b_ma_dvi) decides the exemptions in the weight,
            // charge, payer and revenue rules below.
            b_nsd = se.Fse_KTRA();
            string b_ma_dvi = b_nsd.ma_dvi;
            // Session preparation is called when the customer-code table is empty, before the
            // ma_kh and ng_nhan rules look codes up in it.
            if (se.b_dt_ma_kh.Rows.Count == 0)
            {
                kenh.CHUAN_BI_SO_LIEU_SESSION();
            }

            string b_k;
            int dr;
            // Every rule runs per cell in column order. The totals checks after the switch run
            // after each column, so a row with mismatched totals fails right after its first
            // column is checked.
            for (int i = 0; i < b_dt.Rows.Count; i++)
            {
                for (int j = 0; j < b_dt.Columns.Count; j++)
                {
                    string b_cot = b_dt.Columns[j].ColumnName.ToString();
                    string b_gia_tri = b_dt.Rows[i][j].ToString();
                    double b_so;
                    double b_gtri;
                    double b_gtri1;
                    int b_dong;
                    string b_gtri_chu, b_gtri_chu1;
                    switch (b_cot)
                    {
                        // The customer code must match an entry in se.b_dt_ma_kh.
                        case "ma_kh":
                            b_k = "K";
                            dr = 0;
                            while (dr < se.b_dt_ma_kh.Rows.Count)
                            {
                                // The cell value is upper-cased but the stored code is only
                                // trimmed, so a stored code in lower case never matches.
                                if (b_gia_tri.ToUpper() == se.b_dt_ma_kh.Rows[dr]["ma"].ToString().Trim())
                                {
                                    b_k = "C";
                                    break;
                                }
                                dr++;
                            }
                            if (b_k == "K")
                            {
                                MessageBox.Show("Mã khách hàng không hợp lệ");
                                gr_lke.Rows[i].Cells[j].Activate();
                                return 0;
                            }
                            break;
                        // A rate table of "0" is rejected unless the khai_thac flag is "C". Any
                        // other value passes.
                        case "bang_cuoc":
                            if (b_gia_tri == "0")
                            {
                                if (lenh.FQL_KTRA("khai_thac") != "C")
                                {
                                    MessageBox.Show("Lỗi: chưa chọn tuyến phát: Lỗi"); 
                                    gr_lke.Rows[i].Cells[j].Activate(); 
                                    return 0;
                                }
                                break;
                            }
                            break;
                        // A weight that converts to 0 is rejected except for units 631, 160 and
                        // 720.
                        case "kluong":
                            b_so = chuyen.OBJ_N(b_gia_tri);
                            if (b_so == 0)
                            {
                                if (!(b_ma_dvi == "631" || b_ma_dvi == "160" || b_ma_dvi == "720"))
                                {
                                    MessageBox.Show("Khối lượng không hợp lệ"); 
                                    gr_lke.Rows[i].Cells[j].Activate(); 
                                    return 0;
                                }
                                break;

                            }
                            break;
                        // The destination must be non-empty and not "0".
                        case "tinh":
                            b_gtri_chu = chuyen.OBJ_S(b_gia_tri);
                            if (b_gtri_chu == "" || b_gtri_chu == "0")
                            {
                                MessageBox.Show("Nơi đến không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value);
                                gr_lke.Rows[i].Cells[j].Activate(); 
                                return 0;
                            }
                            break;
                        // Only "0" and "1" are accepted. tong_cuoc1 treats "1" as the case for the
                        // cuoc_hx-reduced surcharge base.
                        case "huyen":
                            b_gtri_chu = chuyen.OBJ_S(b_gia_tri);
                            if (!(b_gtri_chu == "0" || b_gtri_chu == "1"))
                            {
                                MessageBox.Show("Huyện không hợp lệ STT: " + gr_lke.Rows[i].Cells["stt"].Value);
                                gr_lke.Rows[i].Cells[j].Activate(); 
                                return 0;
                            }
                            break;

                        // The row number must parse as an int; the parsed value is not used.
                        case "stt":
                            b_gtri_chu = chuyen.OBJ_S(b_gia_tri);
                            try
                            {
                                int b_tam = int.Parse(b_gtri_chu);
                            }
                            catch
                            {
                                MessageBox.Show("STT không hợp lệ -STT: " + gr_lke.Rows[i].Cells["stt"].Value);
                                gr_lke.Rows[i].Cells[j].Activate(); 
                                return 0;
                            }
                            break;
                        // The unit column is overwritten with the session user's unit, whatever
                        // the grid held.
                        case "ma_dvi":
                            b_dt.Rows[i][j] = b_ma_dvi;
                            break;
                        // The current-unit column is overwritten with the text of the tinh_gui
                        // control.
                        case "ma_dvi_htai":
                            b_dt.Rows[i][j] = tinh_gui.Text;
                            break;
                        // A missing charge (blank or "0") is rejected unless the unit is one of
                        // the listed units, or the unit is 250 and the customer is one of the five
                        // listed codes. The message shows the zero-based row index i.
                        case "tong_cuoc":
                            b_gtri_chu = gr_lke.Rows[i].Cells["ma_kh"].Text;
                            if (b_ma_dvi == "250" && (b_gtri_chu == "TTHY" || b_gtri_chu == "TTCM" || b_gtri_chu == "TTHCM" || b_gtri_chu == "TTBG" || b_gtri_chu == "TTBN"))
                            {
                            }
                            else if (b_gia_tri == "" || b_gia_tri == "0")
                            {

                                if (!(b_ma_dvi == "520" || b_ma_dvi == "610" || b_ma_dvi == "590" ||
                                    b_ma_dvi == "591" || b_ma_dvi == "720" || b_ma_dvi == "740" || b_ma_dvi == "741" ||
                                    b_ma_dvi == "150" ||
                                    b_ma_dvi == "641" || b_ma_dvi == "180" || b_ma_dvi == "181" || b_ma_dvi == "182" || b_ma_dvi == "183"
                                    || b_ma_dvi == "184" || b_ma_dvi == "185" || b_ma_dvi == "540" || b_ma_dvi == "330" || b_ma_dvi == "310" ||
                                     b_ma_dvi == "631" || b_ma_dvi == "850" || b_ma_dvi == "850" || 
                                    b_ma_dvi == "920"))
                                {
                                    MessageBox.Show("Lỗi: Chưa nhập cước " + i + " " + gr_lke.Rows[i].Cells["tinh"].Text);
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                                    return 0;
                                }
                            }
                            break;
                        // The payer or receiver rule depends on the same row's pt_tt column. "T"
                        // needs a staff code. "P" needs a party code, but only for the listed
                        // units. Any other pt_tt value is not checked here.
                        case "ng_nhan":
                            b_gtri_chu1 = b_dt.Rows[i]["pt_tt"].ToString();
                            if (b_gtri_chu1 == "T")
                            {
                                if (b_gia_tri == "")
                                {
                                    MessageBox.Show("Lỗi: Thanh toán tiền-Nhập mã nhân viên nhận");
                                    gr_lke.Rows[i].Cells[j].Activate();
                                    return 0;
                                }

                                // A staff code must exist in se.b_dt_cbo. A negative result means
                                // it was not found.
                                b_dong = bang.Fi_TIM_ROW(se.b_dt_cbo, "ma", b_gia_tri);
                                if (b_dong < 0)
                                {
                                    MessageBox.Show("Lỗi:Thanh toán tiền- Mã nhân viên chưa khai báo");
                                    return 0;
                                }
                            }
                            else if (b_gtri_chu1 == "P")
                            {
                                // For the listed units, a party code is required: non-empty, not
                                // "0", and prefixed with K or D. Units outside this list accept
                                // any value under "P".
                                if (!(b_ma_dvi == "650" || b_ma_dvi == "680" || b_ma_dvi == "681" || b_ma_dvi == "682" ||
                                        b_ma_dvi == "683" || b_ma_dvi == "684" || b_ma_dvi == "685" || b_ma_dvi == "686" ||
                                        b_ma_dvi == "687" || b_ma_dvi == "688" || b_ma_dvi == "689" || b_ma_dvi == "690" ||
                                        b_ma_dvi == "691" || b_ma_dvi == "160" || b_ma_dvi == "260" || b_ma_dvi == "261" ||
                                        b_ma_dvi == "262" || b_ma_dvi == "710" || b_ma_dvi == "720" || b_ma_dvi == "630" ||
                                        b_ma_dvi == "631" || b_ma_dvi == "730" || b_ma_dvi == "740" || b_ma_dvi == "170" ||
                                        b_ma_dvi == "171" || b_ma_dvi == "172" || b_ma_dvi == "685" || b_ma_dvi == "686" ||
                                        b_ma_dvi == "687" || b_ma_dvi == "688" || b_ma_dvi == "689" || b_ma_dvi == "690" ||
                                        b_ma_dvi == "691" || b_ma_dvi == "610" || b_ma_dvi == "611" || b_ma_dvi == "612" ||
                                        b_ma_dvi == "590" || b_ma_dvi == "613" || b_ma_dvi == "614" || b_ma_dvi == "760" ||
                                        b_ma_dvi == "144" || b_ma_dvi == "141" || b_ma_dvi == "180" || b_ma_dvi == "181" ||
                                        b_ma_dvi == "182" || b_ma_dvi == "183" || b_ma_dvi == "184" || b_ma_dvi == "110" ||
                                        b_ma_dvi == "120" || b_ma_dvi == "150" || b_ma_dvi == "190" || b_ma_dvi == "641" ||
                                        b_ma_dvi == "280" || b_ma_dvi == "300" || b_ma_dvi == "260" || b_ma_dvi == "310" ||
                                        b_ma_dvi == "320" || b_ma_dvi == "620" || b_ma_dvi == "470" || b_ma_dvi == "330" ||
                                        b_ma_dvi == "350" || b_ma_dvi == "642" || b_ma_dvi == "380" ||
                                        b_ma_dvi == "390" || b_ma_dvi == "400" || b_ma_dvi == "401" || b_ma_dvi == "290" ||
                                        b_ma_dvi == "420" || b_ma_dvi == "430" || b_ma_dvi == "440" || b_ma_dvi == "460" ||
                                        b_ma_dvi == "210" || b_ma_dvi == "500" || b_ma_dvi == "220" || b_ma_dvi == "340" ||
                                        b_ma_dvi == "660" || b_ma_dvi == "550" || b_ma_dvi == "510" || b_ma_dvi == "580" ||
                                        b_ma_dvi == "240" || b_ma_dvi == "590" || b_ma_dvi == "591" || b_ma_dvi == "850" ||
                                        b_ma_dvi == "351"))
                                {
                                    if (b_gia_tri != "" & b_gia_tri != "0")
                                    {
                                        // Kiểm tra đối tượng khách hàng
                                        string b_ma = b_gia_tri;
                                        // Splits the code into a one-letter prefix and the rest.
                                        // Example: "K123" gives prefix "K" and code "123". The
                                        // value is non-empty by the check above.
                                        string b_dau = b_ma.Substring(0, 1);
                                        string b_cuoi = b_ma.Substring(1);
                                        // KHách hàng
                                        if (b_dau == "K")
                                        {
                                            b_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_cuoi);
                                            if (b_dong < 0)
                                            {
                                                MessageBox.Show("Lỗi:Mã khách hàng chưa khai báo");
                                                return 0;
                                            }
                                        }
                                        else if (b_dau == "D")
                                        {
                                            // For a D prefix, the code is first looked up among
                                            // units in se.b_dt_dvi and then among customers. It
                                            // fails only if it is in neither table.
                                            b_dong = bang.Fi_TIM_ROW(se.b_dt_dvi, "ma", b_cuoi);
                                            if (b_dong < 0)
                                            {
                                                b_dong = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_cuoi);
                                                if (b_dong < 0)
                                                {
                                                    MessageBox.Show("Lỗi:Đối tượng thu hộ chưa khai báo");
                                                    return 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Any prefix other than K or D is rejected, with the
                                            // row's stt in the message.
                                            MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng  STT:" + gr_lke.Rows[i].Cells["stt"].Value);
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Lỗi: NNTT-Nhập đối tượng thanh toán: D-đơn vị, Đối tác;K-Khách hàng");
                                        return 0;
                                    }
                                }
                            }
                            break;

                        // A province code exactly three characters long is rejected. Other
                        // lengths, including blank, pass.
                        case "ma_tinh":
                           
                            b_cot = b_dt.Rows[i]["ma_tinh"].ToString();
                            if (b_cot.Length == 3 )
                            {
                                MessageBox.Show("Mã tỉnh không hợp lệ");
                                return 0;
                            }
                            break;
                    }

                    // Blank cells are stored as "0" in b_dt, so the saved table has no empty
                    // values in checked cells.
                    if (b_dt.Rows[i][j].ToString() == "" || b_dt.Rows[i][j] == null)
                    {
                        b_dt.Rows[i][j] = "0";
                    }
                    // Checks that cuoc_chinh + cuoc_bs + p_phi, rounded to 4 decimals, equals
                    // tong_cuoc exactly. Example: 100000 + 20000 + 18000 = 138000 must match,
                    // which is what tong_cuoc1 writes.
                    b_gtri = chuyen.OBJ_N(b_dt.Rows[i]["cuoc_chinh"]) + chuyen.OBJ_N(b_dt.Rows[i]["cuoc_bs"]) + chuyen.OBJ_N(b_dt.Rows[i]["p_phi"]);
                    b_gtri = Math.Round(b_gtri, 4);
                    if (b_gtri != chuyen.OBJ_N(b_dt.Rows[i]["tong_cuoc"]))
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                    b_gtri1 = b_gtri + chuyen.OBJ_N(b_dt.Rows[i]["vat"]);
                    // Except for units 610, 590 and 591, and only when the currency is VND, that
                    // sum plus vat must equal dthu. Example: 138000 + 13800 = 151800.
                    if (!(b_ma_dvi == "610" || b_ma_dvi == "590" || b_ma_dvi == "591"))
                    {
                        if (b_gtri1 != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ma_nt.Text == "VND")
                        {
                            MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                            gr_lke.Rows[i].Activate();
                            return 0;
                        }
                    }
                    // In VND, dthu_qd must equal dthu, as the calculators copy it. In other
                    // currencies this check is skipped.
                    if (chuyen.OBJ_N(b_dt.Rows[i]["dthu_qd"]) != chuyen.OBJ_N(b_dt.Rows[i]["dthu"]) & ma_nt.Text == "VND")
                    {
                        MessageBox.Show("Lỗi không đồng bộ cước bill " + b_dt.Rows[i]["so_hieu"].ToString());
                        gr_lke.Rows[i].Activate();
                        return 0;
                    }
                }
            }
            // Reached only when every cell of every row passed.
            return 1;
        }
    }
}
