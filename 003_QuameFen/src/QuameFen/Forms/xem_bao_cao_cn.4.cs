/*
 * Builds one of several summary reports from stored-procedure results and sends it either to an
 * Excel export or to a report viewer. Most methods read filter values from the form's controls,
 * pack them into a positional parameter array, and call dbsql.Fdt_LKE or dbsql.Fds_LKE with a
 * procedure name chosen by the method and sometimes by the session unit code (sd.ma_dvi). The rows
 * are then copied into a dataset next to a one-row header table holding the date range, unit
 * details and, for some reports, column totals. Where the method takes b_kieu, the value "E" sends
 * the dataset to c_excelmau.InputExcel with an ".xml" template and anything else opens BC_KT with
 * an ".rpt" template. The only shared state is the form controls and the session object returned
 * by se.Fse_KTRA(), so the methods can be called in any order.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using se = Cthuvien.se;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
    
        
        /// <summary>
        /// Builds the detailed business-result report. Filters come from dich_vu, tinh and
        /// giao_hang when dich_vu is visible, or otherwise from noi_den mapped through
        /// TRAN_KT.ma_tinh_bchinh. A database error shows its message and stops before any output
        /// is made.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();
            // "-1" is what the procedure receives for service when the service selector is hidden
            // or reading it fails.
            string dich_vu_p = "-1";
            string ma_tinh_p = "";
            string giao_hang_p = "";
            // Any exception here is swallowed and keeps whatever was assigned before it. For
            // example, if tinh.Value is null, dich_vu_p is already set, ma_tinh_p stays "" and
            // giao_hang_p is not read in this block.
            try
            {
                if (dich_vu.Visible == true)
                {
                    dich_vu_p = dich_vu.Value.ToString();
                    ma_tinh_p = tinh.Value.ToString();
                    // Only the codes HCM and DNG are replaced by numeric codes; every other
                    // province value is passed on unchanged.
                    if (ma_tinh_p == "HCM")
                        ma_tinh_p = "700000";
                    if (ma_tinh_p == "DNG")
                        ma_tinh_p = "550000";
                    giao_hang_p = giao_hang.Value.ToString();
                }
                else
                {
                    ma_tinh_p = noi_den.Text;
                    ma_tinh_p = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_tinh_p);
                }
            }
            catch { }
            // Reads giao_hang again on its own so that a failure earlier in the block above, such
            // as at tinh, does not leave giao_hang_p empty.
            try
            {
                if (dich_vu.Visible == true)
                {
                    giao_hang_p = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Stays "" if reading tui_so throws.
            string bk_tui_so = "";
            try
            {
                bk_tui_so = tui_so.Text;
            }
            catch { }
            // Parameters are positional and must follow the procedure's order: the two dates
            // passed through chuyen.CNG_SO, customer, province, gio, service, loai_bp, delivery
            // and tui_so.
            object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                ma_tinh_p,
                gio.Value,
                dich_vu_p,
                loai_bp.Value,
                giao_hang_p,
                bk_tui_so
                                   };
            try
            {
                bk = dbsql.Fdt_LKE(p, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
                return;
            }
            string dk = "";
            // Overwrites "stt" with a 1-based sequence in result order. The result must have an
            // "stt" column, otherwise the row indexer throws and nothing catches it.
            for (int j = 0; j < bk.Rows.Count; j++)
            {
                bk.Rows[j]["stt"] = j + 1;
            }
            // The dataset gets a copy, while bk itself is still used below to compute the header
            // total.
            bd_bk = bk.Copy();
            bd_bk.TableName = "BK";
            ds.Tables.Add(bd_bk);
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("tong_thu", typeof(string));

            // The single header row is filled by column index, so the index order must match the
            // order of the Columns.Add calls above.
            ch.Rows.Add();
            se.se_nsd sd = se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = sd.ten_dvi;
            // Total of "tong_thu" over all detail rows, formatted through chuyen.SO_CSO with
            // argument 1.
            ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "tong_thu"), 1);

           
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            // Default template name. It is replaced by ten_bc from the first row of the
            // PBP_KIEU_BC lookup for key "KQKD_CT". If that lookup returns no rows, Rows[0]
            // throws, the exception is swallowed and the default is kept.
            string bc_kt = "KQKD_CT_200";
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                bc_kt = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string ne = "";
            // "E" selects Excel export; any other value, including null, opens the report viewer.
            if (b_kieu == "E")
            {
                try
                {

                    // Layout numbers come from the session fields ten_db, ten_dbo and ip. Parsing
                    // stops at the first failure, so if ten_dbo cannot be parsed, sd_db keeps its
                    // value and fo_db and kc_dg stay 0. kc_ngang is always 0.
                    float sd_db = 0;
                    float fo_db = 0;
                    float kc_dg = 0;
                    float kc_ngang = 0;
                    try
                    {
                        sd_db = float.Parse(sd.ten_db);
                        fo_db = float.Parse(sd.ten_dbo);
                        kc_dg = float.Parse(sd.ip);
                    }
                    catch { }
                    try
                    {
                        // The template file is bc_kt plus ".xml" and the output folder is
                        // "output/". Any exception from the export is caught here and no message
                        // is shown.
                        c_excelmau.InputExcel(ds, bc_kt + ".xml", "output/", ref ne, sd.ten_sv, sd_db, fo_db, kc_dg, kc_ngang);
                    }
                    catch
                    {
                    }
                    
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                // The viewer gets the same dataset with the template name plus ".rpt".
                BC_KT BC = new BC_KT(ds, bc_kt + ".rpt", "");
                BC.Show();
            }
        }
        /// <summary>
        /// Builds the daily detailed collection report. Unlike kqkd_ct it has no noi_den fallback,
        /// so with dich_vu hidden the province is sent as "". It sends no tui_so parameter, and a
        /// database error is not caught here, so it propagates to the caller.
        /// </summary>
        private void tt_ct_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();
            string dich_vu_p = "-1";
            string ma_tinh_p = "";
            string giao_hang_p = "";
            try
            {
                if (dich_vu.Visible == true)
                {
                    dich_vu_p = dich_vu.Value.ToString();
                    ma_tinh_p = tinh.Value.ToString();
                    if (ma_tinh_p == "HCM")
                        ma_tinh_p = "700000";
                    if (ma_tinh_p == "DNG")
                        ma_tinh_p = "550000";
                    giao_hang_p = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Reads giao_hang again so it is still filled when the block above threw before
            // reaching it.
            try
            {
                if (dich_vu.Visible == true)
                {
                    giao_hang_p = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Eight positional parameters, in the same order as kqkd_ct minus tui_so.
            object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                ma_tinh_p,
                gio.Value,
                dich_vu_p,
                loai_bp.Value,
                giao_hang_p
                                   };
            // Exceptions from the query are not handled in this method.
            bk = dbsql.Fdt_LKE(p, "CPN_BC_DT_TT_NGAY_CT");
            string dk = "";
            for (int j = 0; j < bk.Rows.Count; j++)
            {
                bk.Rows[j]["stt"] = j + 1;
                dk = bk.Rows[j]["ngay_ht"].ToString();
                // Assumes ngay_ht has the year in characters 0–3, the month in 4–5 and the day in
                // 6–7, and rewrites it as day/month/year with slashes. A value shorter than 8
                // characters makes Substring throw, and that exception is uncaught.
                bk.Rows[j]["ngay_ht"] = dk.Substring(6, 2) + "/" + dk.Substring(4, 2) + "/" + dk.Substring(0, 4);
            }

            bd_bk = bk.Copy();
            bd_bk.TableName = "BK";
            ds.Tables.Add(bd_bk);
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("cc_ppnl_vat", typeof(string));
            ch.Columns.Add("pp_vat", typeof(string));
            ch.Columns.Add("giao_nhan", typeof(string));
            ch.Columns.Add("gn_tt", typeof(string));
            ch.Columns.Add("gn_ton", typeof(string));
            ch.Columns.Add("chi_nhanh", typeof(string));
            ch.Columns.Add("cn_tt", typeof(string));
            ch.Columns.Add("cn_ton", typeof(string));
            ch.Columns.Add("khcn", typeof(string));
            ch.Columns.Add("kh_tt", typeof(string));
            ch.Columns.Add("kh_ton", typeof(string));
            // The header row holds the date range, the unit name and, in columns 3 to 14, the
            // formatted total of the detail column with the same name.
            ch.Rows.Add();
            se.se_nsd sd = se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = sd.ten_dvi;
            ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "tong"), 1);
            ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "cc_ppnl_vat"), 1);
            ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "pp_vat"), 1);
            ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "giao_nhan"), 1);
            ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "gn_tt"), 1);
            ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "gn_ton"), 1);
            ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "chi_nhanh"), 1);
            ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "cn_tt"), 1);
            ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "cn_ton"), 1);
            ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "khcn"), 1);
            ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "kh_tt"), 1);
            ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "kh_ton"), 1);
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            
            // Default template name, used with the same key for the PBP_KIEU_BC lookup. An empty
            // lookup result keeps the default.
            string bc_kt = "TT_NGAY_CT";
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                bc_kt = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string ne = "";
            // Same export path as kqkd_ct: the ".xml" template through InputExcel for "E",
            // otherwise the ".rpt" viewer.
            if (b_kieu == "E")
            {
                try
                {

                    float sd_db = 0;
                    float fo_db = 0;
                    float kc_dg = 0;
                    float kc_ngang = 0;
                    // Parsing stops at the first failure; values parsed before it are kept and the
                    // rest stay 0.
                    try
                    {
                        sd_db = float.Parse(sd.ten_db);
                        fo_db = float.Parse(sd.ten_dbo);
                        kc_dg = float.Parse(sd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, bc_kt + ".xml", "output/", ref ne, sd.ten_sv, sd_db, fo_db, kc_dg, kc_ngang);
                    }
                    catch
                    {
                    }
                    
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                BC_KT BC = new BC_KT(ds, bc_kt + ".rpt", "");
                BC.Show();
            }
        }

        /// <summary>
        /// Builds the detailed report from CPN_BC_DT_CL_CT. It uses the same filter reading and
        /// date rewriting as tt_ct_ngay and the same export choice, but its header carries totals
        /// instead of the company name. Query errors propagate to the caller.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();
            string dich_vu_p = "-1";
            string ma_tinh_p = "";
            string giao_hang_p = "";
            try
            {
                if (dich_vu.Visible == true)
                {
                    dich_vu_p = dich_vu.Value.ToString();
                    ma_tinh_p = tinh.Value.ToString();
                    if (ma_tinh_p == "HCM")
                        ma_tinh_p = "700000";
                    if (ma_tinh_p == "DNG")
                        ma_tinh_p = "550000";
                    giao_hang_p = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Re-reads giao_hang in case the first block threw before it.
            try
            {
                if (dich_vu.Visible == true)
                {
                    giao_hang_p = giao_hang.Value.ToString();
                }
            }
            catch { }
            object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                ma_tinh_p,
                gio.Value,
                dich_vu_p,
                loai_bp.Value,
                giao_hang_p
                                   };
            bk = dbsql.Fdt_LKE(p, "CPN_BC_DT_CL_CT");
            string dk = "";
            for (int j = 0; j < bk.Rows.Count; j++)
            {
                bk.Rows[j]["stt"] = j + 1;
                dk = bk.Rows[j]["ngay_ht"].ToString();
                // Same rearrangement of ngay_ht from year-month-day digits to day/month/year.
                // Values shorter than 8 characters throw here.
                bk.Rows[j]["ngay_ht"] = dk.Substring(6, 2) + "/" + dk.Substring(4, 2) + "/" + dk.Substring(0, 4);
            }

            bd_bk = bk.Copy();
            bd_bk.TableName = "BK";
            ds.Tables.Add(bd_bk);
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));

            // Column names must match the detail column names passed to Fn_TIM_TONG below: three
            // groups of piece count, weight and revenue with the suffixes goc, cl and moi.
            ch.Columns.Add("so_kien_goc", typeof(string));
            ch.Columns.Add("kluong_goc", typeof(string));
            ch.Columns.Add("dt_goc", typeof(string));

            ch.Columns.Add("so_kien_cl", typeof(string));
            ch.Columns.Add("kluong_cl", typeof(string));
            ch.Columns.Add("dt_cl", typeof(string));

            ch.Columns.Add("so_kien_moi", typeof(string));
            ch.Columns.Add("kluong_moi", typeof(string));
            ch.Columns.Add("dt_moi", typeof(string));
            // This header has no company name column, so the total for so_kien_goc goes into index
            // 2.
            ch.Rows.Add();
            // The session is still needed here for the Excel layout numbers and server name.
            se.se_nsd sd = se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "so_kien_goc"), 1);
            ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "kluong_goc"), 1);
            ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "dt_goc"), 1);
            ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "so_kien_cl"), 1);
            ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "kluong_cl"), 1);
            ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "dt_cl"), 1);
            ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "so_kien_moi"), 1);
            ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "kluong_moi"), 1);
            ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bk, "dt_moi"), 1);
            ch.AcceptChanges();
            ds.Tables.Add(ch);
          
            // Default template name, also used as the PBP_KIEU_BC lookup key.
            string bc_kt = "DT_CL_CT";
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                bc_kt = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string ne = "";
            if (b_kieu == "E")
            {
                try
                {

                    float sd_db = 0;
                    float fo_db = 0;
                    float kc_dg = 0;
                    float kc_ngang = 0;
                    try
                    {
                        sd_db = float.Parse(sd.ten_db);
                        fo_db = float.Parse(sd.ten_dbo);
                        kc_dg = float.Parse(sd.ip);
                    }
                    catch { }
                    try
                    {
                        // Export errors are caught here and no message is shown.
                        c_excelmau.InputExcel(ds, bc_kt + ".xml", "output/", ref ne, sd.ten_sv, sd_db, fo_db, kc_dg,kc_ngang);
                    }
                    catch
                    {
                    }
                    
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                BC_KT BC = new BC_KT(ds, bc_kt + ".rpt", "");
                BC.Show();
            }
        }
        /// <summary>
        /// Builds the revenue summary report. The province comes from tinh or noi_den and in both
        /// cases goes through TRAN_KT.ma_tinh_bchinh, unlike kqkd_ct, which maps only noi_den.
        /// Query errors show their message and stop the method.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet dsd = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();
            string ma_tinh_p = "";
            // A failure in either read or in the mapping leaves ma_tinh_p as "".
            try
            {
                if (dich_vu.Visible == true)
                {
                    ma_tinh_p = tinh.Value.ToString();
                }
                else
                {
                    ma_tinh_p = noi_den.Text;
                }
                ma_tinh_p = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_tinh_p);
            }
            catch { }
            string bk_tui_so = "";
            try
            {
                bk_tui_so = tui_so.Text;
            }
            catch { bk_tui_so = ""; }
            // Region value from l_bc; stays "0" if reading fails.
            string vung = "0";
            try
            {
                vung = l_bc.Value.ToString();
            }
            catch { }
            // This procedure gets "1" for new customers and "0" otherwise, while tn is "C" or "K"
            // from chk_tct.
            string khm = "0";
            if (chk_kh_moi.Checked) khm = "1";
            string tn = "K";
            if (chk_tct.Checked) tn = "C";
            se.se_nsd sd = se.Fse_KTRA();
            string tt_bp = "";
            // Unit code "148" calls a different procedure that takes an extra trang_thai value as
            // its eighth parameter. Every other unit gets seven parameters.
            if (sd.ma_dvi == "148")
            {
                try
                {
                    // A null or unreadable trang_thai value is sent as "".
                    tt_bp = trang_thai.Value.ToString();

                }
                catch { tt_bp = ""; }
                object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_tinh_p,
                bk_tui_so,
                vung,
                khm,
                tn,
                tt_bp
                                   };
                try
                {
                    bk = dbsql.Fdt_LKE(p, "CPN_BC_DOANH_THU_TH_1_PHONG_22042019");
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                    return;
                }
            }
            else
            {
                object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_tinh_p,
                bk_tui_so,
                vung,
                khm,
                tn
                                   };
                try
                {
                    bk = dbsql.Fdt_LKE(p, "CPN_BC_DOANH_THU_TH_1");
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                    return;
                }
            }
            // dem counts up with j, so "stt" ends up as 1, 2, 3… in row order, the same as j + 1.
            int dem = 0;
            for (int j = 0; j < bk.Rows.Count; j++)
            {
                dem++;
                bk.Rows[j]["stt"] = dem;
            }
            bd_bk = bk.Copy();
            bd_bk.TableName = "BK";
            ds.Tables.Add(bd_bk);
            // This header has the unit address and name but no totals.
            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = sd.dchi_dvi;
            ch.Rows[0][3] = sd.ten_dvi;
            ch.AcceptChanges();
            // The table name is set before ch is added to the dataset, so it is registered under
            // "CH".
            ch.TableName = "CH";
            ds.Tables.Add(ch);
            string ne = "";
            // The default name differs from the lookup key "DT_NGAY_TH"; the lookup result
            // replaces it when at least one row comes back.
            string bc_kt = "doanh_thu_th";
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                bc_kt = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (b_kieu == "E")
            {
                try
                {
                    float sd_db = 0;
                    float fo_db = 0;
                    float kc_dg = 0;
                    float kc_ngang = 0;
                    try
                    {
                        sd_db = float.Parse(sd.ten_db);
                        fo_db = float.Parse(sd.ten_dbo);
                        kc_dg = float.Parse(sd.ip);
                    }
                    catch { }
                    try
                    {
                        // Export failures are caught here and no message is shown.
                        c_excelmau.InputExcel(ds, bc_kt + ".xml", "output/", ref ne, sd.ten_sv, sd_db, fo_db, kc_dg, kc_ngang);
                    }
                    catch
                    {
                    }
                    
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                BC_KT BC = new BC_KT(ds, bc_kt + ".rpt", "");
                BC.Show();
            }
        }
        /// <summary>
        /// Builds a summary from CPN_BC_DOANH_THU_TH_CD filtered by the trimmed customer code and
        /// tui_so text, and always opens the viewer with a fixed template. Nothing in this method
        /// catches exceptions, and neither table is named here. The header table therefore gets the
        /// DataSet's default "TableN" name, and the detail copy keeps whatever name the query
        /// result had.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            DataSet ds = new DataSet();
            DataSet dsd = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();
            string ma_kh_p = ma_kh.Text.Trim();
            string bk_tui_so = tui_so.Text;
           
            object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh_p,
                bk_tui_so
                                   };
                // Fds_LKE returns a DataSet and only its first table is used. If no table comes
                // back, Tables[0] throws.
                dsd = dbsql.Fds_LKE(p, "CPN_BC_DOANH_THU_TH_CD");
                bk = dsd.Tables[0];
                string sss = "";
            
            bd_bk = bk.Copy();
            ds.Tables.Add(bd_bk);
            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            // The session is read only here, for the unit address and name in the header.
            se.se_nsd sd = se.Fse_KTRA();
            ch.Rows[0][2] = sd.dchi_dvi;
            ch.Rows[0][3] = sd.ten_dvi;

            ch.AcceptChanges();
            ds.Tables.Add(ch);

            BC_KT BC = new BC_KT(ds, "doanh_thu_th_cd.rpt", "");
            BC.Show();
        }

        /// <summary>
        /// Builds the staff revenue summary for the date range only, numbers the rows and always
        /// opens the viewer with dt_nv_th.rpt. It has no error handling and gives the tables no
        /// names.
        /// </summary>
        private void dt_nv_th()
        {
            DataSet ds = new DataSet();
            DataSet dsd = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();

            object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text)
                                   };
            // Only the two converted dates are sent.
            dsd = dbsql.Fds_LKE(p, "CPN_BC_DT_NV_TH");
            bk = dsd.Tables[0];

            string dk = "";
            // The first result table must have an "stt" column, which is filled with 1-based row
            // numbers.
            for (int j = 0; j < bk.Rows.Count; j++)
            {
                bk.Rows[j]["stt"] = j + 1;
            }

            bd_bk = bk.Copy();
            ds.Tables.Add(bd_bk);
            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            se.se_nsd sd = se.Fse_KTRA();
            ch.Rows[0][2] = sd.dchi_dvi;
            ch.Rows[0][3] = sd.ten_dvi;
            ch.AcceptChanges();
            ds.Tables.Add(ch);

            BC_KT BC = new BC_KT(ds, "dt_nv_th.rpt", "");
            BC.Show();

        }
       
        /// <summary>
        /// Builds the revenue-by-salesperson summary. Unit code "750" uses its own procedure, extra
        /// filters, header rule and template. tui_so.Value is parsed as an integer and falls back
        /// to 0 when it is null or not numeric.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet dsd = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();
            int bk_tui_so = 0;
            try
            {
                bk_tui_so = int.Parse(tui_so.Value.ToString());
            }
            catch { }
            // This procedure gets "C" for new customers and "K" otherwise.
            string khm = "K";
            if (chk_kh_moi.Checked) khm = "C";
            se.se_nsd sd = se.Fse_KTRA();
            string st_bc = "CPN_BC_DT_NVKD_TH_1";
            // For unit "750", ma_kh's text is sent as so_tham_chieu and ma_cbo's text as so_hdong,
            // giving six parameters instead of four.
            if (sd.ma_dvi == "750")
            {
                string so_tham_chieu = ma_kh.Text;
                string so_hdong = ma_cbo.Text;
                st_bc = "CPN_BC_DT_NVKD_TH_750";
                object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                bk_tui_so,
                khm,
                so_tham_chieu,
                so_hdong
                                   };
                dsd = dbsql.Fds_LKE(p, st_bc);
            }
            else
            {
                object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                bk_tui_so,
                khm
                                   };
                dsd = dbsql.Fds_LKE(p, "CPN_BC_DT_NVKD_TH_1");
            }
            // The first returned table is used; if none comes back this line throws, and nothing
            // catches it.
            bk = dsd.Tables[0];
            string dk = "";
            for (int j = 0; j < bk.Rows.Count; j++)
            {
                bk.Rows[j]["stt"] = j + 1;
            }

            bd_bk = bk.Copy();
            bd_bk.TableName = "BK";
            ds.Tables.Add(bd_bk);
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = sd.dchi_dvi;
            // For unit "750" the header name column is "" when ma_cbo is empty. Otherwise it takes
            // "nvkd" from the first detail row, falling back to ma_cbo's text when there are no
            // rows or no such column. Other units show the session unit name.
            if (sd.ma_dvi == "750")
            {
                if (ma_cbo.Text.ToString() == "")
                {
                    ch.Rows[0][3] = "";
                }
                else
                {
                    try
                    {
                        ch.Rows[0][3] = bd_bk.Rows[0]["nvkd"].ToString();
                    }
                    catch
                    {
                        ch.Rows[0][3] = ma_cbo.Text;
                    }
                }
            }
            else ch.Rows[0][3] = sd.ten_dvi;
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            string ne = "";
            // No PBP_KIEU_BC lookup here; the template is fixed per unit, "doanh_thu_nvkd_th" or
            // "doanh_thu_nvkd_th_750".
            string bc_kt = "doanh_thu_nvkd_th";
            if (sd.ma_dvi == "750")
            {
                bc_kt = "doanh_thu_nvkd_th_750";
            }
            if (b_kieu == "E")
            {
                try
                {

                    float sd_db = 0;
                    float fo_db = 0;
                    float kc_dg = 0;
                    float kc_ngang = 0;
                    try
                    {
                        sd_db = float.Parse(sd.ten_db);
                        fo_db = float.Parse(sd.ten_dbo);
                        kc_dg = float.Parse(sd.ip);
                    }
                    catch { }
                    try
                    {
                        // Export errors are caught here and no message is shown.
                        c_excelmau.InputExcel(ds, bc_kt + ".xml", "output/", ref ne, sd.ten_sv, sd_db, fo_db, kc_dg, kc_ngang);
                    }
                    catch
                    {
                    }
                    
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                BC_KT BC = new BC_KT(ds, bc_kt + ".rpt", "");
                BC.Show();
            }
        }
        
        /// <summary>
        /// Builds the customer discount summary from the dates, the customer code and two literal
        /// "K" values. Unit "120" switches both the procedure and the template. The detail rows are
        /// not renumbered, and query errors propagate.
        /// </summary>
        private void ck_kh_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet dsd = new DataSet();
            DataTable bk = new DataTable();
            DataTable bd_bk = new DataTable();
            int bk_tui_so = 0;
            try
            {
                bk_tui_so = int.Parse(tui_so.Value.ToString());
            }
            catch { }
            string khm = "K";
            string ma_kh_p = ma_kh.Text;
            if (chk_kh_moi.Checked) khm = "C";
            // Five positional parameters: the two converted dates, the customer code, then "K" and
            // "K".
            object[] p = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh_p,
                "K","K"
                             };
            se.se_nsd sd = se.Fse_KTRA();
            string st_bc = "BC_CK_KH_TH";
            // Unit "120" calls BC_CK_KH_TH_120; all other units call BC_CK_KH_TH.
            if (sd.ma_dvi == "120")
            {
                st_bc = "BC_CK_KH_TH_120";
            }
            dsd = dbsql.Fds_LKE(p, st_bc);
            bk = dsd.Tables[0];
            bd_bk = bk.Copy();
            bd_bk.TableName = "BK";
            ds.Tables.Add(bd_bk);
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));

            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = sd.dchi_dvi;
            ch.Rows[0][3] = sd.ten_dvi;
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            string ne = "";
            // The template name follows the same unit rule as the procedure, with no lookup.
            string bc_kt = "CKHAU_KH_TH";
            if (sd.ma_dvi == "120")
            {
                bc_kt = "CKHAU_KH_TH_120";
            }
            if (b_kieu == "E")
            {
                try
                {

                    float sd_db = 0;
                    float fo_db = 0;
                    float kc_dg = 0;
                    float kc_ngang = 0;
                    try
                    {
                        sd_db = float.Parse(sd.ten_db);
                        fo_db = float.Parse(sd.ten_dbo);
                        kc_dg = float.Parse(sd.ip);
                    }
                    catch { }
                    try
                    {
                        // The same export path as the other reports; its exceptions are caught
                        // here and no message is shown.
                        c_excelmau.InputExcel(ds, bc_kt + ".xml", "output/", ref ne, sd.ten_sv, sd_db, fo_db, kc_dg, kc_ngang);
                    }
                    catch
                    {
                    }
                    
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message);
                }
            }
            else
            {
                // Any b_kieu other than "E" opens the viewer with the ".rpt" form of the template
                // name.
                BC_KT BC = new BC_KT(ds, bc_kt + ".rpt", "");
                BC.Show();
            }
        }

    }

   
}
