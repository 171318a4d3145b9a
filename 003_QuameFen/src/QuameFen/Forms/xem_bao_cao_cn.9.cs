/*
 * Builds delivery-progress, COD and cost reports. Each report method calls a named database
 * procedure through dbsql with the date range and filter values taken from form controls, then
 * copies the result into a "BK" detail table and adds a one-row "CH" header table in a new
 * DataSet. When the mode is "E" the DataSet goes to c_excelmau.InputExcel with an .xml template;
 * otherwise a BC_KT viewer opens with an .rpt file. Several methods first look up the template
 * name in PBP_KIEU_BC and keep a default if that fails. The last methods fill the gr_bc37 grid
 * from a tracking procedure and send its rows back as one XML string.
 */
using QuameFen.Forms;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Documents.Excel;
using System.Drawing.Printing;
using System.Net.Sockets;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the delivery-progress report for the customer code in ma_kh. Mode "E" exports to
        /// Excel; any other value opens the report viewer.
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            DataSet dsk = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtk = new DataTable();
            string kh = ma_kh.Text;
            // Parameter order is start date, end date, customer code and a fixed "0". Both dates
            // go through chuyen.CNG_SO before they are sent, so the procedure gets the converted
            // values rather than the text.
            Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), kh,"0" };
            ds = dbsql.Fds_LKE(p, "CPN_BC_TINH_TDO_PHAT");
            dt = ds.Tables[0];
            // Works on a copy, so renumbering and renaming never touch the table returned in ds.
            dtk = dt.Copy();
            dtk.TableName = "BK";
            // Overwrites the first column of each row with its 1-based position, so three rows get
            // 1, 2 and 3 whatever the procedure returned there. The first column must accept an
            // integer.
            for (int i = 1; i <= dtk.Rows.Count; i++)
            {
                dtk.Rows[i - 1][0] = i;
            }
            dsk.Tables.Add(dtk);
            // The header table always has exactly one row, holding what the report shows above the
            // detail: the date range as typed, the customer code and the unit name from the
            // session.
            DataTable Kt = new DataTable();
            Kt.TableName = "CH";
            Kt.Columns.Add("ngay_d", typeof(string));
            Kt.Columns.Add("ngay_c", typeof(string));
            Kt.Columns.Add("buu_dien", typeof(string));
            Kt.Columns.Add("ten_cty", typeof(string));
            Kt.Rows.Add();
            // The session object comes from se.Fse_KTRA and supplies ten_dvi here and the Excel
            // settings below.
            se.se_nsd se_nsd = se.Fse_KTRA();
            Kt.Rows[0]["ngay_d"] = ngay_d.Text;
            Kt.Rows[0]["ngay_c"] = ngay_c.Text;
            Kt.Rows[0]["buu_dien"] = kh;
            Kt.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            Kt.AcceptChanges();
            dsk.Tables.Add(Kt);

            string bc = "tien_do_bao_phat_190";
            string luu_tru = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    // dong and cot start at 0 and stay 0 when ten_db or ten_dbo is not a valid
                    // float, because the empty catch swallows the parse error.
                    float dong = 0;
                    float cot = 0;
                    try
                    {
                        dong = float.Parse(se_nsd.ten_db);
                        cot = float.Parse(se_nsd.ten_dbo);
                    }
                    catch { }

                    // Uses template tien_do_bao_phat_190.xml and writes under "output/". luu_tru
                    // is passed by ref, so the call may set it. This call passes the image name
                    // "nortedex.png" and four 0.0f values.
                    Cthuvien.c_excelmau.InputExcel(dsk, bc + ".xml", "output/", ref luu_tru, "nortedex.png", 0.0f, 0.0f, 0.0f, 0.0f);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

            }
            else
            {
                // The viewer receives the same two-table DataSet. The tables are found by the
                // names "BK" and "CH" set above.
                BC_KT baocao = new BC_KT(dsk,
                        "tien_do_bao_phat.rpt", "");
                baocao.Show();

            }
        }

        /// <summary>
        /// Detail delivery-progress report by customer. Which controls are visible and the session
        /// unit code decide the parameters, the procedure and the template.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            se.se_nsd se_nsd = se.Fse_KTRA();

            DataSet dsk = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtk = new DataTable();
            string kh = ma_kh.Text;
            // kieu_tinh defaults to "1" and tthai to "0". A hidden kvuc or trang_thai control is
            // never read, so its value has no effect.
            string kieu_tinh = "1";
            if (kvuc.Visible)
            {
                kieu_tinh = kvuc.Value.ToString();
            }
            string tthai = "0";
            if (trang_thai.Visible)
            {
                tthai = trang_thai.Value.ToString();
            }
            string tinh = "";
            // Only unit "200" reads dvu, trimmed and upper-cased. For any other unit tinh stays ""
            // and is not sent.
            if (se_nsd.ma_dvi == "200")
            {
                tinh = dvu.Text.Trim().ToUpper();
            }

            // p and p1 differ only in the trailing tinh. Unit "200" calls CPN_BC_KH_TDO_PHAT_200
            // with p1 and every other unit calls CPN_BC_KH_TDO_PHAT_1 with p, so the parameter
            // count matches the chosen procedure.
            Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), kh, tthai, kieu_tinh};
            Object[] p1 ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), kh, tthai, kieu_tinh, tinh };
            string bc = "CPN_BC_KH_TDO_PHAT_1";
            if (se_nsd.ma_dvi == "200")
            {
                bc = "CPN_BC_KH_TDO_PHAT_200";
                ds = dbsql.Fds_LKE(p1, bc);
            }
            else
            {
                ds = dbsql.Fds_LKE(p, bc);
            }





            dt = ds.Tables[0];
            dtk = dt.Copy();
            // Renumbers the first column 1, 2, 3 and so on in row order, as in the other progress
            // reports.
            for (int i = 1; i <= dtk.Rows.Count; i++)
            {
                dtk.Rows[i - 1][0] = i;
            }
            dtk.TableName = "BK";
            dsk.Tables.Add(dtk);
            DataTable Kt = new DataTable();
            Kt.Columns.Add("ngay_d", typeof(string));
            Kt.Columns.Add("ngay_c", typeof(string));
            Kt.Columns.Add("buu_dien", typeof(string));
            Kt.Columns.Add("ten_cty", typeof(string));
            Kt.Rows.Add();
            Kt.Rows[0]["ngay_d"] = ngay_d.Text;
            Kt.Rows[0]["ngay_c"] = ngay_c.Text;
            Kt.Rows[0]["buu_dien"] = kh;
            Kt.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            Kt.AcceptChanges();
            // The name is set after the row is filled. Only the name "CH" matters to the
            // consumers, so the order has no effect.
            Kt.TableName = "CH";
            dsk.Tables.Add(Kt);
            string b_file = "tien_do_bao_phat_kh";
            try
            {
                // Looks up the Excel template name in PBP_KIEU_BC under the key
                // "tien_do_bao_phat_kh". Any failure, such as no rows, no ten_bc column or a
                // database error, leaves the default in b_file.
                System.Data.DataTable dt0 = dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                b_file = dt0.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string luu_tru = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float dong = 0;
                    float cot = 0;
                    try
                    {
                        // Unparsable ten_db or ten_dbo values leave 0 in dong or cot, which are
                        // then passed to the export together with se_nsd.ten_sv.
                        dong = float.Parse(se_nsd.ten_db);
                        cot = float.Parse(se_nsd.ten_dbo);
                    }
                    catch { }

                    Cthuvien.c_excelmau.InputExcel(dsk, b_file + ".xml", "output/", ref luu_tru, se_nsd.ten_sv, dong, cot, 0.0f, 0.0f);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

            }
            else
            {
                // The viewer uses a fixed .rpt name, so the PBP_KIEU_BC lookup above changes only
                // the Excel template.
                BC_KT baocao = new BC_KT(dsk,
                        "tien_do_bao_phat_kh.rpt", "");
                baocao.Show();

            }
        }

        /// <summary>
        /// Detail delivery-progress report for the partner code in ma_dtac, with the template
        /// chosen by session unit.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            DataSet dsk = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtk = new DataTable();
            string dtac = ma_dtac.Text;
            string tthai = "0";
            // Reading trang_thai.Value can throw, for example when it is null. The catch keeps the
            // "0" default so the report still runs.
            try
            {
                tthai = trang_thai.Value.ToString();
            }
            catch { }
            Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), dtac,tthai};
            ds = dbsql.Fds_LKE(p, "CPN_BC_DTAC_TDO_PHAT");
            dt = ds.Tables[0];
            dtk = dt.Copy();
            dtk.TableName = "BK";
            // Renumbers the first column of the copied rows from 1, as in the other progress
            // reports.
            for (int i = 1; i <= dtk.Rows.Count; i++)
            {
                dtk.Rows[i - 1][0] = i;
            }
            dsk.Tables.Add(dtk);
            DataTable Kt = new DataTable();
            Kt.Columns.Add("ngay_d", typeof(string));
            Kt.Columns.Add("ngay_c", typeof(string));
            Kt.Columns.Add("buu_dien", typeof(string));
            Kt.Columns.Add("ten_cty", typeof(string));
            Kt.Rows.Add();
            se.se_nsd se_nsd = se.Fse_KTRA();
            Kt.Rows[0]["ngay_d"] = ngay_d.Text;
            Kt.Rows[0]["ngay_c"] = ngay_c.Text;
            // The partner code goes into the buu_dien header column, so this report keeps the same
            // header layout as the customer reports.
            Kt.Rows[0]["buu_dien"] = dtac;
            Kt.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            Kt.AcceptChanges();
            Kt.TableName = "CH";
            dsk.Tables.Add(Kt);

            // The unit-specific names are checked one after another. The unit codes cannot match
            // more than one test, so only one override applies. Unit "831" gets
            // tien_do_bao_phat_dtac_830, and an unlisted unit keeps the default.
            string b_file = "tien_do_bao_phat_dtac";
            if (se_nsd.ma_dvi == "560")
            {
                b_file = "tien_do_bao_phat_dtac_560";
            }
            if (se_nsd.ma_dvi == "200")
            {
                b_file = "tien_do_bao_phat_dtac_200";
            }
            if (se_nsd.ma_dvi == "830" || se_nsd.ma_dvi == "831")
            {
                b_file = "tien_do_bao_phat_dtac_830";
            }
            string luu_tru = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float dong = 0;
                    float cot = 0;
                    try
                    {
                        dong = float.Parse(se_nsd.ten_db);
                        cot = float.Parse(se_nsd.ten_dbo);
                    }
                    catch { }

                    Cthuvien.c_excelmau.InputExcel(dsk, b_file + ".xml", "output/", ref luu_tru, se_nsd.ten_sv, dong, cot, 0.0f, 0.0f);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

            }
            else
            {
                // Like the customer report, the viewer uses a fixed .rpt name, so the
                // unit-specific names apply only to Excel export.
                BC_KT baocao = new BC_KT(dsk,
                        "tien_do_bao_phat_dtac.rpt", "");
                baocao.Show();

            }
        }

        /// <summary>
        /// Summary progress report by province. It always opens the viewer and has no Excel path.
        /// </summary>
        private void tien_do_bao_phat_th()
        {
            DataSet dsk = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtk = new DataTable();
            string k1 = noi_den.Text;
            // k1 is the code as typed and k2 the value sent to the procedure. An empty k1 skips
            // the lookup and sends "".
            string k2 = k1;
            if (k1 != "")
            {
                // Maps the typed code to the first column of the first row from
                // CPN_MA_TINH_MA_BCHINH. With no rows the user gets a message and the method
                // returns before any report is built.
                System.Data.DataTable dt0 = dbsql.Fdt_LKE(k1, "CPN_MA_TINH_MA_BCHINH");
                if (dt0.Rows.Count == 0)
                {
                    MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                k2 = dt0.Rows[0][0].ToString();
            }
            Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), k2 };
            ds = dbsql.Fds_LKE(p, "CPN_BC_TINH_TDO_PHAT_TH");
            dt = ds.Tables[0];
            dtk = dt.Copy();
            for (int i = 1; i <= dtk.Rows.Count; i++)
            {
                dtk.Rows[i - 1][0] = i;
            }
            // These tables get no TableName, so the DataSet gives them default names. This differs
            // from the methods that name them "BK" and "CH".
            dsk.Tables.Add(dtk);
            DataTable Kt = new DataTable();
            Kt.Columns.Add("ngay_d", typeof(string));
            Kt.Columns.Add("ngay_c", typeof(string));
            Kt.Columns.Add("buu_dien", typeof(string));
            Kt.Columns.Add("ten_cty", typeof(string));
            Kt.Rows.Add();
            se.se_nsd se_nsd = se.Fse_KTRA();
            Kt.Rows[0]["ngay_d"] = ngay_d.Text;
            Kt.Rows[0]["ngay_c"] = ngay_c.Text;
            // The header shows the code as typed (k1), while the query used the mapped value k2.
            Kt.Rows[0]["buu_dien"] = k1;
            Kt.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            Kt.AcceptChanges();
            dsk.Tables.Add(Kt);
            BC_KT baocao = new BC_KT(dsk,
                    "tien_do_bao_phat_tinh_th.rpt", "");
            baocao.Show();
        }
        /// <summary>
        /// Summary progress report by customer, shown only in the viewer. Its header uses a ten_kh
        /// column where the other reports use buu_dien.
        /// </summary>
        private void tien_do_bao_phat_kh()
        {
            DataSet dsk = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtk = new DataTable();
            string kh = ma_kh.Text;
            // Reads ma_kh.Text again instead of using kh. Both hold the same text here.
            Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            ds = dbsql.Fds_LKE(p, "CPN_BC_KH_TDO_PHAT_TH");
            dt = ds.Tables[0];
            dtk = dt.Copy();
            for (int i = 1; i <= dtk.Rows.Count; i++)
            {
                dtk.Rows[i - 1][0] = i;
            }
            dsk.Tables.Add(dtk);
            DataTable Kt = new DataTable();
            Kt.Columns.Add("ngay_d", typeof(string));
            Kt.Columns.Add("ngay_c", typeof(string));
            Kt.Columns.Add("ten_kh", typeof(string));
            Kt.Columns.Add("ten_cty", typeof(string));
            Kt.Rows.Add();
            se.se_nsd se_nsd = se.Fse_KTRA();
            Kt.Rows[0]["ngay_d"] = ngay_d.Text;
            Kt.Rows[0]["ngay_c"] = ngay_c.Text;
            Kt.Rows[0]["ten_kh"] = kh;
            Kt.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            Kt.AcceptChanges();
            dsk.Tables.Add(Kt);
            BC_KT baocao = new BC_KT(dsk,
                    "tien_do_bao_phat_kh_th.rpt", "");
            baocao.Show();
        }

        /// <summary>
        /// Partner summary with a per-group breakdown. The whole body sits in one try, so any
        /// failure shows the same "no data" message. That covers a missing second table, fewer than
        /// five rows in it, an unparsable "test" value and a column that rejects an assigned value.
        /// </summary>
        private void tien_do_bao_phat_dtac(string b_kieu_in)
        {
            try
            {
                DataSet dsk = new DataSet();
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                DataTable dtk = new DataTable();
                DataTable dtk1 = new DataTable();
                string kh = ma_kh.Text;
                Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
                ds = dbsql.Fds_LKE(p, "CPN_BC_DTAC_TDO_PHAT_TH_120");
                dt = ds.Tables[0];
                // The procedure must return two tables: the detail rows first and the totals
                // second.
                dtk1 = ds.Tables[1];
                dtk = dt.Copy();
                dtk.TableName = "BK";
                int test = 0;
                int dem = 0;
                // Rows whose "test" equals 1 have their listed columns blanked and get no STT. The
                // other rows are numbered in sequence with dem, so test values 0, 1, 0 give STT 1,
                // "" and 2.
                for (int i = 0; i < dtk.Rows.Count; i++)
                {
                    // "test" must parse as an int. A null or non-numeric value throws and ends in
                    // the outer catch.
                    test = int.Parse(dtk.Rows[i]["test"].ToString());
                    if (test == 1)
                    {
                        dtk.Rows[i]["STT"] = "";
                        dtk.Rows[i]["ma_dtac"] = "";
                        dtk.Rows[i]["ten_dtac"] = "";
                        dtk.Rows[i]["tong"] = "";
                        dtk.Rows[i]["da_phat"] = "";
                        dtk.Rows[i]["ty_le_phat"] = "";
                        dtk.Rows[i]["chua_phat"] = "";
                        dtk.Rows[i]["ty_le_cphat"] = "";
                    }
                    else
                    {
                        dtk.Rows[i]["STT"] = dem + 1;
                        dem++;
                    }
                }
                dsk.Tables.Add(dtk);
                // The header holds overall totals plus five numbered groups (suffixes 0 to 4),
                // each with total, delivered, delivered rate, undelivered and undelivered rate.
                DataTable Kt = new DataTable();
                Kt.Columns.Add("ngay_d", typeof(string));
                Kt.Columns.Add("ngay_c", typeof(string));
                Kt.Columns.Add("ten_dtac", typeof(string));
                Kt.Columns.Add("tong", typeof(int));
                Kt.Columns.Add("da_phat", typeof(int));
                Kt.Columns.Add("ty_le_phat", typeof(string));
                Kt.Columns.Add("chua_phat", typeof(int));
                Kt.Columns.Add("ty_le_cphat", typeof(string));
                Kt.Columns.Add("tong0", typeof(int));
                Kt.Columns.Add("da_phat0", typeof(int));
                Kt.Columns.Add("ty_le_phat0", typeof(string));
                Kt.Columns.Add("chua_phat0", typeof(int));
                Kt.Columns.Add("ty_le_cphat0", typeof(string));
                Kt.Columns.Add("tong1", typeof(int));
                Kt.Columns.Add("da_phat1", typeof(int));
                Kt.Columns.Add("ty_le_phat1", typeof(string));
                Kt.Columns.Add("chua_phat1", typeof(int));
                Kt.Columns.Add("ty_le_cphat1", typeof(string));
                Kt.Columns.Add("tong2", typeof(int));
                Kt.Columns.Add("da_phat2", typeof(int));
                Kt.Columns.Add("ty_le_phat2", typeof(string));
                Kt.Columns.Add("chua_phat2", typeof(int));
                Kt.Columns.Add("ty_le_cphat2", typeof(string));
                Kt.Columns.Add("tong3", typeof(int));
                Kt.Columns.Add("da_phat3", typeof(int));
                Kt.Columns.Add("ty_le_phat3", typeof(string));
                Kt.Columns.Add("chua_phat3", typeof(int));
                Kt.Columns.Add("ty_le_cphat3", typeof(string));
                Kt.Columns.Add("tong4", typeof(int));
                Kt.Columns.Add("da_phat4", typeof(int));
                Kt.Columns.Add("ty_le_phat4", typeof(string));
                Kt.Columns.Add("chua_phat4", typeof(int));
                Kt.Columns.Add("ty_le_cphat4", typeof(string));
                Kt.Rows.Add();
                se.se_nsd se_nsd = se.Fse_KTRA();
                Kt.Rows[0]["ngay_d"] = ngay_d.Text;
                Kt.Rows[0]["ngay_c"] = ngay_c.Text;
                Kt.Rows[0]["ten_dtac"] = ma_dtac.Text;
                // The overall figures come from the plain columns of totals row 0.
                Kt.Rows[0]["tong"] = dtk1.Rows[0]["tong"];
                Kt.Rows[0]["da_phat"] = dtk1.Rows[0]["da_phat"];
                Kt.Rows[0]["ty_le_phat"] = dtk1.Rows[0]["ty_le_phat"];
                Kt.Rows[0]["chua_phat"] = dtk1.Rows[0]["chua_phat"];
                Kt.Rows[0]["ty_le_cphat"] = dtk1.Rows[0]["ty_le_cphat"];
                // Group n takes the *_dvu columns of totals row n, so group 0 and the overall
                // figures both read row 0 but from different columns. Reading rows 1 to 4 requires
                // at least five rows.
                Kt.Rows[0]["tong0"] = dtk1.Rows[0]["tong_dvu"];
                Kt.Rows[0]["da_phat0"] = dtk1.Rows[0]["da_phat_dvu"];
                Kt.Rows[0]["ty_le_phat0"] = dtk1.Rows[0]["ty_le_phat_dvu"];
                Kt.Rows[0]["chua_phat0"] = dtk1.Rows[0]["chua_phat_dvu"];
                Kt.Rows[0]["ty_le_cphat0"] = dtk1.Rows[0]["ty_le_cphat_dvu"];
                Kt.Rows[0]["tong1"] = dtk1.Rows[1]["tong_dvu"];
                Kt.Rows[0]["da_phat1"] = dtk1.Rows[1]["da_phat_dvu"];
                Kt.Rows[0]["ty_le_phat1"] = dtk1.Rows[1]["ty_le_phat_dvu"];
                Kt.Rows[0]["chua_phat1"] = dtk1.Rows[1]["chua_phat_dvu"];
                Kt.Rows[0]["ty_le_cphat1"] = dtk1.Rows[1]["ty_le_cphat_dvu"];
                Kt.Rows[0]["tong2"] = dtk1.Rows[2]["tong_dvu"];
                Kt.Rows[0]["da_phat2"] = dtk1.Rows[2]["da_phat_dvu"];
                Kt.Rows[0]["ty_le_phat2"] = dtk1.Rows[2]["ty_le_phat_dvu"];
                Kt.Rows[0]["chua_phat2"] = dtk1.Rows[2]["chua_phat_dvu"];
                Kt.Rows[0]["ty_le_cphat2"] = dtk1.Rows[2]["ty_le_cphat_dvu"];
                Kt.Rows[0]["tong3"] = dtk1.Rows[3]["tong_dvu"];
                Kt.Rows[0]["da_phat3"] = dtk1.Rows[3]["da_phat_dvu"];
                Kt.Rows[0]["ty_le_phat3"] = dtk1.Rows[3]["ty_le_phat_dvu"];
                Kt.Rows[0]["chua_phat3"] = dtk1.Rows[3]["chua_phat_dvu"];
                Kt.Rows[0]["ty_le_cphat3"] = dtk1.Rows[3]["ty_le_cphat_dvu"];
                Kt.Rows[0]["tong4"] = dtk1.Rows[4]["tong_dvu"];
                Kt.Rows[0]["da_phat4"] = dtk1.Rows[4]["da_phat_dvu"];
                Kt.Rows[0]["ty_le_phat4"] = dtk1.Rows[4]["ty_le_phat_dvu"];
                Kt.Rows[0]["chua_phat4"] = dtk1.Rows[4]["chua_phat_dvu"];
                Kt.Rows[0]["ty_le_cphat4"] = dtk1.Rows[4]["ty_le_cphat_dvu"];
                Kt.AcceptChanges();
                Kt.TableName = "CH";

                dsk.Tables.Add(Kt);

                // This export has no PBP_KIEU_BC lookup and always uses template
                // tien_do_bao_phat_dtac_th_120.
                string bc_file = "tien_do_bao_phat_dtac_th_120";

                string luu_tru = "";

                if (b_kieu_in == "E")
                {
                    try
                    {
                        float dong = 0;
                        float cot = 0;
                        try
                        {
                            dong = float.Parse(se_nsd.ten_db);
                            cot = float.Parse(se_nsd.ten_dbo);
                        }
                        catch { }

                        Cthuvien.c_excelmau.InputExcel(dsk, bc_file + ".xml", "output/", ref luu_tru, se_nsd.ten_sv, dong, cot, 0.0f, 0.0f);
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                }
                else
                {
                    BC_KT baocao = new BC_KT(dsk,
                            "tien_do_bao_phat_dtac_th.rpt", "");
                    baocao.Show();

                }
            }
            catch (Exception)
            {
                MessageBox.Show("Không có dữ liệu!");
            }

        }

        /// <summary>
        /// Overload with no mode argument. It calls CPN_BC_DTAC_TDO_PHAT_TH and always opens the
        /// viewer, using the same .rpt name as the viewer path of the overload above.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            DataSet dsk = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dtk = new DataTable();
            string kh = ma_kh.Text;
            Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
            ds = dbsql.Fds_LKE(p, "CPN_BC_DTAC_TDO_PHAT_TH");
            dt = ds.Tables[0];
            dtk = dt.Copy();
            for (int i = 1; i <= dtk.Rows.Count; i++)
            {
                dtk.Rows[i - 1][0] = i;
            }
            dsk.Tables.Add(dtk);
            DataTable Kt = new DataTable();
            Kt.Columns.Add("ngay_d", typeof(string));
            Kt.Columns.Add("ngay_c", typeof(string));
            Kt.Columns.Add("ten_kh", typeof(string));
            Kt.Columns.Add("ten_cty", typeof(string));
            Kt.Rows.Add();
            se.se_nsd se_nsd = se.Fse_KTRA();
            Kt.Rows[0]["ngay_d"] = ngay_d.Text;
            Kt.Rows[0]["ngay_c"] = ngay_c.Text;
            // The header's ten_kh column gets the ma_kh text, not the partner code used in the
            // query.
            Kt.Rows[0]["ten_kh"] = kh;
            Kt.Rows[0]["ten_cty"] = se_nsd.ten_dvi;
            Kt.AcceptChanges();
            dsk.Tables.Add(Kt);
            BC_KT baocao = new BC_KT(dsk,
                    "tien_do_bao_phat_dtac_th.rpt", "");
            baocao.Show();
        }

        /// <summary>
        /// Detail COD report for one customer over the date range.
        /// </summary>
        private void cod_ct(string b_kieu)
        {

            DataSet dsk = new DataSet();

            DataTable dt = new DataTable();
            DataTable kt = new DataTable();
            DataTable dtk = new DataTable();
            string kh = ma_kh.Text;
            Object[] p ={ chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), kh };
            try
            {
                // An empty result shows a message and returns. A database error shows its message
                // and also returns, so nothing below runs without data.
                dt = dbsql.Fdt_LKE(p, "CPN_BC_COD_CT");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // Only Excel export copies and renames the table to "BK" and rewrites STT as 1, 2, 3
            // and so on. The viewer gets the returned table as it is, with its own name and STT
            // values.
            if (b_kieu == "E")
            {
                dtk = dt.Copy();
                dtk.TableName = "BK";
                for (int i = 0; i < dtk.Rows.Count; i++)
                {
                    dtk.Rows[i]["STT"] = i + 1;

                }
                dsk.Tables.Add(dtk);
            }
            else
            {
                dsk.Tables.Add(dt);
            }


            kt = new DataTable();
            kt.TableName = "CH";
            kt.Columns.Add("ngay_d", typeof(string));
            kt.Columns.Add("ngay_c", typeof(string));
            kt.Columns.Add("ngay_bc", typeof(string));
            kt.Columns.Add("ten_dvi", typeof(string));
            kt.Columns.Add("dchi_dvi", typeof(string));
            kt.Rows.Add();

            kt.Rows[0]["ngay_d"] = ngay_d.Text;
            kt.Rows[0]["ngay_c"] = ngay_c.Text;
            // ngay_bc is the two date texts joined by a hyphen, in the form "start-end".
            kt.Rows[0]["ngay_bc"] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd se_nsd = se.Fse_KTRA();
            kt.Rows[0]["ten_dvi"] = se_nsd.ten_dvi;
            kt.Rows[0]["dchi_dvi"] = se_nsd.dchi_dvi;
            dsk.Tables.Add(kt);
            string bc_file = "DT_COD_CT";
            try
            {
                // The name from PBP_KIEU_BC under "DT_COD_CT" is used for both the .xml template
                // and the .rpt file. Any lookup failure keeps "DT_COD_CT".
                System.Data.DataTable dtk1 = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                bc_file = dtk1.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string luu_tru = "";
            if (b_kieu == "E")
            {
                try
                {
                    float dong = 0;
                    float cot = 0;
                    try
                    {
                        dong = float.Parse(se_nsd.ten_db);
                        cot = float.Parse(se_nsd.ten_dbo);
                    }
                    catch { }
                    Cthuvien.c_excelmau.InputExcel(dsk, bc_file + ".xml", "output/", ref luu_tru, se_nsd.ten_sv, dong, cot, 0.0f, 0.0f);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                // The viewer file name is built from bc_file, so a changed PBP_KIEU_BC entry also
                // changes the report layout that is shown.
                BC_KT baocao = new BC_KT(dsk, bc_file + ".rpt", "");
                baocao.Show();

            }
        }

        /// <summary>
        /// Cost summary over the date range for the whole unit. It sends no customer filter and
        /// otherwise follows the same steps as cod_ct.
        /// </summary>
        private void chi_phi_th(string b_kieu)
        {
            DataSet dsk = new DataSet();
            DataTable dt = new DataTable();
            DataTable kt = new DataTable();
            DataTable dtk = new DataTable();
            Object[] p = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            try
            {
                dt = dbsql.Fdt_LKE(p, "CPN_BC_CHI_PHI_TH");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            // In Excel mode STT is renumbered from 1 on a copy named "BK". In viewer mode the
            // returned table is added unchanged.
            if (b_kieu == "E")
            {
                dtk = dt.Copy();
                dtk.TableName = "BK";
                for (int i = 0; i < dtk.Rows.Count; i++)
                {
                    dtk.Rows[i]["STT"] = i + 1;

                }
                dsk.Tables.Add(dtk);
            }
            else
            {
                dsk.Tables.Add(dt);
            }


            kt = new DataTable();
            kt.TableName = "CH";
            kt.Columns.Add("ngay_d", typeof(string));
            kt.Columns.Add("ngay_c", typeof(string));
            kt.Columns.Add("ten_dvi", typeof(string));

            kt.Rows.Add();
            kt.Rows[0]["ngay_d"] = ngay_d.Text;
            kt.Rows[0]["ngay_c"] = ngay_c.Text;
            se.se_nsd se_nsd = se.Fse_KTRA();
            kt.Rows[0]["ten_dvi"] = se_nsd.ten_dvi;
            dsk.Tables.Add(kt);
            string bc_file = "CHI_PHI_TH";
            try
            {
                // Looks up the template name under "CHI_PHI_TH", falling back to the default on
                // any failure. The result names both the .xml and the .rpt.
                System.Data.DataTable dtk1 = dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                bc_file = dtk1.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string luu_tru = "";
            if (b_kieu == "E")
            {
                try
                {
                    float dong = 0;
                    float cot = 0;
                    try
                    {
                        dong = float.Parse(se_nsd.ten_db);
                        cot = float.Parse(se_nsd.ten_dbo);
                    }
                    catch { }
                    Cthuvien.c_excelmau.InputExcel(dsk, bc_file + ".xml", "output/", ref luu_tru, se_nsd.ten_sv, dong, cot, 0.0f, 0.0f);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT baocao = new BC_KT(dsk, bc_file + ".rpt", "");
                baocao.Show();

            }
        }

        /// <summary>
        /// Converts text to an int and returns 0 on any parse failure. "12" gives 12, while "abc",
        /// "", null or "99999999999" (which overflows int) all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int kq = 0;
            try
            {
                kq = int.Parse(b_bien);
            }
            catch
            {
                kq = 0;
            }
            return kq;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Loads the tracking rows for one date and the code in ma_kh into gr_bc37.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
               Cthuvien.se.se_nsd se_nsd = new Cthuvien.se.se_nsd();
                int ngay = 0;
                // An empty date box sends 0 instead of a converted date. An empty ma_kh sends "".
                if (ngay_d.Text != "")
                {
                    ngay = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
                }

                string tinh = "";
                if (ma_kh.Text != "" )
                {
                    tinh = ma_kh.Text;
                }

                Object[] p ={ ngay, tinh };
                System.Data.DataTable dt0 = Cthuvien.dbsql.Fdt_LKE(p, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // The grid is rebound only when rows come back. With no rows it keeps whatever it
                // showed before.
                if (dt0.Rows.Count > 0)
                {
                    gr_bc37.DataSource = dt0;
                }
                else
                {
                    return;
                }
                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sends the rows currently in gr_bc37 back to the database as one XML document. It does
        /// nothing when the grid is empty.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string xml = "";
            if ((gr_bc37.Rows.Count > 0))
            {
                //Tạo chuỗi XML
                xml += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Each row becomes one sochuyen element built from cells 1 to 8 by position.
                    // Cell 0 is not sent. A null cell adds empty text because of the ?. operator.
                    // The column order in the grid must match these element names.
                    xml += " <sochuyen>"
                          + "<tinh>" + gr_bc37.Rows[i].Cells[1].Value?.ToString() + "</tinh>"
                          + "<ten_dvi>" + gr_bc37.Rows[i].Cells[2].Value?.ToString() + "</ten_dvi>"
                          + "<ngay_ht>" + gr_bc37.Rows[i].Cells[3].Value?.ToString() + "</ngay_ht>"
                          + "<chuyen_thu>" + gr_bc37.Rows[i].Cells[4].Value?.ToString() + "</chuyen_thu>"
                          + "<tui_so>" + gr_bc37.Rows[i].Cells[5].Value?.ToString() + "</tui_so>"
                          + "<kluong>" + gr_bc37.Rows[i].Cells[6].Value?.ToString() + "</kluong>"
                          + "<tui_f>" + gr_bc37.Rows[i].Cells[7].Value?.ToString() + "</tui_f>"
                          + "<ghi_chu>" + gr_bc37.Rows[i].Cells[8].Value?.ToString() + "</ghi_chu>"

                         + "</sochuyen>";
                }
                xml += "</chuyenthu>";
                Object[] p = { xml };

                try
                {
                    // The procedure returns a status table. Only "1" in the first cell of the
                    // first row shows the success message. Any other value, and any exception,
                    // ends silently.
                    System.Data.DataTable dt0 = Cthuvien.dbsql.Fdt_LKE(p, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    if (dt0.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch { }
            }
        }
    }
}
