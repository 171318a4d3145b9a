/*
 * Builds a set of reports for the xem_bao_cao_cn form from the form's filter controls and the
 * session returned by Cthuvien.se.Fse_KTRA. Most methods follow one path: read the filters, run a
 * named stored procedure through Cthuvien.dbsql with positional parameters, number the rows, and
 * copy the result into a DataSet. That DataSet also gets a one-row header table with the date
 * range, unit details and sometimes column totals. The DataSet then goes either to
 * c_excelmau.InputExcel with an .xml template or to a BC_KT viewer with an .rpt file. The template
 * name comes from a PBP_KIEU_BC lookup that falls back to a fixed default. Several methods swap
 * procedure or template by the session's ma_dvi value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using transporter;
using Infragistics.Win;
using Infragistics.Win.Misc;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the detailed report from CPN_KQKD_NGAY_CT_1. When b_kieu is "E" the report is
        /// exported through an Excel template; any other value opens it in a BC_KT window.
        /// </summary>
        private void  kqkd_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();
            // These defaults go to the procedure as they are whenever the controls below are
            // hidden or a read throws part-way: dich_vu stays "-1", and tinh and giao_hang stay
            // empty.
            string dich_vu = "-1", tinh = "", giao_hang = "";
            try
            {
                // The visibility of the dich_vu control picks the filter source. When it is
                // visible, the dich_vu, tinh and giao_hang control values are used. When it is
                // hidden, only the noi_den text is read and turned into a code by
                // TRAN_KT.ma_tinh_bchinh.
                if (this.dich_vu.Visible)
                {
                    dich_vu = this.dich_vu.Value.ToString();
                    tinh = this.tinh.Value.ToString();
                    // The combo values "HCM" and "DNG" are replaced by fixed codes before the
                    // query; any other value is passed on unchanged.
                    if (tinh == "HCM")
                        tinh = "700000";
                    if (tinh == "DNG")
                        tinh = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
                else
                {
                    tinh = noi_den.Text;
                    tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh);
                }
            }
            catch { }
            // giao_hang is read again in its own try. This gives it a value even when an earlier
            // read in the block above threw, for example when ToString is called on a null Value
            // of dich_vu or tinh.
            try
            {
                if (this.dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }
            // so_tui stays empty if reading tui_so throws.
            string so_tui = "";
            try
            {
                so_tui = tui_so.Text;
            }
            catch { }
            // The parameters are positional, so their order must match what CPN_KQKD_NGAY_CT_1
            // expects. The two dates are converted by CNG_SO from the text boxes. tt_ct_ngay and
            // bk_cl_ngay pass the same first eight values but leave out so_tui.
            object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh, gio.Value, dich_vu, loai_bp.Value, giao_hang, so_tui };
            try
            {
                // If the query fails, the error text is shown and the method returns before any
                // report is built.
                dt = Cthuvien.dbsql.Fdt_LKE(pv_obj, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return;
            }

            // Overwrites the stt column with 1-based row numbers (first row 1, second row 2, and
            // so on). The procedure's result must therefore contain an stt column, or the indexer
            // throws.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            // The copy goes into the DataSet as "BK" and the header goes in as "CH". The report
            // and Excel template are handed the whole DataSet, so these table names must stay as
            // they are.
            dt_e = dt.Copy();
            dt_e.TableName = "BK";
            ds.Tables.Add(dt_e);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("tong_thu", typeof(string));
            // The header table has exactly one row. Its cells are set by index, and those indexes
            // follow the order of the Columns.Add calls above, so a column inserted earlier shifts
            // every later index.
            dt_ch.Rows.Add();
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = se_nsd_kt.ten_dvi;
            // tong_thu holds the total of that column over every row of the unnumbered query
            // result dt, converted to text by SO_CSO.
            dt_ch.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "tong_thu"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            // bc keeps this default when the PBP_KIEU_BC lookup throws or returns no rows, because
            // Rows[0] then throws and the catch ignores it.
            string bc = "KQKD_CT_200";
            try
            {
                DataTable dt_kieu = Cthuvien.dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                bc = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string fileout = "";
            // Only the exact string "E" chooses the Excel export. Every other value, including
            // null, opens the report viewer.
            if (b_kieu == "E")
            {
                try
                {

                    // The three session fields are parsed in order, and the first one that fails
                    // to parse stops the sequence. For example, if ten_dbo is not a number, w is
                    // set but s_db and ip stay 0; h is always 0.
                    float w = 0, s_db = 0, ip = 0, h = 0;
                    try
                    {
                        w = float.Parse(se_nsd_kt.ten_db);
                        s_db = float.Parse(se_nsd_kt.ten_dbo);
                        ip = float.Parse(se_nsd_kt.ip);
                    }
                    catch { }
                    try
                    {
                        // Any exception from InputExcel is caught here and no message is shown.
                        // The template file is bc plus ".xml" and the output folder is "output/".
                        c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref fileout, se_nsd_kt.ten_sv, w, s_db, ip, h);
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
                // The viewer gets the same DataSet with bc plus ".rpt" as the report file and an
                // empty third argument.
                BC_KT ff = new BC_KT(ds, bc + ".rpt", "");
                ff.Show();
            }
        }
        /// <summary>
        /// Builds the daily detail report from CPN_BC_DT_TT_NGAY_CT. Unlike kqkd_ct, tinh stays
        /// empty when dich_vu is hidden because there is no else branch. The query is also not
        /// guarded, so a database exception reaches the caller.
        /// </summary>
        private void  tt_ct_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();
            string dich_vu = "-1", tinh = "", giao_hang = "";
            try
            {
                if (this.dich_vu.Visible)
                {
                    dich_vu = this.dich_vu.Value.ToString();
                    tinh = this.tinh.Value.ToString();
                    if (tinh == "HCM")
                        tinh = "700000";
                    if (tinh == "DNG")
                        tinh = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }
            try
            {
                if (this.dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }
            object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh, gio.Value, dich_vu, loai_bp.Value, giao_hang };
            // No try wraps this call, so a failing procedure ends the method with an exception
            // instead of a message box.
            dt = Cthuvien.dbsql.Fdt_LKE(pv_obj, "CPN_BC_DT_TT_NGAY_CT");
            string ngay = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay = dt.Rows[i]["ngay_ht"].ToString();
                // Rearranges the ngay_ht text by position: characters 6–7, then 4–5, then 0–3,
                // joined by slashes, so "abcdefgh" becomes "gh/ef/abcd". A value shorter than
                // eight characters makes Substring throw ArgumentOutOfRangeException, and nothing
                // in this method catches it.
                dt.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
            }
            dt_e = dt.Copy();
            dt_e.TableName = "BK";
            ds.Tables.Add(dt_e);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            // After the date range and unit name, each header column holds the grand total of the
            // result column with the same name. The totals are filled by index 3 to 14 below, so
            // the two lists must stay in the same order.
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_ch.Columns.Add("pp_vat", typeof(string));
            dt_ch.Columns.Add("giao_nhan", typeof(string));
            dt_ch.Columns.Add("gn_tt", typeof(string));
            dt_ch.Columns.Add("gn_ton", typeof(string));
            dt_ch.Columns.Add("chi_nhanh", typeof(string));
            dt_ch.Columns.Add("cn_tt", typeof(string));
            dt_ch.Columns.Add("cn_ton", typeof(string));
            dt_ch.Columns.Add("khcn", typeof(string));
            dt_ch.Columns.Add("kh_tt", typeof(string));
            dt_ch.Columns.Add("kh_ton", typeof(string));
            dt_ch.Rows.Add();
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = se_nsd_kt.ten_dvi;
            // Each total is summed over all rows of dt by Fn_TIM_TONG and converted to text by
            // SO_CSO with a second argument of 1, the same as in the other methods.
            dt_ch.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_ch.Rows[0][4] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_ch.Rows[0][6] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_ch.Rows[0][7] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_ch.Rows[0][8] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt_ch.Rows[0][9] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_ch.Rows[0][10] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_ch.Rows[0][11] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt_ch.Rows[0][12] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0][13] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0][14] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            // Uses the same lookup-with-fallback as kqkd_ct, here with the key TT_NGAY_CT.
            string bc = "TT_NGAY_CT";
            try
            {
                DataTable dt_kieu = Cthuvien.dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                bc = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string fileout = "";
            if (b_kieu == "E")
            {
                try
                {

                    float w = 0, s_db = 0, ip = 0, h = 0;
                    try
                    {
                        w = float.Parse(se_nsd_kt.ten_db);
                        s_db = float.Parse(se_nsd_kt.ten_dbo);
                        ip = float.Parse(se_nsd_kt.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref fileout, se_nsd_kt.ten_sv, w, s_db, ip, h);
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
                BC_KT ff = new BC_KT(ds, bc + ".rpt", "");
                ff.Show();
            }
        }
        /// <summary>
        /// Builds the detail report from CPN_BC_DT_CL_CT. It reads filters the same way as
        /// tt_ct_ngay and reformats ngay_ht in the same way. The header carries no unit name, only
        /// the date range and nine column totals.
        /// </summary>
        private void  bk_cl_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();
            string dich_vu = "-1", tinh = "", giao_hang = "";
            try
            {
                if (this.dich_vu.Visible)
                {
                    dich_vu = this.dich_vu.Value.ToString();
                    tinh = this.tinh.Value.ToString();
                    if (tinh == "HCM")
                        tinh = "700000";
                    if (tinh == "DNG")
                        tinh = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }
            try
            {
                if (this.dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch { }
            object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh, gio.Value, dich_vu, loai_bp.Value, giao_hang };
            // Not wrapped in a try, so a database error reaches the caller.
            dt = Cthuvien.dbsql.Fdt_LKE(pv_obj, "CPN_BC_DT_CL_CT");
            string ngay = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay = dt.Rows[i]["ngay_ht"].ToString();
                // Same position-based reformat as in tt_ct_ngay, with the same need for at least
                // eight characters.
                dt.Rows[i]["ngay_ht"] = ngay.Substring(6, 2) + "/" + ngay.Substring(4, 2) + "/" + ngay.Substring(0, 4);
            }
            dt_e = dt.Copy();
            dt_e.TableName = "BK";
            ds.Tables.Add(dt_e);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            // The totals come in three groups of so_kien, kluong and dt with the suffixes _goc,
            // _cl and _moi. They are written below by index 2 to 10 in this order.
            dt_ch.Columns.Add("so_kien_goc", typeof(string));
            dt_ch.Columns.Add("kluong_goc", typeof(string));
            dt_ch.Columns.Add("dt_goc", typeof(string));
            dt_ch.Columns.Add("so_kien_cl", typeof(string));
            dt_ch.Columns.Add("kluong_cl", typeof(string));
            dt_ch.Columns.Add("dt_cl", typeof(string));
            dt_ch.Columns.Add("so_kien_moi", typeof(string));
            dt_ch.Columns.Add("kluong_moi", typeof(string));
            dt_ch.Columns.Add("dt_moi", typeof(string));
            dt_ch.Rows.Add();
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            // Each group's three totals are summed over the query result, so every one of these
            // column names must exist in it.
            dt_ch.Rows[0][2] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "so_kien_goc"), 1);
            dt_ch.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kluong_goc"), 1);
            dt_ch.Rows[0][4] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "dt_goc"), 1);
            dt_ch.Rows[0][5] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "so_kien_cl"), 1);
            dt_ch.Rows[0][6] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kluong_cl"), 1);
            dt_ch.Rows[0][7] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "dt_cl"), 1);
            dt_ch.Rows[0][8] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "so_kien_moi"), 1);
            dt_ch.Rows[0][9] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kluong_moi"), 1);
            dt_ch.Rows[0][10] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "dt_moi"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            // Uses the same lookup-with-fallback as the other methods, with the key DT_CL_CT.
            string bc = "DT_CL_CT";
            try
            {
                DataTable dt_kieu = Cthuvien.dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                bc = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string fileout = "";
            if (b_kieu == "E")
            {
                try
                {

                    float w = 0, s_db = 0, ip = 0, h = 0;
                    try
                    {
                        w = float.Parse(se_nsd_kt.ten_db);
                        s_db = float.Parse(se_nsd_kt.ten_dbo);
                        ip = float.Parse(se_nsd_kt.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref fileout, se_nsd_kt.ten_sv, w, s_db, ip, h);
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
                BC_KT ff = new BC_KT(ds, bc + ".rpt", "");
                ff.Show();
            }
        }
        /// <summary>
        /// Builds the summary revenue report. Unlike the detail methods, it does not pass service
        /// or delivery filters. It sends province, bag number, customer type and two flags, and for
        /// one unit it also sends a status value.
        /// </summary>
        private void  doanh_thu_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();
            string tinh = "";
            try
            {
                // Both sources of tinh go through TRAN_KT.ma_tinh_bchinh here: the tinh combo when
                // dich_vu is visible, otherwise the noi_den text. If anything throws, tinh stays
                // empty.
                if (this.dich_vu.Visible)
                {
                    tinh = this.tinh.Value.ToString();
                }
                else
                {
                    tinh = noi_den.Text;
                }
                tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh);
            }
            catch { }
            string so_tui = "";
            // so_tui is reset to empty on failure, which matches its starting value.
            try
            {
                so_tui = tui_so.Text;
            }
            catch
            {
                so_tui = "";
            }
            // loai_kh comes from the l_bc control and stays "0" when the read throws.
            string loai_kh = "0";
            try
            {
                loai_kh = l_bc.Value.ToString();
            }
            catch { }
            // include_cd is "1" when chk_kh_moi is checked and "0" otherwise. b_tct is "C" when
            // chk_tct is checked and "K" otherwise.
            string include_cd = "0";
            if (chk_kh_moi.Checked)
            include_cd = "1";
            string b_tct = "K";
            if (chk_tct.Checked)
            b_tct = "C";
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            string tt_hang = "";
            // When the session unit code is "148", a separate procedure is used that takes the
            // trang_thai value as an eighth parameter. Every other unit uses CPN_BC_DOANH_THU_TH_1
            // with seven parameters. Both branches show the error and return when the query fails.
            if (se_nsd_kt.ma_dvi == "148")
            {
                try
                {
                    tt_hang = trang_thai.Value.ToString();
                }
                catch { tt_hang = ""; }
                object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), tinh, so_tui, loai_kh, include_cd, b_tct, tt_hang };
                try
                {
                    dt = Cthuvien.dbsql.Fdt_LKE(pv_obj, "CPN_BC_DOANH_THU_TH_1_USER1_22042019");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }
            }
            else
            {
                object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), tinh, so_tui, loai_kh, include_cd, b_tct };
                try
                {
                    dt = Cthuvien.dbsql.Fdt_LKE(pv_obj, "CPN_BC_DOANH_THU_TH_1");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    return;
                }
            }    
             
            
            // The separate counter gives the same 1-based numbering as using i + 1.
            int stt = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stt++;
                dt.Rows[i]["stt"] = stt;

            }
            dt_e = dt.Copy();
            dt_e.TableName = "BK";
            ds.Tables.Add(dt_e);
            // This header has no totals, only the dates, the unit address and the unit name from
            // the session.
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = se_nsd_kt.dchi_dvi;
            dt_ch.Rows[0][3] = se_nsd_kt.ten_dvi;
            dt_ch.AcceptChanges();
            // The name "CH" is set before the table is added to the DataSet, which is the point
            // where templates can find it.
            dt_ch.TableName = "CH";
            ds.Tables.Add(dt_ch);
            string fileout = "";
            string bc = "doanh_thu_th";
            try
            {
                // The lookup key DT_NGAY_TH differs from the fallback name doanh_thu_th.
                DataTable dt_kieu = Cthuvien.dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                bc = dt_kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            if (b_kieu == "E")
            {
                try
                {

                    float w = 0, s_db = 0, ip = 0, h = 0;
                    try
                    {
                        w = float.Parse(se_nsd_kt.ten_db);
                        s_db = float.Parse(se_nsd_kt.ten_dbo);
                        ip = float.Parse(se_nsd_kt.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref fileout, se_nsd_kt.ten_sv, w, s_db, ip, h);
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
                BC_KT ff = new BC_KT(ds, bc + ".rpt", "");
                ff.Show();
            }
        }
        /// <summary>
        /// Always opens the doanh_thu_th_cd.rpt viewer with no Excel option. The customer code is
        /// trimmed, but the bag number is passed untrimmed. The rows are not renumbered.
        /// </summary>
        private void  doanh_thu_th_cd()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();
            string ma_kh = this.ma_kh.Text.Trim();
            string so_tui = tui_so.Text;
            object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh, so_tui };
            // Fds_LKE returns a DataSet, and only its first table is used. If no table comes back,
            // Tables[0] throws.
            ds1 = Cthuvien.dbsql.Fds_LKE(pv_obj, "CPN_BC_DOANH_THU_TH_CD");
            dt = ds1.Tables[0];
            dt_e = dt.Copy();
            // Neither table here gets a TableName. DataSet.Tables.Add gives unnamed tables default
            // names in the order they are added, so the .rpt file must use those names.
            ds.Tables.Add(dt_e);
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][2] = se_nsd_kt.dchi_dvi;
            dt_ch.Rows[0][3] = se_nsd_kt.ten_dvi;
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            BC_KT ff = new BC_KT(ds, "doanh_thu_th_cd.rpt", "");
            ff.Show();
            
        }
        /// <summary>
        /// Builds a report filtered only by the date range from CPN_BC_DT_NV_TH and always shows it
        /// in the viewer. Like doanh_thu_th_cd, it leaves both tables unnamed, but it does number
        /// the rows.
        /// </summary>
        private void  dt_nv_th()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();
            object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text) };
            ds1 = Cthuvien.dbsql.Fds_LKE(pv_obj, "CPN_BC_DT_NV_TH");
            dt = ds1.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;

            }
            dt_e = dt.Copy();
            ds.Tables.Add(dt_e);
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            dt_ch.Rows[0][2] = se_nsd_kt.dchi_dvi;
            dt_ch.Rows[0][3] = se_nsd_kt.ten_dvi;
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            BC_KT ff = new BC_KT(ds, "dt_nv_th.rpt", "");
            ff.Show();

        }
        /// <summary>
        /// Builds the summary report from CPN_BC_DT_NVKD_TH_1, or from a unit-specific procedure
        /// and template when the session unit is "750". b_kieu chooses between Excel and the
        /// viewer.
        /// </summary>
        private void  doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();

            // This local int hides the form's l_bc control for the rest of the method. Its value
            // is parsed from tui_so and stays 0 when the value is null or not an integer.
            int l_bc = 0;
            try
            {
                l_bc = int.Parse(tui_so.Value.ToString());
            }
            catch { }

            // b_tct is "C" when chk_kh_moi is checked and "K" otherwise.
            string b_tct = "K";
            if (chk_kh_moi.Checked)
                b_tct = "C";

            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            string bc = "CPN_BC_DT_NVKD_TH_1";

            // Unit "750" also passes the ma_kh and ma_cbo texts to its own procedure. Here bc
            // names only the procedure; the template name is bc2 below.
            if (se_nsd_kt.ma_dvi == "750")
            {
                string ma_kh = this.ma_kh.Text;
                string ma_cbo = this.ma_cbo.Text;
                bc = "CPN_BC_DT_NVKD_TH_750";
                object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), l_bc, b_tct, ma_kh, ma_cbo };
                ds1 = Cthuvien.dbsql.Fds_LKE(pv_obj, bc);
            }
            else
            {
                object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), l_bc, b_tct };
                ds1 = Cthuvien.dbsql.Fds_LKE(pv_obj, "CPN_BC_DT_NVKD_TH_1");
            }

            dt = ds1.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;

            }
            dt_e = dt.Copy();
            dt_e.TableName = "BK";
            ds.Tables.Add(dt_e);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = se_nsd_kt.dchi_dvi;

            // For unit "750", the fourth header cell holds a staff value rather than the unit
            // name. It is blank when ma_cbo is empty, otherwise the nvkd value of the first result
            // row. If there are no rows or no nvkd column, the ma_cbo text is used instead.
            if (se_nsd_kt.ma_dvi == "750")
            {
                if (ma_cbo.Text.ToString() == "")
                {
                    dt_ch.Rows[0][3] = "";
                }
                else
                {
                    try
                    {
                        dt_ch.Rows[0][3] = dt_e.Rows[0]["nvkd"].ToString();
                    }
                    catch
                    {
                        dt_ch.Rows[0][3] = ma_cbo.Text;
                    }
                }
            }
            else
                dt_ch.Rows[0][3] = se_nsd_kt.ten_dvi;

            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            string fileout = "";
            // The template name is fixed here and does not come from a PBP_KIEU_BC lookup. Only
            // unit "750" switches to its own template.
            string bc2 = "doanh_thu_nvkd_th";
            if (se_nsd_kt.ma_dvi == "750")
            {
                bc2 = "doanh_thu_nvkd_th_750";
            }
            if (b_kieu == "E")
            {
                try
                {
                    float w=0, s_db = 0, ip = 0, h = 0;
                    try
                    {
                        w = float.Parse(se_nsd_kt.ten_db);
                        s_db = float.Parse(se_nsd_kt.ten_dbo);
                        ip = float.Parse(se_nsd_kt.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, bc2 + ".xml", "output/", ref fileout, se_nsd_kt.ten_sv, w, s_db, ip, h);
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
                BC_KT ff = new BC_KT(ds, bc2 + ".rpt", "");
                ff.Show();
            }
        }
        /// <summary>
        /// Builds the customer summary report. The session unit "120" selects both a different
        /// procedure and a different template.
        /// </summary>
        private void  ck_kh_th(string b_kieu)
        {

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_e = new DataTable();
            string ma_kh = this.ma_kh.Text;
            // The last two parameters are always "K", so the form cannot change them.
            object[] pv_obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh, "K", "K" };
            Cthuvien.se.se_nsd se_nsd_kt = Cthuvien.se.Fse_KTRA();
            string bc = "BC_CK_KH_TH";
            if (se_nsd_kt.ma_dvi == "120")
            {
                bc = "BC_CK_KH_TH_120";
            }
            // The procedure name in bc is chosen before the query and is used only for the query.
            // The template name is chosen separately in bc2 below.
            ds1 = Cthuvien.dbsql.Fds_LKE(pv_obj, bc);
            dt = ds1.Tables[0];
            dt_e = dt.Copy();
            dt_e.TableName = "BK";
            ds.Tables.Add(dt_e);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = se_nsd_kt.dchi_dvi;
            dt_ch.Rows[0][3] = se_nsd_kt.ten_dvi;
            
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            string fileout = "";
            // Unit "120" uses a matching template. It keeps the same BK and CH table names.
            string bc2 = "CKHAU_KH_TH";
            if (se_nsd_kt.ma_dvi == "120")
            {
                bc2 = "CKHAU_KH_TH_120";
            }
            if (b_kieu == "E")
            {
                try
                {

                    float w = 0, s_db = 0, ip = 0, h = 0;
                    try
                    {
                        w = float.Parse(se_nsd_kt.ten_db);
                        s_db = float.Parse(se_nsd_kt.ten_dbo);
                        ip = float.Parse(se_nsd_kt.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, bc2 + ".xml", "output/", ref fileout, se_nsd_kt.ten_sv, w, s_db, ip, h);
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
                BC_KT ff = new BC_KT(ds, bc2 + ".rpt", "");
                ff.Show();
            }


        }
    }
}
