/*
 * Computes the charges for the rows of the gr_lke entry grid and writes them back to the row
 * cells. The cuoc_bs methods build the extra-service charge. They take the comma-separated service
 * list from vung_sau and drop services already priced in se.dv_gt, and also COD priced in
 * se.ket_qua in the row-index form. They price the rest through P_CUOC_DV and keep each parcel's
 * priced rows in b_dt_dv_cd. The tong_cuoc methods then read the cuoc_chinh and cuoc_bs values
 * already in the same row to add surcharge, VAT and revenue, so totals reflect the last
 * extra-service calculation stored there. Each step has an active-row form and a form taking a row
 * index, and all of them share form fields such as b_vat, b_vat_dv, b_phu_phi, b_tg, b_loi_dv and
 * the b_tem_ totals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using DevComponents.DotNetBar.Rendering;
using DevComponents.Editors;
using System.Xml.Schema;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
using System.Text.RegularExpressions;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_620 : Cthuvien.fnhap
    {
        /// <summary>
        /// Finds the row of se.b_dt_ma_kh whose ma column equals the customer code and returns its
        /// mabc value; tong_cuoc1 compares this value with fare-table codes to pick a surcharge
        /// rule.
        /// </summary>
        string P_HOI_BCUOC(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["mabc"].ToString();
        }
        /// <summary>
        /// Same lookup in se.b_dt_ma_kh as P_HOI_BCUOC, returning the ten_tat column of the
        /// matching customer row instead.
        /// </summary>
        string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }
        /// <summary>
        /// Packs the pricing inputs into an object array and lists rows from CPN_GTRI_CUOC_CHINH_1
        /// through dbsql.Fdt_LKE; values are matched to the query by position, so reordering the
        /// array changes which value each query parameter receives.
        /// </summary>
        DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            Object[] b_ar_dmuc = new Object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht };
            DataTable b_dt_ct = new DataTable();
            try
                {  b_dt_ct = dbsql.Fdt_LKE(b_ar_dmuc, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the freshly created table, with no columns
                // and no rows, is returned instead of an exception.
                MessageBox.Show(ex.Message);
            }
            return b_dt_ct;

        }
        /// <summary>
        /// Prices the listed extra services through CPN_GTRI_CUOC_DV_1. The query receives the
        /// constant 2 first, then customer code, partner code, service list, weight, province,
        /// district flag, international flag, price kind, main fare and sending point, in that
        /// order.
        /// </summary>
        DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            Object[] b_ar_dmuc = new Object[] {2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui };
            DataTable b_dt_ct = new DataTable();
            Cthuvien.se.se_nsd ad_nsd = Cthuvien.se.Fse_KTRA();
            try
            {
                // A blank service list skips the query, and the method returns a table with no
                // columns and no rows.
                if (b_dv.Trim() != "")
                {
                    Object[] oj = new object[] { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui, b_ngay_ht };

                    b_dt_ct = dbsql.Fdt_LKE(b_ar_dmuc, "CPN_GTRI_CUOC_DV_1");
  
                }
            
            }
            catch (Exception ex)
            {
                // Errors come back as a one-column table named loi holding the message in its
                // single row; callers test Columns.Count == 1 to tell this apart from a priced
                // result.
                b_dt_ct.Columns.Add("loi");
                b_dt_ct.Rows.Add();
                b_dt_ct.Rows[0][0] = ex.Message;
            }
            return b_dt_ct;

        }
        /// <summary>
        /// Recomputes the extra-service charge of the active grid row and writes it to cuoc_bs,
        /// with the partner share in cuoc_phat_bs. The total is the price of the remaining
        /// services, plus the COD amount found in b_tem_cuoc_cod after tinh_cuoc_cod_tem, plus the
        /// charges already recorded for this parcel in se.dv_gt.
        /// </summary>
        void cuoc_bs1()
        {
            // The outer catch sets cuoc_bs to 0 on any exception from these steps and leaves
            // cuoc_phat_bs as it was.
            try
            {
                Cthuvien.se.se_nsd ad_nsd = Cthuvien.se.Fse_KTRA();
                double b_cuoc = 0;
                double b_cuoc_dtac = 0;
                double b_cuoc_cd_bsung = 0;
                double b_cuoc_dtac_cd_bsung = 0;
                DataTable dt_cuoc = new DataTable();
                // vung_sau holds the comma-separated service codes of the parcel; so_hieu is the
                // parcel number used to match rows in se.dv_gt and b_dt_dv_cd.
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        // Services already priced in se.dv_gt for this parcel are added as they
                        // stand and removed from the list so they are not priced again. The ma
                        // value is used as a regular-expression pattern, so every match is
                        // removed, including one inside a longer code.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_cd_bsung += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_dtac_cd_bsung += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Closes the gap left by a removed code and drops a leading comma:
                        // COD,BP,XN with BP priced gives COD,,XN and then COD,XN. When every code
                        // was removed the list is empty, Substring throws, and the empty catch
                        // leaves b_dv empty, so no query is made.
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (b_dv.Trim() != "")
                {

                    // The fare table comes from the ma_bcuoc selector; if reading SelectedValue
                    // throws, the fare table stays empty.
                    string b_bieu_cuoc = "";
                    try
                    { b_bieu_cuoc = ma_bcuoc.SelectedValue.ToString(); }
                    catch
                    { }
                    try
                    {
                        // When the khai_thac permission check returns C and b_so_id_ctu is 0, the
                        // fare table is cleared so pricing runs without one.
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            if(this.b_so_id_ctu == "0")
                                b_bieu_cuoc = "";
                        }
                    }
                    catch
                    { }

                    // Commas are removed from the displayed weight before it is sent as text, e.g.
                    // 1,250 is sent as 1250; the main fare below is handled the same way.
                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit 190 the grid's customer code is replaced by the code P_HOI_MA_kh
                    // returns before pricing.
                    if (ad_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = this.P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // District flag is 1 only when the huyen cell reads exactly 1; international
                    // flag is 1 for any currency other than VND.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_loai_bp_t = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // b_loi_dv is cleared here and set to loi only in the catch below, so after
                    // this method it tells whether the pricing call threw.
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_loai_bp_t.Trim() != "")
                        {
                            string b_cuocc = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            dt_cuoc = this.P_CUOC_DV(2, b_ma_kh, b_bieu_cuoc, b_loai_bp_t, b_kluong, b_tinh, b_huyen, b_qte, "0", b_cuocc, b_gui_tu, b_ngay_ht);
                            // A one-column result is the error table from P_CUOC_DV. For unit 220
                            // the message is not shown and the method carries on with a service
                            // charge of zero; for other units the message is shown and the method
                            // returns without changing the row.
                            if (dt_cuoc.Columns.Count == 1)
                            {
                                if (ad_nsd.ma_dvi == "220")
                                { }
                                else
                                {
                                    MessageBox.Show(dt_cuoc.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // On success, the cuoc and cuoc_dtac totals from Fn_TIM_TONG are
                                // kept in b_tem_cuoc_dv and b_tem_cuoc_dv_dtac. Each result row is
                                // tagged with the parcel number and a kgia of 0 so it can be
                                // stored in b_dt_dv_cd.
                                b_cuoc = bang.Fn_TIM_TONG(dt_cuoc, "cuoc");
                                b_cuoc_dtac = bang.Fn_TIM_TONG(dt_cuoc, "cuoc_dtac");
                                b_tem_cuoc_dv = b_cuoc;
                                b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                                Cthuvien.bang.P_THEM_COL(ref dt_cuoc, "so_hieu", b_so_hieu);
                                Cthuvien.bang.P_THEM_COL(ref dt_cuoc, "kgia", "0");
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        this.b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Replaces this parcel's service rows in b_dt_dv_cd by removing old rows
                        // with the same so_hieu and then appending the new ones; if either step
                        // throws, b_dt_dv_cd becomes a copy of the new result alone.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_cuoc);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_cuoc.Copy();
                    }
                }
                else b_cuoc = 0;
                // tinh_cuoc_cod_tem runs here, before b_tem_cuoc_cod and b_tem_cuoc_cod_dtac are
                // read. Example: services 12000, COD 5000 and previously priced 3000 give a
                // cuoc_bs of 20000. With no services left, the row still gets COD plus the
                // se.dv_gt charges.
                this.tinh_cuoc_cod_tem();
                b_cuoc += b_tem_cuoc_cod + b_cuoc_cd_bsung;
                b_cuoc_dtac += b_tem_cuoc_cod_dtac + b_cuoc_dtac_cd_bsung;                
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception ex)
            { gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0; }
        }
        /// <summary>
        /// Runs the same service pricing as cuoc_bs1 for the active row, but only to set
        /// b_tem_cuoc_dv and b_tem_cuoc_dv_dtac; it writes no grid cell and leaves b_dt_dv_cd
        /// untouched. Both fields are reset to 0 first, so they stay 0 when no service remains,
        /// when the query returns its error table, or when anything throws.
        /// </summary>
        void cuoc_bs_temp()
        {
            Cthuvien.se.se_nsd ad_nsd = Cthuvien.se.Fse_KTRA();
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac = 0;
            try
            {
                double b_cuoc = 0;
                double b_cuoc_dtac = 0;
                double b_cuoc_cd_bsung = 0;
                double b_cuoc_dtac_cd_bsung = 0;
                DataTable dt_cuoc = new DataTable();
                string b_dv = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {

                        // Same removal of services already priced in se.dv_gt as in cuoc_bs1, so
                        // only services without a recorded price reach the query.
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_cd_bsung += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_dtac_cd_bsung += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (b_dv.Trim() != "")
                {
                    // Fare-table choice and query inputs match cuoc_bs1, including the khai_thac
                    // check and the unit 190 customer-code mapping.
                    string b_bieu_cuoc = "";
                    try
                    { b_bieu_cuoc = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            if (this.b_so_id_ctu == "0")
                                b_bieu_cuoc = "";
                        }
                    }
                    catch { }

                    string b_kluong = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (ad_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = this.P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_loai_bp_t = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    this.b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_loai_bp_t.Trim() != "")
                        {
                            dt_cuoc = this.P_CUOC_DV(2, b_ma_kh, b_bieu_cuoc, b_loai_bp_t, b_kluong, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_gui_tu, b_ngay_ht);
                            // There is no unit 220 exception here: any error table is shown and
                            // the temp totals keep their reset value of 0.
                            if (dt_cuoc.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_cuoc.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = bang.Fn_TIM_TONG(dt_cuoc, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt_cuoc, "cuoc_dtac");
                            b_tem_cuoc_dv = b_cuoc;
                            b_tem_cuoc_dv_dtac = b_cuoc_dtac;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                }
                else b_cuoc = 0;
            }
            catch (Exception ex)
            {
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac = 0;
            }
        }
        /// <summary>
        /// Recomputes cuoc_bs and cuoc_phat_bs for the grid row at index b_dong. COD comes from the
        /// parcel's row in se.ket_qua rather than from tinh_cuoc_cod_tem. Neither the khai_thac
        /// check nor the unit 190 customer-code mapping is applied.
        /// </summary>
        void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_cuoc = 0;
                double b_cuoc_dtac = 0;
                double b_cuoc_cod = 0;
                double b_cuoc_dtac_cod = 0;
                double b_cuoc_cd_bsung = 0;
                double b_cuoc_dtac_cd_bsung = 0;
                DataTable dt_cuoc = new DataTable();
                string b_dv = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // When the service list contains COD, its fee is cuoc_cod plus cuoc_ct from the
                // se.ket_qua row with the same so_hieu, and the partner share is built the same
                // way. COD is then removed so the query does not price it: PTT,COD,BP becomes
                // PTT,,BP and then PTT,BP. The test is a case-sensitive substring check.
                if (b_dv.Contains("COD"))
                {
                    int I_dong = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[I_dong]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[I_dong]["cuoc_ct"]);
                    b_cuoc_dtac_cod = chuyen.OBJ_N(se.ket_qua.Rows[I_dong]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[I_dong]["cuoc_ct_dtac"]);
                    b_dv = b_dv.Replace("COD", "");
                    b_dv = b_dv.Replace(",,", ",");
                }
                try
                {
                    // Services already priced in se.dv_gt are added and removed from the list
                    // exactly as in cuoc_bs1.
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cuoc_cd_bsung += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cuoc_dtac_cd_bsung += chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());                                
                            }
                        }
                        b_dv = System.Text.RegularExpressions.Regex.Replace(b_dv, ",,", ",");
                        if (b_dv.Substring(0, 1) == ",") b_dv = b_dv.Substring(1);
                    }
                }
                catch (Exception ex) { }
                if (b_dv.Trim() != "")
                {
                    string b_bieu_cuoc = "";
                    try
                    { b_bieu_cuoc = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }

                    string b_kluong = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_loai_bp_t = b_dv;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_loai_bp_t.Trim() != "")
                        {
                            // Main fare is sent as 0 here, while the active-row methods send the
                            // row's cuoc_chinh.
                            dt_cuoc = this.P_CUOC_DV(2, b_ma_kh, b_bieu_cuoc, b_loai_bp_t, b_kluong, b_tinh, b_huyen, b_qte, "0", "0", b_gui_tu, b_ngay_ht);
                            // An error table shows its message and returns before any cell of the
                            // row is written.
                            if (dt_cuoc.Columns.Count == 1)
                            {
                                MessageBox.Show(dt_cuoc.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_cuoc = bang.Fn_TIM_TONG(dt_cuoc, "cuoc");
                            b_cuoc_dtac = bang.Fn_TIM_TONG(dt_cuoc, "cuoc_dtac");
                            Cthuvien.bang.P_THEM_COL(ref dt_cuoc, "so_hieu", b_so_hieu);
                            Cthuvien.bang.P_THEM_COL(ref dt_cuoc, "kgia", "0");
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        this.b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Stores this parcel's priced rows in b_dt_dv_cd the same way as cuoc_bs1,
                        // replacing its earlier rows.
                        Cthuvien.bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        Cthuvien.bang.P_THEM_HANG(ref b_dt_dv_cd, dt_cuoc);
                    }
                    catch
                    {
                        b_dt_dv_cd = dt_cuoc.Copy();
                    }
                }
                else b_cuoc = 0;                
                // Example: services 8000, COD 4000 and se.dv_gt charges 2000 give cuoc_bs 14000
                // for the row.
                b_cuoc += b_cuoc_cod + b_cuoc_cd_bsung;
                b_cuoc_dtac += b_cuoc_dtac_cod + b_cuoc_dtac_cd_bsung;                
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_cuoc;
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_cuoc_dtac;
            }
            catch (Exception ex)
            {
                // Any exception sets the row's cuoc_bs to 0 and leaves cuoc_phat_bs as it was.
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;
            }
        }
        /// <summary>
        /// Builds the totals of the active row from its cuoc_chinh, cuoc_hx, cuoc_phat, cuoc_bs,
        /// cuoc_cod and cuoc_ct cells, then writes tong_cuoc, cuoc_phat, p_phi, vat, dthu and
        /// dthu_qd. Cells that do not parse count as 0 through chuyen_double.
        /// </summary>
        void tong_cuoc1()
        {
                try
                {
                    Cthuvien.se.se_nsd ad_nsd = Cthuvien.se.Fse_KTRA();
                    double b_cuoc_c = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                    double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                    // b_cuoc is main fare less cuoc_hx and is read only when the surcharge falls
                    // to the district rule further down.
                    double b_cuoc= b_cuoc_c - b_cuoc_hx;
                    double b_cuoc_dtac = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                    double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                    string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    string b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
                    // The COD fee used to shrink the surcharge base is cuoc_cod plus cuoc_ct, read
                    // from the row cells rather than from se.ket_qua.
                    double b_cuoc_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                    double b_cuoc_va_bs = b_cuoc_c + b_cuoc_bs;
                    double b_cuoc_phat = b_cuoc_dtac;
                    double b_phu_phi_qte = 0;
                    double b_cuoc_vat2 = 0;
                    double b_tl_vat2 = 0;
                    string b_ma_bieu = P_HOI_BCUOC(b_ma_kh);
                    // P_HOI_PPNL runs before b_phu_phi, the surcharge percentage, is first read
                    // below.
                    P_HOI_PPNL();
                    // The surcharge is a percentage of main fare plus extras, rounded to whole
                    // units with halves away from zero. It applies when ppnl_dv returns C, for
                    // unit 210 with one of the listed fare codes, or for unit 400 with C1HT. COD
                    // is left out of the base unless ppnl_cod returns C. Example: main 40000,
                    // extras 15000 of which COD is 5000, rate 20: 11000 with COD, 10000 without.
                    if (lenh.FQL_KTRA("ppnl_dv") == "C")
                    {
                        if (lenh.FQL_KTRA("ppnl_cod") == "C")
                            b_phu_phi_qte = Math.Round(b_cuoc_va_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        else
                            b_phu_phi_qte = Math.Round((b_cuoc_va_bs - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        if (ad_nsd.ma_dvi == "210" & (
                        (P_HOI_BCUOC(b_ma_kh) == "SSD0017")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD2000")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD2005")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD2010")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD2015")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD2020")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD2025")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD0017")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD0517")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD1017")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD1517")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD3019ACB")
                        | (P_HOI_BCUOC(b_ma_kh) == "SATRAFOOD")
                        | (P_HOI_BCUOC(b_ma_kh) == "SD3019."))) // bổ sung phu phi cho bieu cuc 210
                        {
                            // Reaching this block needs unit 210 and a matching fare code. Because
                            // & and | do not short-circuit, all fourteen comparisons above are
                            // evaluated, each with its own P_HOI_BCUOC lookup.
                            if (lenh.FQL_KTRA("ppnl_cod") == "C")
                                b_phu_phi_qte = Math.Round(b_cuoc_va_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            else
                                b_phu_phi_qte = Math.Round((b_cuoc_va_bs - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                        }
                        else
                            if (ad_nsd.ma_dvi == "400" & P_HOI_BCUOC(b_ma_kh) == "C1HT") // bổ sung phu phi CNL cho bieu cuc 400
                            {
                                // Unit 400 with fare code C1HT uses the same COD-dependent rule.
                                if (lenh.FQL_KTRA("ppnl_cod") == "C")
                                    b_phu_phi_qte = Math.Round(b_cuoc_va_bs * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                                else
                                    b_phu_phi_qte = Math.Round((b_cuoc_va_bs - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                            } else
                    {
                        // The remaining cases use Math.Round without a mode, which rounds halves
                        // to even: base 50025 at rate 10 gives 5002.5 and becomes 5002, where the
                        // branches above would give 5003. When ppnl_hx returns C the base is the
                        // main fare. Otherwise the base is main fare less cuoc_hx only when huyen
                        // reads 1.
                        if (lenh.FQL_KTRA("ppnl_hx") == "C")
                        {
                            b_phu_phi_qte = Math.Round(b_cuoc_c * b_phu_phi / 100);
                        }
                        else
                        {
                            if (b_huyen == "1")
                                b_phu_phi_qte = Math.Round((b_cuoc) * b_phu_phi / 100);
                            else
                                b_phu_phi_qte = Math.Round(b_cuoc_c * b_phu_phi / 100);
                        }
                    }

                    // The VAT rate follows the transaction date from ngay_nh, turned into a number
                    // by CNG_SO: below the threshold it is 10, otherwise 8. b_vat and b_vat_dv are
                    // form fields and are overwritten on every call.
                    if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                    {
                        b_vat = 10;
                        b_vat_dv = 10;
                    }
                    else
                    {
                        b_vat = 8;
                        b_vat_dv = 8;
                    }

                    b_tl_vat2 = b_vat / 100;
                    // For VND, VAT is (main + extras + surcharge) times b_tl_vat2, rounded to 3
                    // decimals; with a fraction of 0.08, a base of 66000 gives 5280. Since b_vat
                    // and b_vat_dv were just set to 10 or 8, the multiply branch is the one taken.
                    if (ma_nt.Text == "VND")
                    {
                        if (b_vat > 0)
                        {
                            if (b_vat_dv == 0)
                                b_cuoc_vat2 = Math.Round((b_cuoc_c + b_phu_phi_qte) * b_tl_vat2, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_tl_vat2), 3, MidpointRounding.AwayFromZero);
                            else
                                b_cuoc_vat2 = Math.Round((b_cuoc_va_bs + b_phu_phi_qte) * b_tl_vat2, 3, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_cuoc_vat2 = Math.Round((b_cuoc_va_bs + b_phu_phi_qte) / (10 + b_tl_vat2), 3, MidpointRounding.AwayFromZero);
                        }
                    }
                    else
                    {
                        // Other currencies recompute the surcharge as a plain percentage of main
                        // fare plus extras, rounded to 3 decimals, replacing whatever the rules
                        // above chose; 12.5 at rate 20 gives 2.5. VAT is then rounded to 4
                        // decimals.
                        b_phu_phi_qte = Math.Round(b_cuoc_va_bs * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                        if (b_vat > 0)
                        {
                            b_cuoc_vat2 = Math.Round((b_cuoc_va_bs + b_phu_phi_qte) * b_tl_vat2, 4, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            b_cuoc_vat2 = Math.Round((b_cuoc_va_bs + b_phu_phi_qte) / (10 + (b_tl_vat2 / 100)), 3, MidpointRounding.AwayFromZero);
                        }
                    }

                    // Revenue is main fare plus extras plus surcharge, with the VAT amount added
                    // on top when the rates are non-zero.
                    double b_dthu = b_cuoc_va_bs + b_phu_phi_qte;
                    if (b_vat > 0)
                    {
                        if (b_vat_dv > 0)
                            b_dthu += b_cuoc_vat2;
                        else
                            b_dthu = b_cuoc_c + Math.Round(b_cuoc_bs / (10 + b_tl_vat2 * 10) * 10,0, MidpointRounding.AwayFromZero) + b_phu_phi_qte + b_cuoc_vat2;
                    }

                    // With chk_vat unchecked no VAT is charged: vat becomes 0 and revenue falls
                    // back to main fare plus extras plus surcharge. The inner division by one plus
                    // the rate runs only when b_vat is 0.
                    if (!chk_vat.Checked)
                    {
                        if (b_vat == 0)
                        {
                            b_cuoc_c = Math.Round((b_cuoc_c / (1 + b_tl_vat2)),0, MidpointRounding.AwayFromZero);
                            b_cuoc_bs = Math.Round((b_cuoc_bs / (1 + b_tl_vat2)), 0, MidpointRounding.AwayFromZero);
                            b_cuoc_va_bs = b_cuoc_c + b_cuoc_bs;
                            b_phu_phi_qte = Math.Round((b_phu_phi_qte / (1 + b_tl_vat2)), 0, MidpointRounding.AwayFromZero);
                        }
                        b_cuoc_vat2 = 0;
                        b_dthu = b_cuoc_va_bs + b_phu_phi_qte;
                    }

                    // tong_cuoc never includes VAT; dthu includes it when it is charged.
                    gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_va_bs + b_phu_phi_qte;

                    gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat;
                    gr_lke.ActiveRow.Cells["p_phi"].Value = b_phu_phi_qte;
                    gr_lke.ActiveRow.Cells["vat"].Value = b_cuoc_vat2;
                    gr_lke.ActiveRow.Cells["dthu"].Value = b_dthu;
                    // Only USD lines are converted, at rate b_tg rounded to whole units, so 12.5
                    // at 23000 gives 287500; VND and any other currency copy dthu unchanged.
                    if (ma_nt.Text == "USD")
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_dthu;
                    }
                }
                catch (Exception ex)
                {
                    // On any failure tong_cuoc is blanked and the other total cells keep their
                    // previous values.
                    gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
                }            
        }

        /// <summary>
        /// Row-index form of tong_cuoc1 for row b_dong. It takes COD from se.ket_qua and has no
        /// cuoc_hx or unit-specific fare-code rules. It reads b_phu_phi as the field already
        /// stands, since it does not call P_HOI_PPNL.
        /// </summary>
        void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_c = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_dtac = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_cuoc_cod = 0; 
                double b_cuoc_dtac_cod = 0;                
                try{
                    // If the se.ket_qua lookup or reading its values throws, the empty catch
                    // leaves the COD fee at 0.
                    int I_dong = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cuoc_cod = chuyen.OBJ_N(se.ket_qua.Rows[I_dong]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[I_dong]["cuoc_ct"].ToString());
                }
                catch { }
                double b_cuoc = b_cuoc_c + b_cuoc_bs;
                double b_cuoc_phat = b_cuoc_dtac;
                double b_dthu = 0;
                double b_phu_phi_qte = 0;
                // Same COD-dependent surcharge as tong_cuoc1 when ppnl_dv returns C; otherwise a
                // percentage of the main fare alone, with halves rounded to even.
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                        b_phu_phi_qte = Math.Round(b_cuoc * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    else
                        b_phu_phi_qte = Math.Round((b_cuoc - b_cuoc_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                    b_phu_phi_qte = Math.Round((b_cuoc_c) * b_phu_phi / 100);

                // Same date-based rate choice as tong_cuoc1, again overwriting the shared b_vat
                // and b_vat_dv fields.
                if (Cthuvien.chuyen.CNG_SO(ngay_nh.Text) < 20230700)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                double b_tl_vat = b_vat / 100;
                double b_cuoc_vat = 0;
                // VAT, the non-VND surcharge recomputation, revenue and the chk_vat override
                // follow tong_cuoc1 step by step, with b_cuoc here being main fare plus extras.
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            b_cuoc_vat = Math.Round((b_cuoc_c + b_phu_phi_qte) * b_tl_vat, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_tl_vat), 3, MidpointRounding.AwayFromZero);
                        else
                            b_cuoc_vat = Math.Round((b_cuoc + b_phu_phi_qte) * b_tl_vat, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_cuoc_vat = Math.Round((b_cuoc + b_phu_phi_qte) / (10 + b_tl_vat), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_phu_phi_qte = Math.Round(b_cuoc * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_cuoc_vat = Math.Round((b_cuoc + b_phu_phi_qte) * b_tl_vat, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_cuoc_vat = Math.Round((b_cuoc + b_phu_phi_qte) / (10 + (b_tl_vat / 100)), 3, MidpointRounding.AwayFromZero);
                    }
                }

                b_dthu = b_cuoc + b_phu_phi_qte;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        b_dthu += b_cuoc_vat;
                    else
                        b_dthu = b_cuoc_c + Math.Round(b_cuoc_bs / (10 + b_tl_vat * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_phu_phi_qte + b_cuoc_vat;
                }

                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        b_cuoc_c = Math.Round((b_cuoc_c / (1 + b_tl_vat)), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round((b_cuoc_bs / (1 + b_tl_vat)), 0, MidpointRounding.AwayFromZero);
                        b_cuoc = b_cuoc_c + b_cuoc_bs;
                        b_phu_phi_qte = Math.Round((b_phu_phi_qte / (1 + b_tl_vat)), 0, MidpointRounding.AwayFromZero);
                    }
                    b_cuoc_vat = 0;
                    b_dthu = b_cuoc + b_phu_phi_qte;
                }


                // Writes the same six cells as tong_cuoc1; USD revenue is converted at b_tg and
                // every other currency is copied.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc + b_phu_phi_qte;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_phu_phi_qte;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_cuoc_vat;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_dthu;

                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_dthu * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_dthu;
                }
            }
            catch (Exception ex)
            {
                // On failure only tong_cuoc of that row is blanked.
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Parses text as a number and drops the fraction by flooring, so 12.7 gives 12 and -1.2
        /// gives -2. Text that does not parse, null, or a value outside the int range yields 0.
        /// </summary>
        int chuyen_int(string b_bien)
        {
            int b_bien_k;
            try
            {
                b_bien_k = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch
            {
                b_bien_k = 0;
            }
            return b_bien_k;
        }
        /// <summary>
        /// Parses text as a double, returning 0 for null, empty or unparseable text; the total
        /// methods read grid cells through this, so a blank cell counts as 0.
        /// </summary>
        double chuyen_double(string b_bien)
        {
            double b_bien_k;
            try
            {
                b_bien_k = double.Parse(b_bien);
            }
            catch
            {
                b_bien_k = 0;
            }
            return b_bien_k;
        }
    }
}
