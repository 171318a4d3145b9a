/*
 * Works out the per-shipment charges in the grid gr_lke, plus a few lookup and parse helpers. The
 * charges are the supplemental service charge, the fuel surcharge p_phi, VAT and the revenue
 * totals. cuoc_bs1 and cuoc_bs_dong start from a row's vung_sau code list and drop the codes
 * already priced in se.dv_gt. cuoc_bs_dong also drops a COD entry, priced from se.ket_qua. They
 * price the remaining codes through P_CUOC_DV, write cuoc_bs and cuoc_phat_bs, and merge the
 * priced rows into the shared table b_dt_dv_cd. tong_cuoc1 and tong_cuoc_dong read cuoc_chinh and
 * cuoc_bs back from the row, so the supplemental step for a row must run first for its totals to
 * include it. cuoc_bs_temp prices the same list but only fills the fields b_tem_cuoc_dv and
 * b_tem_cuoc_dv_dtac.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;
using System.Data;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGridExcelExport;
using DevComponents.DotNetBar.Controls;
using System.Text.RegularExpressions;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : fnhap
    {
        /// <summary>
        /// Returns the ten_tat value from the se.b_dt_ma_kh row whose ma column equals b_ma_kh. The
        /// row is located by bang.Fi_TIM_ROW.
        /// </summary>
        private string P_HOI_TEN_TAT(string b_ma_kh)
        {
            return se.b_dt_ma_kh.Rows[bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", b_ma_kh)]["ten_tat"].ToString();
        }
        /// <summary>
        /// Gets the main-charge rows by passing the ten arguments, in this order, to dbsql.Fdt_LKE
        /// with the name CPN_GTRI_CUOC_CHINH_1. Any exception is shown in a message box and the
        /// empty table created below is returned, so callers must cope with a table that has no
        /// columns.
        /// </summary>
        private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac,
                                            string b_loai_bp, string b_kl, string b_tinh, int b_huyen,
                                            int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            // The array order fixes the position each value takes in the query, so it must follow
            // the argument list exactly.
            object[] v = new object[] { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl,
                                                                b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht};
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(v, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return b_dt;
            
        }
        /// <summary>
        /// Gets the priced rows for the comma-separated service list b_dv through
        /// CPN_GTRI_CUOC_DV_1. Unlike P_CUOC_CHINH, a failure comes back inside the result: the
        /// table gets one column, loi, holding the exception message. That is why every caller
        /// tests Columns.Count == 1 and reads Rows[0]["loi"].
        /// </summary>
        private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_dv, string b_kl, string b_tinh, int b_huyen,
                                            int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
        {
            object[] v = new object[] { 2,b_ma_kh, b_ma_dtac, b_dv, b_kl,
                                                                b_tinh, b_huyen, b_qte, b_kgia, b_cchinh,b_noi_gui};
            DataTable b_dt = new DataTable();
            se.se_nsd v_nsd= se.Fse_KTRA();
            try
            {
                // A blank or whitespace-only service list skips the query, and a table with no
                // columns is returned.
                if (b_dv.Trim() != "")
                {
                    object[] v_dv = new object[] { 2 ,b_ma_kh, b_ma_dtac, b_dv, b_kl,
                                                                b_tinh, b_huyen, b_qte, b_kgia, b_cchinh,b_noi_gui,b_ngay_ht};
                    b_dt = dbsql.Fdt_LKE(v, "CPN_GTRI_CUOC_DV_1");
                }
            }
            catch (Exception ex)
            {
                // Builds the error table: a single loi column and a single row carrying the
                // message.
                b_dt.Columns.Add("loi");
                b_dt.Rows.Add();
                b_dt.Rows[0][0] = ex.Message;
            }
            return b_dt;
        }
        /// <summary>
        /// Recomputes the supplemental charge of the active grid row. Codes already listed in
        /// se.dv_gt for the same so_hieu are summed from their cuoc and cuoc_dtac columns and taken
        /// out of vung_sau. The remaining codes are priced by P_CUOC_DV against the row's
        /// cuoc_chinh. The final cells also add the COD amounts that tinh_cuoc_cod_tem leaves in
        /// b_tem_cuoc_cod and b_tem_cuoc_cod_dtac.
        /// </summary>
        private void cuoc_bs1()
        {
            try
            {
                se.se_nsd v_nsd = se.Fse_KTRA();
                // b_tong and b_tong_dtac hold the priced-service sums; b_cod and b_cod_dtac hold
                // the amounts already known from se.dv_gt.
                double b_tong = 0, b_tong_dtac = 0,b_cod=0,b_cod_dtac=0;
                System.Data.DataTable b_dt = new System.Data.DataTable();
                //Cap nhat cuoc phat sinh
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cod = b_cod + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                // Regex.Replace treats each ma as a pattern and removes every
                                // match. Example: "COD,BP,PTT" with a se.dv_gt row whose ma is BP
                                // becomes "COD,,PTT".
                                b_vung_sau = Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cod_dtac = b_cod_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        // Closes the gap left by a removed code, so "COD,,PTT" becomes "COD,PTT".
                        // A code removed from the front leaves a leading comma, which the next
                        // line strips.
                        b_vung_sau = Regex.Replace(b_vung_sau, ",,", ",");
                        // If every code was removed the string is empty and Substring throws. The
                        // empty catch then leaves b_vung_sau as the empty string, so no pricing
                        // runs.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }

                }
                catch (Exception) { };
                // An empty remaining list leaves b_tong at 0, and cuoc_bs then holds only the COD
                // and se.dv_gt amounts.
                if (b_vung_sau.Trim() != "")
                {
                    string b_loai = "";
                    // With no selection this throws and b_loai stays empty.
                    try { b_loai = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }
                    try 
                    { 
                        // b_loai is passed to P_CUOC_DV as b_ma_dtac. It is cleared when the
                        // khai_thac setting is C and b_so_id_ctu is "0".
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu=="0") 
                        { 
                            b_loai = ""; 
                        } 
                    }
                    catch { }
                    // Separators are stripped so the weight reaches the query as plain digits,
                    // e.g. "1,250" becomes "1250".
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    // For unit 190 the grid's ma_kh value is first mapped through P_HOI_MA_kh.
                    if (v_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    int b_huyen = 0;
                    // huyen is 1 only when the cell text is exactly "1"; any other text prices as
                    // 0.
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_vung = b_vung_sau;
                    // Any currency text other than VND sets b_qte to 1.
                    if (ma_nt.Text != "VND") b_qte = 1;
                    // Cleared here and set to "loi" only if pricing throws, so it reflects just
                    // this run.
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung.Trim() != "")
                        {
                            string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_loai, b_vung, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_gui_tu, b_ngay_ht);

                            // A single column means P_CUOC_DV returned its loi error table.
                            if (b_dt.Columns.Count == 1)
                            {
                                // For unit 220 the message is not shown, and the method goes on to
                                // the merge and the totals with the error table.
                                if (v_nsd.ma_dvi=="220"){
                                }
                                else
                                {
                                    MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                            }
                            else
                            {
                                // The cuoc and cuoc_dtac totals over all returned rows become the
                                // two supplemental sums, also kept in the shared b_tem_cuoc_dv
                                // fields.
                                b_tong = bang.Fn_TIM_TONG(b_dt, "cuoc");
                                b_tong_dtac = bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                                b_tem_cuoc_dv = b_tong;
                                b_tem_cuoc_dv_dtac = b_tong_dtac;
                                // Tags every priced row with this so_hieu and kgia "0" before the
                                // rows are merged into b_dt_dv_cd.
                                bang.P_THEM_COL(ref b_dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_dt, "kgia", "0");
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception here returns before cuoc_bs is written, so the cells keep
                        // their old values and b_loi_dv is "loi".
                        MessageBox.Show(ex.Message);
                        b_loi_dv = "loi";
                        return;
                    }
                    try
                    {
                        // Calls P_BO_HANG on b_dt_dv_cd for this so_hieu, then adds b_dt's rows
                        // with P_THEM_HANG. If either call throws, b_dt_dv_cd is replaced by a
                        // copy of b_dt.
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt.Copy();
                    }
                    
                }
                else
                    b_tong = 0;
                // Must run before the next two lines so that the b_tem_cuoc_cod fields they read
                // are current.
                tinh_cuoc_cod_tem();
                // Total = priced services + COD from tinh_cuoc_cod_tem + se.dv_gt amounts, e.g.
                // 30000 + 15000 + 5000 = 50000.
                b_tong = b_tong + b_tem_cuoc_cod + b_cod;
                b_tong_dtac = b_tong_dtac + b_tem_cuoc_cod_dtac + b_cod_dtac;
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = b_tong;                
                gr_lke.ActiveRow.Cells["cuoc_phat_bs"].Value = b_tong_dtac;
                
            }
            catch (Exception ex)
            {
                // On any failure only cuoc_bs is reset to 0; cuoc_phat_bs keeps its previous
                // value.
                gr_lke.ActiveRow.Cells["cuoc_bs"].Value = 0;                                
            }

        }
        /// <summary>
        /// Prices the active row's remaining services the same way cuoc_bs1 does, but writes
        /// nothing to the grid or to b_dt_dv_cd. It only sets b_tem_cuoc_dv and b_tem_cuoc_dv_dtac.
        /// </summary>
        private void cuoc_bs_temp()
        {
            se.se_nsd v_nsd = se.Fse_KTRA();
            // Resetting first means every early return or failure leaves both fields at 0, not a
            // previous shipment's sums.
            b_tem_cuoc_dv = 0;
            b_tem_cuoc_dv_dtac =0 ;
            try
            {
                double b_tong = 0, b_tong_dtac = 0, b_cod = 0, b_cod_dtac = 0;
                System.Data.DataTable b_dt = new System.Data.DataTable();
                //Cap nhat cuoc phat sinh
                string b_vung_sau = gr_lke.ActiveRow.Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cod = b_cod + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cod_dtac = b_cod_dtac + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = Regex.Replace(b_vung_sau, ",,", ",");
                        // As in cuoc_bs1, a list emptied by the removals makes Substring throw and
                        // stays empty.
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }

                }
                catch (Exception) { };
                if (b_vung_sau.Trim() != "")
                {
                    string b_loai = "";
                    try { b_loai = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }
                    try
                    {
                        if (lenh.FQL_KTRA("khai_thac") == "C" && b_so_id_ctu == "0")
                        {
                            b_loai = "";
                        }
                    }
                    catch { }
                    string b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace(",", "");

                    string b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
                    if (v_nsd.ma_dvi == "190")
                    {
                        b_ma_kh = P_HOI_MA_kh(b_ma_kh);
                    }
                    string b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
                    string b_cuoc_chinh = gr_lke.ActiveRow.Cells["cuoc_chinh"].Text.Replace(",", "");
                    int b_huyen = 0;
                    if (gr_lke.ActiveRow.Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_vung = b_vung_sau;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int  b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text);
                    try
                    {
                        if (b_vung.Trim() != "")
                        {
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_loai, b_vung, b_kl, b_tinh, b_huyen, b_qte, "0", b_cuoc_chinh, b_gui_tu, b_ngay_ht);

                            // Unlike cuoc_bs1, the error is shown for every unit, and both fields
                            // stay at 0.
                            if (b_dt.Columns.Count == 1)
                            {
                                MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                return;
                            }
                            b_tong = bang.Fn_TIM_TONG(b_dt, "cuoc");
                            b_tong_dtac = bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                            b_tem_cuoc_dv =  b_tong ;
                            b_tem_cuoc_dv_dtac = b_tong_dtac;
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
                    b_tong = 0;                
            }
            catch (Exception ex)
            {
                // Any unexpected failure also leaves both fields at 0.
                b_tem_cuoc_dv = 0;
                b_tem_cuoc_dv_dtac =0;                
            }
        }
        /// <summary>
        /// Same supplemental calculation for the grid row at index b_dong, with three differences.
        /// A COD code in vung_sau is priced from the shipment's se.ket_qua row. The query gets "0"
        /// as main charge. No unit-specific or khai_thac rules apply.
        /// </summary>
        private void cuoc_bs_dong(int b_dong)
        {
            try
            {
                double b_tong = 0, b_tong_dtac = 0;
                double b_cod_phat_sinh = 0, b_cod_dtac_phat_sinh = 0, b_cod_ds = 0, b_cod_dtac_ds = 0;
                System.Data.DataTable b_dt = new System.Data.DataTable();                
                string b_vung_sau = gr_lke.Rows[b_dong].Cells["vung_sau"].Text;
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                // Contains is a substring test, so any code text containing COD enters this
                // branch.
                if (b_vung_sau.Contains("COD"))
                {//COD phat sinh
                    // Both sides of the COD amount come from the se.ket_qua row for this so_hieu:
                    // cuoc_cod plus cuoc_ct, and cuoc_cod_dtac plus cuoc_ct_dtac.
                    int b_i = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cod_phat_sinh = chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_cod"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_ct"]);
                    b_cod_dtac_phat_sinh = chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_cod_dtac"]) + chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_ct_dtac"]);
                    // Example: "BP,COD,PTT" becomes "BP,,PTT" and then "BP,PTT". A leading COD
                    // leaves a leading comma, which is stripped only by the se.dv_gt block below,
                    // and only when that table has rows.
                    b_vung_sau = b_vung_sau.Replace("COD", "");
                    b_vung_sau = b_vung_sau.Replace(",,", ",");
                }
                try
                {
                    if (se.dv_gt.Rows.Count > 0)
                    {
                        for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                        {
                            if (se.dv_gt.Rows[i]["so_hieu"].ToString() == b_so_hieu)
                            {
                                b_cod_ds = b_cod_ds + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc"].ToString());
                                b_vung_sau = Regex.Replace(b_vung_sau, se.dv_gt.Rows[i]["ma"].ToString(), "");
                                b_cod_dtac_ds = b_cod_dtac_ds + chuyen.OBJ_N(se.dv_gt.Rows[i]["cuoc_dtac"].ToString());
                            }
                        }
                        b_vung_sau = Regex.Replace(b_vung_sau, ",,", ",");
                        if (b_vung_sau.Substring(0, 1) == ",") b_vung_sau = b_vung_sau.Substring(1);
                    }

                }
                catch (Exception) { };
                if (b_vung_sau.Trim() != "")
                {
                    string b_loai = "";
                    try { b_loai = ma_bcuoc.SelectedValue.ToString(); }
                    catch { }                    
                    string b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace(",", "");
                    string b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
                    string b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
                    int b_huyen = 0;
                    if (gr_lke.Rows[b_dong].Cells["huyen"].Text == "1") b_huyen = 1;
                    int b_qte = 0;
                    string b_vung = b_vung_sau;
                    if (ma_nt.Text != "VND") b_qte = 1;
                    b_loi_dv = "";
                    string b_gui_tu = tinh_gui.Text;
                    int b_ngay_ht = chuyen.CNG_SO(ngay_nh.Text); 
                    try
                    {
                        if (b_vung.Trim() != "")
                        {
                            // The main charge is passed as "0" here, whereas cuoc_bs1 passes the
                            // row's cuoc_chinh.
                            b_dt = P_CUOC_DV(2, b_ma_kh, b_loai, b_vung, b_kl, b_tinh, b_huyen, b_qte, "0", "0", b_gui_tu, b_ngay_ht);
                            
                                if (b_dt.Columns.Count == 1)
                                {
                                    MessageBox.Show(b_dt.Rows[0]["loi"].ToString());
                                    return;
                                }
                                b_tong = bang.Fn_TIM_TONG(b_dt, "cuoc");;
                                b_tong_dtac = bang.Fn_TIM_TONG(b_dt, "cuoc_dtac");
                                bang.P_THEM_COL(ref b_dt, "so_hieu", b_so_hieu);
                                bang.P_THEM_COL(ref b_dt, "kgia", "0");
                            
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
                        bang.P_BO_HANG(ref b_dt_dv_cd, "so_hieu", b_so_hieu);
                        bang.P_THEM_HANG(ref b_dt_dv_cd, b_dt);
                    }
                    catch
                    {
                        b_dt_dv_cd = b_dt.Copy();
                    }
                }
                else
                    b_tong = 0;

                // Total = priced services + COD from se.ket_qua + se.dv_gt amounts, e.g. 30000 +
                // 12000 + 0 = 42000.
                b_tong = b_tong + b_cod_phat_sinh + b_cod_ds;
                b_tong_dtac = b_tong_dtac + b_cod_dtac_phat_sinh + b_cod_dtac_ds;
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = b_tong;                
                gr_lke.Rows[b_dong].Cells["cuoc_phat_bs"].Value = b_tong_dtac;
                
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["cuoc_bs"].Value = 0;                                
            }

        }
        /// <summary>
        /// Derives the active row's p_phi, vat, tong_cuoc, dthu and dthu_qd cells from cuoc_chinh,
        /// cuoc_hx, cuoc_bs and the COD cells. The surcharge rule depends on the ppnl_dv, ppnl_cod
        /// and ppnl_hx settings read through lenh.FQL_KTRA. The VAT rate depends on ngay_nh, and
        /// the method also sets the shared fields b_vat and b_vat_dv.
        /// </summary>
        private void tong_cuoc1()
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_chinh"].Text);
                double b_cuoc_hx = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_hx"].Text);
                // Main charge minus cuoc_hx; this is the surcharge base for rows whose huyen is
                // "1".
                double b_cuoc_chinh_co_hx = b_cuoc_chinh - b_cuoc_hx;
                double b_cuoc_phat = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.ActiveRow.Cells["so_hieu"].Text;
                string b_loai_bp = gr_lke.ActiveRow.Cells["huyen"].Text;//b_huyen
                double b_tong_t1 = 0;
                double b_cuoc_t1 = b_cuoc_chinh + b_cuoc_bs;
                // COD amount (cuoc_cod + cuoc_ct), taken out of the surcharge base when ppnl_cod
                // is not C.
                double b_cod = chuyen_double(gr_lke.ActiveRow.Cells["cuoc_cod"].Text) + chuyen_double(gr_lke.ActiveRow.Cells["cuoc_ct"].Text);
                double b_cuoc_cod = b_cuoc_chinh + b_cuoc_bs;
                double b_cuoc_phat_cod = b_cuoc_phat;
                double b_tong_pp = 0;
                double b_p_phi = 0, b_vat_t1 = 0, b_vat_t2 = 0;
                // Called before b_phu_phi is read in the branches below.
                P_HOI_PPNL();
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        // Surcharge on main plus supplemental charge, rounded to whole units with
                        // halves away from zero. E.g. 120000 at 5 gives 6000; 2250 at 5 gives
                        // 112.5, which becomes 113.
                        b_p_phi = Math.Round(b_cuoc_t1 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi = Math.Round((b_cuoc_t1 - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (lenh.FQL_KTRA("ppnl_hx") == "C")
                    {
                        // Math.Round without a mode rounds halves to even, so 112.5 becomes 112,
                        // unlike the ppnl_dv branch.
                        b_p_phi = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                    else
                    {
                        if (b_loai_bp == "1")
                        {
                            b_p_phi = Math.Round(b_cuoc_chinh_co_hx * b_phu_phi / 100);
                        }
                        else
                            b_p_phi = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                    }
                }
                // The numeric form of ngay_nh is compared with a fixed threshold: below it both
                // rates are 10, otherwise both are 8.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700) { b_vat = 10;b_vat_dv=10; }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                // The rate as a fraction, used for all VAT amounts below.
                b_vat_t1 = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    // For VND with a positive rate the VAT is on main + supplemental + surcharge,
                    // to 3 decimals. With b_vat_t1 at 0.08, a base of 132000 gives 10560.
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0) b_vat_t2 = Math.Round((b_cuoc_chinh + b_p_phi) * b_vat_t1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_vat_t1 * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) * b_vat_t1, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) / (10 + b_vat_t1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    // For other currencies the surcharge is always recomputed on main plus
                    // supplemental charge, to 3 decimals, replacing whichever rule chose it above.
                    b_p_phi = Math.Round(b_cuoc_t1 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        // Non-VND VAT keeps 4 decimals.
                        b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) * b_vat_t1, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) / (10 + b_vat_t1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                // b_tong_t1 is the pre-VAT total; b_ttoan1 starts from it and becomes the amount
                // due once VAT is added.
                b_tong_t1 = b_cuoc_t1 + b_p_phi;
                double b_ttoan1 = b_tong_t1;
                if (b_vat > 0)
                {
                    // E.g. 132000 + 10560 = 142560.
                    if (b_vat_dv > 0) b_ttoan1 = b_ttoan1 + b_vat_t2;
                    else
                        b_ttoan1 = b_cuoc_chinh + Math.Round(b_cuoc_bs / (10 + b_vat_t1 * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_p_phi + b_vat_t2;
                }
                // With chk_vat unchecked the row is billed without VAT: vat becomes 0 and dthu
                // equals tong_cuoc.
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        // When b_vat is 0, the charges are divided by 1 + rate and rounded to
                        // whole units.
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / (1 + b_vat_t1), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / (1 + b_vat_t1), 0, MidpointRounding.AwayFromZero);
                        b_cuoc_t1 = b_cuoc_chinh + b_cuoc_bs;
                        b_p_phi = Math.Round(b_p_phi / (1 + b_vat_t1), 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat_t2 = 0;
                    b_ttoan1 = b_cuoc_t1 + b_p_phi;
                }
                // tong_cuoc is always the pre-VAT figure, even when dthu includes VAT.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = b_cuoc_t1 + b_p_phi;
                gr_lke.ActiveRow.Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.ActiveRow.Cells["p_phi"].Value = b_p_phi;
                gr_lke.ActiveRow.Cells["vat"].Value = b_vat_t2;
                gr_lke.ActiveRow.Cells["dthu"].Value = b_ttoan1;
                
                if (ma_nt.Text == "USD")
                {
                    // USD revenue is multiplied by b_tg and rounded to whole units, e.g. 100.5 *
                    // 24000 = 2412000. Other currencies copy dthu unchanged.
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = Math.Round(b_ttoan1 * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.ActiveRow.Cells["dthu_qd"].Value = b_ttoan1;
                }
            }
            catch (Exception ex)
            {
                // On failure only tong_cuoc is blanked; the other cells keep their earlier values.
                gr_lke.ActiveRow.Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Computes the same totals as tong_cuoc1 for row b_dong, with these differences. The COD
        /// amount comes from the shipment's se.ket_qua row, not the grid cells. P_HOI_PPNL is not
        /// called, so the current b_phu_phi is used. Without ppnl_dv the surcharge is always on
        /// cuoc_chinh. The no-VAT back-out divides by a fixed 1.1.
        /// </summary>
        private void tong_cuoc_dong(int b_dong)
        {
            try
            {
                double b_cuoc_chinh = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Text);
                double b_cuoc_phat = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_phat"].Text);
                double b_cuoc_bs = chuyen_double(gr_lke.Rows[b_dong].Cells["cuoc_bs"].Text);
                string b_so_hieu = gr_lke.Rows[b_dong].Cells["so_hieu"].Text;
                double b_tong_t1 = 0;
                double b_cuoc_t1 = b_cuoc_chinh + b_cuoc_bs;
                double b_cod = 0;
                // A failed se.ket_qua lookup is swallowed and b_cod stays 0, so the whole charge
                // is surcharged even when ppnl_cod is not C.
                try
                {
                    int b_i = bang.Fi_TIM_ROW(se.ket_qua, "so_hieu", b_so_hieu);
                    b_cod = chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_cod"].ToString()) + chuyen.OBJ_N(se.ket_qua.Rows[b_i]["cuoc_ct"].ToString());
                }
                catch { }
                double b_cuoc_cod = b_cuoc_chinh + b_cuoc_bs;
                double b_cuoc_phat_cod = b_cuoc_phat;
                double b_tong_pp = 0;
                double b_p_phi = 0, b_vat_t1 = 0, b_vat_t2 = 0;
                //phu thu nhien lieu
                if (lenh.FQL_KTRA("ppnl_dv") == "C")
                {
                    if (lenh.FQL_KTRA("ppnl_cod") == "C")
                    {
                        b_p_phi = Math.Round(b_cuoc_t1 * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        b_p_phi = Math.Round((b_cuoc_t1 - b_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Halves round to even here, e.g. 112.5 becomes 112.
                    b_p_phi = Math.Round(b_cuoc_chinh * b_phu_phi / 100);
                }
                // Same threshold test as in tong_cuoc1: 10 below it, 8 otherwise.
                if (chuyen.CNG_SO(ngay_nh.Text) < 20230700) { b_vat = 10;b_vat_dv = 10; }
                else { b_vat = 8; b_vat_dv = 8; }
                b_vat_t1 = b_vat / 100;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0) b_vat_t2 = Math.Round((b_cuoc_chinh + b_p_phi) * b_vat_t1, 3, MidpointRounding.AwayFromZero) + Math.Round(b_cuoc_bs / (10 + b_vat_t1 * 10), 3, MidpointRounding.AwayFromZero);
                        else
                            b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) * b_vat_t1, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) / (10 + b_vat_t1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    b_p_phi = Math.Round(b_cuoc_t1 * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) * b_vat_t1, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        b_vat_t2 = Math.Round((b_cuoc_t1 + b_p_phi) / (10 + b_vat_t1 * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                
                b_tong_t1 = b_cuoc_t1 + b_p_phi;
                double b_ttoan1 = b_tong_t1;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0) b_ttoan1 = b_ttoan1 + b_vat_t2;
                    else
                        b_ttoan1 = b_cuoc_chinh + Math.Round(b_cuoc_bs / (10 + b_vat_t1 * 10) * 10, 0, MidpointRounding.AwayFromZero) + b_p_phi + b_vat_t2;
                }
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        // Fixed divisor 1.1, e.g. 110000 becomes 100000.
                        b_cuoc_chinh = Math.Round(b_cuoc_chinh / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_bs = Math.Round(b_cuoc_bs / 1.1, 0, MidpointRounding.AwayFromZero);
                        b_cuoc_t1 = b_cuoc_chinh + b_cuoc_bs;
                        b_p_phi = Math.Round(b_p_phi / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    b_vat_t2 = 0;
                    b_ttoan1 = b_cuoc_t1 + b_p_phi;
                }
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = b_cuoc_t1 + b_p_phi;
                gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = b_cuoc_phat;
                gr_lke.Rows[b_dong].Cells["p_phi"].Value = b_p_phi;
                gr_lke.Rows[b_dong].Cells["vat"].Value = b_vat_t2;
                gr_lke.Rows[b_dong].Cells["dthu"].Value = b_ttoan1;

                
                if (ma_nt.Text == "USD")
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = Math.Round(b_ttoan1 * b_tg, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    gr_lke.Rows[b_dong].Cells["dthu_qd"].Value = b_ttoan1;
                }
            }
            catch (Exception ex)
            {
                gr_lke.Rows[b_dong].Cells["tong_cuoc"].Value = "";
            }
        }
        /// <summary>
        /// Parses the text as a double in the current culture, floors it, and converts the result
        /// to int: "12.7" gives 12 and "-1.5" gives -2. Unparsable text, or a value outside the int
        /// range where int.Parse throws, gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int b_gia = 0;
            try
            {
                b_gia = int.Parse(Math.Floor(double.Parse(b_bien)).ToString());
            }
            catch { b_gia = 0; }
            return b_gia;
        }
        /// <summary>
        /// Parses with double.Parse in the current culture. Null, empty or unparsable text gives 0
        /// instead of throwing, which is how blank grid cells count as 0 in the totals above.
        /// </summary>
        private double chuyen_double(string b_bien)
        {
            double b_gia = 0;
            try
            {
                b_gia = double.Parse(b_bien);
            }
            catch { b_gia = 0; }
            return b_gia;
        }
    }
}
