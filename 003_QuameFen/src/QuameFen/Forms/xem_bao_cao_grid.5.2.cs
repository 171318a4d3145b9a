/*
 * Builds the data for several reports of the xem_bao_cao_grid form and passes it either to an
 * Excel export or to a BC_KT window. Each report method reads the form's filter controls, always
 * including the ngay_d and ngay_c date texts, and packs them into a positional object array. It
 * fetches rows through dbsql under a procedure name chosen for that report, numbers them in stt
 * for most reports, and copies them into a fresh DataSet. Beside the rows it adds a one-row header
 * table holding the date range plus, depending on the report, fields of the object returned by
 * se.Fse_KTRA or column totals. A template name, either fixed or looked up through PBP_KIEU_BC
 * with a default, then gets ".xml" for c_excelmau.InputExcel when b_kieu is "E", or ".rpt" for a
 * new BC_KT window otherwise; doanh_thu_th_cd and dt_nv_th always open BC_KT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using CrystalDecisions.Shared;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// Produces the kqkd_ct report. A b_kieu of "E" exports to Excel and any other value opens
        /// a BC_KT window. Unlike tt_ct_ngay and bk_cl_ngay, a failed fetch is caught here: the
        /// message is shown and the method returns without building anything.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt, dbh;
            // These defaults are sent when the filter controls cannot be read: dv_vc is "-1", and
            // tinh_den and ma_gh are empty.
            string dv_vc = "-1", tinh_den = "", ma_gh = "";
            try
            {
                // When dich_vu is visible, the service, tinh and ma_gh come from the dich_vu, tinh
                // and giao_hang controls. Otherwise only tinh_den is set, from the noi_den text
                // passed through ma_tinh_bchinh. A null Value makes ToString throw, and the empty
                // catch keeps whatever was assigned before that point.
                if (dich_vu.Visible)
                {
                    dv_vc = dich_vu.Value.ToString();
                    tinh_den = tinh.Value.ToString();
                    // Only the codes "HCM" and "DNG" are rewritten to six-digit codes; every other
                    // tinh value is sent as read.
                    if (tinh_den == "HCM") tinh_den = "700000";
                    if (tinh_den == "DNG") tinh_den = "550000";
                    ma_gh = giao_hang.Value.ToString();
                }
                else
                {
                    tinh_den = noi_den.Text;
                    tinh_den = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den);
                }
            }
            catch
            {
            }
            // Reads giao_hang again on its own, so ma_gh is still set when the dich_vu or tinh
            // read in the block above threw before reaching it.
            try
            {
                if (dich_vu.Visible)
                {
                    ma_gh = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            string tui_so_text = "";
            // tui_so_text stays empty if reading tui_so fails.
            try { tui_so_text = tui_so.Text; } catch { }
            // Nine values are sent by position, so their order must match what CPN_KQKD_NGAY_CT_1
            // expects. Both date texts go through chuyen.CNG_SO first.
            object[] p_input = new object[]{
    chuyen.CNG_SO(ngay_d.Text),
    chuyen.CNG_SO(ngay_c.Text),
    ma_kh.Text,
    tinh_den,gio.Value,
    dv_vc,
    loai_bp.Value,
    ma_gh,
    tui_so_text};

            try
            {
                dt = dbsql.Fdt_LKE(p_input, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Numbers stt from 1 in the order the rows were returned, so three rows get 1, 2 and
            // 3. The result must have an stt column, or the DataRow indexer throws.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            // The copy goes into ds under the name BK, while dt itself stays in use for the totals
            // below.
            dbh = dt.Copy();
            dbh.TableName = "BK";
            ds.Tables.Add(dbh);
            // CH always holds exactly one header row. Its cells are set by ordinal, so each index
            // below depends on the order of the Columns.Add calls.
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("tong_thu", typeof(string));
            ch.Rows.Add();
            // tk supplies ten_dvi for the header, and its ten_db, ten_dbo, ip and ten_sv fields
            // feed the Excel call.
            se.se_nsd tk = se.Fse_KTRA();

            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = tk.ten_dvi;
            // The tong_thu header cell is the value bang.Fn_TIM_TONG returns for dt's tong_thu
            // column, formatted by chuyen.SO_CSO with 1.
            ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong_thu"), 1);
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            // This default template name is kept when the PBP_KIEU_BC lookup throws, for example
            // because it returns no row or no ten_bc column.
            string ts_bc = "KQKD_CT_200";
            try
            {
                DataTable dr = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                ts_bc = dr.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string file_n = "";
            // The same name gets ".xml" on the Excel path and ".rpt" on the BC_KT path.
            if (b_kieu == "E")
            {
                try
                {
                    // The three floats are parsed in order inside one try, so a failing Parse
                    // keeps 0 for that value and every one after it. For example, if ten_dbo
                    // fails, le keeps its parsed value while bt and ri stay 0. dau_trang is always
                    // 0.
                    float le = 0, bt = 0, ri = 0, dau_trang = 0;
                    try
                    {
                        le = float.Parse(tk.ten_db);
                        bt = float.Parse(tk.ten_dbo);
                        ri = float.Parse(tk.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        c_excelmau.InputExcel(ds, ts_bc + ".xml", "output/", ref file_n, tk.ten_sv, le, bt, ri, dau_trang);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Show is non-modal, so this method returns while the BC_KT window stays open.
                BC_KT frm_BC = new BC_KT(ds, ts_bc + ".rpt", "");
                frm_BC.Show();
            }
        }

        /// <summary>
        /// Builds the tt_ct_ngay report with the kqkd_ct filters minus tui_so. When dich_vu is
        /// hidden, no other source is tried, so tinh_den is sent empty. The fetch has no try here,
        /// so a failure propagates to the caller.
        /// </summary>
        private void tt_ct_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt, dbh;
            string dv_vc = "-1", tinh_den = "", ma_gh = "";
            try
            {
                if (dich_vu.Visible)
                {
                    dv_vc = dich_vu.Value.ToString();
                    tinh_den = tinh.Value.ToString();
                    if (tinh_den == "HCM") tinh_den = "700000";
                    if (tinh_den == "DNG") tinh_den = "550000";
                    ma_gh = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            try
            {
                if (dich_vu.Visible)
                {
                    ma_gh = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // These are the first eight values of the kqkd_ct list, without tui_so_text.
            object[] p_input = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                tinh_den,gio.Value,
               dv_vc,
                loai_bp.Value,
            ma_gh};

            dt = dbsql.Fdt_LKE(p_input, "CPN_BC_DT_TT_NGAY_CT");
            string ngay_ht = "";
            // Besides numbering stt, this rewrites each ngay_ht from an eight-character value into
            // slash-separated parts in reverse order: "12345678" becomes "78/56/1234". A value
            // shorter than eight characters makes Substring throw, and nothing in this method
            // catches it.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            dbh = dt.Copy();
            dbh.TableName = "BK";
            ds.Tables.Add(dbh);
            // Header cells 3 to 14 each take bang.Fn_TIM_TONG of the dt column with the same name,
            // formatted by chuyen.SO_CSO. Adding or moving a column means shifting every later
            // ordinal.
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

            ch.Rows.Add();
            se.se_nsd tk = se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = tk.ten_dvi;
            ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            // TT_NGAY_CT is both the lookup key and the fallback template name, and it is replaced
            // by ten_bc when the lookup returns a row.
            string ts_bc = "TT_NGAY_CT";
            try
            {
                DataTable dr = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                ts_bc = dr.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string file_n = "";
            if (b_kieu == "E")
            {
                try
                {
                    // The floats are parsed from tk as in kqkd_ct, and any value that fails to
                    // parse stays 0.
                    float le = 0, bt = 0, ri = 0, dau_trang = 0;
                    try
                    {
                        le = float.Parse(tk.ten_db);
                        bt = float.Parse(tk.ten_dbo);
                        ri = float.Parse(tk.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        c_excelmau.InputExcel(ds, ts_bc + ".xml", "output/", ref file_n, tk.ten_sv, le, bt, ri, dau_trang);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm_BC = new BC_KT(ds, ts_bc + ".rpt", "");
                frm_BC.Show();
            }
        }
        /// <summary>
        /// Builds the bk_cl_ngay report. Filter reading, parameters and the ngay_ht rewriting match
        /// tt_ct_ngay; only the procedure, the header columns and the template code differ.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt, dbh;
            string dv_vc = "-1", tinh_den = "", ma_gh = "";
            try
            {
                if (dich_vu.Visible)
                {
                    dv_vc = dich_vu.Value.ToString();
                    tinh_den = tinh.Value.ToString();
                    if (tinh_den == "HCM") tinh_den = "700000";
                    if (tinh_den == "DNG") tinh_den = "550000";
                    ma_gh = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            try
            {
                if (dich_vu.Visible)
                {
                    ma_gh = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            object[] p_input = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                tinh_den,gio.Value,
               dv_vc,
                loai_bp.Value,
                ma_gh};
            // There is no try around the fetch, so an error reaches the caller before ds is built.
            dt = dbsql.Fdt_LKE(p_input, "CPN_BC_DT_CL_CT");
            string ngay_ht = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            dbh = dt.Copy();
            dbh.TableName = "BK";
            ds.Tables.Add(dbh);
            // This header carries no fields from tk: only the two date texts and nine values from
            // bang.Fn_TIM_TONG, each taken from the dt column with the same name.
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("so_kien_goc", typeof(string));
            ch.Columns.Add("kluong_goc", typeof(string));
            ch.Columns.Add("dt_goc", typeof(string));

            ch.Columns.Add("so_kien_cl", typeof(string));
            ch.Columns.Add("kluong_cl", typeof(string));
            ch.Columns.Add("dt_cl", typeof(string));

            ch.Columns.Add("so_kien_moi", typeof(string));
            ch.Columns.Add("kluong_moi", typeof(string));
            ch.Columns.Add("dt_moi", typeof(string));


            ch.Rows.Add();
            se.se_nsd tk = se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_goc"), 1);
            ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_goc"), 1);
            ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_goc"), 1);
            ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_cl"), 1);
            ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_cl"), 1);
            ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_cl"), 1);
            ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_moi"), 1);
            ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_moi"), 1);
            ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_moi"), 1);
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            // DT_CL_CT is both the PBP_KIEU_BC lookup key and the fallback template name.
            string ts_bc = "DT_CL_CT";
            try
            {
                DataTable dr = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                ts_bc = dr.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string file_n = "";
            if (b_kieu == "E")
            {
                try
                {
                    // The floats are parsed from tk as above, keeping 0 for any that fail.
                    float le = 0, bt = 0, ri = 0, dau_trang = 0;
                    try
                    {
                        le = float.Parse(tk.ten_db);
                        bt = float.Parse(tk.ten_dbo);
                        ri = float.Parse(tk.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(ds, ts_bc + ".xml", "output/", ref file_n, tk.ten_sv, le, bt, ri, dau_trang);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm_BC = new BC_KT(ds, ts_bc + ".rpt", "");
                frm_BC.Show();
            }
        }

        /// <summary>
        /// Builds the doanh_thu_th report. Here tinh_den passes through ma_tinh_bchinh on both
        /// branches, and the procedure name and parameter count depend on tk.ma_dvi.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt, dbh;
            string tinh_den = "";
            try
            {
                if (dich_vu.Visible)
                {
                    tinh_den = tinh.Value.ToString();
                }
                else
                {
                    tinh_den = noi_den.Text;
                }
                // The conversion runs for either source, so a tinh value is converted too. If the
                // call throws, tinh_den keeps the raw text assigned just before it.
                tinh_den = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den);
            }
            catch
            {
            }
            string tui_so_text = "";
            try { tui_so_text = tui_so.Text; } catch { tui_so_text = ""; }
            // dv_vc defaults to "0" here, not "-1" as in the reports above, and it is read from
            // l_bc instead of dich_vu.
            string dv_vc = "0";
            try
            {
                dv_vc = l_bc.Value.ToString();
            }
            catch
            {
            }
            // The checkbox flags are sent as strings: chk_kh_moi gives "1" or "0", and chk_tct
            // gives "C" or "K".
            string cs_kh = "0";
            if (chk_kh_moi.Checked) cs_kh = "1";
            string c_viec = "K";
            if (chk_tct.Checked) c_viec = "C";
            se.se_nsd tk = se.Fse_KTRA();
            string tt_ht = "";
            // For ma_dvi "148", an eighth value (the trang_thai selection, or empty if unreadable)
            // is appended and a different procedure is called. Other units send seven values.
            if (tk.ma_dvi == "148")
            {
                try
                {
                    tt_ht = trang_thai.Value.ToString();
                }
                catch
                {
                    tt_ht = "";
                }
                object[] p_input_sang = new object[]{
                  chuyen.CNG_SO(ngay_d.Text),
                    chuyen.CNG_SO(ngay_c.Text),
                    tinh_den,
                    tui_so_text,
                    dv_vc, cs_kh,
                    c_viec, tt_ht};
                try
                {

                    dt = dbsql.Fdt_LKE(p_input_sang, "CPN_BC_DOANH_THU_TH_1_PHONG_22042019");

                }
                catch (Exception ex)
                {
                    // Both branches show the error and return, so dt is used only after a
                    // successful fetch.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
                object[] p_input = new object[]{
                  chuyen.CNG_SO(ngay_d.Text),
                  chuyen.CNG_SO(ngay_c.Text),
                  tinh_den,
                  tui_so_text,
                  dv_vc, cs_kh,
                c_viec};
                try
                {

                    dt = dbsql.Fdt_LKE(p_input, "CPN_BC_DOANH_THU_TH_1");

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            // stt counts from 1 with its own counter, giving the same 1..n numbering as the other
            // reports.
            int stt = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stt++;
                dt.Rows[i]["stt"] = stt;
            }
            dbh = dt.Copy();
            dbh.TableName = "BK";
            ds.Tables.Add(dbh);
            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = tk.dchi_dvi;
            ch.Rows[0][3] = tk.ten_dvi;
            ch.AcceptChanges();
            // The CH name is set before ds.Tables.Add, so the table enters ds under it.
            ch.TableName = "CH";
            ds.Tables.Add(ch);
            // ts_bc starts empty and is only passed by ref to InputExcel. The template code is
            // held in ts_bc_temp, which comes from the DT_NGAY_TH lookup or else the doanh_thu_th
            // default.
            string ts_bc = "";
            string ts_bc_temp = "doanh_thu_th";
            try
            {
                DataTable dr = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                ts_bc_temp = dr.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            if (b_kieu == "E")
            {
                try
                {
                    float le = 0, bt = 0, ri = 0, dau_trang = 0;
                    try
                    {
                        le = float.Parse(tk.ten_db);
                        bt = float.Parse(tk.ten_dbo);
                        ri = float.Parse(tk.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(ds, ts_bc_temp + ".xml", "output/", ref ts_bc, tk.ten_sv, le, bt, ri, dau_trang);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The ".rpt" name is built from ts_bc_temp; ts_bc plays no part on this path.
                BC_KT frm_BC = new BC_KT(ds, ts_bc_temp + ".rpt", "");
                frm_BC.Show();
            }
        }
        /// <summary>
        /// Builds doanh_thu_th_cd and always opens a BC_KT window. There is no Excel path and no
        /// try anywhere, so a failed fetch or unreadable control propagates to the caller.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            DataSet ds = new DataSet();
            DataSet dsb = new DataSet();
            DataTable dt, dbh;
            // ma_kh is trimmed here, while the other reports send its text as typed.
            string ma_kh_text = ma_kh.Text.Trim();
            string tui_so_text = tui_so.Text;
            object[] p_input = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh_text,
                tui_so_text};
            dsb = dbsql.Fds_LKE(p_input, "CPN_BC_DOANH_THU_TH_CD");
            // Only the first table of the returned DataSet is used. Copy is required because a
            // DataTable that already belongs to dsb cannot be added to ds.
            dt = dsb.Tables[0];
            dbh = dt.Copy();
            ds.Tables.Add(dbh);
            // Neither table is named here: the copy keeps the name it had in dsb, and ch, having
            // none, gets a default name from ds when added.
            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            se.se_nsd tk = se.Fse_KTRA();
            ch.Rows[0][2] = tk.dchi_dvi;
            ch.Rows[0][3] = tk.ten_dvi;
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            BC_KT frm_BC = new BC_KT(ds, "doanh_thu_th_cd.rpt", "");
            frm_BC.Show();
        }
        /// <summary>
        /// Builds dt_nv_th from the date range alone and always opens BC_KT with dt_nv_th.rpt.
        /// </summary>
        private void dt_nv_th()
        {
            DataSet ds = new DataSet();
            DataSet dsb = new DataSet();
            DataTable dt, dbh;
            object[] p_input = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text)};
            dsb = dbsql.Fds_LKE(p_input, "CPN_BC_DT_NV_TH");

            dt = dsb.Tables[0];
            // stt is numbered 1..n as in the other reports; no other column of the rows is
            // changed.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            dbh = dt.Copy();
            ds.Tables.Add(dbh);
            DataTable ch = new DataTable();
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            se.se_nsd tk = se.Fse_KTRA();
            ch.Rows[0][2] = tk.dchi_dvi;
            ch.Rows[0][3] = tk.ten_dvi;
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            BC_KT frm_BC = new BC_KT(ds, "dt_nv_th.rpt", "");
            frm_BC.Show();
        }
        /// <summary>
        /// Builds doanh_thu_nvkd_th. For tk.ma_dvi "750" it calls a separate procedure with two
        /// extra text filters, fills the header name cell differently and uses its own template.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet dsb = new DataSet();
            DataTable dt, dbh;
            // This local int shadows the tui_so control, hence this.tui_so below. An unreadable or
            // non-integer value sends 0.
            int tui_so = 0;
            try
            {
                tui_so = int.Parse(this.tui_so.Value.ToString());
            }
            catch
            {
            }
            // c_viec comes from chk_kh_moi here, not from chk_tct as in doanh_thu_th.
            string c_viec = "K";
            if (chk_kh_moi.Checked) c_viec = "C";
            string sp_bc = "CPN_BC_DT_NVKD_TH_1";
            se.se_nsd tk = se.Fse_KTRA();

            // Unit 750 appends the ma_kh and ma_cbo texts after the dates, tui_so and c_viec, for
            // six values in all.
            if (tk.ma_dvi == "750")
            {
                string ma_kh_text = ma_kh.Text;
                string ma_cbo_text = ma_cbo.Text;
                sp_bc = "CPN_BC_DT_NVKD_TH_750";
                object[] input_750 = new object[] {
               chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                tui_so,
                c_viec,
                ma_kh_text, ma_cbo_text
                };
                dsb = dbsql.Fds_LKE(input_750, sp_bc);
            }
            else
            {
                object[] input_gi = new object[] {
               chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                tui_so,
                c_viec
                };
                dsb = dbsql.Fds_LKE(input_gi, "CPN_BC_DT_NVKD_TH_1");
            }


            // Only the first table of the result is used, copied for the same reason as in
            // doanh_thu_th_cd.
            dt = dsb.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            dbh = dt.Copy();
            dbh.TableName = "BK";
            ds.Tables.Add(dbh);
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = tk.dchi_dvi;
            // For unit 750, the header name cell is empty when no ma_cbo is entered. Otherwise it
            // takes nvkd from the first detail row, falling back to the ma_cbo text when there is
            // no row or no such column. Other units use tk.ten_dvi.
            if (tk.ma_dvi == "750")
            {
                if (ma_cbo.Text.ToString() == "")
                {
                    ch.Rows[0][3] = "";
                }
                else
                {
                    try
                    {

                        ch.Rows[0][3] = dbh.Rows[0]["nvkd"].ToString();
                    }
                    catch
                    {
                        ch.Rows[0][3] = ma_cbo.Text;
                    }
                }
            }
            else
                ch.Rows[0][3] = tk.ten_dvi;
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            string ts_bc = "";
            // There is no PBP_KIEU_BC lookup here: the template name is fixed per unit.
            string ts_bc_file = "doanh_thu_nvkd_th";
            if (tk.ma_dvi == "750")
            {
                ts_bc_file = "doanh_thu_nvkd_th_750";
            }
            if (b_kieu == "E")
            {
                try
                {
                    float le = 0, bt = 0, ri = 0, dau_trang = 0;
                    try
                    {
                        le = float.Parse(tk.ten_db);
                        bt = float.Parse(tk.ten_dbo);
                        ri = float.Parse(tk.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(ds, ts_bc_file + ".xml", "output/", ref ts_bc, tk.ten_sv, le, bt, ri, dau_trang);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm_BC = new BC_KT(ds, ts_bc_file + ".rpt", "");
                frm_BC.Show();
            }
        }
        /// <summary>
        /// Builds ck_kh_th. For tk.ma_dvi "120", both the procedure name and the template name
        /// switch to their _120 variants.
        /// </summary>
        private void ck_kh_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet dsb = new DataSet();
            DataTable dt, dbh;
            string ma_khx = ma_kh.Text;
            // Two fixed "K" values are sent after the dates and ma_kh.
            object[] p_input = new object[]{
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),ma_khx,
                "K","K"};
            se.se_nsd tk = se.Fse_KTRA();
            string tn_bc = "BC_CK_KH_TH";
            if (tk.ma_dvi == "120")
            {
                tn_bc = "BC_CK_KH_TH_120";
            }
            dsb = dbsql.Fds_LKE(p_input, tn_bc);

            // Unlike most reports, stt is not renumbered here, so the rows go into BK in the order
            // returned.
            dt = dsb.Tables[0];
            dbh = dt.Copy();
            dbh.TableName = "BK";
            ds.Tables.Add(dbh);
            DataTable ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = tk.dchi_dvi;
            ch.Rows[0][3] = tk.ten_dvi;
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            string ts_bc = "";
            string ts_bc_file = "CKHAU_KH_TH";
            if (tk.ma_dvi == "120")
            {
                ts_bc_file = "CKHAU_KH_TH_120";
            }
            // The Excel path parses the three floats from tk as above, keeping 0 for any that
            // fail, and passes ts_bc by ref with the chosen template.
            if (b_kieu == "E")
            {
                try
                {
                    float le = 0, bt = 0, ri = 0, dau_trang = 0;
                    try
                    {
                        le = float.Parse(tk.ten_db);
                        bt = float.Parse(tk.ten_dbo);
                        ri = float.Parse(tk.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(ds, ts_bc_file + ".xml", "output/", ref ts_bc, tk.ten_sv, le, bt, ri, dau_trang);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm_BC = new BC_KT(ds, ts_bc_file + ".rpt", "");
                frm_BC.Show();
            }
        }


    }
}
