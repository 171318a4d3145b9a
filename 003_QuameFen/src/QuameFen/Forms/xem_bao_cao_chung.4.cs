/*
 * Each report method reads the filter controls on the form, passes them in a fixed order to a
 * stored procedure through dbsql, and numbers the returned rows in an stt column. It copies the
 * rows into a detail table and builds a one-row header table that holds the date range, the unit's
 * name or address, and, for two reports, values computed from the detail columns. Most methods can
 * replace the template name with one looked up through PBP_KIEU_BC. Then b_kieu "E" sends both
 * tables to c_excelmau.InputExcel with an ".xml" template, and any other value opens BC_KT with an
 * ".rpt" template. The methods share no state except the form's controls and the object returned
 * by se.Fse_KTRA(), so they can be called in any order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using transporter.Classes;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Builds the detailed daily report from CPN_BC_DT_TT_NGAY_CT; b_kieu "E" exports to Excel
        /// and any other value opens the print view.
        /// </summary>
        private void tt_ct_ngay(string b_kieu)
        {
            DataSet ds_bc = new DataSet();
            DataTable dt = new DataTable(), dt_bc = new DataTable();
            // These defaults are used when dich_vu is hidden: "-1" for the service and empty
            // province and delivery codes.
            string dvu = "-1";
            string ma_tinh = "";
            string ma_giao_hang = "";
            // If reading a control throws, the values already assigned stay and the rest keep
            // their defaults. For example, a null tinh.Value leaves dvu set but ma_tinh empty.
            try
            {
                if (dich_vu.Visible)
                {
                    dvu = dich_vu.Value.ToString();
                    ma_tinh = tinh.Value.ToString();
                    // The codes "HCM" and "DNG" become fixed numeric codes before the query, and
                    // any other value is passed on unchanged.
                    if (ma_tinh == "HCM") ma_tinh = "700000";
                    if (ma_tinh == "DNG") ma_tinh = "550000";
                    ma_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Reads giao_hang again in its own try, so a failure earlier in the block above, such
            // as a null tinh.Value, does not leave ma_giao_hang empty.
            try
            {
                if (dich_vu.Visible)
                {
                    ma_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch { }
            // The order of this array must match the procedure's parameters: start date, end date,
            // customer code, province, gio, service, loai_bp and delivery code, with both dates
            // converted from text by chuyen.CNG_SO.
            object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, dvu, loai_bp.Value, ma_giao_hang };
            dt = dbsql.Fdt_LKE(lke, "CPN_BC_DT_TT_NGAY_CT");
            string ngay;
            // Renumbers stt from 1 in the order the procedure returned the rows, and rewrites each
            // ngay_ht for display.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay = dt.Rows[i]["ngay_ht"].ToString();
                // Treats the first eight characters as a four-digit year, a two-digit month and a
                // two-digit day, and reorders them as dd/MM/yyyy. A value shorter than eight
                // characters makes Substring throw, and nothing in this method catches it.
                dt.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);

            }
            // Copies the rows into the table named BK. dt itself stays as it is and is read again
            // below for the header values.
            dt_bc = dt.Copy();
            dt_bc.TableName = "BK";
            ds_bc.Tables.Add(dt_bc);

            // The one-row header table CH is filled by column index below, so the order of these
            // Add calls decides which value lands in which column.
            dt_bc = new DataTable();
            dt_bc.TableName = "CH";
            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("ten_cty", typeof(string));
            dt_bc.Columns.Add("tong", typeof(string));
            dt_bc.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_bc.Columns.Add("pp_vat", typeof(string));
            dt_bc.Columns.Add("giao_nhan", typeof(string));
            dt_bc.Columns.Add("gn_tt", typeof(string));
            dt_bc.Columns.Add("gn_ton", typeof(string));
            dt_bc.Columns.Add("chi_nhanh", typeof(string));
            dt_bc.Columns.Add("cn_tt", typeof(string));
            dt_bc.Columns.Add("cn_ton", typeof(string));
            dt_bc.Columns.Add("khcn", typeof(string));
            dt_bc.Columns.Add("kh_tt", typeof(string));
            dt_bc.Columns.Add("kh_ton", typeof(string));
            dt_bc.Rows.Add();
            // kh supplies the unit name for the header and the three numbers used for the Excel
            // export.
            se.se_nsd kh = se.Fse_KTRA();

            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;
            dt_bc.Rows[0][2] = kh.ten_dvi;
            // Cells 3 to 14 each hold the result of bang.Fn_TIM_TONG over the detail column with
            // the same name, passed through chuyen.SO_CSO with argument 1 and stored as a string.
            dt_bc.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_bc.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_bc.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_bc.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_bc.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_bc.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt_bc.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_bc.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_bc.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt_bc.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_bc.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_bc.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_bc.AcceptChanges();
            ds_bc.Tables.Add(dt_bc);
            // The default template name is used if the PBP_KIEU_BC lookup throws, for example when
            // it returns no row, since Rows[0] then fails.
            string ten_bc = "TT_NGAY_CT";
            try
            {
                DataTable dt_bp = dbsql.Fdt_LKE((object)"TT_NGAY_CT", "PBP_KIEU_BC");
                ten_bc = dt_bp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string duong_dan = "";
            if (b_kieu == "E")
            {
                try
                {
                    // a, b and c are parsed from kh.ten_db, kh.ten_dbo and kh.ip in one try, so
                    // the first failure leaves it and any later ones at 0. For example, if ten_dbo
                    // fails, a keeps its value while b and c stay 0. h is always 0.
                    float a = 0, b = 0, c = 0, h = 0;
                    try
                    {
                        a = float.Parse(kh.ten_db); b = float.Parse(kh.ten_dbo); c = float.Parse(kh.ip);
                    }
                    catch { }
                    try
                    {
                        // The template is ten_bc plus ".xml", written under "output/". An
                        // exception from InputExcel stops at the empty catch below it, so no
                        // message is shown for it.
                        c_excelmau.InputExcel(ds_bc, ten_bc + ".xml", "output/", ref duong_dan, kh.ten_sv, a, b, c, h);
                    }
                    catch { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {

                // Any b_kieu other than "E" opens the print view with the same DataSet and the
                // ".rpt" template.
                BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                bc.Show();
            }


        }
        /// <summary>
        /// Builds the detailed report from CPN_BC_DT_CL_CT. It follows the same filter, numbering
        /// and output steps as tt_ct_ngay but has its own header columns.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet ds_bc = new DataSet();
            DataTable dt = new DataTable(), dt_bc = new DataTable();
            string dvu = "-1";
            string ma_tinh = "";
            string ma_giao_hang = "";
            try
            {
                // As in tt_ct_ngay, the service, province and delivery filters are read only while
                // dich_vu is visible, and "HCM" and "DNG" are mapped to fixed codes.
                if (dich_vu.Visible)
                {
                    dvu = dich_vu.Value.ToString();
                    ma_tinh = tinh.Value.ToString();
                    if (ma_tinh == "HCM") ma_tinh = "700000";
                    if (ma_tinh == "DNG") ma_tinh = "550000";
                    ma_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Rereads giao_hang separately, so a failure on tinh or dich_vu above still lets the
            // delivery code through.
            try
            {
                if (dich_vu.Visible)
                {
                    ma_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch { }

            // The parameter order is the same as in tt_ct_ngay; only the procedure differs.
            object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, dvu, loai_bp.Value, ma_giao_hang };
            dt = dbsql.Fdt_LKE(lke, "CPN_BC_DT_CL_CT");
            string ngay;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay = dt.Rows[i]["ngay_ht"].ToString();
                // Reorders an eight-character year-month-day ngay_ht into dd/MM/yyyy. Shorter
                // values throw here.
                dt.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
            }
            dt_bc = dt.Copy();
            dt_bc.TableName = "BK";
            ds_bc.Tables.Add(dt_bc);

            // This header has no company name column, so kh is used only for the export numbers.
            dt_bc = new DataTable();
            dt_bc.TableName = "CH";
            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("so_kien_goc", typeof(string));
            dt_bc.Columns.Add("kluong_goc", typeof(string));
            dt_bc.Columns.Add("dt_goc", typeof(string));
            dt_bc.Columns.Add("so_kien_cl", typeof(string));
            dt_bc.Columns.Add("kluong_cl", typeof(string));
            dt_bc.Columns.Add("dt_cl", typeof(string));
            dt_bc.Columns.Add("so_kien_moi", typeof(string));
            dt_bc.Columns.Add("kluong_moi", typeof(string));
            dt_bc.Columns.Add("dt_moi", typeof(string));
            dt_bc.Rows.Add();
            se.se_nsd kh = se.Fse_KTRA();
            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;
            // Each header cell gets bang.Fn_TIM_TONG over the detail column with the same name,
            // passed through chuyen.SO_CSO, for the three groups of piece count, weight and amount
            // with the suffixes _goc, _cl and _moi.
            dt_bc.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_goc"), 1);
            dt_bc.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_goc"), 1);
            dt_bc.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_goc"), 1);
            dt_bc.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_cl"), 1);
            dt_bc.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_cl"), 1);
            dt_bc.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_cl"), 1);
            dt_bc.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_moi"), 1);
            dt_bc.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_moi"), 1);
            dt_bc.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_moi"), 1);
            dt_bc.AcceptChanges();
            ds_bc.Tables.Add(dt_bc);
            // If the PBP_KIEU_BC lookup for "DT_CL_CT" throws or has no row, the default name
            // stays.
            string ten_bc = "DT_CL_CT";
            try
            {
                DataTable dt_bp = dbsql.Fdt_LKE((object)"DT_CL_CT", "PBP_KIEU_BC");
                ten_bc = dt_bp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string duong_dan = "";
            if (b_kieu == "E")
            {
                try
                {
                    float a = 0, b = 0, c = 0, h = 0;
                    try
                    {
                        // Any value that fails to parse leaves itself and the later ones at 0, and
                        // h is never set.
                        a = float.Parse(kh.ten_db); b = float.Parse(kh.ten_dbo); c = float.Parse(kh.ip);
                    }
                    catch { }
                    try
                    {
                        // Failures in the export stop at this empty catch.
                        c_excelmau.InputExcel(ds_bc, ten_bc + ".xml", "output/", ref duong_dan, kh.ten_sv, a, b, c, h);
                    }
                    catch { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// Builds the summary revenue report. Unit "148" uses a procedure with one extra filter,
        /// and a database error shows a message and stops before any report is built.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            DataSet ds_bc = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), dt_bc = new DataTable();
            string ma_tinh = "";
            try
            {
                // The province comes from tinh when dich_vu is visible and from noi_den's text
                // otherwise, and is then converted by TRAN_KT.ma_tinh_bchinh. If that call throws,
                // ma_tinh keeps the unconverted value.
                if (dich_vu.Visible)
                {
                    ma_tinh = tinh.Value.ToString();
                }
                else
                {
                    ma_tinh = noi_den.Text;

                }
                ma_tinh = TRAN_KT.ma_tinh_bchinh(ma_tinh);
            }
            catch { }
            // On failure the salesperson code is an empty string, which is also the value passed
            // when the box is blank.
            string ma_nvkd="";
            try
            {
                ma_nvkd = tui_so.Text;
            }
            catch 
            {
                ma_nvkd = "";
            }
            // ttoan is sent as "0" if l_bc has no value.
            string ttoan = "0";
            try
            {
                ttoan = l_bc.Value.ToString();
            }
            catch { }
            // Two flags are sent as text: kh_moi is "1" or "0" from chk_kh_moi, and tkt is "C" or
            // "K" from chk_tct.
            string kh_moi = "0";
            if (chk_kh_moi.Checked) kh_moi = "1";

            string tkt = "K";
            if (chk_tct.Checked) tkt = "C";
            se.se_nsd kh = se.Fse_KTRA();
            string ma_pb = "";
            // Only unit "148" adds ma_pb from trang_thai as an eighth parameter, empty if
            // trang_thai has no value, and calls a different procedure.
            if (kh.ma_dvi == "148")
            {
                try
                {
                    ma_pb = trang_thai.Value.ToString();
                }
                catch
                {
                    ma_pb = "";
                }
                object[] lke_148 =new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_tinh, ma_nvkd, ttoan, kh_moi,tkt, ma_pb };
                try
                {
                    // A failed query shows the exception text and returns, so no report or export
                    // happens.
                    dt = dbsql.Fdt_LKE(lke_148, "CPN_BC_DOANH_THU_TH_1_PHONG_22042019");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }

            }
            else
            {
                object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_tinh, ma_nvkd, ttoan, kh_moi, tkt };
                try
                {
                    dt = dbsql.Fdt_LKE(lke, "CPN_BC_DOANH_THU_TH_1");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }

            }

            // so_luong always equals i + 1, so stt runs from 1 to the number of rows.
            int so_luong = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                so_luong++;
                dt.Rows[i]["stt"] = so_luong;
            }
            dt_bc = dt.Copy();
            dt_bc.TableName = "BK";
            ds_bc.Tables.Add(dt_bc);

            // The header holds only the dates, the unit address and the unit name. Its TableName
            // is set just before it is added.
            dt_bc = new DataTable();

            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("dchi", typeof(string));
            dt_bc.Columns.Add("ten_cty", typeof(string));
            dt_bc.Rows.Add();
            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;dt_bc.Rows[0][2] = kh.dchi_dvi;
            dt_bc.Rows[0][3] = kh.ten_dvi;
            dt_bc.AcceptChanges();
            dt_bc.TableName = "CH";
            ds_bc.Tables.Add(dt_bc);
            string duong_dan = "";
            // The lookup key here is "DT_NGAY_TH", not the default name. If the lookup throws or
            // returns no row, "doanh_thu_th" is used.
            string ten_bc = "doanh_thu_th";
            try
            {
                DataTable dt_bp = dbsql.Fdt_LKE((object)"DT_NGAY_TH", "PBP_KIEU_BC");
                ten_bc = dt_bp.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (b_kieu == "E")
            {
                try
                {
                    float a = 0, b = 0,c=0,h=0;
                    try
                    {
                        // Failed parses leave the rest of a, b and c at 0, and h stays 0.
                        a = float.Parse(kh.ten_db); b = float.Parse(kh.ten_dbo); c = float.Parse(kh.ip);
                    }
                    catch { }
                    try
                    {
                        // Export errors stop at the inner empty catch.
                        c_excelmau.InputExcel(ds_bc, ten_bc + ".xml", "output/", ref duong_dan, kh.ten_sv, a,b,c,h);
                    }
                    catch { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {

                BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// Always opens the print view, because there is no b_kieu. Unlike the other methods it
        /// never names its two tables, and it sends the trimmed customer code and the raw
        /// salesperson text as filters.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            DataSet ds_bc= new DataSet(),ds = new DataSet();
            DataTable dt = new DataTable(),dt_bc =new DataTable();
            string ma_kh1 = ma_kh.Text.Trim();
            string ma_nvkd = tui_so.Text;
            object[] lke = new object[] {chuyen.CNG_SO( ngay_d.Text),chuyen.CNG_SO(ngay_c.Text), ma_kh1, ma_nvkd};
            // Fds_LKE returns a DataSet, and only its first table is used.
            ds = dbsql.Fds_LKE(lke, "CPN_BC_DOANH_THU_TH_CD");
            dt = ds.Tables[0];
            string duong_dan = "";
            dt_bc= dt.Copy();
            ds_bc.Tables.Add(dt_bc);

            dt_bc = new DataTable();
            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("dchi", typeof(string));
            dt_bc.Columns.Add("ten_cty", typeof(string));
            dt_bc.Rows.Add();
            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;
            se.se_nsd kh = se.Fse_KTRA();
            dt_bc.Rows[0][2] = kh.dchi_dvi;
            dt_bc.Rows[0][3] = kh.ten_dvi;
            dt_bc.AcceptChanges();
            ds_bc.Tables.Add(dt_bc);
            // The template name is fixed, and no PBP_KIEU_BC lookup is made.
            BC_KT bc = new BC_KT(ds_bc, "doanh_thu_th_cd.rpt", "");
            bc.Show();
        }
        /// <summary>
        /// Takes only the date range as filters, numbers the rows and always opens the fixed
        /// "dt_nv_th.rpt" print view.
        /// </summary>
        private void dt_nv_th()
        {
            DataSet ds_bc = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), dt_bc = new DataTable();
            // Only the converted start and end dates are sent.
            object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            ds = dbsql.Fds_LKE(lke, "CPN_BC_DT_NV_TH");
            dt = ds.Tables[0];
            string duong_dan = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            // The detail and header tables are left unnamed here, unlike the BK and CH pairs in
            // the other methods.
            dt_bc = dt.Copy();
            ds_bc.Tables.Add(dt_bc);

            dt_bc = new DataTable();
            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("dchi", typeof(string));
            dt_bc.Columns.Add("ten_cty", typeof(string));
            dt_bc.Rows.Add();
            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;
            se.se_nsd kh = se.Fse_KTRA();
            dt_bc.Rows[0][2] = kh.dchi_dvi;
            dt_bc.Rows[0][3] = kh.ten_dvi;
            dt_bc.AcceptChanges();
            ds_bc.Tables.Add(dt_bc);
            BC_KT bc = new BC_KT(ds_bc, "dt_nv_th.rpt", "");
            bc.Show();
        }
        /// <summary>
        /// Builds the salesperson summary. Unit "750" sends two extra filters, uses its own
        /// procedure and template, and puts a salesperson name in the header instead of the unit
        /// name.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet ds_bc = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), dt_bc = new DataTable();
            int ma_nvkd = 0;
            try
            {
                // The salesperson code must parse as an int. A null or non-numeric value leaves it
                // at 0.
                ma_nvkd = int.Parse(tui_so.Value.ToString());
            }
            catch { }
            string tkt = "K";
            // Here tkt follows chk_kh_moi, not chk_tct as in doanh_thu_th.
            if (chk_kh_moi.Checked) tkt = "C";
            se.se_nsd kh = se.Fse_KTRA();
            string loai_bc = "CPN_BC_DT_NVKD_TH_1";
            if (kh.ma_dvi == "750")
            {
                string ma_kh1 = ma_kh.Text;
                string ma_nt = ma_cbo.Text;
                loai_bc = "CPN_BC_DT_NVKD_TH_750";
                // Unit "750" also passes the customer code text and ma_cbo's text after the flag.
                object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_nvkd, tkt,ma_kh1,ma_nt };
                ds = dbsql.Fds_LKE(lke, loai_bc);
            }
            else
            {
                // Every other unit sends only the dates, the salesperson number and the flag.
                object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_nvkd, tkt };
                ds = dbsql.Fds_LKE(lke, "CPN_BC_DT_NVKD_TH_1");
            }

            dt = ds.Tables[0];
            string duong_dan = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            dt_bc = dt.Copy();
            dt_bc.TableName = "BK";
            ds_bc.Tables.Add(dt_bc);

            dt_bc = new DataTable();
            dt_bc.TableName = "CH";
            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("dchi", typeof(string));
            dt_bc.Columns.Add("ten_cty", typeof(string));
            dt_bc.Rows.Add();
            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;
            
            dt_bc.Rows[0][2] = kh.dchi_dvi;
            // For unit "750", the ten_cty cell is empty when ma_cbo is blank. Otherwise it takes
            // nvkd from the first detail row, and it falls back to ma_cbo's text when there are no
            // rows or no such column.
            if (kh.ma_dvi == "750")
            {
                if (ma_cbo.Text.ToString() == "")
                { dt_bc.Rows[0][3] = ""; }
                else
                {
                    try
                    { dt_bc.Rows[0][3] = dt.Rows[0]["nvkd"].ToString(); }
                    catch { dt_bc.Rows[0][3] = ma_cbo.Text; }
                }
                
            }
            else dt_bc.Rows[0][3] = kh.ten_dvi;

            dt_bc.AcceptChanges();
            ds_bc.Tables.Add(dt_bc);
            duong_dan = "";
            // The template depends only on the unit code; this method makes no PBP_KIEU_BC lookup.
            string ten_bc = "doanh_thu_nvkd_th";
            if (kh.ma_dvi == "750")
            {
                ten_bc = "doanh_thu_nvkd_th_750";
            }
            if (b_kieu == "E")
            {
                try
                {
                    float a = 0, b = 0, c = 0, h = 0;
                    try
                    {
                        // a, b and c fall back to 0 from the first value that fails to parse, and
                        // h is always 0.
                        a = float.Parse(kh.ten_db); b = float.Parse(kh.ten_dbo); c = float.Parse(kh.ip);
                    }
                    catch { }
                    try
                    {
                        // An exception from InputExcel is swallowed by the empty catch.
                        c_excelmau.InputExcel(ds_bc, ten_bc + ".xml", "output/", ref duong_dan, kh.ten_sv, a,b,c,h);
                    }
                    catch { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {

                BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// Builds the customer discount summary. Unit "120" gets its own procedure and template,
        /// and the detail rows are used as returned, with no stt numbering.
        /// </summary>
        private void ck_kh_th(string b_kieu)
        {
            DataSet ds_bc = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), dt_bc = new DataTable();
            int ma_nvkd = 0;
            try
            {
                ma_nvkd = int.Parse(tui_so.Value.ToString());
            }
            catch { }
            string tkt = "K";
            string ma_kh1= ma_kh.Text;
            if (chk_kh_moi.Checked) tkt = "C";
            // After the customer code the array sends the fixed flags "K" and "K", so chk_kh_moi
            // and tui_so have no effect on the query.
            object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh1,"K","K" };
            se.se_nsd kh = se.Fse_KTRA();
            string loai_bc = "BC_CK_KH_TH";
            // The procedure is chosen by unit code before the call, and unit "120" gets the "_120"
            // variant.
            if (kh.ma_dvi == "120")
            {
                loai_bc = "BC_CK_KH_TH_120";
            }
            ds = dbsql.Fds_LKE(lke, loai_bc);
            dt = ds.Tables[0];
            dt_bc = dt.Copy();
            dt_bc.TableName = "BK";
            ds_bc.Tables.Add(dt_bc);

            dt_bc = new DataTable();
            dt_bc.TableName = "CH";
            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("dchi", typeof(string));
            dt_bc.Columns.Add("ten_cty", typeof(string));
            dt_bc.Rows.Add();
            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;
            dt_bc.Rows[0][2] = kh.dchi_dvi;
            dt_bc.Rows[0][3] = kh.ten_dvi;

            dt_bc.AcceptChanges();

            ds_bc.Tables.Add(dt_bc);
            string duong_dan = "";
            // The template name follows the same unit check as the procedure, so the "120" data
            // always goes with the "120" template.
            string ten_bc = "CKHAU_KH_TH";
            if (kh.ma_dvi == "120")
            {
                ten_bc = "CKHAU_KH_TH_120";
            }
            if (b_kieu == "E")
            {
                try
                {
                    float a = 0, b = 0, c = 0, h = 0;
                    try
                    {
                        // Parsing stops at the first failure, leaving that value and the later
                        // ones at 0.
                        a = float.Parse(kh.ten_db); b = float.Parse(kh.ten_dbo); c = float.Parse(kh.ip);
                    }
                    catch { }
                    try
                    {
                        // Export failures stop at this empty catch.
                        c_excelmau.InputExcel(ds_bc, ten_bc + ".xml", "output/", ref duong_dan, kh.ten_sv, a,b,c,h);
                    }
                    catch { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// Builds the per-bill salesperson detail, filtered by ma_cbo's text, and adds a MA_CBO
        /// header column.
        /// </summary>
        private void doanh_thu_nvkd_ct(string b_kieu)
        {
            DataSet ds_bc = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), dt_bc = new DataTable();
            // The filter is the text of ma_cbo, while the header below uses its ten member.
            object[] lke = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text };
            ds = dbsql.Fds_LKE(lke, "CPN_BC_DT_NVKD_CT_BILL");
            dt = ds.Tables[0];
            string duong_dan = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            dt_bc = dt.Copy();
            dt_bc.TableName = "BK";
            ds_bc.Tables.Add(dt_bc);

            dt_bc = new DataTable();
            dt_bc.TableName = "CH";
            dt_bc.Columns.Add("ngay_d", typeof(string));
            dt_bc.Columns.Add("ngay_c", typeof(string));
            dt_bc.Columns.Add("dchi", typeof(string));
            dt_bc.Columns.Add("ten_cty", typeof(string)); 
            dt_bc.Columns.Add("MA_CBO", typeof(string));
            
            dt_bc.Rows.Add();
            dt_bc.Rows[0][0] = ngay_d.Text; dt_bc.Rows[0][1] = ngay_c.Text;
            se.se_nsd kh = se.Fse_KTRA();
            dt_bc.Rows[0][2] = kh.dchi_dvi;
            dt_bc.Rows[0][3] = kh.ten_dvi;
            // The MA_CBO column holds ma_cbo.ten, not the code sent to the procedure.
            dt_bc.Rows[0][4] = ma_cbo.ten;
            
            dt_bc.AcceptChanges();
            ds_bc.Tables.Add(dt_bc);
            // The template name is fixed as "DT_NVKD_CT" for both output kinds.
            string ten_bc = "DT_NVKD_CT";
            duong_dan = "";
            if (b_kieu == "E")
            {
                try
                {
                    float a = 0, b = 0, c = 0, h = 0;
                    try
                    {
                        // If a value fails to parse, it and the ones after it stay 0, and h is
                        // never set.
                        a = float.Parse(kh.ten_db); b = float.Parse(kh.ten_dbo); c = float.Parse(kh.ip);
                    }
                    catch { }
                    try
                    {
                        // An exception here is swallowed, so the outer MessageBox does not report
                        // it.
                        c_excelmau.InputExcel(ds_bc, ten_bc + ".xml", "output/", ref duong_dan, kh.ten_sv, a,b,c,h);
                    }
                    catch { }
                } catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {

                BC_KT bc = new BC_KT(ds_bc, ten_bc + ".rpt", "");
                bc.Show();
            }
        }
    }
}
