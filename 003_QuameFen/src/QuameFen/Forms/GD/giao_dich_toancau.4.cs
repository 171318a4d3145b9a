/*
 * Prices extra services and totals charges for shipment rows in the gr_lke grid, working either on
 * the active row or on a row given by index. The cuoc_bs methods take services already priced for
 * a shipment in se.dv_gt, strip their codes from the row's vung_sau list, price the rest through
 * P_CUOC_DV, add COD charges and write cuoc_bs and cuoc_phat_bs. The tong_cuoc methods read those
 * cells back to compute surcharge, VAT, revenue and converted revenue, so cuoc_bs should be
 * current first. Priced service rows are kept per shipment in b_dt_dv_cd.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Returns the ten_tat column of the se.b_dt_ma_kh row whose ma matches b_ma_kh, with the
        /// row index found by bang.Fi_TIM_ROW.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }

        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            // The ten arguments are sent positionally, so their order here must match the
            // parameter order CPN_GTRI_CUOC_CHINH_1 expects.
            object[] Lenh3 = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable tem1 = new DataTable();
            try
            {
                tem1 = dbsql.Fdt_LKE(Lenh3, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            // On failure the message is shown and the fresh table with no columns is returned, so
            // callers get an empty result instead of an exception.
            return tem1;
        }

        /// <summary>
        /// Prices a comma-separated list of service codes through CPN_GTRI_CUOC_DV_1 and reports
        /// failure inside the returned table instead of throwing: callers treat a table with
        /// exactly one column as an error and read its text from loi.
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] Lenh3 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable tem1 = new DataTable();
            se.se_nsd nv = se.Fse_KTRA();
            try
            {
                // A blank code list skips the database call and returns a table with no columns,
                // which the callers' one-column check does not mistake for an error.
                if (b_dv.Trim() != "")
                {
                    tem1 = dbsql.Fdt_LKE(Lenh3, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // The table is still the empty one created above, so adding loi gives exactly one
                // column, and its single row holds the exception text.
                tem1.Columns.Add("loi");
                tem1.Rows.Add();
                tem1.Rows[0][0] = ex.Message;
            }

            return tem1;
        }

        /// <summary>
        /// Recomputes the extra-service charge of the active grid row, writing it to cuoc_bs and
        /// the partner-side amount to cuoc_phat_bs.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd nv = se.Fse_KTRA();
                double tong_cuoc = 0, cuoc_phat = 0, cuoc_dv = 0, cuoc_phat_dv = 0;
                DataTable dt_kt = new DataTable();
                // vung_sau holds the row's service codes separated by commas; the loop below
                // strips codes that already have a stored price.
                String dv_gt = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                String so_hieu_temp = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            // Each se.dv_gt row for this shipment adds its cuoc and cuoc_dtac to
                            // the running totals and removes its ma from the list so it is not
                            // priced again. For example vung_sau A,B,C with a stored row for B
                            // costing 5000 leaves A,,C and cuoc_dv 5000.
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu_temp)
                            {
                                cuoc_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                dv_gt = Regex.Replace(dv_gt, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_phat_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // xoa bdv loi
                        dv_gt = Regex.Replace(dv_gt, ",,", ",");
                        // Continuing the example, A,,C became A,C above; if the removed code was
                        // first, the leading comma is dropped here, as ,B,C becomes B,C. An empty
                        // list makes Substring throw, which the empty catch absorbs, so the list
                        // stays empty and no pricing call follows.
                        if (dv_gt.Substring(0, 1) == ",") dv_gt = dv_gt.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (dv_gt.Trim() != "")
                {
                    // tinh cuoc
                    String bang_cuoc = "";
                    try
                    {
                        // SelectedValue is null when no rate table is chosen; the exception is
                        // swallowed and bang_cuoc stays empty.
                        bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        // When the khai_thac setting is C and b_so_id_ctu is 0, the chosen rate
                        // table is dropped and an empty one is sent.
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bang_cuoc = "";
                        }
                    }
                    catch
                    {
                    }
                    // Thousands separators are removed so the weight reaches the procedure as a
                    // plain number string.
                    String kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit 190 the grid's customer value is passed through P_HOI_MA_kh before
                    // pricing.
                    if (nv.ma_dvi=="190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    String tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int huyen = 0;
                    // Only the exact text 1 sets the district flag; anything else, blank included,
                    // sends 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;
                    int b_qte = 0;
                    String ma_dv = dv_gt;
                    // Any currency other than VND marks the shipment as international with b_qte
                    // 1.
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is cleared here and set to loi only in the catch below, so when
                    // pricing is attempted it ends as loi only if the call threw.
                    b_loi_dv = "";
                    String noi_gui = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (ma_dv.Trim() != "")
                        {
                            string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt_kt = P_CUOC_DV(2, ma_kh, bang_cuoc, ma_dv, kluong, tinh, huyen, b_qte, "0", b_cuoc_chinh, noi_gui, ngay_ht);
                            // A one-column table is the error shape from P_CUOC_DV. Unit 220
                            // ignores it and goes on with a zero newly priced amount; other units
                            // show the message and return before any grid cell is written.
                            if (dt_kt.Columns.Count == 1)
                            {
                                if (nv.ma_dvi == "220")
                                {
                                }
                                else
                                {
                                    MessageBox.Show(dt_kt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // Summing cuoc and cuoc_dtac over all returned rows gives the
                                // newly priced charge and its partner amount, also kept in the
                                // b_tem_cuoc_dv fields.
                                tong_cuoc = bang.Fn_TIM_TONG(dt_kt, "cuoc");
                                cuoc_phat = bang.Fn_TIM_TONG(dt_kt, "cuoc_dtac");
                                b_tem_cuoc_dv = tong_cuoc;
                                b_tem_cuoc_dv_dtac = cuoc_phat;
                                // Each priced row is tagged with the shipment number and a kgia of
                                // 0 so it can be stored in, and later removed from, the shared
                                // b_dt_dv_cd table by so_hieu.
                                bang.P_THEM_COL(ref dt_kt, "so_hieu", so_hieu_temp);
                                bang.P_THEM_COL(ref dt_kt, "kgia", "0");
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
                        // Rows for this shipment are removed before the new ones are appended, so
                        // repeating the calculation replaces its services instead of duplicating
                        // them. If this throws, b_dt_dv_cd becomes a copy of just this shipment's
                        // rows.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu_temp);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_kt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_kt.Copy();
                    }
                }
                else tong_cuoc = 0;
                // tinh_cuoc_cod_tem runs first because the next two lines read b_tem_cuoc_cod and
                // b_tem_cuoc_cod_dtac.
                tinh_cuoc_cod_tem();
                // The charge is newly priced services plus COD plus services already stored in
                // se.dv_gt; for example 12000 priced, 3000 COD and 5000 stored give cuoc_bs 20000.
                tong_cuoc += b_tem_cuoc_cod + cuoc_dv;
                cuoc_phat += b_tem_cuoc_cod_dtac + cuoc_phat_dv;
                this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = tong_cuoc;
                this.gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = cuoc_phat;
            }
            catch (Exception ex)
            {
                // Any other failure sets cuoc_bs to 0.
                this.gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Prices the active row's remaining extra services the way cuoc_bs1 does but writes no
        /// grid cell and leaves b_dt_dv_cd alone; its outputs are b_tem_cuoc_dv, b_tem_cuoc_dv_dtac
        /// and b_loi_dv.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd nv = se.Fse_KTRA();
            // Both totals are reset first, so an early return, an error table or a blank service
            // list leaves them at 0.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double tong_cuoc = 0, cuoc_phat = 0, cuoc_dv = 0, cuoc_phat_dv = 0;
                DataTable dt_kt = new DataTable();
                String dv_gt = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                String so_hieu_temp = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Stored services are removed from the list so only the rest is priced;
                        // the fields below receive only the newly priced amounts.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu_temp)
                            {
                                cuoc_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                dv_gt = Regex.Replace(dv_gt, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_phat_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // xoa bdv loi
                        dv_gt = Regex.Replace(dv_gt, ",,", ",");
                        if (dv_gt.Substring(0, 1) == ",") dv_gt = dv_gt.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (dv_gt.Trim() != "")
                {
                    // tinh cuoc
                    String bang_cuoc = "";
                    try
                    {
                        bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            bang_cuoc = "";
                        }
                    }
                    catch
                    {
                    }
                    String kluong = this.gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    String ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (nv.ma_dvi == "190")
                    {
                        ma_kh = P_HOI_MA_kh(ma_kh);
                    }
                    String tinh = this.gr_lke.ActiveRow.Cells["tinh"].Text;
                    // The row's main charge, with separators removed, is sent along with the
                    // services.
                    String cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int huyen = 0;
                    if (this.gr_lke.ActiveRow.Cells["huyen"].Text == "1") huyen = 1;
                    int b_qte = 0;
                    String ma_dv = dv_gt;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    String noi_gui = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (ma_dv.Trim() != "")
                        {
                            dt_kt = P_CUOC_DV(2, ma_kh, bang_cuoc, ma_dv, kluong, tinh, huyen, b_qte, "0", cuoc_chinh, noi_gui, ngay_ht);
                            // Every unit, with no exception for 220, shows the error message and
                            // returns with both totals still 0.
                            if (dt_kt.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_kt.Rows[0]["loi"].ToString());
                                return;
                            }
                            cuoc_dv = bang.Fn_TIM_TONG(dt_kt, "cuoc");
                            cuoc_phat_dv = bang.Fn_TIM_TONG(dt_kt, "cuoc_dtac");
                            b_tem_cuoc_dv = cuoc_dv;
                            b_tem_cuoc_dv_dtac = cuoc_phat_dv;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // A thrown pricing call marks b_loi_dv as loi and leaves both totals at 0
                        // from the reset above.
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else tong_cuoc = 0;
            }
            catch (Exception ex)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }

        /// <summary>
        /// Index-based counterpart of cuoc_bs1 for row b_dong: it takes COD charges from se.ket_qua
        /// instead of tinh_cuoc_cod_tem, sends 0 as the main charge, and skips the unit 190
        /// customer mapping and the khai_thac rate-table reset.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double tong_cuoc = 0, cuoc_phat = 0, cuoc_dv = 0, cuoc_phat_dv = 0, b_cod = 0, b_cod_dt = 0;
                DataTable dt_kt = new DataTable();
                String dv_gt = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                String so_hieu_temp = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // A COD code is not priced by the procedure; its amount is cuoc_cod plus cuoc_ct
                // from the se.ket_qua row for this shipment, then COD is removed from the list and
                // doubled commas collapsed, so COD,X becomes ,X here.
                if (dv_gt.Contains("COD"))
                {

                    // If reading that row throws, the outer catch sets cuoc_bs to 0.
                    int b_row = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu_temp);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_ct"]);
                    b_cod_dt = chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_ct_dtac"]);
                    dv_gt = dv_gt.Replace("COD", "");
                    dv_gt = dv_gt.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == so_hieu_temp)
                            {
                                cuoc_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                dv_gt = Regex.Replace(dv_gt, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                cuoc_phat_dv += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // xoa bdv loi
                        dv_gt = Regex.Replace(dv_gt, ",,", ",");
                        if (dv_gt.Substring(0, 1) == ",") dv_gt = dv_gt.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (dv_gt.Trim() != "")
                {
                    // tinh cuoc
                    String bang_cuoc = "";
                    try
                    {
                        bang_cuoc = ma_bcuoc.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    String kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    String ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    String tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") huyen = 1;
                    int b_qte = 0;
                    String ma_dv = dv_gt;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    String noi_gui = this.tinh_gui.Text;
                    int ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (ma_dv.Trim() != "")
                        {
                            dt_kt = P_CUOC_DV(2, ma_kh, bang_cuoc, ma_dv, kluong, tinh, huyen, b_qte, "0", "0", noi_gui, ngay_ht);
                            if (dt_kt.Columns.Count == 1)
                            {
                                // An error table shows its message and returns before cuoc_bs is
                                // written, for every unit.
                                MessageBox.Show(dt_kt.Rows[0]["loi"].ToString());
                                return;
                            }
                            tong_cuoc = bang.Fn_TIM_TONG(dt_kt, "cuoc");
                            cuoc_phat = bang.Fn_TIM_TONG(dt_kt, "cuoc_dtac");
                            bang.P_THEM_COL(ref dt_kt, "so_hieu", so_hieu_temp);
                            bang.P_THEM_COL(ref dt_kt, "kgia", "0");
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
                        // Replaces this shipment's rows in b_dt_dv_cd the same way cuoc_bs1 does.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", so_hieu_temp);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, dt_kt);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_kt.Copy();
                    }
                }
                else tong_cuoc = 0;
                // Total is newly priced services plus the COD amount read above plus stored
                // services, written to row b_dong.
                tong_cuoc += b_cod + cuoc_dv;
                cuoc_phat += b_cod_dt + cuoc_phat_dv;
                this.gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = tong_cuoc;
                this.gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = cuoc_phat;
            }
            catch (Exception ex)
            {
                this.gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }

        /// <summary>
        /// Computes surcharge, VAT, revenue and converted revenue for the active row from its
        /// cuoc_chinh, cuoc_bs and COD cells.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                // Blank or non-numeric cells read as 0 through chuyen_double.
                double cuoc = chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double cuoc_hx = chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // cuoc_huyenxa, the main charge minus cuoc_hx, is the surcharge base only for
                // district rows when ppnl_hx is off.
                double cuoc_huyenxa = cuoc - cuoc_hx;
                double cuoc_phat = chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                String so_hieu = this.gr_lke.ActiveRow.Cells["so_hieu"].Text;
                String huyen = this.gr_lke.ActiveRow.Cells["huyen"].Text;
                double phat_sinh = 0, cod = 0, tconcod = 0, tcuoc_km = 0, cuoc_km = 0, thue = 0,
                    vat = 0, p_phi = 0, dthu = 0;
                // The COD amount is used only to take COD out of the surcharge base.
                cod = chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_cod"].Text) +
                    chuyen_double(this.gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                // tcuoc_km, main plus extra-service charge, is the base for the total, VAT and
                // revenue.
                tcuoc_km = cuoc + cuoc_bs;
                cuoc_km = cuoc_phat;

                // P_HOI_PPNL runs before the surcharge branch, which reads b_phu_phi.
                this.P_HOI_PPNL();
                // With ppnl_dv on, the surcharge covers services too and rounds to whole units
                // away from zero; ppnl_cod off takes COD out. Example: cuoc 100000, cuoc_bs 20000,
                // COD 5000 and b_phu_phi 15 give (120000 - 5000) * 15 / 100 = 17250.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        p_phi = Math.Round(tcuoc_km * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        p_phi = Math.Round((tcuoc_km - cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {
                    // With ppnl_dv off only the main charge is used, or cuoc_huyenxa for rows
                    // whose huyen is 1 when ppnl_hx is off. Math.Round without a mode rounds
                    // halves to even, so 12.5 gives 12 where the branch above gives 13.
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        p_phi = Math.Round(cuoc * b_phu_phi / 100);
                    }
                    else
                    {
                        if (huyen == "1")
                        {
                            p_phi = Math.Round(cuoc_huyenxa * b_phu_phi / 100);
                        }
                        else p_phi = Math.Round(cuoc * b_phu_phi / 100);
                    }
                }

                // The rate is 10 for entry dates before the fixed cutoff in chuyen.CNG_SO's
                // numeric form and 8 from then on, with b_vat and b_vat_dv set together.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }

                // thue is the rate as a fraction, 0.08 for 8.
                thue = ((double)b_vat) / 100;
                // vat
                if (ma_nt.Text == "VND")
                {
                    // For VND, VAT is (tcuoc_km + p_phi) * thue rounded to 3 decimals: 120000 plus
                    // 17250 at 8 percent gives 137250 * 0.08 = 10980.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc + p_phi) * thue, 3, MidpointRounding.AwayFromZero) +
                                    Math.Round(cuoc_bs / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tcuoc_km + p_phi) * thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tcuoc_km + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Foreign-currency rows recompute the surcharge on the full tcuoc_km to 3
                    // decimals whatever the ppnl settings, and round VAT to 4 decimals; 50 with
                    // b_phu_phi 15 gives 7.5 and VAT 57.5 * 0.08 = 4.6.
                    p_phi = Math.Round(tcuoc_km * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tcuoc_km + p_phi) * thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tcuoc_km + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }

                }
                // dthu
                dthu = tcuoc_km + p_phi;
                // Revenue is charge plus surcharge plus VAT, so the VND example gives 137250 +
                // 10980 = 148230 and the foreign one 62.1.
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) dthu += vat;
                    else
                        dthu = cuoc + Math.Round(cuoc_bs / (10 + thue * 10) * 10, 0, MidpointRounding.AwayFromZero) + p_phi
                            + vat;


                }
                // With chk_vat unchecked, VAT is reported as 0 and revenue is charge plus
                // surcharge alone.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        cuoc = Math.Round(cuoc / (1 + thue), 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / (1 + thue), 0, MidpointRounding.AwayFromZero);
                        tcuoc_km = cuoc + cuoc_bs;
                        p_phi = Math.Round(p_phi / (1 + thue), 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    dthu = tcuoc_km + p_phi;
                }

                // tong_cuoc excludes VAT; cuoc_phat is written back unchanged.
                this.gr_lke.ActiveRow.Cells["tong_cuoc"].Value = tcuoc_km + p_phi;
                this.gr_lke.ActiveRow.Cells["cuoc_phat"].Value = cuoc_km;
                this.gr_lke.ActiveRow.Cells["p_phi"].Value = p_phi;
                this.gr_lke.ActiveRow.Cells["vat"].Value = vat;
                this.gr_lke.ActiveRow.Cells["dthu"].Value = dthu;


                // Only USD is converted, by b_tg rounded to whole units, so 62.1 at a rate of
                // 24000 gives 1490400; any other currency, foreign ones included, copies dthu as
                // is.
                if (ma_nt.Text == "USD")
                {
                    this.gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    this.gr_lke.ActiveRow.Cells["dthu_qd"].Value = dthu;
                }
            }
            catch (Exception ex)
            {
                // On failure only tong_cuoc is blanked; the other result cells keep their earlier
                // values.
                this.gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Same calculation as tong_cuoc1 for row b_dong, except COD comes from se.ket_qua,
        /// P_HOI_PPNL is not called so b_phu_phi keeps its current value, and with ppnl_dv off the
        /// surcharge is always on the main charge.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double cuoc = chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double cuoc_phat = chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double cuoc_bs = chuyen_double(this.gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                String so_hieu = this.gr_lke.Rows[b_dong].Cells["so_hieu"].Text;// so_hieu for row
                double phat_sinh = 0, cod = 0, tconcod = 0, tcuoc_km = 0, cuoc_km = 0, thue = 0,
                    vat = 0, p_phi = 0, dthu = 0;
                try
                {
                    // If the shipment's se.ket_qua row cannot be read, the error is swallowed and
                    // cod stays 0, which keeps COD in the surcharge base.
                    int b_row = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", so_hieu);
                    cod = chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_row]["cuoc_ct"].ToString());
                }
                catch
                {
                }
                tcuoc_km = cuoc + cuoc_bs;
                cuoc_km = cuoc_phat;

                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        p_phi = Math.Round(tcuoc_km * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        p_phi = Math.Round((tcuoc_km - cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);

                }
                else
                {

                    // Rounds halves to even, as in the matching tong_cuoc1 branches.
                    p_phi = Math.Round(cuoc * b_phu_phi / 100);
                }
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                thue = ((double)b_vat) / 100;
                // vat
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            vat = Math.Round((cuoc + p_phi) * thue, 3, MidpointRounding.AwayFromZero) +
                                    Math.Round(cuoc_bs / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            vat = Math.Round((tcuoc_km + p_phi) * thue, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tcuoc_km + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // Foreign-currency surcharge and VAT follow the same rules and rounding as
                    // tong_cuoc1.
                    p_phi = Math.Round(tcuoc_km * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        vat = Math.Round((tcuoc_km + p_phi) * thue, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        vat = Math.Round((tcuoc_km + p_phi) / (10 + thue * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // dthu
                dthu = tcuoc_km + p_phi;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) dthu += vat;
                    else
                        dthu = cuoc + Math.Round(cuoc_bs / (10 + thue * 10) * 10, 0, MidpointRounding.AwayFromZero) + p_phi
                            + vat;


                }
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        cuoc = Math.Round(cuoc / 1.1, 0, MidpointRounding.AwayFromZero);
                        cuoc_bs = Math.Round(cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        tcuoc_km = cuoc + cuoc_bs;
                        p_phi = Math.Round(p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    vat = 0;
                    dthu = tcuoc_km + p_phi;
                }
                this.gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = tcuoc_km + p_phi;
                this.gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = cuoc_km;
                this.gr_lke.Rows[b_dong].Cells["p_phi"].Value = p_phi;
                this.gr_lke.Rows[b_dong].Cells["vat"].Value = vat;
                this.gr_lke.Rows[b_dong].Cells["dthu"].Value = dthu;
                // USD conversion and the copy for other currencies match tong_cuoc1.
                if (ma_nt.Text == "USD")
                {
                    this.gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    this.gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = dthu;
                }
            }
            catch (Exception ex)
            {
                this.gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }

        /// <summary>
        /// Parses text as a double, floors it and reparses the result as an int, so 12.7 gives 12
        /// and -3.2 gives -4; null, unparsable text and values outside the int range all give 0.
        /// </summary>
        private int chuyen_int(String b_bien)
        {
            int Lenh7;
            try
            {
                Lenh7 = int.Parse(Math.Floor(Double.Parse(b_bien)).ToString());
            }
            catch
            {
                Lenh7 = 0;
            }
            return Lenh7;
        }

        /// <summary>
        /// Parses with Double.Parse under the current culture and returns 0 for blank, null or
        /// unparsable text, which is how empty grid cells count as zero in the totals.
        /// </summary>
        private double chuyen_double(String b_bien)
        {
            double Lenh7;
            try
            {
                Lenh7 = Double.Parse(b_bien);
            }
            catch
            {
                Lenh7 = 0;
            }
            return Lenh7;
        }
    }
}
