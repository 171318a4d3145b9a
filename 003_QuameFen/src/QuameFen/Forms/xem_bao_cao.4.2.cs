/*
 * Builds report data sets for a Windows form from stored-procedure results, then either exports
 * them to Excel through a template or opens them in a report viewer. The four methods that take a
 * kind argument share one pattern: they read filters from form controls, converting dates with
 * CNG_SO, and call Cthuvien.dbsql. They copy the rows into a table named "BK" and build a one-row
 * header table "CH" holding formatted totals. They then look up a template name through
 * PBP_KIEU_BC, falling back to a fixed name. Given "E", they call c_excelmau.InputExcel with a
 * ".xml" template and "output/"; otherwise they show BC_KT with a ".rpt" file. BC_37 and BC_28
 * always use the viewer with fixed report files.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web;
using Newtonsoft.Json;
using System.Deployment.Application;



using System.Data.OleDb;
using ClosedXML.Excel;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the customer debt summary for the date range and the customer code in ma_kh.Text,
        /// then exports it when b_kieu is "E" or shows it in the viewer for any other value.
        /// </summary>
        private void th_no_kh(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtTemp = new DataTable();

            // The start date, end date and customer code are passed in this order; both dates go
            // through CNG_SO before the call.
            object[] arr = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_BC_DT_NO_KH");

            // Clone copies only the schema of dt, so dtTemp is empty when it is handed to
            // P_CHEN_HANG with dt and 0.
            dtTemp = dt.Clone();
            Cthuvien.bang.P_CHEN_HANG(ref dtTemp, dt, 0);
            string sj = "";
            // Renumbers stt by row position and overwrites whatever the procedure returned, so
            // three rows get 1, 2, 3; the result must have an "stt" column or the indexer throws.
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                dtTemp.Rows[i]["stt"] = i + 1;
            }
            dtTemp.TableName = "BK";
            ds.Tables.Add(dtTemp);

            // The header columns are filled by index below, so the order of these Add calls sets
            // positions 0 to 8.
            DataTable dtT = new DataTable();
            dtT.TableName = "CH";
            dtT.Columns.Add("ngay_d", typeof(string));
            dtT.Columns.Add("ngay_c", typeof(string));
            dtT.Columns.Add("ten_kh", typeof(string));
            dtT.Columns.Add("tong", typeof(string));
            dtT.Columns.Add("cc_ppnl_vat", typeof(string));
            dtT.Columns.Add("pp_vat", typeof(string));
            
            dtT.Columns.Add("khcn", typeof(string));
            dtT.Columns.Add("kh_tt", typeof(string));
            dtT.Columns.Add("kh_ton", typeof(string));
            dtT.Rows.Add();

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            dtT.Rows[0][0] = ngay_d.Text;
            dtT.Rows[0][1] = ngay_c.Text;
            // The ten_kh column receives the control's Value, while the query above used its Text.
            dtT.Rows[0][2] = ma_kh.Value;

            // Totals are summed over dt, the raw procedure result, not over the renumbered copy,
            // and each sum is formatted by SO_CSO with 1.
            dtT.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "tong"), 1);
            dtT.Rows[0][4] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dtT.Rows[0][5] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "pp_vat"), 1);

            dtT.Rows[0][6] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dtT.Rows[0][7] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dtT.Rows[0][8] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dtT.AcceptChanges();
            ds.Tables.Add(dtT);


            // This default is kept whenever the PBP_KIEU_BC lookup throws; for example, an empty
            // result makes Rows[0] throw, and the empty catch leaves "TH_NO_KH" in place.
            string rpt_k = "TH_NO_KH";

            try
            {
                object[] ar = { "TH_NO_KH" };
                DataTable dr = Cthuvien.dbsql.Fdt_LKE(ar, "PBP_KIEU_BC");
                rpt_k = dr.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string fileName = "";
            if (b_kieu == "E")
            {
                try
                {
                    // The session strings are parsed in sequence inside one try, so a failure
                    // stops the rest. If ten_db parses but ten_dbo does not, dbl keeps its value
                    // while dblo and iip stay 0. ts is never assigned and is always passed as 0.
                    float dbl = 0;
                    float dblo = 0;
                    float iip = 0;
                    float ts = 0;

                    try { dbl = float.Parse(se.ten_db); dblo = float.Parse(se.ten_dbo); iip = float.Parse(se.ip); } catch { }
                    try
                    {

                        // The inner empty catch absorbs exceptions from InputExcel, so the outer
                        // MessageBox handler does not receive them; fileName is passed by ref for
                        // InputExcel to set.
                        c_excelmau.InputExcel(ds, "" + rpt_k + ".xml", "output/", ref fileName, se.ten_sv, dbl, dblo, iip, ts);
                    }
                    catch (Exception)
                    {
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {

                // Show opens the viewer without blocking, so the method returns while the report
                // stays open.
                BC_KT frm = new BC_KT(ds, rpt_k + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Builds the monthly payment summary, with service, province and unit filters that are
        /// read only while dich_vu is visible; otherwise com stays "-1" and tinh and ma_dvi stay
        /// empty.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtTemp = new DataTable();
            string com ="-1";
            string tinh = "";
            string ma_dvi = "";
            // One try covers all three reads, so an exception partway keeps the values already
            // set. If tinh.Value is null, com is set, tinh stays "" and ma_dvi is not read here.
            try
            {
                if (dich_vu.Visible == true)
                {
                    com = dich_vu.Value.ToString();
                  tinh = this.tinh.Value.ToString();
                    // Only the province codes HCM and DNG are mapped to these numeric strings; any
                    // other value is passed on unchanged.
                    if (tinh == "HCM") tinh = "700000";
                    if (tinh == "DNG") tinh = "550000";

                    ma_dvi = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Reads giao_hang again in its own try, so ma_dvi is still set when the first block
            // threw before reaching it.
            try
            {
                if (dich_vu.Visible == true)
                {
                    ma_dvi = giao_hang.Value.ToString();

                }
            }
            catch { }
            // Eight parameters in the order the procedure call receives them: start date, end
            // date, customer code, province, gio, service, loai_bp and unit.
            object[] arr = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh,
                gio.Value,com,loai_bp.Value,ma_dvi };
            dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_BC_DT_TT_THANG_TH");

            dtTemp = dt.Clone();
            // The column type can change here only because the clone holds no rows yet; it must be
            // a string to hold the reformatted month text written below.
            dtTemp.Columns["ngay_ht"].DataType = typeof(string);
            Cthuvien.bang.P_CHEN_HANG(ref dtTemp, dt, 0);
            string sj = "";
            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                dtTemp.Rows[i]["stt"] = i + 1;
                // ngay_ht is read as text beginning with year then month. Characters 4–5 and 0–3
                // are rearranged, so a value starting yyyyMM becomes "MM/yyyy". A value shorter
                // than six characters makes Substring throw, and nothing here catches it.
                sj = dtTemp.Rows[i]["ngay_ht"].ToString();
                dtTemp.Rows[i]["ngay_ht"] = sj.Substring(4, 2) + "/" + sj.Substring(0, 4);
            }
            dtTemp.TableName = "BK";
            ds.Tables.Add(dtTemp);

            // Seventeen string columns, filled by index 0 to 16 below. The company name comes from
            // the session's ten_dvi rather than from a form control.
            DataTable dtT = new DataTable();
            dtT.TableName = "CH";
            dtT.Columns.Add("ngay_d", typeof(string));
            dtT.Columns.Add("ngay_c", typeof(string));
            dtT.Columns.Add("ten_cty", typeof(string));
            dtT.Columns.Add("tong", typeof(string));
            dtT.Columns.Add("cc_ppnl_vat", typeof(string));
            dtT.Columns.Add("pp_vat", typeof(string));
            dtT.Columns.Add("giao_nhan", typeof(string));
            dtT.Columns.Add("gn_tt", typeof(string));
            dtT.Columns.Add("gn_ton", typeof(string));
            dtT.Columns.Add("chi_nhanh", typeof(string));
            dtT.Columns.Add("cn_tt", typeof(string));
            dtT.Columns.Add("cn_ton", typeof(string));
            dtT.Columns.Add("khcn", typeof(string));
            dtT.Columns.Add("kh_tt", typeof(string));
            dtT.Columns.Add("kh_ton", typeof(string));
            dtT.Columns.Add("gn_cl", typeof(string));
            dtT.Columns.Add("cn_cl", typeof(string));
            dtT.Rows.Add();

            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            dtT.Rows[0][0] = ngay_d.Text;
            dtT.Rows[0][1] = ngay_c.Text;
            dtT.Rows[0][2] = se.ten_dvi;

            // Each total is summed over dt and formatted with SO_CSO, so the header column order
            // has to stay in step with these indexes.
            dtT.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "tong"), 1);
            dtT.Rows[0][4] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dtT.Rows[0][5] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "pp_vat"), 1);

            dtT.Rows[0][6] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dtT.Rows[0][7] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dtT.Rows[0][8] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_ton"), 1);

            dtT.Rows[0][9] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dtT.Rows[0][10] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dtT.Rows[0][11] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_ton"), 1);

            dtT.Rows[0][12] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dtT.Rows[0][13] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dtT.Rows[0][14] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_ton"), 1);

            dtT.Rows[0][15] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dtT.Rows[0][16] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_cl"), 1);

            dtT.AcceptChanges();
            ds.Tables.Add(dtT);


            // Falls back to "TT_NGAY_TH" when the template lookup throws, the same way as the
            // other report methods.
            string rpt_k = "TT_NGAY_TH";

            try
            {
                object[] ar = { "TT_NGAY_TH" };
                DataTable dr = Cthuvien.dbsql.Fdt_LKE(ar, "PBP_KIEU_BC");
                rpt_k = dr.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string fileName = "";
            if (b_kieu == "E")
            {
                try
                {
                    float dbl = 0;
                    float dblo = 0;
                    float iip = 0;
                    float ts = 0;

                    try { dbl = float.Parse(se.ten_db); dblo = float.Parse(se.ten_dbo); iip = float.Parse(se.ip); } catch { }
                    try
                    {

                        c_excelmau.InputExcel(ds, "" + rpt_k + ".xml", "output/", ref fileName, se.ten_sv, dbl, dblo, iip, ts);
                    }
                    catch (Exception)
                    {
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {

                BC_KT frm = new BC_KT(ds, rpt_k + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Builds the detailed debt report for one customer, whose code is formed by joining
        /// loai_dt.Text and ma_dt.Text; for example "K" and "12" give "K12".
        /// </summary>
        private void cn_kh_ct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet dsi =new DataSet();
            DataTable dt = new DataTable();
            DataTable dtT = new DataTable();
            DataTable dtp = new DataTable();

            int so_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int so_ngay_c = Cthuvien.chuyen.CNG_SO(ngay_c.Text);

            string ma_kh = loai_dt.Text + this.ma_dt.Text;
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();
            // For unit "370" and user "HCM", only customer "D371" goes on; any other code returns
            // silently with no report. The & evaluates both sides, which gives the same result
            // here because both operands are bool.
            if(se.ma_dvi=="370")
            {
                if (se.nsd=="HCM"& ma_kh!="D371")return;
            }
            object[] arr = { ma_kh, so_ngay_d, so_ngay_c};
            // Fds_LKE returns several tables: table 0 holds the detail rows, and the first cell of
            // table 1 becomes tien_ung below. If table 1 has no rows, that later read throws
            // uncaught.
            dsi = Cthuvien.dbsql.Fds_LKE(arr, "CPN_BP_CN_LKE");

            dt = dsi.Tables[0].Copy();
            // Renames "phi" to "dthu", so both the total below and the BK copy use the dthu name.
            Cthuvien.bang.P_DOI_TENCOL(ref dt, "phi", "dthu");

            // dt keeps the rows for the totals, while this separate copy becomes the BK table in
            // the output set.
            dtp = dt.Copy();
            dtp.TableName = "BK";
            ds.Tables.Add(dtp);


            //CPN_MA_CN_CT
            //          v
            //       ma_kh
            object[] arr1 = { ma_kh };
            DataTable du = new DataTable();
            du = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_MA_CN_CT");

            dtT.Columns.Add("ngay_d", typeof(string));
            dtT.Columns.Add("ngay_c", typeof(string));
            dtT.Columns.Add("ma_kh", typeof(string));
            dtT.Columns.Add("ten_kh", typeof(string));
            dtT.Columns.Add("ten_tat", typeof(string));
            dtT.Columns.Add("dchi", typeof(string));

            dtT.Columns.Add("ngay_bc", typeof(string));
            dtT.Columns.Add("ten_cty", typeof(string));
            dtT.Columns.Add("dchi_cty", typeof(string));

            dtT.Columns.Add("kluong", typeof(string));
            dtT.Columns.Add("dthu", typeof(string));
            dtT.Columns.Add("ttoan", typeof(string));
            dtT.Columns.Add("ton", typeof(string));

            dtT.Columns.Add("tien_ung", typeof(string));


            dtT.Rows.Add();
            dtT.Rows[0]["ngay_d"] = ngay_d.Text;
            dtT.Rows[0]["ngay_c"] = ngay_c.Text;
            dtT.Rows[0]["ma_kh"] = ma_kh;
            // If the customer lookup returns no rows, the catch writes empty strings to all three
            // name and address fields.
            try
            {
                dtT.Rows[0]["ten_kh"] = du.Rows[0]["ten"].ToString();
                dtT.Rows[0]["ten_tat"] = du.Rows[0]["ten_tat"].ToString();
                dtT.Rows[0]["dchi"] = du.Rows[0]["dchi"].ToString();
            }
            catch { dtT.Rows[0]["ten_kh"] = "";dtT.Rows[0]["ten_tat"] = ""; dtT.Rows[0]["dchi"] = ""; }

            // The report date is the current local date formatted as dd/MM/yyyy.
            dtT.Rows[0]["ngay_bc"] = System.DateTime.Now.ToString("dd/MM/yyyy");
            dtT.Rows[0]["ten_cty"] = se.ten_dvi;
            dtT.Rows[0]["dchi_cty"] = se.dchi_dvi;

            // Each total is turned into a string before CH_CSO with 1 formats it; the result is
            // stored as text.
            dtT.Rows[0]["kluong"] = Cthuvien.chuyen.CH_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            dtT.Rows[0]["dthu"] = Cthuvien.chuyen.CH_CSO(
                 Cthuvien.bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            dtT.Rows[0]["ttoan"] = Cthuvien.chuyen.CH_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            dtT.Rows[0]["ton"] = Cthuvien.chuyen.CH_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();

            dtT.Rows[0]["tien_ung"] = dsi.Tables[1].Rows[0][0].ToString();

            dtT.AcceptChanges();
            dtT.TableName = "CH";
            ds.Tables.Add(dtT);
            if (b_kieu_in == "E")
            {
                // "cn_ct_ps_ton" is the Excel default name, used without the suffix whenever the
                // lookup fails.
                string rpt_k = "cn_ct_ps_ton";

                try
                {
                    object[] arr2 = { "CN_CT_PS_TON" };
                    DataTable df = Cthuvien.dbsql.Fdt_LKE(arr2, "PBP_KIEU_BC");
                    rpt_k = df.Rows[0]["ten_bc"].ToString();
                    // The "_1" suffix is added only after a successful lookup and only when the
                    // code does not start with K. An empty code makes Substring throw, and the
                    // catch keeps the looked-up name without the suffix.
                    if (ma_kh.Substring(0, 1) != "K") rpt_k += "_1";
                }
                catch
                {

                }
                string fileName = "";

                try
                {
                    float dbl = 0;
                    float dblo = 0;
                    float iip = 0;
                    float ts = 0;

                    try { dbl = float.Parse(se.ten_db); dblo = float.Parse(se.ten_dbo); iip = float.Parse(se.ip); } catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, "" + rpt_k + ".xml", "output/", ref fileName, se.ten_sv, dbl, dblo, iip, ts);

                    }
                    catch (Exception)
                    {
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
                else
                {
                // The viewer default is "cong_no_ct", though the lookup key is the same
                // "CN_CT_PS_TON" used for Excel; the same "_1" rule applies after a successful
                // lookup.
                string rpt_k = "cong_no_ct";
                try
                {
                    object[] arr2 = { "CN_CT_PS_TON" };
                    DataTable df = Cthuvien.dbsql.Fdt_LKE(arr2, "PBP_KIEU_BC");
                    rpt_k = df.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") rpt_k += "_1";
                }
                catch
                {

                }

                BC_KT frm = new BC_KT(ds, rpt_k + ".rpt", "");
                    frm.Show();
               }
        }
        
        
        /// <summary>
        /// Builds the debt summary for the customer in ma_kh.Text, with kv set to "C" when chk_tt
        /// is checked and "K" otherwise.
        /// </summary>
        private void cn_th_bill(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtT = new DataTable();
            DataTable dtp = new DataTable();

            int so_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int so_ngay_c = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            string kv = "K";
            if (chk_tt.Checked) kv = "C";
            
            // This local hides the control of the same name, so the control is reached below
            // through this.ma_kh.
            string ma_kh = this.ma_kh.Text;
            // CPN_BP_CN_TH_LKE
            //                v          v      v ,
            //            ma_kh, ngay_d, ngay_c, kv
            object[] arr = { ma_kh, so_ngay_d, so_ngay_c, kv };
            dt = Cthuvien.dbsql.Fdt_LKE(arr, "CPN_BP_CN_TH_LKE");

            // The session is read after the query and is used for the company name, address and
            // Excel parameters.
            Cthuvien.se.se_nsd se = Cthuvien.se.Fse_KTRA();

            // dt stays unchanged for the totals, and its copy is the BK table.
            dtp = dt.Copy();
            dtp.TableName = "BK";
            ds.Tables.Add(dtp);


            //CPN_MA_CN_CT
            //          v
            //       ma_kh
            object[] arr1 = { this.ma_kh.Text };
            DataTable du = new DataTable();
            du = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_MA_CN_CT");

            dtT.Columns.Add("ngay_d", typeof(string));
            dtT.Columns.Add("ngay_c", typeof(string));
            dtT.Columns.Add("ma_kh", typeof(string));
            dtT.Columns.Add("ten_kh", typeof(string));
            dtT.Columns.Add("ten_tat", typeof(string));
            dtT.Columns.Add("dchi", typeof(string));

            dtT.Columns.Add("ngay_bc", typeof(string));
            dtT.Columns.Add("ten_cty", typeof(string));
            dtT.Columns.Add("dchi_cty", typeof(string));

            dtT.Columns.Add("kluong", typeof(string));
            dtT.Columns.Add("dthu", typeof(string));
            dtT.Columns.Add("ttoan", typeof(string));
            dtT.Columns.Add("ton", typeof(string));


            dtT.Rows.Add();
            dtT.Rows[0]["ngay_d"] = ngay_d.Text;
            dtT.Rows[0]["ngay_c"] = ngay_c.Text;
            dtT.Rows[0]["ma_kh"] = this.ma_kh.Text;
            // A missing customer row leaves the three fields as empty strings through the catch.
            try
            {
                dtT.Rows[0]["ten_kh"] = du.Rows[0]["ten"].ToString();
                dtT.Rows[0]["ten_tat"] = du.Rows[0]["ten_tat"].ToString();
                dtT.Rows[0]["dchi"] = du.Rows[0]["dchi"].ToString();
            }
            catch { dtT.Rows[0]["ten_kh"] = "";dtT.Rows[0]["ten_tat"] = ""; dtT.Rows[0]["dchi"] = ""; }

            dtT.Rows[0]["ngay_bc"] = System.DateTime.Now.ToString("dd/MM/yyyy");
            dtT.Rows[0]["ten_cty"] = se.ten_dvi;
            dtT.Rows[0]["dchi_cty"] = se.dchi_dvi;

            dtT.Rows[0]["kluong"] = Cthuvien.chuyen.CH_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            dtT.Rows[0]["dthu"] = Cthuvien.chuyen.CH_CSO(
                 Cthuvien.bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            dtT.Rows[0]["ttoan"] = Cthuvien.chuyen.CH_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            dtT.Rows[0]["ton"] = Cthuvien.chuyen.CH_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();

            dtT.AcceptChanges();
            dtT.TableName = "CH";
            ds.Tables.Add(dtT);
            if (b_kieu_in == "E")
            {
                // The Excel branch uses the looked-up "CN_TH" name with no "_1" suffix.
                string rpt_k = "CN_TH";

                try
                {
                    object[] ar = { "CN_TH" };
                    DataTable dr = Cthuvien.dbsql.Fdt_LKE(ar, "PBP_KIEU_BC");
                    rpt_k = dr.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }
                string fileName = "";

                try
                {
                    float dbl = 0;
                    float dblo = 0;
                    float iip = 0;
                    float ts = 0;

                    try { dbl = float.Parse(se.ten_db); dblo = float.Parse(se.ten_dbo); iip = float.Parse(se.ip); } catch { }
                    try
                    {

                        c_excelmau.InputExcel(ds, "" + rpt_k + ".xml", "output/", ref fileName, se.ten_sv, dbl, dblo, iip, ts);
                    }
                    catch (Exception)
                    {
                    }

                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                string rpt_k = "CN_TH";

                try
                {
                    object[] ar = { "CN_TH" };
                    DataTable dr = Cthuvien.dbsql.Fdt_LKE(ar, "PBP_KIEU_BC");
                    rpt_k = dr.Rows[0]["ten_bc"].ToString();
                    // Only the viewer branch adds "_1" for codes not starting with K, so the two
                    // outputs can use differently named templates for the same customer.
                    if (ma_kh.Substring(0, 1) != "K") rpt_k += "_1";
                }
                catch
                {

                }

                BC_KT frm = new BC_KT(ds, "" + rpt_k + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Builds a bag handover sheet for the date in ngay_d and the code in ma_kh, padded to at
        /// least twenty numbered rows, and always shows it with phieu_giao_tui_thu.rpt.
        /// </summary>
        private void BC_37()
        {
            // Cpn_bc_theo_doi_chuyen_thu_giao
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtT = new DataTable();
            int so_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            object[] arr1 = { so_ngay_d, ma_kh.Text};
            dt = Cthuvien.dbsql.Fdt_LKE(arr1, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dt.TableName = "BK";
            // tong is the number of real rows, counted before padding; it is used for the starting
            // padding number and for the bag count text.
            int tong = dt.Rows.Count;
            DataTable dtIn = new DataTable();
            dtIn.Columns.Add("stt", typeof(string));
            dtIn.Columns.Add("tinh", typeof(string));
            dtIn.Columns.Add("ten_dvi", typeof(string));
            dtIn.Columns.Add("ngay_ht", typeof(string));
            dtIn.Columns.Add("chuyen_thu", typeof(string));
            dtIn.Columns.Add("tui_so", typeof(string));
            dtIn.Columns.Add("kluong", typeof(string));
            dtIn.Columns.Add("tui_f", typeof(string));
            dtIn.Columns.Add("ghi_chu", typeof(string));
            // Padding rows continue the numbering after the real rows, starting at tong + 1.
            int f = tong + 1;
            // Copies nine named columns row by row into an all-string table, so the result must
            // contain each of these columns.
            for (int i = 0; i < dt.Rows.Count; i ++)
            {
                var newRow = dtIn.NewRow();
                newRow[0] = dt.Rows[i]["stt"];
                newRow[1] = dt.Rows[i]["tinh"];
                newRow[2] = dt.Rows[i]["ten_dvi"];
                newRow[3] = dt.Rows[i]["ngay_ht"];
                newRow[4]= dt.Rows[i]["chuyen_thu"];
                newRow[5] = dt.Rows[i]["tui_so"];
                newRow[6] = dt.Rows[i]["kluong"];
                newRow[7] = dt.Rows[i]["tui_f"];
                newRow[8] = dt.Rows[i]["ghi_chu"];
                dtIn.Rows.Add(newRow);
            }
            // Adds blank rows until there are twenty. With 5 real rows it adds 15, numbered 6 to
            // 20; with 20 or more it adds none.
            for (int i = tong; i < 20; i++)
            {
                var newRow = dtIn.NewRow();
                newRow[0] = f;
                newRow[1] = "";
                newRow[2] = "";
                newRow[3] = "";
                newRow[4] = "";
                newRow[5] = "";
                newRow[6] = "";
                newRow[7] = "";
                newRow[8] = "";
                dtIn.Rows.Add(newRow);
                f++;
            }
            DataSet ds1 = new DataSet();
            // The copied table has no name, so the data set gives it its default name when it is
            // added.
            ds1.Tables.Add(dtIn.Copy());
            DataTable dtIn1 = new DataTable("TSO");
            dtIn1.Columns.Add("bc_nhan", typeof(string));
            dtIn1.Columns.Add("ngay_gui", typeof(string));
            dtIn1.Columns.Add("so_tui", typeof(string));
            DataRow newRow1 = dtIn1.NewRow();
            string bc_nhan = "";
            // An empty result leaves the receiving-unit name empty; otherwise it comes from the
            // first row's ten_dvi.
            if (dt.Rows.Count > 0)
            {
                bc_nhan = dt.Rows[0]["ten_dvi"].ToString();
            }
            newRow1[0] = bc_nhan;
            newRow1[1] = ngay_d.Text;
            // The bag count is the real row total followed by " túi", for example "5 túi"; padding
            // rows are not counted.
            newRow1[2] = tong.ToString() + " túi";
            dtIn1.Rows.Add(newRow1);
            dtIn1.AcceptChanges();
            ds1.Tables.Add(dtIn1.Copy());
            BC_KT frm = new BC_KT(ds1, "phieu_giao_tui_thu.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// Builds report 28 for the date in ngay_d, using rows from Classes.khaithac.BC_28 and a
        /// one-row table holding the date text, and shows it with BC28.rpt.
        /// </summary>
        private void BC_28()
        {
            // Cpn_bc_28
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtT = new DataTable();
            int so_ngay_d = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            dt = Classes.khaithac.BC_28(so_ngay_d);
            dtT =dt.Copy();
            // Neither table is named, so the data set names them by default in the order they are
            // added: data first, date second.
            ds.Tables.Add(dtT);
            DataTable dm = new DataTable();
            dm.Columns.Add("ngay_ht", typeof(string));
            dm.Rows.Add();
            dm.Rows[0][0] = ngay_d.Text;
            dm.AcceptChanges();
            ds.Tables.Add(dm);
            BC_KT frm = new BC_KT(ds, "BC28.rpt", "");
            frm.Show();
        }
        private void BC_29()
        {
        }
        private void BC_29_gui()
        {
        }
        private void BC_30()
        {
        }
    }
}
