/*
 * Computes the charges for shipment rows in the gr_lke grid: the service charge, the supplement,
 * the surcharge, the tax and the revenue. P_CUOC_CHINH and P_CUOC_DV send their arguments to
 * database procedures through dbsql.Fdt_LKE. cuoc_bs1, cuoc_bs_temp and cuoc_bs_dong first take
 * out the service codes already priced in se.dv_gt for the same so_hieu, then price the remaining
 * codes through P_CUOC_DV and write cuoc_bs and cuoc_phat_bs. tong_cuoc1 and tong_cuoc_dong then
 * read cuoc_chinh and cuoc_bs back from the grid, so a supplement pass must run before the totals
 * pass for a row. Form fields shared between these methods (b_tem_cuoc_dv, b_dt_dv_cd, b_loi_dv,
 * b_phu_phi, b_vat, b_vat_dv, b_tg) carry state from one call to the next.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_raldavex : fnhap
    {


        #region PHAN TINH CUOC


        /// <summary>
        /// Sends the ten arguments, in this order, to the CPN_GTRI_CUOC_CHINH_1 procedure. On any
        /// exception it shows the message and returns an empty table, so a caller cannot tell a
        /// failure from a query that found no rows.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl,
                                     string b_tinh, int b_huyen, int b_qte,string b_gui_tu, int b_ngay_ht)
        {
            object[] pas = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu ,b_ngay_ht};
            var dt_tkt = new DataTable();
            try
            {
                dt_tkt = dbsql.Fdt_LKE(pas, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt_tkt;
        }


        /// <summary>
        /// Prices a comma-separated list of service codes (b_dv). The result comes back in one of
        /// three shapes, and callers tell them apart by column count. A priced table has cuoc and
        /// cuoc_dtac columns. On an exception it returns a one-column table whose single loi cell
        /// holds the message. For a blank b_dv it returns an empty table with no columns.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl,
                                     string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] pas = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            var dt_tkt = new DataTable();
            // The user's unit code, read through se.Fse_KTRA, chooses which procedure is called.
            se.se_nsd _nsd = se.Fse_KTRA();
            try
            {
                // A blank code list skips the database call and leaves dt_tkt with no columns.
                if (b_dv.Trim() != "")
                {
                    object[] pas6 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };
                    // Only unit 520 uses the LS procedure, whose argument list (pas6) adds
                    // b_ngay_ht as a twelfth value; the other units send the eleven values in pas.
                    if (_nsd.ma_dvi == "520")
                    {
                        dt_tkt = dbsql.Fdt_LKE(pas6, "CPN_GTRI_CUOC_DV_LS");
                    }
                    else
                        dt_tkt = dbsql.Fdt_LKE(pas, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // The error becomes a table with one column and one row so that callers can detect
                // it with Columns.Count == 1 and read its "loi" cell.
                dt_tkt.Columns.Add("loi");
                dt_tkt.Rows.Add();
                dt_tkt.Rows[0][0] = ex.Message;
            }
            return dt_tkt;
        }






        /// <summary>
        /// Sets cuoc_bs and cuoc_phat_bs on the active grid row. Codes already priced in se.dv_gt
        /// are added directly, and the rest are priced through P_CUOC_DV. The result also adds the
        /// COD amounts that tinh_cuoc_cod_tem leaves in b_tem_cuoc_cod and b_tem_cuoc_cod_dtac.
        /// Along the way it stores the service totals in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac, and
        /// hands the priced rows to b_dt_dv_cd.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd _nsd = se.Fse_KTRA();
                double tong = 0;
                double tong_dt = 0;
                double tong_dv = 0;
                double tong_dv_dt = 0;
                DataTable dt_dv = new DataTable();


                // vung_sau holds the row's service codes as a comma-separated string; so_hieu is
                // the key that links this row to se.dv_gt, b_dt_dv_cd and se.ket_qua.
                string vung_sau = ((UltraGridRow)gr_lke.ActiveRow).Cells["vung_sau"].Text;
                string sid_hieu = ((UltraGridRow)gr_lke.ActiveRow).Cells["so_hieu"].Text;
                try
                {
                    // Every se.dv_gt row with the same so_hieu adds its cuoc and cuoc_dtac to the
                    // running totals, and its code is taken out of vung_sau so that it is not
                    // priced a second time.
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int j = 0; j < se.dv_gt.Rows.Count; j++)
                        {
                            if (se.dv_gt.Rows[j]["so_hieu"].ToString() == sid_hieu)
                            {
                                tong_dv += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc"].ToString());
                                // Regex.Replace reads the code as a pattern, not as plain text.
                                // Example: removing "B" from "A,B,C" gives "A,,C", and the next
                                // step turns that into "A,C".
                                vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, se.dv_gt.Rows[j]["ma"].ToString(), "");
                                tong_dv_dt += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc_dtac"].ToString());
                            }
                        }
                        // Removing a code leaves a doubled comma behind, and this step collapses
                        // it. A code removed from the front leaves a leading comma, which the next
                        // line strips (",B,C" becomes "B,C").
                        vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, ",,", ",");
                        // When every code has been removed, vung_sau is empty and Substring
                        // throws. The empty catch swallows this, so vung_sau stays "" and the
                        // pricing block below is skipped.
                        if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                // Pricing is skipped when no codes remain. The se.dv_gt totals and the COD amounts
                // are still added further down.
                if (vung_sau.Trim() != "")
                {
                    string b_ma_bc = "";
                    try
                    {
                        b_ma_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        // When the khai_thac setting is "C" and b_so_id_ctu is "0", the rate-table
                        // code chosen in ma_bcuoc is cleared before pricing. Any failure in this
                        // check keeps the chosen code.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bc = "";
                        }
                    }
                    catch
                    {

                    }

                    string b_kl = ((UltraGridRow)gr_lke.ActiveRow).Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = ((UltraGridRow)gr_lke.ActiveRow).Cells["ma_kh"].Text ;
                    // Unit 190 turns the customer code into another code through P_HOI_MA_kh
                    // before pricing.
                    if (_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = ((UltraGridRow)gr_lke.ActiveRow).Cells["tinh"].Text;
                    if (_nsd.ma_dvi == "190")
                    {
                        // Unit 190 keeps the province name in the grid, and this line swaps it for
                        // the ma_tinh value of the se.b_dt_tinh row whose ten matches that name.
                        b_tinh = se.b_dt_tinh.Rows[bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", b_tinh)]["ma_tinh"].ToString();
                    }
                    int b_huyen = 0;
                    // huyen is passed as 1 only when the cell text is exactly "1"; any other text
                    // is passed as 0.
                    if (((UltraGridRow)gr_lke.ActiveRow).Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;

                    string b_vung_sau = vung_sau;
                    // Any currency other than VND sets b_qte to 1.
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    // The date in ngay_nh is sent as a number produced by chuyen.CNG_SO.
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau.Trim() != "")
                        {
                            // The main charge is sent with its thousands commas removed, so
                            // "120,000" is sent as "120000".
                            string b_cuoc_chinh = ((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_chinh"].Text.Replace(",", "");
                          
                                dt_dv = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_vung_sau, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_gui_tu, b_ngay_ht);
                                // A single-column result is the error shape returned by P_CUOC_DV.
                                if (dt_dv.Columns.Count == 1)
                                {
                                    // For unit 220 the error is not shown and the method goes on,
                                    // with tong still 0.
                                    if (_nsd.ma_dvi == "220")
                                    {
                              
                                    }
                                    else
                                    {    MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                         return;
                                    }
                                }
                                else
                                {
                                    // Only a successful pricing updates the shared b_tem_cuoc_dv
                                    // and b_tem_cuoc_dv_dtac fields.
                                    tong = bang.Fn_TIM_TONG(dt_dv, "cuoc");
                                    tong_dt = bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");
                                    b_tem_cuoc_dv = tong;
                                    b_tem_cuoc_dv_dtac = tong_dt;
                                    // Each priced row is tagged with this row's so_hieu and with
                                    // kgia "0" before it is handed to b_dt_dv_cd.
                                    bang.P_THEM_COL(ref dt_dv, "so_hieu", sid_hieu);
                                    bang.P_THEM_COL(ref dt_dv, "kgia", "0");
                                }
                         

                        }
                        

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // The rows for this so_hieu in b_dt_dv_cd go through P_BO_HANG, and then
                        // dt_dv goes through P_THEM_HANG. If either call throws, b_dt_dv_cd is
                        // replaced by a copy of dt_dv alone.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", sid_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dv);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_dv.Copy();
                    }
                }
                else tong = 0;
                // tinh_cuoc_cod_tem must run before the sum below, because the sum reads
                // b_tem_cuoc_cod and b_tem_cuoc_cod_dtac.
                tinh_cuoc_cod_tem();
                // Example: priced services 15000, COD 5000 and se.dv_gt services 3000 give a
                // cuoc_bs of 23000.
                tong += b_tem_cuoc_cod + tong_dv;
                tong_dt += b_tem_cuoc_cod_dtac + tong_dv_dt;
                ((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_bs"].Value = tong;
                ((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_phat_bs"].Value = tong_dt;
            }

            catch (Exception )
            {
                ((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Repeats the pricing part of cuoc_bs1 for the active row but only stores the results in
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. It writes nothing to the grid or b_dt_dv_cd and
        /// does not add COD.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd _nsd = se.Fse_KTRA();
            // Both fields are reset first, so an early return, an error table or an exception
            // leaves them at 0 rather than holding an earlier row's values.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double tong = 0;
                double tong_dt = 0;
                double tong_dv = 0;
                double tong_dv_dt = 0;
                DataTable dt_dv = new DataTable();

                string vung_sau = ((UltraGridRow)gr_lke.ActiveRow).Cells["vung_sau"].Text;
                string sid_hieu = ((UltraGridRow)gr_lke.ActiveRow).Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int j = 0; j < se.dv_gt.Rows.Count; j++)
                        {
                            if (se.dv_gt.Rows[j]["so_hieu"].ToString() == sid_hieu)
                            {
                                tong_dv += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc"].ToString());
                                vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, se.dv_gt.Rows[j]["ma"].ToString(), "");
                                tong_dv_dt += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc_dtac"].ToString());
                            }
                        }
                        vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, ",,", ",");
                        if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception)
                {
                }

                // As in cuoc_bs1, a list emptied by the se.dv_gt step leaves the fields at 0.
                if (vung_sau.Trim() != "")
                {
                    string b_ma_bc = "";
                    try
                    {
                        b_ma_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bc = "";
                        }
                    }
                    catch
                    {

                    }

                    string b_kl = ((UltraGridRow)gr_lke.ActiveRow).Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = ((UltraGridRow)gr_lke.ActiveRow).Cells["ma_kh"].Text ;
                    if (_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }

                    string b_tinh = ((UltraGridRow)gr_lke.ActiveRow).Cells["tinh"].Text;
                    if (_nsd.ma_dvi == "190")
                    {
                        b_tinh = se.b_dt_tinh.Rows[bang.Fi_TIM_ROW(se.b_dt_tinh, "ten", b_tinh)]["ma_tinh"].ToString();
                    }
                    // Unlike cuoc_bs1, the main charge is read before pricing, whether or not any
                    // codes remain.
                    string b_cuoc_chinh = ((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (((UltraGridRow)gr_lke.ActiveRow).Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;

                    string b_vung_sau = vung_sau;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung_sau.Trim() != "")
                        {
                          
                            
                                dt_dv = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_vung_sau, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_gui_tu, b_ngay_ht);

                                // Unlike cuoc_bs1, every unit shows the error text and returns
                                // here.
                                if (dt_dv.Columns.Count == 1)
                                {
                                    MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                                    return;
                                }
                                tong = bang.Fn_TIM_TONG(dt_dv, "cuoc");
                                tong_dt = bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");
                                b_tem_cuoc_dv = tong;
                                b_tem_cuoc_dv_dtac = tong_dt;
                            
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else tong = 0;
            
            }

            catch (Exception)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Works like cuoc_bs1 but for the grid row at index b_dong, whether or not that row is
        /// active. It takes COD from se.ket_qua instead of calling tinh_cuoc_cod_tem. It skips the
        /// unit-190 mappings and the khai_thac check, and sends "0" as the main charge.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
{
    try
    {
        double tong = 0;
        double tong_dt = 0;
        double tong_cod = 0;
        double tong_cod_dt = 0;
        double tong_dv = 0;
        double tong_dv_dt = 0;
        DataTable dt_dv = new DataTable();

        string vung_sau = ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["vung_sau"].Text;
        string sid_hieu = ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["so_hieu"].Text;
        // A "COD" entry in the codes is not priced through P_CUOC_DV. Its amount comes from the
        // cuoc_cod and cuoc_ct columns of the se.ket_qua row with the same so_hieu.
        if (vung_sau.Contains("COD"))
        {
            // This lookup sits outside the inner try, so a failure here is caught by the outer
            // catch, which sets cuoc_bs to 0.
            int i_dong_ct = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", sid_hieu);
            tong_cod = chuyen.OBJ_N(se.ket_qua.Rows[i_dong_ct]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[i_dong_ct]["cuoc_ct"]);
            tong_cod_dt = chuyen.OBJ_N(se.ket_qua.Rows[i_dong_ct]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[i_dong_ct]["cuoc_ct_dtac"]);
            // Example: "COD,X" becomes ",X" here, and the leading comma is stripped further down
            // once the se.dv_gt step runs.
            vung_sau = vung_sau.Replace("COD", "");
            vung_sau = vung_sau.Replace(",,", ",");
        }
        try
        {
            if (se.dv_gt.Rows.Count > 0)
            {
                for (int j = 0; j < se.dv_gt.Rows.Count; j++)
                {
                    if (se.dv_gt.Rows[j]["so_hieu"].ToString() == sid_hieu)
                    {
                        tong_dv += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc"].ToString());
                        vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, se.dv_gt.Rows[j]["ma"].ToString(), "");
                        tong_dv_dt += chuyen.OBJ_N(se.dv_gt.Rows[j]["cuoc_dtac"].ToString());
                    }
                }
                vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, ",,", ",");
                if (vung_sau.Substring(0, 1) == ",") vung_sau = vung_sau.Substring(1);
            }
        }
        catch (Exception)
        {
        }

        if (vung_sau.Trim() != "")
        {
            string b_ma_bc = "";
            try
            {
                b_ma_bc = ma_bcuoc.SelectedValue.ToString();
            }
            catch { }

            string b_kl = ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["kluong"].Text.Replace(",", "");
            string b_ma_kh = ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["ma_kh"].Text ;
                    ;
            string b_tinh = ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["tinh"].Text ;
            int b_huyen = 0;
            if (((UltraGridRow)gr_lke.Rows[b_dong]).Cells["huyen"].Text == "1") b_huyen = 1;
            int b_qte = 0;

            string b_vung_sau = vung_sau;
            if (ma_nt.Text != "VND") b_qte = 1;
            b_loi_dv = "";
            string b_gui_tu = tinh_gui.Text;
            int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
            try
            {
                if (b_vung_sau.Trim() != "")
                {

                    
                        // Passing "0" for the main charge, with a non-zero kind of 2, means this
                        // path never sends the row's cuoc_chinh to the procedure.
                        dt_dv = P_CUOC_DV(2, b_ma_kh, b_ma_bc, b_vung_sau, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_gui_tu, b_ngay_ht);
                        if (dt_dv.Columns.Count == 1)
                        {
                            MessageBox.Show(dt_dv.Rows[0]["loi"].ToString());
                            return;
                        }
                        tong = bang.Fn_TIM_TONG(dt_dv, "cuoc");
                        tong_dt = bang.Fn_TIM_TONG(dt_dv, "cuoc_dtac");
                        bang.P_THEM_COL(ref dt_dv, "so_hieu", sid_hieu);
                        bang.P_THEM_COL(ref dt_dv, "kgia", "0");


                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                b_loi_dv = "loi";
                return;
            }
            try
            {
                // Shares b_dt_dv_cd with cuoc_bs1 and uses the same fallback of a copy of dt_dv.
                bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", sid_hieu);
                bang.P_THEM_HANG(ref b_dt_dv_cd, dt_dv);
            }
            catch
            {
                b_dt_dv_cd = dt_dv.Copy();
            }
        }
        else tong = 0;
        // Adds the priced total to the COD amount from se.ket_qua and the se.dv_gt amount. The
        // b_tem_ fields are not used in this method.
        tong += tong_cod + tong_dv;
        tong_dt += tong_cod_dt + tong_dv_dt;
        ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["cuoc_bs"].Value = tong;
        ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["cuoc_phat_bs"].Value = tong_dt;
    }

    catch (Exception )
    {
        ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["cuoc_bs"].Value = 0;
    }
}

        /// <summary>
        /// Works out the surcharge, tax, total and revenue for the active row from cuoc_chinh and
        /// cuoc_bs, so cuoc_bs must already be filled in. The surcharge rate b_phu_phi is a
        /// percentage, and b_vat and b_vat_dv choose between adding tax and taking it out of an
        /// amount.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                double cuoc_chinh = chuyen_double(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_chinh"].Text);
                double cuoc_hx = chuyen_double(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_hx"].Text);
                // cuoc_ct is the main charge less cuoc_hx; it is used as the surcharge base only
                // when huyen is "1".
                double cuoc_ct = cuoc_chinh - cuoc_hx;
                double cuoc_phat = chuyen_double(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_bs"].Text);
                string sid = ((UltraGridRow)gr_lke.ActiveRow).Cells["so_hieu"].Text;
                string ma_huyen = ((UltraGridRow)gr_lke.ActiveRow).Cells["huyen"].Text;
                double p_phi = 0;
                // The COD amount read from the grid is taken out of the surcharge base when
                // ppnl_dv is "C" but ppnl_cod is not.
                double cod = chuyen_double(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_cod"].Text) + chuyen_double(((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_ct"].Text);
                double tong_cuoc = cuoc_chinh + cuoc_bs;
                double cuoc_phat_tong = cuoc_phat ;
                double phi_xang = 0;
                double vat = 0;
                // With ppnl_dv set, the surcharge is charged on the main charge plus the
                // supplement. Example: a tong_cuoc of 100000 at 15 percent gives 15000.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phi_xang = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        phi_xang = Math.Round((tong_cuoc - cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Without ppnl_dv, the surcharge is based on the main charge, or on cuoc_ct
                    // for rows whose huyen is "1". Math.Round with no mode rounds halves to the
                    // even number (2.5 becomes 2), whereas the branch above rounds them away from
                    // zero.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        phi_xang = Math.Round(cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        if (ma_huyen == "1")
                        {
                            phi_xang = Math.Round(cuoc_ct * b_phu_phi / 100);
                        }
                        else
                            phi_xang = Math.Round(cuoc_chinh * b_phu_phi / 100);
                    }
                }
                // For VND rows this method sets no tax, whatever b_vat holds.
                if (ma_nt.Text == "VND")
                {
                    vat = 0;
                }
                else
                {
                    // For other currencies the surcharge is worked out again on the full tong_cuoc
                    // to 2 decimals, replacing the result of the branches above.
                    phi_xang = Math.Round((tong_cuoc) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0 )
                    {
                        // Here the tax is 10 percent added on top, kept to 4 decimals. Example:
                        // 100 plus a surcharge of 15 gives 11.5.
                        vat = Math.Round((tong_cuoc + phi_xang) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Here the tax is one eleventh of an amount that already includes it.
                        // Example: 110 gives 10.
                        vat = Math.Round((tong_cuoc + phi_xang) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                double dthu = tong_cuoc + phi_xang ;

                // When b_vat is positive and b_vat_dv is not, one eleventh is removed from the
                // supplement, so 11000 counts as 10000 of revenue. The tax is then added to the
                // main charge, the reduced supplement and the surcharge.
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        dthu = dthu + vat;
                    else
                        dthu = cuoc_chinh + Math.Round(cuoc_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + phi_xang + vat;

                }
                // With the tax box unchecked, the tax is 0 and revenue is just the total plus the
                // surcharge.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        tong_cuoc = cuoc_chinh + cuoc_bs;
                    }
                    vat = 0;
                    dthu = tong_cuoc + phi_xang;
                }

                ((UltraGridRow)gr_lke.ActiveRow).Cells["tong_cuoc"].Value = tong_cuoc + phi_xang;
                ((UltraGridRow)gr_lke.ActiveRow).Cells["cuoc_phat"].Value = cuoc_phat_tong;
                ((UltraGridRow)gr_lke.ActiveRow).Cells["p_phi"].Value = phi_xang;
                ((UltraGridRow)gr_lke.ActiveRow).Cells["vat"].Value = vat;
                ((UltraGridRow)gr_lke.ActiveRow).Cells["dthu"].Value = dthu ;
                // Only USD revenue is converted with the rate b_tg, rounded to a whole number.
                // Every other currency copies dthu into dthu_qd unchanged.
                if (ma_nt.Text == "USD")
                {
                    ((UltraGridRow)gr_lke.ActiveRow).Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    ((UltraGridRow)gr_lke.ActiveRow).Cells["dthu_qd"].Value = dthu;
                }
            }
            catch (Exception )
            {
                ((UltraGridRow)gr_lke.ActiveRow).Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Does the same totals as tong_cuoc1 for the row at index b_dong. It differs in three
        /// ways: COD comes from se.ket_qua, VND rows do get a tax, and with the tax box unchecked
        /// and b_vat at 0 the amounts are scaled back from tax-inclusive to net.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double cuoc_chinh = chuyen_double(((UltraGridRow)gr_lke.Rows[b_dong]).Cells["cuoc_chinh"].Text);
                double cuoc_phat = chuyen_double(((UltraGridRow)gr_lke.Rows[b_dong]).Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(((UltraGridRow)gr_lke.Rows[b_dong]).Cells["cuoc_bs"].Text);
                string sid = ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["so_hieu"].Text;
                double cod = 0;
                double cod_vat = 0;

                try
                {
                    // If se.ket_qua has no matching row, the exception is swallowed and cod_vat
                    // stays 0, so the full total becomes the surcharge base.
                    int i_dong_ct = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", sid);
                    cod_vat = chuyen.OBJ_N(se.ket_qua.Rows[i_dong_ct]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[i_dong_ct]["cuoc_ct"].ToString());
                }
                catch
                {
                }
                double tong_cuoc = cuoc_chinh + cuoc_bs;
                double cuoc_phat_tong = cuoc_phat ;
                double phi_xang = 0;
                double vat = 0;
                // Without ppnl_dv, the base is always the main charge alone; this method has no
                // ppnl_hx or huyen branches.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phi_xang = Math.Round(tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        phi_xang = Math.Round((tong_cuoc - cod_vat) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    phi_xang = Math.Round((cuoc_chinh) * b_phu_phi / 100);
                }
                // VND tax is rounded to whole units.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0 )
                    {
                        // With b_vat_dv at 0, the tax is 10 percent on the main charge plus
                        // surcharge, plus the one eleventh already inside the supplement. Example:
                        // main 100000, surcharge 15000 and supplement 11000 give 11500 + 1000 =
                        // 12500.
                        if (b_vat_dv == 0 )
                            vat = Math.Round((cuoc_chinh + phi_xang) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(cuoc_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tong_cuoc + phi_xang) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // When b_vat is not positive, the whole amount is treated as already
                        // including tax and one eleventh of it is taken.
                        vat = Math.Round((tong_cuoc + phi_xang) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Non-VND rows use the same surcharge and tax rules as tong_cuoc1.
                    phi_xang = Math.Round((tong_cuoc) * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tong_cuoc + phi_xang) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tong_cuoc + phi_xang) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }
                double dthu = tong_cuoc + phi_xang ;

                // The revenue rules match tong_cuoc1: either add the tax or take one eleventh out
                // of the supplement first.
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        dthu = dthu + vat;
                    else
                        dthu = cuoc_chinh + Math.Round(cuoc_bs / 11* 10, 0, MidpointRounding.AwayFromZero) + phi_xang + vat;

                }
                // With the tax box unchecked, the tax is 0.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0 )
                    {
                        // With b_vat also at 0, each amount is divided by 1.1 to strip the tax
                        // inside it (110000 becomes 100000), and these net values are the ones
                        // written to the grid.
                        cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tong_cuoc = cuoc_chinh + cuoc_bs;
                        phi_xang = Math.Round(phi_xang / 1.1, 0, MidpointRounding.AwayFromZero);

                    }
                    vat = 0;
                    dthu = tong_cuoc + phi_xang;
                }
                ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["tong_cuoc"].Value = tong_cuoc + phi_xang ;
                ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["cuoc_phat"].Value = cuoc_phat_tong;
                ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["p_phi"].Value = phi_xang;
                ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["vat"].Value = vat;
                ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["dthu"].Value = dthu ;
                if (ma_nt.Text == "USD")
                {
                    ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["dthu_qd"].Value = dthu;
                }
            }
            catch (Exception )
            {
                ((UltraGridRow)gr_lke.Rows[b_dong]).Cells["tong_cuoc"].Value = "";
            }
        }





        /// <summary>
        /// Gives the whole part of a number held as text, taken with Math.Floor, so negatives go
        /// down: -1.5 becomes -2. Text that does not parse, or a value outside the int range, gives
        /// 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int bien;
            try
            {
                // The text is parsed as a double first, so a decimal input is accepted. The
                // floored value is then written back to text and parsed as an int.
                bien = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                bien = 0;
            }
            return bien;
        }

        /// <summary>
        /// Turns grid text into a double and returns 0 for text that cannot be parsed, such as an
        /// empty cell. The totals methods depend on this so that blank cells count as zero.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double bien;
            try
            {
                // double.Parse uses the current culture, so which characters count as the decimal
                // mark and the group separator depends on the machine's settings.
                bien = double.Parse(b_bien);
            }
            catch
            {
                bien = 0;
            }
            return bien;
        }
        #endregion
    }
}
