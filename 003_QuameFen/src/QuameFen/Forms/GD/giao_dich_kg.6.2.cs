/*
 * Computes the charge columns of rows in the gr_lke grid, either for the active row or for a row
 * given by index. cuoc_bs1, cuoc_bs_temp and cuoc_bs_dong take the comma-separated service codes
 * in a row's vung_sau cell and drop codes already priced in se.dv_gt. They price what remains
 * through P_CUOC_DV, which calls the stored procedure CPN_GTRI_CUOC_DV_1, and write the sum into
 * cuoc_bs. tong_cuoc1 and tong_cuoc_dong then read cuoc_chinh and cuoc_bs to derive p_phi, vat,
 * dthu and dthu_qd, so the cuoc_bs step has to run first for a row. The priced service rows
 * collect per so_hieu in the form field b_dt_dv_cd, and the b_tem_cuoc_dv fields and the b_loi_dv
 * flag carry results and errors back to the rest of the form.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_kg : fnhap
    {
        /// <summary>
        /// Turns a ten_tat value into its ma by locating the matching row of se.b_dt_ma_kh with
        /// bang.Fi_TIM_ROW and reading that row's ma column.
        /// </summary>
        private string P_HOI_MA_kh(string b_ten_tat)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ten_tat", b_ten_tat)]["ma"]
                .ToString();
        }

        /// <summary>
        /// Reads the mabc column of the se.b_dt_ma_kh row whose ma equals b_ma_kh; tong_cuoc1
        /// compares the result against fixed codes to choose how p_phi is computed.
        /// </summary>
        private string P_HOI_BCUOC(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"]
                .ToString();
        }

        /// <summary>
        /// Goes the opposite way from P_HOI_MA_kh: finds the row by ma and returns its ten_tat.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh
                .Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }

        /// <summary>
        /// Calls the stored procedure CPN_GTRI_CUOC_CHINH_1 with the ten arguments and returns its
        /// table.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp,
            string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            // The procedure receives these values by position, so the order of the array must
            // match its parameter list.
            Object[] mangct =
            {
                b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh,
                b_huyen, b_qte, b_gui_tu, b_ngay_ht
            };
            DataTable dt = new DataTable();
            try
            {
                dt = dbsql.Fdt_LKE(mangct, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                // A failed call shows the message and falls through, so the caller receives the
                // empty table created above.
                MessageBox.Show(ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Prices the services in b_dv through CPN_GTRI_CUOC_DV_1 and returns one of three shapes:
        /// the procedure's table, an empty table when b_dv is blank, or a one-column error table.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl,
            string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            // Positional argument list for the procedure, with the literal 2 in the first slot.
            Object[] mangold =
            {
                2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh,
                b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui
            };
            DataTable dt = new DataTable();
            se.se_nsd tsd = se.Fse_KTRA();
            try
            {
                // A blank service list skips the database call entirely, so the result is a table
                // with no columns and no rows.
                if (b_dv.Trim() != "")
                {
                    Object[] mang =
                    {
                        2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh,
                        b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht
                    };
                    dt = dbsql.Fdt_LKE(mangold, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // On failure the table gets a single column "loi" holding the exception message in
                // row 0. Callers recognise an error by checking Columns.Count == 1 and then read
                // Rows[0]["loi"].
                dt.Columns.Add("loi");
                dt.Rows.Add();
                dt.Rows[0][0] = ex.Message;
            }

            return dt;
        }

        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the active row. The total is made of three
        /// parts: the priced remaining services, the COD amounts from tinh_cuoc_cod_tem, and the
        /// charges already recorded in se.dv_gt for the same so_hieu. It also replaces this
        /// so_hieu's rows in b_dt_dv_cd.
        /// </summary>
        void cuoc_bs1()
        {
            try
            {
                se.se_nsd tsd = se.Fse_KTRA();
                double so_cuoc_bs = 0;
                double so_cuoc_bs_dtac = 0;
                double tong_cuoc_phat = 0;
                double tong_cuoc_phat_dtac = 0;
                DataTable temp = new DataTable();
                // vung_sau is read as a comma-separated list of service codes; the steps below
                // edit it as a plain string.
                string vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Each se.dv_gt row with this so_hieu adds its cuoc and cuoc_dtac to the
                        // running totals. Its ma is then removed from the list so that the same
                        // service is not priced a second time.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                tong_cuoc_phat += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // The ma value is used as a regular-expression pattern, not as
                                // literal text. For example, "A,B,C" with ma "B" becomes "A,,C".
                                vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau,
                                    se.dv_gt.Rows[i]["ma"].ToString(), "");
                                tong_cuoc_phat_dtac +=
                                    chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        // Removing a code leaves an empty slot, which this step closes up: "A,,C"
                        // becomes "A,C", and ",C" keeps its leading comma until the next step.
                        vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, ",,", ",");
                        // When every code has been removed, vung_sau is "" and Substring throws.
                        // The empty catch below absorbs this, leaving vung_sau empty, so the
                        // non-service branch is taken.
                        if (vung_sau.Substring(0, 1) == ",")
                            vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                // With nothing left to price, so_cuoc_bs stays 0, but the COD and se.dv_gt amounts
                // are still added further down.
                if (vung_sau.Trim() != "")
                {
                    string ma_bc = "";
                    try
                    {
                        // If nothing is selected in ma_bcuoc, SelectedValue.ToString() throws, and
                        // ma_bc remains "".
                        ma_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        // When the khai_thac setting is "C" and b_so_id_ctu is "0", ma_bc is
                        // cleared again, so the procedure is called without a partner price code.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ma_bc = "";
                        }
                    }
                    catch
                    {
                    }

                    // Any commas are stripped from the weight text before it is passed on as a
                    // string, so "1,500" is sent as "1500".
                    string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh_ = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit 190 the ma_kh cell holds a ten_tat, which has to be converted to a
                    // ma before pricing.
                    if (tsd.ma_dvi == "190")
                    {
                        ma_kh_ = P_HOI_MA_kh(ma_kh_);
                    }

                    string tinh_ = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int huyen_ = 0;
                    // Only the exact text "1" counts as the huyen flag; any other value, including
                    // blank, is sent as 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen_ = 1;
                    int qte = 0;
                    string dv = vung_sau;
                    // Any currency other than VND is priced with qte = 1.
                    if (ma_nt.Text != "VND") qte = 1;
                    // b_loi_dv is cleared before the pricing attempt, so that after the call it
                    // reflects only this attempt.
                    b_loi_dv = "";
                    string noi_gui = tinh_gui.Text;
                    // The date in ngay_nh is converted to a number by chuyen.CNG_SO before it is
                    // sent as b_ngay_ht.
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv.Trim() != "")
                        {
                            string cc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            temp = P_CUOC_DV(2, ma_kh_, ma_bc, dv, kl, tinh_, huyen_, qte, "0", cc, noi_gui,
                                ngay_ht);
                            // A one-column result is the error table from P_CUOC_DV. Unit 220 goes
                            // on without a message or a service amount, while every other unit
                            // shows the error and leaves the row's cells unchanged.
                            if (temp.Columns.Count == 1)
                            {
                                if (tsd.ma_dvi == "220")
                                {
                                    //chan chinh gia khong duoc hoac khong tinh duoc
                                }
                                else
                                {
                                    MessageBox.Show(temp.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Sums the cuoc and cuoc_dtac columns across all returned service
                                // rows and keeps them in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac for
                                // other code to read.
                                so_cuoc_bs = bang.Fn_TIM_TONG(temp, "cuoc");
                                so_cuoc_bs_dtac = bang.Fn_TIM_TONG(temp, "cuoc_dtac");
                                b_tem_cuoc_dv = so_cuoc_bs;
                                b_tem_cuoc_dv_dtac = so_cuoc_bs_dtac;
                                // Each priced row is tagged with its so_hieu and with kgia "0", so
                                // that b_dt_dv_cd can later be filtered and replaced per so_hieu.
                                bang.P_THEM_COL(ref temp, "so_hieu", so_hieu);
                                bang.P_THEM_COL(ref temp, "kgia", "0");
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
                        // Drops the earlier rows for this so_hieu and appends the new ones;
                        // running cuoc_bs1 twice therefore replaces the rows instead of adding
                        // duplicates.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, temp);
                    }
                    catch //dt khac dinh nghia
                    {
                        // If removing or appending fails, for example because the column layouts
                        // differ, b_dt_dv_cd is replaced by a copy of temp, which discards the
                        // rows held for other so_hieu values.
                        b_dt_dv_cd = temp.Copy();
                    }
                }
                else
                    so_cuoc_bs = 0;

                // tinh_cuoc_cod_tem runs just before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are
                // read.
                tinh_cuoc_cod_tem();
                // For example, services 20,000, COD 5,000 and se.dv_gt charges 3,000 give a
                // cuoc_bs of 28,000.
                so_cuoc_bs += b_tem_cuoc_cod + tong_cuoc_phat;
                so_cuoc_bs_dtac += b_tem_cuoc_cod_dtac + tong_cuoc_phat_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = so_cuoc_bs;
                // cuoc_phat_bs receives the dtac-side total, which is built in parallel from the
                // cuoc_dtac columns.
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = so_cuoc_bs_dtac;
            }
            catch (Exception ex)
            {
                // Any unexpected failure sets cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Prices only the remaining services of the active row and stores the sums in
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. The grid and b_dt_dv_cd are left untouched, and
        /// COD and se.dv_gt amounts are not added to these fields.
        /// </summary>
        void cuoc_bs_temp()
        {
            se.se_nsd tsd = se.Fse_KTRA();
            // Both fields start at 0, so an empty service list, an error return or an exception
            // leaves them at 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double so_cuoc_bs = 0;
                double so_cuoc_bs_dtac = 0;
                double tong_cuoc_phat = 0;
                double tong_cuoc_phat_dtac = 0;
                DataTable temp = new DataTable();
                string vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                tong_cuoc_phat += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau,
                                    se.dv_gt.Rows[i]["ma"].ToString(), "");
                                tong_cuoc_phat_dtac +=
                                    chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, ",,", ",");
                        if (vung_sau.Substring(0, 1) == ",")
                            vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                if (vung_sau.Trim() != "")
                {
                    string ma_bc = "";
                    try
                    {
                        ma_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            ma_bc = "";
                        }
                    }
                    catch
                    {
                    }

                    string kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string ma_kh_ = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (tsd.ma_dvi == "190")
                    {
                        ma_kh_ = P_HOI_MA_kh(ma_kh_);
                    }

                    string tinh_ = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string cc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int huyen_ = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen_ = 1;
                    int qte = 0;
                    string dv = vung_sau;
                    if (ma_nt.Text != "VND") qte = 1;
                    b_loi_dv = "";
                    string noi_gui = tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv.Trim() != "")
                        {
                            temp = P_CUOC_DV(2, ma_kh_, ma_bc, dv, kl, tinh_, huyen_, qte, "0", cc, noi_gui,
                                ngay_ht);
                            // Unlike cuoc_bs1, there is no exception for unit 220 here: an error
                            // table always shows its message and returns.
                            if (temp.Columns.Count == 1)
                            {
                                MessageBox.Show(temp.Rows[0]["loi"].ToString());
                                return;
                            }

                            so_cuoc_bs = bang.Fn_TIM_TONG(temp, "cuoc");
                            so_cuoc_bs_dtac = bang.Fn_TIM_TONG(temp, "cuoc_dtac");
                            // These two fields are the only result of the method; the local totals
                            // are not written anywhere else.
                            b_tem_cuoc_dv = so_cuoc_bs;
                            b_tem_cuoc_dv_dtac = so_cuoc_bs_dtac;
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
                    so_cuoc_bs = 0;
            }
            catch (Exception ex)
            {
                // Any unexpected failure zeroes both fields again.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// The row-index counterpart of cuoc_bs1. It takes COD amounts from se.ket_qua rather than
        /// from tinh_cuoc_cod_tem, and it applies neither the khai_thac rule nor the unit 190
        /// lookup, so the ma_kh cell is sent as it is.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double so_cuoc_bs = 0;
                double so_cuoc_bs_dtac = 0;
                double tong_cuoc_phat = 0;
                double tong_cuoc_phat_dtac = 0;
                double cuoc_cod = 0;
                double cuoc_cod_dtac = 0;
                DataTable temp = new DataTable();
                string vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When the list includes "COD", the COD charge is cuoc_cod + cuoc_ct from the
                // se.ket_qua row with the same so_hieu, and the dtac side is built the same way.
                if (vung_sau.Contains("COD"))
                {
                    int i1 = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cuoc_cod = (chuyen.OBJ_N(se.ket_qua.Rows[i1]["cuoc_cod"]) +
                                chuyen.OBJ_N(se.ket_qua.Rows[i1]["cuoc_ct"]));
                    cuoc_cod_dtac = (chuyen.OBJ_N(se.ket_qua.Rows[i1]["cuoc_cod_dtac"]) +
                                     chuyen.OBJ_N(se.ket_qua.Rows[i1]["cuoc_ct_dtac"]));
                    // Takes "COD" out of the list so that it is not priced as a service: "A,COD,B"
                    // becomes "A,,B" and then "A,B". A leading comma, as in ",B", is stripped only
                    // inside the se.dv_gt block below.
                    vung_sau = vung_sau.Replace("COD", "");
                    vung_sau = vung_sau.Replace(",,", ",");
                }

                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu)
                            {
                                tong_cuoc_phat += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau,
                                    se.dv_gt.Rows[i]["ma"].ToString(), "");
                                tong_cuoc_phat_dtac +=
                                    chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }

                        vung_sau = System.Text.RegularExpressions.Regex.Replace(vung_sau, ",,", ",");
                        if (vung_sau.Substring(0, 1) == ",")
                            vung_sau = vung_sau.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                }

                if (vung_sau.Trim() != "")
                {
                    // ma_bc comes only from the ma_bcuoc selection and stays "" when nothing is
                    // selected.
                    string ma_bc = "";
                    try
                    {
                        ma_bc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }

                    string kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string ma_kh_ = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;

                    string tinh_ = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int huyen_ = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") huyen_ = 1;
                    int qte = 0;
                    string dv = vung_sau;
                    if (ma_nt.Text != "VND") qte = 1;
                    b_loi_dv = "";
                    string noi_gui = tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (dv.Trim() != "")
                        {
                            // The cuoc_chinh argument is sent as the literal "0" here, whereas
                            // cuoc_bs1 passes the row's cuoc_chinh.
                            temp = P_CUOC_DV(2, ma_kh_, ma_bc, dv, kl, tinh_, huyen_, qte, "0", "0", noi_gui,
                                ngay_ht);
                            if (temp.Columns.Count == 1)
                            {
                                MessageBox.Show(temp.Rows[0]["loi"].ToString());
                                return;
                            }

                            // Services are added to so_cuoc_bs here, and the COD and se.dv_gt
                            // amounts are added after the service block.
                            so_cuoc_bs += bang.Fn_TIM_TONG(temp, "cuoc");
                            so_cuoc_bs_dtac += bang.Fn_TIM_TONG(temp, "cuoc_dtac");
                            bang.P_THEM_COL(ref temp, "so_hieu", so_hieu);
                            bang.P_THEM_COL(ref temp, "kgia", "0");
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
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, temp);
                    }
                    catch //dt khac dinh nghia
                    {
                        b_dt_dv_cd = temp.Copy();
                    }
                }
                else
                    so_cuoc_bs = 0;

                // For example, services 15,000, COD 10,000 and no se.dv_gt rows write 25,000 into
                // cuoc_bs.
                so_cuoc_bs += cuoc_cod + tong_cuoc_phat;
                so_cuoc_bs_dtac += cuoc_cod_dtac + tong_cuoc_phat_dtac;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = so_cuoc_bs;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = so_cuoc_bs_dtac;
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Derives the surcharge p_phi, the tax vat, the revenue dthu and the converted dthu_qd of
        /// the active row from cuoc_chinh and cuoc_bs. How p_phi is computed depends on settings
        /// read through lenh.FQL_KTRA, on the unit code, and on the mabc of the row's ma_kh.
        /// </summary>
        void tong_cuoc1()
        {
            try
            {
                se.se_nsd tsd = se.Fse_KTRA();
                double cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // thu_ho is cuoc_chinh minus cuoc_hx; it is used as the surcharge base only in the
                // huyen branch further down.
                double thu_ho = cuoc_chinh - cuoc_hx;
                double cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string ma_kh_ = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                string huyen_ = gr_lke.ActiveRow.Cells["huyen"].Text;

                double phu_phi_dt = 0;
                // cod_ is the COD part (cuoc_cod + cuoc_ct) taken from the row's cells; it is
                // removed from the surcharge base when ppnl_cod is not "C".
                double cod_ = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) +
                              chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // tong_cuoc_bs (cuoc_chinh + cuoc_bs) is the base for most of the surcharge and
                // tax formulas.
                double tong_cuoc_bs = cuoc_chinh + cuoc_bs; //them so cuoc bo sung
                double cuoc_phat_ = cuoc_phat;
                double phu_phi_nl = 0;
                double thue_gtgt = 0;
                double dthu_ = 0;
                // Looks up the mabc of ma_kh_ in se.b_dt_ma_kh; if the row cannot be read, the
                // outer catch blanks tong_cuoc.
                var pBCUOC = P_HOI_BCUOC(ma_kh_);
                // P_HOI_PPNL is called before any of the formulas that read b_phu_phi.
                P_HOI_PPNL();
                // tong cuoc chinh + ppnl
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    // Unit 710 applies the rate to cuoc_chinh alone. Math.Round without a mode
                    // rounds a midpoint to even, so 12.5 becomes 12, whereas the AwayFromZero
                    // calls give 13.
                    if (tsd.ma_dvi == "710")
                    {
                        phu_phi_nl = Math.Round(cuoc_chinh * b_phu_phi / 100);
                    }
                    else if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        // Example with rate 15, tong_cuoc_bs 50,000 and cod_ 10,000: with ppnl_cod
                        // "C" the surcharge is 7,500; otherwise the base is 40,000, giving 6,000.
                        phu_phi_nl = Math.Round(tong_cuoc_bs * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                        phu_phi_nl = Math.Round((tong_cuoc_bs - cod_) * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                }
                else if (tsd.ma_dvi == "210" &&
                         (pBCUOC == "SSD0017" || pBCUOC == "SD2000" || pBCUOC == "SD2005" || pBCUOC == "SD2010" ||
                          pBCUOC == "SD2015" || pBCUOC == "SD2020" ||
                          pBCUOC == "SD2025" || pBCUOC == "SD0017" || pBCUOC == "SD0517" || pBCUOC == "SD1017" ||
                          pBCUOC == "SD1517" || pBCUOC == "SD3019ACB" || pBCUOC == "SATRAFOOD" || pBCUOC == "SD3019."))
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phu_phi_nl = Math.Round(tong_cuoc_bs * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                        phu_phi_nl = Math.Round((tong_cuoc_bs - cod_) * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                }
                else if (tsd.ma_dvi == "400" && pBCUOC == "C1HT")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phu_phi_nl = Math.Round(tong_cuoc_bs * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                        phu_phi_nl = Math.Round((tong_cuoc_bs - cod_) * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                }
                else
                {
                    // The default branch applies the rate to cuoc_chinh. The exception is when
                    // ppnl_hx is not "C" and the row's huyen is "1"; in that case the base is
                    // thu_ho.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        phu_phi_nl = Math.Round(cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        if (huyen_ == "1")
                        {
                            // For example, cuoc_chinh 40,000 and cuoc_hx 10,000 at rate 10 give a
                            // surcharge of 3,000 rather than 4,000.
                            phu_phi_nl = Math.Round(thu_ho * b_phu_phi / 100);
                        }
                        else
                            phu_phi_nl = Math.Round(cuoc_chinh * b_phu_phi / 100);
                    }
                }

                // For VND, amounts are rounded to whole units. A positive b_vat treats the amounts
                // as net and adds a tenth; otherwise dividing by 11 gives the tenth already
                // contained in a gross amount.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        // When b_vat_dv is 0, cuoc_bs is treated as gross while cuoc_chinh and the
                        // surcharge are treated as net. For example, 100,000 + 0 and 22,000 give
                        // 10,000 + 2,000 = 12,000.
                        if (b_vat_dv == 0)
                            thue_gtgt = Math.Round((cuoc_chinh + phu_phi_nl) / 10, 0,
                                MidpointRounding.AwayFromZero) +
                                        Math.Round(cuoc_bs / 11, 0,
                                            MidpointRounding.AwayFromZero);
                        else
                            thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 10, 0,
                                MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // With b_vat not positive, 110,000 of charges and surcharge yields a tax
                        // share of 10,000.
                        thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 11, 0,
                            MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies the surcharge is recomputed on tong_cuoc_bs to 2
                    // decimals. Whatever the unit and mabc branches above produced is replaced.
                    phu_phi_nl = Math.Round(tong_cuoc_bs * b_phu_phi / 100, 2,
                        MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 10, 4,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 11, 2,
                            MidpointRounding.AwayFromZero);
                    }
                }

                // Revenue starts as the charges plus the surcharge and is adjusted below according
                // to b_vat and chk_vat.
                dthu_ = tong_cuoc_bs + phu_phi_nl;

                if (b_vat > 0)
                {
                    // When b_vat_dv is 0, the net part of cuoc_bs (cuoc_bs/11*10) is used instead.
                    // Continuing the example above: 100,000 + 20,000 + 0 + 12,000 = 132,000.
                    if (b_vat_dv > 0) dthu_ += thue_gtgt;
                    else
                        dthu_ = cuoc_chinh + Math.Round(cuoc_bs / 11 * 10, 0,MidpointRounding.AwayFromZero) + phu_phi_nl +
                                thue_gtgt;
                }

                // With chk_vat unchecked, tax is zeroed and revenue becomes charges plus
                // surcharge. If b_vat is 0, the amounts are first divided by 1.1 to take out their
                // tax.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        // For example, 110,000 becomes 100,000 and 55,000 becomes 50,000;
                        // tong_cuoc_bs is then rebuilt from the reduced values.
                        cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tong_cuoc_bs = cuoc_chinh + cuoc_bs;
                        phu_phi_nl = Math.Round(phu_phi_nl / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    thue_gtgt = 0;
                    dthu_ = tong_cuoc_bs + phu_phi_nl;
                }

                // tong_cuoc receives the charges plus the surcharge, without tax; cuoc_phat is
                // written back with the value that was read.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value =
                    (tong_cuoc_bs + phu_phi_nl);
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cuoc_phat_;
                gr_lke.ActiveRow.Cells["p_phi"].Value = phu_phi_nl;
                gr_lke.ActiveRow.Cells["vat"].Value = thue_gtgt;
                gr_lke.ActiveRow.Cells["dthu"].Value = dthu_;
                // Only USD is multiplied by b_tg and rounded to whole units; VND and any other
                // currency copy dthu unchanged into dthu_qd.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value =
                        Math.Round(dthu_ * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu_;
                }
            }
            catch (Exception ex)
            {
                // On any failure only tong_cuoc is blanked; the other computed cells keep their
                // earlier values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// The row-index counterpart of tong_cuoc1. It has no checks on unit or mabc and takes the
        /// COD amount from se.ket_qua rather than from the row's cells; the tax, revenue and
        /// chk_vat handling is the same.
        /// </summary>
        void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;

                double phu_phi_dt = 0;
                double cod = 0;
                try
                {
                    // If no se.ket_qua row can be read for this so_hieu, the exception is
                    // swallowed and cod stays 0, so the full tong_cuoc_bs becomes the base.
                    int i = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cod = chuyen.OBJ_N(se.ket_qua.Rows[i]["cuoc_cod"].ToString()) +
                          chuyen.OBJ_N(se.ket_qua.Rows[i]["cuoc_ct"].ToString());
                }
                catch
                {
                    //ignore
                }

                double tong_cuoc_bs = cuoc_chinh + cuoc_bs; //them so cuoc bo sung
                double cuoc_phat_ = cuoc_phat;
                double phu_phi_nl = 0;
                double thue_gtgt = 0;
                double dthu_ = 0;

                // tong cuoc chinh + ppnl
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    // When ppnl_dv is "C", the ppnl_cod setting decides whether the COD amount is
                    // part of the surcharge base, in the same way as in tong_cuoc1.
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        phu_phi_nl = Math.Round(tong_cuoc_bs * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                        phu_phi_nl = Math.Round((tong_cuoc_bs - cod) * b_phu_phi / 100,
                            MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Otherwise the rate applies to cuoc_chinh only, rounded with the default
                    // midpoint-to-even mode.
                    phu_phi_nl = Math.Round(cuoc_chinh * b_phu_phi / 100);
                }


                // Same tax rules as tong_cuoc1: divide by 10 when b_vat is positive, by 11 when it
                // is not, with 2 or 4 decimals for non-VND currencies.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            thue_gtgt = Math.Round((cuoc_chinh + phu_phi_nl) / 10, 0,
                                MidpointRounding.AwayFromZero) +
                                        Math.Round(cuoc_bs / 11, 0,
                                            MidpointRounding.AwayFromZero);
                        else
                            thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 10, 0,
                                MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 11, 0,
                            MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    phu_phi_nl = Math.Round(tong_cuoc_bs * b_phu_phi / 100, 2,
                        MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 10, 4,
                            MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        thue_gtgt = Math.Round((tong_cuoc_bs + phu_phi_nl) / 11, 2,
                            MidpointRounding.AwayFromZero);
                    }
                }

                dthu_ = tong_cuoc_bs + phu_phi_nl;

                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) dthu_ += thue_gtgt;
                    else
                        dthu_ = cuoc_chinh + Math.Round(cuoc_bs / 11 * 10, 0,
                            MidpointRounding.AwayFromZero) + phu_phi_nl + thue_gtgt;
                }

                // An unchecked chk_vat removes the tax exactly as in tong_cuoc1, so both methods
                // give the same figures for the same inputs.
                if (chk_vat.Checked == false)
                {
                    if (b_vat == 0)
                    {
                        cuoc_chinh = Math.Round(cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tong_cuoc_bs = cuoc_chinh + cuoc_bs;
                        phu_phi_nl = Math.Round(phu_phi_nl / 1.1, 0, MidpointRounding.AwayFromZero);
                    }

                    thue_gtgt = 0;
                    dthu_ = tong_cuoc_bs + phu_phi_nl;
                }

                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value =
                    (tong_cuoc_bs + phu_phi_nl);
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_phat_;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = phu_phi_nl;
                gr_lke.Rows[b_dong].Cells["vat"].Value = thue_gtgt;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = dthu_;
                // dthu_qd is converted with b_tg only for USD.
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value =
                        Math.Round(dthu_ * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = dthu_;
                }
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Converts text to an int by flooring its parsed double value. For example, "12.7" gives
        /// 12 and "-1.2" gives -2; text that cannot be parsed, or a value outside the int range,
        /// gives 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int i;
            try
            {
                // Flooring comes before int.Parse because int.Parse does not accept a fractional
                // string; the floored double is formatted back to text first.
                i = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                i = 0;
            }

            return i;
        }

        /// <summary>
        /// Parses text as a double using the current culture, returning 0 for empty, null or
        /// unparsable input. The default number style allows group separators, so grid text such as
        /// "12,500" reads as 12500 where the comma is the group separator.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double i;
            try
            {
                i = double.Parse(b_bien);
            }
            catch
            {
                i = 0;
            }

            return i;
        }
    }
}
