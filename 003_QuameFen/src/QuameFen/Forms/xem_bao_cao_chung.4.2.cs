/*
 * Builds the summary revenue and customer-debt reports for this form. Each method reads the filter
 * controls (date range, customer code and the optional service, province and delivery filters),
 * runs a named query through dbsql, and packs the result into a DataSet with a detail table named
 * "BK" and a one-row header table named "CH". A kind flag of "E" sends that DataSet to
 * c_excelmau.InputExcel with an .xml template. Any other kind opens it in a BC_KT viewer with an
 * .rpt template. The template name is first looked up in PBP_KIEU_BC, with a hard-coded default
 * kept when the lookup throws. cn_kh_ct routes an empty kind to the grid view and any other kind
 * to the export method.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Infragistics.Win;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        /// <summary>
        /// Daily summary report. The filters and the session from se.Fse_KTRA feed
        /// CPN_BC_DT_TT_NGAY_TH. Each returned row is numbered and its ngay_ht reformatted. The
        /// rows are copied into "BK", and the column totals of the query result go into the single
        /// "CH" row. b_kieu "E" exports to Excel; anything else, including empty, opens the .rpt
        /// viewer.
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();
            // "-1" is what the query receives for the service filter when the dich_vu control is
            // hidden or its value can't be read.
            string dich_vuu = "-1";
            string tinhh = "";
            string b_gh = "";
            try
            {
                // The service, province and delivery filters are read only while dich_vu is
                // visible. Otherwise the query gets "-1", "" and "". Any exception here is
                // swallowed, so a null Value leaves the defaults for the fields not yet read.
                if (dich_vu.Visible == true)
                {
                    dich_vuu = dich_vu.Value.ToString();
                    tinhh = tinh.Value.ToString();
                    // The province codes "HCM" and "DNG" are swapped for the numeric codes the
                    // query expects. Any other value passes through unchanged.
                    if (tinhh == "HCM") tinhh = "700000";
                    if (tinhh == "DNG") tinhh = "550000";
                    b_gh = giao_hang.Value.ToString();
                }
            }
            catch { }
            // giao_hang is read again in its own try, so b_gh is still filled when the block above
            // threw earlier, for example on a null tinh.Value.
            try
            {
                if (dich_vu.Visible == true)
                {
                    b_gh = giao_hang.Value.ToString();
                }
            }
            catch { }
            // The position of each value must match the parameter order of CPN_BC_DT_TT_NGAY_TH:
            // start date, end date, customer, province, hour, service, department type, delivery.
            // Both dates go through chuyen.CNG_SO first.
            object[] p_val = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,    tinhh, gio.Value,dich_vuu,loai_bp.Value,b_gh};
            dt = dbsql.Fdt_LKE(p_val, "CPN_BC_DT_TT_NGAY_TH");
            string ngay_ht = "";
            // Numbers the rows from 1 in query order and rewrites ngay_ht in place on dt itself,
            // before the copy below.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                // Reads ngay_ht as yyyyMMdd text (year at 0-3, month at 4-5, day at 6-7) and
                // writes it back as dd/MM/yyyy. A value shorter than eight characters throws here,
                // and nothing in this method catches it.
                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            // The copy is taken after numbering and reformatting, so "BK" carries the stt and
            // dd/MM/yyyy values. The totals below are still read from dt.
            dt_bk = dt.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);
            // "CH" holds the report header and footer values as strings. It has one row, and the
            // code fills that row by column index, so the order of these Add calls must match the
            // indexes used below.
            DataTable dt_ch = new DataTable(); dt_ch.TableName = "CH"; 
            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("ten_cty", typeof(System.String));
            dt_ch.Columns.Add("tong", typeof(System.String));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dt_ch.Columns.Add("pp_vat", typeof(System.String));
            dt_ch.Columns.Add("giao_nhan", typeof(System.String));
            dt_ch.Columns.Add("gn_tt", typeof(System.String));
            dt_ch.Columns.Add("gn_ton", typeof(System.String));
            dt_ch.Columns.Add("chi_nhanh", typeof(System.String));
            dt_ch.Columns.Add("cn_tt", typeof(System.String));
            dt_ch.Columns.Add("cn_ton", typeof(System.String));
            dt_ch.Columns.Add("khcn", typeof(System.String));
            dt_ch.Columns.Add("kh_tt", typeof(System.String));
            dt_ch.Columns.Add("kh_ton", typeof(System.String));
            dt_ch.Columns.Add("gn_cl", typeof(System.String));
            dt_ch.Columns.Add("cn_cl", typeof(System.String));
            // An empty value array adds one row with every column DBNull. Each cell is then set by
            // index.
            dt_ch.Rows.Add(new object[] { });
            se.se_nsd user = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = user.ten_dvi;
            // Each total is bang.Fn_TIM_TONG over the named column of the query result, passed
            // through chuyen.SO_CSO with argument 1. The query must return every one of these
            // column names.
            dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1); 
            dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            // Default template name, used when the PBP_KIEU_BC lookup throws, for example on an
            // empty result where Rows[0] does not exist.
            string b_bc = "TT_NGAY_TH";
            try
            {
                DataTable dt_pbp = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                b_bc = dt_pbp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string ngay_dd = "";
            // Only "E" exports to Excel. Any other value opens the .rpt viewer.
            if (b_kieu == "E")
            {
                try
                {
                    float dd = 0; float dc = 0; float sd = 0; float ma = 0;
                    // The three numbers are parsed from session fields in order. If a parse fails,
                    // the ones already parsed keep their values and the rest stay 0. ma is always
                    // passed as 0.
                    try { dd = float.Parse(user.ten_db); dc = float.Parse(user.ten_dbo); sd = float.Parse(user.ip); } catch { }
                    try
                    {
                        // Exceptions from InputExcel are swallowed by this inner catch, so the
                        // MessageBox in the outer catch does not show them.
                        c_excelmau.InputExcel(ds, b_bc + ".xml", "output/", ref ngay_dd, user.ten_sv, dd, dc, sd, ma);
                    }
                    catch { }
                }
                catch (Exception e1) { MessageBox.Show(e1.Message); }
            }
            else
            {
                // The viewer gets the same DataSet and looks for tables "BK" and "CH" under the
                // template name plus ".rpt".
                BC_KT rep = new BC_KT(ds, b_bc + ".rpt", "");
                rep.Show();
            }
        }
        /// <summary>
        /// Customer debt summary for the date range and the customer code in ma_kh, built from
        /// CPN_BC_DT_NO_KH. It has no service or province filters.
        /// </summary>
        private void th_no_kh(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();
            object[] p_val = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            dt = dbsql.Fdt_LKE(p_val, "CPN_BC_DT_NO_KH");
            // Clone copies only the schema. The rows reach dt_bk through bang.P_CHEN_HANG, and the
            // numbering below runs over dt_bk, not dt.
            dt_bk = dt.Clone();
            bang.P_CHEN_HANG(ref dt_bk, dt, 0);
            string ngay_ht = "";
            for (int i = 0; i < dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i]["stt"] = i + 1;
            }
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);
            // table ch

            DataTable dt_ch = new DataTable(); dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("ten_kh", typeof(System.String));
            dt_ch.Columns.Add("tong", typeof(System.String));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dt_ch.Columns.Add("pp_vat", typeof(System.String));
            dt_ch.Columns.Add("khcn", typeof(System.String));
            dt_ch.Columns.Add("kh_tt", typeof(System.String));
            dt_ch.Columns.Add("kh_ton", typeof(System.String));
            dt_ch.Rows.Add(new object[] { });
            se.se_nsd user = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            // ten_kh receives the raw Value of the ma_kh control, not a name looked up from the
            // database.
            dt_ch.Rows[0][2] = ma_kh.Value;
            // The totals are taken from the query result dt, not from dt_bk.
            dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            // Default template name when the PBP_KIEU_BC lookup for key TH_NO_KH throws.
            string b_bc = "TH_NO_KH";
            try
            {
                DataTable dt_pbp = dbsql.Fdt_LKE("TH_NO_KH", "PBP_KIEU_BC");
                b_bc = dt_pbp.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string ngay_dd = "";
            if (b_kieu == "E")
            {
                try
                {
                    float dd = 0; float dc = 0; float sd = 0; float ma = 0;
                    try { dd = float.Parse(user.ten_db); dc = float.Parse(user.ten_dbo); sd = float.Parse(user.ip); } catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, b_bc + ".xml", "output/", ref ngay_dd, user.ten_sv, dd, dc, sd, ma);
                    }
                    catch (Exception e1) { }
                }
                catch (Exception e2) { MessageBox.Show(e2.Message); }
            }
            else
            {
                BC_KT rep = new BC_KT(ds, b_bc + ".rpt", "");
                rep.Show();
            }
        }
        /// <summary>
        /// Monthly counterpart of tt_th_ngay. It takes the same filters and parameter order and
        /// calls CPN_BC_DT_TT_THANG_TH. ngay_ht is shown as MM/yyyy, and the same "CH" header row
        /// is built from the query totals.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_bk = new DataTable();
            string dich_vuu = "-1";
            string tinhh = "";
            string b_gh = "";
            try
            {
                if (dich_vu.Visible == true)
                {
                    dich_vuu = dich_vu.Value.ToString();
                    tinhh = tinh.Value.ToString();
                    if (tinhh == "HCM") tinhh = "700000";
                    if (tinhh == "DNG") tinhh = "550000";
                    b_gh = giao_hang.Value.ToString();
                }
            }
            catch { }
            try
            {
                if (dich_vu.Visible == true)
                {
                    b_gh = giao_hang.Value.ToString();
                }
            }
            catch { }
            object[] p_val = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),ma_kh.Text, tinhh, gio.Value, dich_vuu, loai_bp.Value , b_gh };
            dt = dbsql.Fdt_LKE(p_val, "CPN_BC_DT_TT_THANG_TH");
            dt_bk = dt.Clone();
            // The column is switched to string while the clone is still empty, because
            // DataColumn.DataType can't be changed once the table holds data. The string type lets
            // the MM/yyyy text below be stored.
            dt_bk.Columns["ngay_ht"].DataType = typeof(string);
            bang.P_CHEN_HANG(ref dt_bk, dt, 0);
            string ngay_ht = "";
            for (int i = 0; i < dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i]["stt"] = i + 1;
                ngay_ht = dt_bk.Rows[i]["ngay_ht"].ToString();
                 // Reads ngay_ht as text starting with yyyyMM (year at 0-3, month at 4-5) and
                 // writes MM/yyyy. A value shorter than six characters throws.
                 dt_bk.Rows[i]["ngay_ht"] = ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);
            DataTable dt_ch = new DataTable(); dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("ten_cty", typeof(System.String));
            dt_ch.Columns.Add("tong", typeof(System.String));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dt_ch.Columns.Add("pp_vat", typeof(System.String));
            dt_ch.Columns.Add("giao_nhan", typeof(System.String));
            dt_ch.Columns.Add("gn_tt", typeof(System.String));
            dt_ch.Columns.Add("gn_ton", typeof(System.String));
            dt_ch.Columns.Add("chi_nhanh", typeof(System.String));
            dt_ch.Columns.Add("cn_tt", typeof(System.String));
            dt_ch.Columns.Add("cn_ton", typeof(System.String));
            dt_ch.Columns.Add("khcn", typeof(System.String));
            dt_ch.Columns.Add("kh_tt", typeof(System.String));
            dt_ch.Columns.Add("kh_ton", typeof(System.String));
            dt_ch.Columns.Add("gn_cl", typeof(System.String));
            dt_ch.Columns.Add("cn_cl", typeof(System.String));
            dt_ch.Rows.Add(new object[] { });
            se.se_nsd user = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = user.ten_dvi;
            dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            // The template is chosen by the PBP_KIEU_BC lookup for key TT_NGAY_TH, and that key is
            // also the fallback name.
            string b_bc = "TT_NGAY_TH";
            try
            {
                DataTable dt_pbp = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                b_bc = dt_pbp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string ngay_dd = "";
            if (b_kieu == "E")
            {
                try
                {
                    float dd = 0; float dc = 0; float sd = 0; float ma = 0;
                    try { dd = float.Parse(user.ten_db); dc = float.Parse(user.ten_dbo); sd = float.Parse(user.ip); } catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, b_bc + ".xml", "output/", ref ngay_dd, user.ten_sv, dd, dc, sd, ma);
                    }
                    catch { }
                }
                catch (Exception e1) { MessageBox.Show(e1.Message); }
            }
            else
            {
                BC_KT rep = new BC_KT(ds, b_bc + ".rpt", "");
                rep.Show();
            }
        }
        /// <summary>
        /// An empty kind shows the customer detail in the gr_cn grid. Any other kind goes to
        /// cn_kh_ct_excel, which treats "E" as Excel and any other non-empty value as the .rpt
        /// viewer.
        /// </summary>
        private void cn_kh_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                cn_kh_ct_xem(""); 
            }
            else cn_kh_ct_excel(b_kieu);
        }
        /// <summary>
        /// Fills the gr_cn grid with the detailed ledger of one customer over the date range.
        /// b_kieu_in is not read.
        /// </summary>
        private void cn_kh_ct_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // The partner-type text is prefixed to the customer code. For example, "D" and "371"
            // give "D371", and that combined code is what the query and the check below use.
            string b_kh = loai_dtac.Text + ma_kh.Text;
            se.se_nsd user = se.Fse_KTRA();
            // For unit "370", a session whose nsd is "HCM" may load only code "D371". Any other
            // code returns at once and leaves the grid as it was.
            if (user.ma_dvi == "370")
            {
                if (user.nsd == "HCM" & b_kh != "D371") return;
            }
            object[] p_val = { b_kh, b_ngay_d, b_ngay_c };
            // Fds_LKE returns several tables. Only the first is used here.
            ds1 = dbsql.Fds_LKE(p_val, "CPN_BP_CN_LKE");
            dt = ds1.Tables[0].Copy();
            // Renames phi to dthu. This must run before P_BO_COT, whose column list names dthu.
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = (i + 1).ToString();
                // stt is written as text, and ngay_ht is converted by chuyen.CSO_CNG. Both are
                // retyped in the copy below.
                dt.Rows[i]["ngay_ht"] = chuyen.CSO_CNG(dt.Rows[i]["ngay_ht"].ToString());
            }
            // bang.P_BO_COT is applied with this comma-separated column list and flag 1 before the
            // typed copy is made.
            bang.P_BO_COT(ref dt, "stt,ngay_ht,ma_kh,so_hieu,bcuoc,dchi,kluong,dthu,ttoan,ton,tien_cod,ttoan_cod,ton_cod", 1);
            // The clone has no rows, so the column types can still be changed. The grid then
            // receives stt as int and ngay_ht as DateTime rather than strings.
            DataTable dt1000 = dt.Clone();
            dt1000.Columns["stt"].DataType = typeof(int);
            dt1000.Columns["ngay_ht"].DataType = typeof(DateTime);
            bang.P_THEM_HANG(ref dt1000, dt);
            // The new table replaces the grid's previous DataSource.
            gr_cn.DataSource = dt1000;
        }
        /// <summary>
        /// Export or viewer version of cn_kh_ct_xem. It uses the same code prefix, the same unit
        /// 370 check and the same CPN_BP_CN_LKE query. It adds a "CH" header with customer details,
        /// totals and the first cell of the query's second table.
        /// </summary>
        private void cn_kh_ct_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt_bk = new DataTable();
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            string b_kh = loai_dtac.Text + ma_kh.Text;
            se.se_nsd user = se.Fse_KTRA();
            if (user.ma_dvi == "370")
            {
                if (user.nsd == "HCM" & b_kh != "D371") return;
            }
            object[] p_val = { b_kh, b_ngay_d, b_ngay_c };
            ds1 = dbsql.Fds_LKE(p_val, "CPN_BP_CN_LKE");
            dt = ds1.Tables[0].Copy();
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");
            // "BK" gets the rows as returned, after the phi rename only. Unlike the grid path,
            // they are not numbered and ngay_ht is not converted.
            dt_bk=dt.Copy();
           
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);
            object[] p_val1 = { b_kh };
            DataTable dt_kh = new DataTable();
            // Looks up the customer's name, short name and address by the combined code. An empty
            // result is handled by the catch below, which leaves those three fields as empty
            // strings.
            dt_kh = dbsql.Fdt_LKE(p_val1, "CPN_MA_CN_CT");
            dt1.Columns.Add("ngay_d", typeof(System.String));
            dt1.Columns.Add("ngay_c", typeof(System.String));
            dt1.Columns.Add("ma_kh", typeof(System.String));
            dt1.Columns.Add("ten_kh", typeof(System.String));
            dt1.Columns.Add("ten_tat", typeof(System.String));
            dt1.Columns.Add("dchi", typeof(System.String));
            dt1.Columns.Add("ngay_bc", typeof(System.String));
            dt1.Columns.Add("ten_cty", typeof(System.String));
            dt1.Columns.Add("dchi_cty", typeof(System.String));
            dt1.Columns.Add("kluong", typeof(System.String));
            dt1.Columns.Add("dthu", typeof(System.String));
            dt1.Columns.Add("ttoan", typeof(System.String));
            dt1.Columns.Add("ton", typeof(System.String));
            dt1.Columns.Add("tien_ung", typeof(System.String));
            dt1.Rows.Add(new object[] { });
            dt1.Rows[0]["ngay_d"] = ngay_d.Text;
            dt1.Rows[0]["ngay_c"] = ngay_c.Text;
            dt1.Rows[0]["ma_kh"] = b_kh;
            try
            {
                dt1.Rows[0]["ten_kh"] = dt_kh.Rows[0]["ten"].ToString();
                dt1.Rows[0]["ten_tat"] = dt_kh.Rows[0]["ten_tat"].ToString();
                dt1.Rows[0]["dchi"] = dt_kh.Rows[0]["dchi"].ToString();
            }
            catch { dt1.Rows[0]["ten_kh"] = ""; dt1.Rows[0]["ten_tat"] =""; dt1.Rows[0]["dchi"] = ""; }
            // The report date is the current local date in dd/MM/yyyy.
            dt1.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt1.Rows[0]["ten_cty"] = user.ten_dvi;
                dt1.Rows[0]["dchi_cty"] =user.dchi_dvi;
                // Each total is bang.Fn_TIM_TONG over the renamed table, turned into text and
                // passed through chuyen.CH_CSO with argument 1.
                dt1.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
                dt1.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
                dt1.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
                dt1.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
                // Outside any try: the query must return a second table with at least one row, or
                // this line throws.
                dt1.Rows[0]["tien_ung"] = ds1.Tables[1].Rows[0][0].ToString();
            dt1.AcceptChanges();
            dt1.TableName = "CH";
            ds.Tables.Add(dt1);
            if (b_kieu_in == "E")
            {
                // The lookup key is CN_CT_PS_TON on both branches, and only the fallback name
                // differs. When the code does not start with "K", "_1" is appended, so "D371" uses
                // the "_1" template. The suffix is added only after a successful lookup, because a
                // failed lookup jumps to the catch first.
                string ngay_t = "cn_ct_ps_ton";
                try
                {
                    DataTable dt_pbp = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ngay_t = dt_pbp.Rows[0]["ten_bc"].ToString();
                    if (b_kh.Substring(0,1) !="K")   ngay_t = ngay_t + "_1";
                }
                catch { }
                string ngay_tt = "";
                try
                {
                    float dd = 0; float dc = 0; float sd = 0; float ma = 0;
                    try { dd = float.Parse(user.ten_db); dc = float.Parse(user.ten_dbo); sd = float.Parse(user.ip); } catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, ngay_t + ".xml", "output/", ref ngay_tt, user.ten_sv, dd, dc, sd, ma);
                    }
                    catch (Exception e1) { }
                }
                catch (Exception e2) { MessageBox.Show(e2.Message); }
            }
            else
            {
                // Viewer branch. The key and the "_1" rule are the same as above, with the
                // fallback "cong_no_ct".
                string ngay_t = "cong_no_ct";
                try
                {
                    DataTable dt_pbp = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ngay_t = dt_pbp.Rows[0]["ten_bc"].ToString();
                    if (b_kh.Substring(0, 1) != "K") ngay_t = ngay_t + "_1";
                }
                catch { }
                BC_KT rep = new BC_KT(ds, ngay_t + ".rpt", "");
                rep.Show();
            }
        }
        /// <summary>
        /// Debt summary by bill for ma_kh, with the code used without the partner-type prefix. It
        /// builds "BK" from CPN_BP_CN_TH_LKE and a "CH" header like cn_kh_ct_excel's, without
        /// tien_ung. It has no unit 370 check.
        /// </summary>
        private void cn_th_bill(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
           
            DataTable dt1 = new DataTable();
            DataTable dt_bk = new DataTable();
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // The query's fourth parameter is "C" when chk_tt is ticked and "K" when it is not.
            string tru="K";
            if (chk_tt.Checked) tru="C";
            string b_kh = ma_kh.Text;
            object[] p_val = { b_kh, b_ngay_d, b_ngay_c, tru };
            dt = dbsql.Fdt_LKE(p_val, "CPN_BP_CN_TH_LKE");
            se.se_nsd user = se.Fse_KTRA();
            
            dt_bk = dt.Copy();
            dt_bk.TableName = "BK";
            ds.Tables.Add(dt_bk);

            // table ch 
            object[] p_val1 = { ma_kh.Text };
            DataTable dt_kh = new DataTable();
            // The customer lookup uses the bare ma_kh text. If no row is found, the catch below
            // leaves ten_kh, ten_tat and dchi empty.
            dt_kh = dbsql.Fdt_LKE(p_val1, "CPN_MA_CN_CT");
            dt1.Columns.Add("ngay_d", typeof(System.String));
            dt1.Columns.Add("ngay_c", typeof(System.String));
            dt1.Columns.Add("ma_kh", typeof(System.String));
            dt1.Columns.Add("ten_kh", typeof(System.String));
            dt1.Columns.Add("ten_tat", typeof(System.String));
            dt1.Columns.Add("dchi", typeof(System.String));
            dt1.Columns.Add("ngay_bc", typeof(System.String));
            dt1.Columns.Add("ten_cty", typeof(System.String));
            dt1.Columns.Add("dchi_cty", typeof(System.String));
            dt1.Columns.Add("kluong", typeof(System.String));
            dt1.Columns.Add("dthu", typeof(System.String));
            dt1.Columns.Add("ttoan", typeof(System.String));
            dt1.Columns.Add("ton", typeof(System.String));
            dt1.Rows.Add(new object[] { });
            dt1.Rows[0]["ngay_d"] = ngay_d.Text;
            dt1.Rows[0]["ngay_c"] = ngay_c.Text;
            dt1.Rows[0]["ma_kh"] = b_kh;
            try
            {
                dt1.Rows[0]["ten_kh"] = dt_kh.Rows[0]["ten"].ToString();
                dt1.Rows[0]["ten_tat"] = dt_kh.Rows[0]["ten_tat"].ToString();
                dt1.Rows[0]["dchi"] = dt_kh.Rows[0]["dchi"].ToString();
            }
            catch { dt1.Rows[0]["ten_kh"] = ""; dt1.Rows[0]["ten_tat"] = ""; dt1.Rows[0]["dchi"] = ""; }
            dt1.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt1.Rows[0]["ten_cty"] = user.ten_dvi;
            dt1.Rows[0]["dchi_cty"] = user.dchi_dvi;
            dt1.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            dt1.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            dt1.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            dt1.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
            dt1.AcceptChanges();
            dt1.TableName = "CH";
            ds.Tables.Add(dt1);
            // The Excel branch uses the CN_TH template without the "_1" suffix that the viewer
            // branch adds.
            if (b_kieu_in == "E")
            {
                string ngay_t = "CN_TH";
                try
                {
                    DataTable dt_pbp = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ngay_t = dt_pbp.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                string ngay_tt = "";
                try
                {
                    float dd = 0; float dc = 0; float sd = 0; float ma = 0;
                    try { dd = float.Parse(user.ten_db); dc = float.Parse(user.ten_dbo); sd = float.Parse(user.ip); } catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, ngay_t + ".xml", "output/", ref ngay_tt, user.ten_sv, dd, dc, sd, ma);
                    }
                    catch (Exception e1) { }
                }
                catch (Exception e2) { MessageBox.Show(e2.Message); }
            }
            else
            {
                string ngay_t = "CN_TH";
                try
                {
                    DataTable dt_pbp = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ngay_t = dt_pbp.Rows[0]["ten_bc"].ToString();
                    // The viewer appends "_1" when the customer code does not start with "K". An
                    // empty code throws in Substring, the catch swallows it, and the looked-up
                    // name is kept without the suffix.
                    if(b_kh.Substring(0, 1) != "K") ngay_t = ngay_t + "_1";
                }
                catch { }
                BC_KT rep = new BC_KT(ds, ngay_t + ".rpt", "");
                rep.Show();
            }
        }

    }
}
