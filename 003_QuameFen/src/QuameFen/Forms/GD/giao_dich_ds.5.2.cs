/*
 * Works out the charge figures for rows of the gr_lke grid, either the active row or a row picked
 * by index. P_CUOC_CHINH and P_CUOC_DV pass a positional object array to Cthuvien.dbsql.Fdt_LKE
 * with a named routine and return its DataTable. P_CUOC_DV reports failure by returning a
 * one-column table named loi instead of throwing. The cuoc_bs methods remove from the row's
 * vung_sau list each code in the shared Cthuvien.se.dv_gt table whose so_hieu matches the row,
 * summing those rows' cuoc and cuoc_dtac, then price the remaining codes through P_CUOC_DV and
 * write cuoc_bs and cuoc_phat_bs. The tong_cuoc methods read cuoc_chinh and cuoc_bs back from the
 * row, so they use whatever the cuoc_bs methods last wrote there.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {

        /// <summary>
        /// Sends the ten arguments to CPN_GTRI_CUOC_CHINH_1 and returns the resulting table. On any
        /// exception it shows the message and returns an empty table with no rows or columns, so
        /// callers cannot tell a failure from an empty result.
        /// </summary>
        System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            // Values are passed by position, so changing their order changes what the routine
            // receives in each slot.
            var b_tt = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu,b_ngay_ht };
            var b_dt = new System.Data.DataTable();
            try
            {
                b_dt = Cthuvien.dbsql.Fdt_LKE(b_tt, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_dt;
        }

        /// <summary>
        /// Asks CPN_GTRI_CUOC_DV_1 to price the comma-separated codes in b_dv. Every caller treats
        /// a returned table with exactly one column as an error and reads its loi cell.
        /// </summary>
        DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui,int b_ngay_ht)
        {
            // Holds eleven values and always starts with the constant 2. b_dv travels in the
            // fourth slot and b_cchinh in the tenth.
            var b_tt = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            var b_dt = new System.Data.DataTable();
            var se = Cthuvien.se.Fse_KTRA();
            try
            {
                // A blank code list skips the query and returns a table with no columns. Callers
                // then take their summing branch rather than the error branch.
                if (b_dv.Trim() != "")
                {
                    b_dt = Cthuvien.dbsql.Fdt_LKE(b_tt, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // The error shape is a single loi column holding one row with the exception
                // message. Because b_dt is still the fresh table when Fdt_LKE throws, the column
                // name cannot clash.
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = ex.Message;
            }
            return b_dt;
        }

        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the active row. The total adds the priced codes,
        /// the COD amounts from tinh_cuoc_cod_tem, and the dv_gt amounts already held for this
        /// so_hieu. The priced rows are also stored in b_dt_dv_cd.
        /// </summary>
        void cuoc_bs1()
        {
            try
            {
                var se = Cthuvien.se.Fse_KTRA();
                double cuoc_bs = 0, cuoc_bs_dtac = 0, cuoc_dv=0, cuoc_dv_dtac=0;
                DataTable b_dt = new DataTable();
                // vung_sau is a comma-separated list of codes. The loop below removes the ones
                // already priced in dv_gt.
                string b_vung = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int r = 0; r < Cthuvien.se.dv_gt.Rows.Count; r++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[r]["so_hieu"].ToString() == b_so_hieu)
                            {
                                cuoc_dv += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[r]["cuoc"].ToString());
                                // The ma value is used as a regular expression, so every match is
                                // removed, including matches inside longer codes. For example,
                                // with "COD,BP,XN" and ma "BP", the list becomes "COD,,XN", and
                                // the next step turns it into "COD,XN".
                                b_vung = Regex.Replace(b_vung, Cthuvien.se.dv_gt.Rows[r]["ma"].ToString(), "");
                                cuoc_dv_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[r]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung = Regex.Replace(b_vung, ",,", ",");
                        // If the list is empty at this point, Substring throws and the empty catch
                        // keeps the empty list. If ma was the first code, for example ",BP,XN",
                        // the leading comma is dropped here.
                        if (b_vung.Substring(0, 1) == ",") b_vung = b_vung.Substring(1);
                    }
                }
                catch (Exception ex)
                {

                }

                // Nothing left to price means no query runs, so only the COD and dv_gt amounts
                // make up cuoc_bs.
                if (b_vung.Trim() != "")
                {
                    string b_ma_bp = "";
                    try
                    {
                        // If there is no selected value, the exception is swallowed and b_ma_bp
                        // stays "".
                        b_ma_bp = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {

                    }
                    try
                    {
                        // When FQL_KTRA("khai_thac") returns "C" and b_so_id_ctu is "0", the
                        // partner code is cleared. Any exception from the check leaves the code as
                        // read.
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bp = "";
                        }
                    }
                    catch
                    {

                    }
                    // Commas are stripped so that, for example, "1,250" reaches the routine as
                    // "1250".
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit "190" only, the customer code is replaced by the result of
                    // P_HOI_MA_kh.
                    if (se.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // The flag is 1 only when the cell text is exactly "1".
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_vung1 = b_vung;
                    // Every currency other than VND sets b_qte to 1.
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is cleared before pricing and set to "loi" only by the exception
                    // path below.
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung1.Trim() != "")
                        {
                            string b_cchinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_ma_bp, b_vung1, b_kl, b_tinh, b_huyen, b_qte, "0", b_cchinh, b_tinh_gui, b_ngay_ht);
                            // A one-column table is the error shape from P_CUOC_DV. For unit "220"
                            // nothing is shown and execution continues, so cuoc_bs keeps 0 from
                            // the query and the error table reaches the merge below.
                            if (b_dt.Columns.Count == 1)
                            {
                                if (se.ma_dvi == "220")
                                {

                                }
                                else
                                {
                                    MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else 
                            {
                                // The two column sums are copied into b_tem_cuoc_dv and
                                // b_tem_cuoc_dv_dtac for use elsewhere on the form.
                                cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc");
                                cuoc_bs_dtac = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                                b_tem_cuoc_dv = cuoc_bs;
                                b_tem_cuoc_dv_dtac = cuoc_bs_dtac;
                                // Tagging every row with so_hieu lets P_BO_HANG remove exactly
                                // this row's entries from b_dt_dv_cd on a later recalculation.
                                Cthuvien.bang.P_THEM_COL(ref b_dt, "so_hieu", b_so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref b_dt, "kgia", "0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Returning here leaves the grid cells with their previous values.
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Removing the old rows for this so_hieu first keeps repeated
                        // recalculations from adding the same rows twice. If either call throws,
                        // b_dt_dv_cd is replaced by a copy of this result alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt.Copy();
                    }
                }
                else
                    cuoc_bs = 0;

                // b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are read right after tinh_cuoc_cod_tem()
                // runs.
                tinh_cuoc_cod_tem();
                // Example: priced codes 20000 plus COD 15000 plus dv_gt amounts 5000 gives cuoc_bs
                // 40000.
                cuoc_bs += b_tem_cuoc_cod + cuoc_dv;
                cuoc_bs_dtac += b_tem_cuoc_cod_dtac + cuoc_dv_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = cuoc_bs;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;
            }
            catch (Exception ex)
            {
                // Any other failure zeroes cuoc_bs but leaves cuoc_phat_bs unchanged.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Follows the same code-list and pricing steps as cuoc_bs1 for the active row, but writes
        /// no grid cell and leaves b_dt_dv_cd untouched. Its only results are b_tem_cuoc_dv,
        /// b_tem_cuoc_dv_dtac and b_loi_dv. The error message is shown for every unit.
        /// </summary>
        void cuoc_bs_temp()
        {
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // Zeroing first means an empty list, an error table or an exception all leave both
            // fields at 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double cuoc_chinh = 0, cuoc_bs = 0, cuoc_dv = 0, cuoc_dv_dtac = 0;
                DataTable b_dt = new DataTable();
                string b_vung = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int r = 0; r < Cthuvien.se.dv_gt.Rows.Count; r++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[r]["so_hieu"].ToString() == b_so_hieu )
                            {
                                cuoc_dv += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[r]["cuoc"].ToString());
                                b_vung = Regex.Replace(b_vung, Cthuvien.se.dv_gt.Rows[r]["ma"].ToString(), "");
                                cuoc_dv_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[r]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung = Regex.Replace(b_vung, ",,", ",");
                        if (b_vung.Substring(0, 1) == ",") b_vung = b_vung.Substring(1);
                    }
                }
                catch (Exception ex)
                {

                }

                if (b_vung.Trim() != "")
                {
                    string b_ma_bp = "";
                    try
                    {
                        b_ma_bp = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {

                    }
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_ma_bp = "";
                        }
                    }
                    catch
                    {

                    }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (se.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    // Unlike cuoc_bs_dong, the row's cuoc_chinh goes to the routine with its
                    // commas removed.
                    string b_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_vung1 = b_vung;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung1.Trim() != "")
                        {
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_ma_bp, b_vung1, b_kl, b_tinh, b_huyen, b_qte, "0", b_chinh, b_tinh_gui, b_ngay_ht);
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc");
                                // The cuoc_dtac sum replaces the dv_gt total gathered above and
                                // becomes b_tem_cuoc_dv_dtac.
                                cuoc_dv_dtac = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                                b_tem_cuoc_dv = cuoc_bs;
                                b_tem_cuoc_dv_dtac = cuoc_dv_dtac;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else
                    cuoc_bs = 0;
            }
            catch (Exception ex)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the grid row at index b_dong. It takes COD
        /// amounts from Cthuvien.se.ket_qua instead of tinh_cuoc_cod_tem. It skips the khai_thac
        /// check and the unit "190" customer remap, and it sends "0" as cuoc_chinh.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double cuoc_bs = 0, cuoc_bs_dtac = 0, cuoc_dv = 0, cuoc_dv_dtac = 0;
                double cuoc_cod = 0, cuoc_cod_dtac = 0;
                DataTable b_dt = new DataTable();
                string b_vung = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // Contains is a case-sensitive substring test. The COD amount is cuoc_cod plus
                // cuoc_ct from the ket_qua row with the same so_hieu, and the dtac amount is built
                // the same way.
                if (b_vung.Contains("COD"))
                {
                    int r1 = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    cuoc_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[r1]["cuoc_cod"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[r1]["cuoc_ct"]);
                    cuoc_cod_dtac = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[r1]["cuoc_cod_dtac"]) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[r1]["cuoc_ct_dtac"]);
                    // This Replace is a literal string replace, unlike the Regex.Replace calls
                    // below.
                    b_vung = b_vung.Replace("COD", "");
                    b_vung = b_vung.Replace(",,", ",");
                }
                try
                {
                    if (Cthuvien.se.dv_gt.Rows.Count > 0)
                    {
                        for (int r = 0; r < Cthuvien.se.dv_gt.Rows.Count; r++)
                        {
                            if (Cthuvien.se.dv_gt.Rows[r]["so_hieu"].ToString() == b_so_hieu)
                            {
                                cuoc_dv += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[r]["cuoc"].ToString());
                                b_vung = Regex.Replace(b_vung, Cthuvien.se.dv_gt.Rows[r]["ma"].ToString(), "");
                                cuoc_dv_dtac += Cthuvien.chuyen.OBJ_N(Cthuvien.se.dv_gt.Rows[r]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung = Regex.Replace(b_vung, ",,", ",");
                        if (b_vung.Substring(0, 1) == ",") b_vung = b_vung.Substring(1);
                    }
                }
                catch (Exception ex)
                {

                }

                if (b_vung.Trim() != "")
                {
                    string b_ma_bp = "";
                    try
                    {
                        b_ma_bp = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {

                    }
                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_vung1 = b_vung;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_tinh_gui = tinh_gui.Text;
                    int b_ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung1.Trim() != "")
                        {
                            // The tenth slot is "0" here rather than the row's cuoc_chinh.
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_ma_bp, b_vung1, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_tinh_gui, b_ngay_ht);
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            else
                            {
                                cuoc_bs = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc");
                                cuoc_bs_dtac = Cthuvien.bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                                Cthuvien.bang.P_THEM_COL(ref b_dt, "so_hieu", b_so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref b_dt, "kgia", "0");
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
                        // Keeps b_dt_dv_cd to one set of rows per so_hieu. If the merge fails, the
                        // table is replaced by this row's result alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt.Copy();
                    }
                }
                else
                    cuoc_bs = 0;

                // Example: priced codes 20000, COD 12000 and dv_gt 3000 give 35000.
                cuoc_bs += cuoc_cod + cuoc_dv;
                cuoc_bs_dtac += cuoc_cod_dtac + cuoc_dv_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = cuoc_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = cuoc_bs_dtac;
            }
            catch (Exception ex)
            {
                // On failure only cuoc_bs is reset to 0. A row index out of range lands here too
                // and throws again in this handler.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Builds the surcharge, tax and final amounts for the active row from its cuoc_chinh,
        /// cuoc_bs, cuoc_hx, cuoc_cod and cuoc_ct cells. The results go to the tong_cuoc, p_phi,
        /// vat, dthu and dthu_qd cells. It reads the form fields b_phu_phi, b_vat, b_vat_dv and
        /// b_tg and the chk_vat box.
        /// </summary>
        void tong_cuoc1()
        {
            try
            {
                double b_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // The amount net of cuoc_hx is used only in the huyen "1" branch below.
                double b_cuoc = b_chinh - b_hx;
                double b_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu= gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                // The cuoc_cod and cuoc_ct amounts are taken out of the surcharge base when
                // ppnl_dv is "C" and ppnl_cod is not.
                double b_vat_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double b_tong_cuoc = b_chinh + b_bs;
                // cuoc_phat is written back unchanged.
                double b_poto = b_phat;
                double b_pphi = 0, b_tcuoc = 0;

                // P_HOI_PPNL() is called before the b_phu_phi percentage is read below.
                P_HOI_PPNL();
                // Example with b_tong_cuoc 100000 and b_phu_phi 15: the ppnl_cod branch gives
                // 15000. With COD amounts of 20000 excluded, it gives round(80000 × 15 / 100) =
                // 12000.
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_pphi = Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else    
                        b_pphi = Math.Round((b_tong_cuoc - b_vat_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // Math.Round without a mode rounds halves to even, so 2.5 gives 2, while
                        // the branches above round halves away from zero.
                        b_pphi = Math.Round(b_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        // Only the exact text "1" picks the base net of cuoc_hx.
                        if (b_huyen == "1")
                        {
                            b_pphi = Math.Round(b_cuoc * b_phu_phi / 100);
                        }
                        else
                            b_pphi = Math.Round(b_chinh * b_phu_phi / 100);
                    }
                }

                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // With b_vat_dv at 0, the main charge and surcharge are taxed at a tenth
                        // and the cuoc_bs part is counted as already including it. Example: chinh
                        // 100000, pphi 15000, bs 22000 gives 11500 + 2000 = 13500.
                        if (b_vat_dv == 0)
                            b_tcuoc = Math.Round((b_chinh + b_pphi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // Dividing by 11 takes the share that a 10% addition makes up of a gross
                        // amount. For example, 137000 / 11 rounds to 12455.
                        b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Outside VND the surcharge is always recomputed on b_tong_cuoc to two
                    // decimals, whatever the ppnl settings chose above.
                    b_pphi = Math.Round(b_tong_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }

                // Example continuing the b_vat_dv 0 case: 100000 + round(22000 / 11 × 10) = 20000,
                // plus 15000 plus 13500, gives 148500.
                double b_thtoan = b_tong_cuoc + b_pphi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_thtoan += b_tcuoc;
                    else
                        b_thtoan = b_chinh + Math.Round(b_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_pphi + b_tcuoc;
                }

                // With the box unchecked, no tax is written. When b_vat is 0, the amounts are also
                // divided by 1.1, so 110000 becomes 100000.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_chinh = Math.Round(b_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_chinh + b_bs;
                        b_pphi = Math.Round(b_pphi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tcuoc = 0;
                    b_thtoan = b_tong_cuoc + b_pphi;
                }

                // tong_cuoc always includes the surcharge, while dthu may also include the tax.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_tong_cuoc + b_pphi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_poto;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_pphi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_tcuoc;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_thtoan;

                // Only USD is converted at b_tg, rounded to a whole number. Every other currency
                // is copied unchanged.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_thtoan * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_thtoan;
                }
            }
            catch (Exception ex)
            {
                // On failure only tong_cuoc is blanked, and the other cells keep their old values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Applies the tong_cuoc1 calculation to the grid row at index b_dong. It does not call
        /// P_HOI_PPNL, so b_phu_phi keeps whatever value it last held. It has no ppnl_hx or huyen
        /// branch, and it takes COD amounts from Cthuvien.se.ket_qua instead of the row's cells.
        /// </summary>
        void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_vat_cod = 0;
                try
                {
                    // If the lookup or conversion throws, b_vat_cod stays 0, so no COD amount is
                    // excluded from the surcharge base.
                    int r = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.ket_qua, "so_hieu", b_so_hieu);
                    b_vat_cod = Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[r]["cuoc_cod"].ToString()) + Cthuvien.chuyen.OBJ_N(Cthuvien.se.ket_qua.Rows[r]["cuoc_ct"].ToString());
                }
                catch
                {

                }
                double b_tong_cuoc = b_chinh + b_bs;
                double b_poto = b_phat;
                double b_pphi = 0, b_tcuoc = 0;
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_pphi = Math.Round(b_tong_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_pphi = Math.Round((b_tong_cuoc - b_vat_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Halves round to even here, as in the matching tong_cuoc1 branch.
                    b_pphi = Math.Round(b_chinh * b_phu_phi / 100);
                }

                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // Same split as in tong_cuoc1: main charge plus surcharge taxed at a
                        // tenth, and cuoc_bs treated as including it.
                        if (b_vat_dv == 0)
                            b_tcuoc = Math.Round((b_chinh + b_pphi) / 10, 0, MidpointRounding.AwayFromZero) + Math.Round(b_bs / 11, 0, MidpointRounding.AwayFromZero);
                        else
                            b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 10, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 11, 0, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Outside VND the surcharge is again recomputed on b_tong_cuoc, to two
                    // decimals, overriding the ppnl branches.
                    b_pphi = Math.Round(b_tong_cuoc * b_phu_phi / 100, 2, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 10, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_tcuoc = Math.Round((b_tong_cuoc + b_pphi) / 11, 2, MidpointRounding.AwayFromZero);
                    }
                }

                double b_thtoan = b_tong_cuoc + b_pphi;
                if (b_vat > 0)
                {
                    // When b_vat_dv is 0, dthu counts cuoc_bs net of its eleventh, for example
                    // 22000 becomes 20000.
                    if (b_vat_dv > 0) b_thtoan += b_tcuoc;
                    else
                        b_thtoan = b_chinh + Math.Round(b_bs / 11 * 10, 0, MidpointRounding.AwayFromZero) + b_pphi + b_tcuoc;
                }

                // An unchecked chk_vat clears the tax, and when b_vat is 0 the amounts are divided
                // by 1.1.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_chinh = Math.Round(b_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_bs = Math.Round(b_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_tong_cuoc = b_chinh + b_bs;
                        b_pphi = Math.Round(b_pphi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_tcuoc = 0;
                    b_thtoan = b_tong_cuoc + b_pphi;
                }

                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_tong_cuoc + b_pphi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_poto;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_pphi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_tcuoc;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_thtoan;

                if (ma_nt.Text == "USD")
                {
                    // USD is converted at b_tg and rounded to a whole number. Other currencies are
                    // copied unchanged.
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_thtoan * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_thtoan;
                }
            }
            catch (Exception ex)
            {
                // On failure only tong_cuoc is blanked for this row.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }


    }
}
