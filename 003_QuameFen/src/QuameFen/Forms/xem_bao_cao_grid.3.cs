/*
 * Builds printable and exportable reports for the form. Each report method reads filters from the
 * form's controls and the session user returned by se.Fse_KTRA, then runs a stored procedure
 * through dbsql. Most methods place the detail rows in a table named "BK" and add a one-row table
 * "CH" holding the dates, the company name and column totals from bang.Fn_TIM_TONG. They then
 * either export the DataSet with c_excelmau.InputExcel when the mode is "E" or show it in a BC_KT
 * window with a .rpt name. Template names are looked up by key in PBP_KIEU_BC, and a hard-coded
 * default is kept when the lookup fails.
 */
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.Remoting.Contexts;
using System.Windows.Forms;
using Cthuvien;
using QuameFen.Classes;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// Produces the monthly summary report. b_kieu "E" exports to a template, and any other
        /// value opens the report viewer.
        /// </summary>
        void tt_th_thang(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            // These defaults are what the query gets when the service picker is hidden: "-1" for
            // service and empty strings for province and delivery.
            string dvu = "-1";
            string tinh = "";
            string nt = "";
            // Any exception while reading these controls is swallowed. Values already read are
            // kept and the rest stay at their defaults.
            try
            {
                if (dich_vu.Visible)
                {
                    dvu = dich_vu.Value.ToString();
                    tinh = this.tinh.Value.ToString();
                    // Only these two province codes are rewritten to fixed numeric codes before
                    // the query. Every other value passes through unchanged.
                    if (tinh == "HCM") tinh = "700000";
                    if (tinh == "DNG") tinh = "550000";
                    nt = this.giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            // giao_hang is read again on its own, so nt is still filled when an earlier read in
            // the block above threw before reaching it.
            try
            {
                if (dich_vu.Visible)
                {
                    nt = this.giao_hang.Value.ToString();

                }
            }
            catch
            {

            }

            // Dates are turned from text into numbers by chuyen.CNG_SO. The array order is the
            // order in which the values reach CPN_BC_DT_TT_THANG_TH.
            object[] p5 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh, gio.Value, dvu, loai_bp.Value, nt };
            dt = dbsql.Fdt_LKE(p5, "CPN_BC_DT_TT_THANG_TH");

            // Clone copies only the schema. ngay_ht must become a string column here, while dt1
            // has no rows, because a DataColumn's type cannot be changed once it holds data.
            dt1 = dt.Clone();
            dt1.Columns["ngay_ht"].DataType = typeof(string);
            // dt1 is filled from dt by bang.P_CHEN_HANG, and the loop below rewrites those copied
            // rows. dt keeps its original types and is still used for the totals.
            bang.P_CHEN_HANG(ref dt1, dt, 0);
            string a1 = "";
            // Each row is renumbered 1..n and its ngay_ht is reformatted from a year-first string
            // to month/year. For example, "202403" becomes "03/2024". A value shorter than six
            // characters makes Substring throw, and nothing here catches it.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i + 1;
                a1 = dt1.Rows[i]["ngay_ht"].ToString();
                dt1.Rows[i]["ngay_ht"] = a1.Substring(4, 2) + "/" + a1.Substring(0, 4);
            }
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);
            // The header table holds one row of preformatted strings. The positional indices below
            // follow the order in which these columns are added, so inserting a column shifts
            // every index after it.
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Columns.Add("tong", typeof(string));
            dt2.Columns.Add("cc_ppnl_vat", typeof(string));
            dt2.Columns.Add("pp_vat", typeof(string));
            dt2.Columns.Add("giao_nhan", typeof(string));
            dt2.Columns.Add("gn_tt", typeof(string));
            dt2.Columns.Add("gn_ton", typeof(string));
            dt2.Columns.Add("chi_nhanh", typeof(string));
            dt2.Columns.Add("cn_tt", typeof(string));
            dt2.Columns.Add("cn_ton", typeof(string));
            dt2.Columns.Add("khcn", typeof(string));
            dt2.Columns.Add("kh_tt", typeof(string));
            dt2.Columns.Add("kh_ton", typeof(string));
            dt2.Columns.Add("gn_cl", typeof(string));
            dt2.Columns.Add("cn_cl", typeof(string));


            dt2.Rows.Add();
            // The session user supplies the company name here and the four numeric export settings
            // further down.
            se.se_nsd b_nsd = se.Fse_KTRA();
            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            dt2.Rows[0][2] = b_nsd.ten_dvi;
            // Totals are summed over dt, not dt1, and formatted by chuyen.SO_CSO with argument 1.
            dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt2.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt2.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt2.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt2.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt2.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt2.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt2.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt2.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt2.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt2.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dt2.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            // AcceptChanges marks the single header row as unchanged before the table is handed
            // over.
            dt2.AcceptChanges();
            ds.Tables.Add(dt2);

            // The default template name is kept when PBP_KIEU_BC returns no row. In that case
            // Rows[0] throws and the empty catch swallows it.
            string ma_bbao = "TT_NGAY_TH";
            try
            {
                DataTable dt3 = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                ma_bbao = dt3.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string fname = "";
                if (b_kieu == "E")
                {
                    try
                    {
                        // The three settings are parsed in order inside one try. If ten_db is not
                        // a number, ten_dbo and ip stay at 0 even when they are valid. b_pthu is
                        // never assigned and always stays 0.
                        float b_sosanh = 0;
                        float b_tdts = 0;
                        float b_vi = 0;
                        float b_pthu = 0;
                        try
                        {
                            b_sosanh = float.Parse(b_nsd.ten_db);
                            b_tdts = float.Parse(b_nsd.ten_dbo);
                            b_vi = float.Parse(b_nsd.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            // fname is passed by reference to receive the output file name, and
                            // "output/" is the target folder. Exceptions from the export itself
                            // are swallowed here without a message.
                            c_excelmau.InputExcel(ds, ma_bbao + ".xml", "output/", ref fname, b_nsd.ten_sv, b_sosanh, b_tdts, b_vi, b_pthu);

                        }
                        catch (Exception)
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
                    // The viewer is opened non-modally, and the method returns while it is still
                    // shown.
                    BC_KT frm = new BC_KT(ds, ma_bbao + ".rpt", "");
                    frm.Show();
                }
        }

        /// <summary>
        /// Builds the detailed debt report for one customer from the two customer-code boxes. It
        /// uses the same "E" or viewer switch as the other reports.
        /// </summary>
        void cn_kh_ct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt4 = new DataTable();
            DataTable dt2 = new DataTable();

            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            // The customer code is the two boxes joined together. For example, "D" and "371" give
            // "D371".
            string ma_kh = loai_dt.Text + this.ma_dt.Text;
            se.se_nsd b_nsd = se.Fse_KTRA();

            // For session unit "370", a user named "HCM" may only run this report for code "D371".
            // Any other code returns silently, with no report and no message.
            if (b_nsd.ma_dvi == "370")
            {
                if (b_nsd.nsd == "HCM" & ma_kh != "D371") return;
             
            }
            object[] p5 = { ma_kh, ngay_d, ngay_c };
            // The procedure returns a DataSet. Table 0 holds the detail rows, and the first cell
            // of table 1 fills tien_ung further down.
            ds1 = dbsql.Fds_LKE(p5, "CPN_BP_CN_LKE");

            dt = ds1.Tables[0].Copy();
            // The fee column "phi" is renamed to "dthu" before the copy. That way the BK table and
            // the dthu total below both use the new name.
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");
            dt2 = dt.Copy();

            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            object[] p1 = { ma_kh };
            DataTable dt3 = new DataTable();
            // The customer's name, short name and address come from the first row of CPN_MA_CN_CT.
            // If there is no row, the catch writes empty strings instead.
            dt3 = dbsql.Fdt_LKE(p1, "CPN_MA_CN_CT");
            dt4.Columns.Add("ngay_d", typeof(string));
            dt4.Columns.Add("ngay_c", typeof(string));
            dt4.Columns.Add("ma_kh", typeof(string));
            dt4.Columns.Add("ten_kh", typeof(string));
            dt4.Columns.Add("ten_tat", typeof(string));
            dt4.Columns.Add("dchi", typeof(string));
            dt4.Columns.Add("ngay_bc", typeof(string));
            dt4.Columns.Add("ten_cty", typeof(string));
            dt4.Columns.Add("dchi_cty", typeof(string));
            dt4.Columns.Add("kluong", typeof(string));
            dt4.Columns.Add("dthu", typeof(string));
            dt4.Columns.Add("ttoan", typeof(string));
            dt4.Columns.Add("ton", typeof(string));
            dt4.Columns.Add("tien_ung", typeof(string));
            dt4.Rows.Add();
            dt4.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dt4.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dt4.Rows[0]["ma_kh"] = ma_kh;
            try
            {
                dt4.Rows[0]["ten_kh"] = dt3.Rows[0]["ten"].ToString();
                dt4.Rows[0]["ten_tat"] = dt3.Rows[0]["ten_tat"].ToString();
                dt4.Rows[0]["dchi"] = dt3.Rows[0]["dchi"].ToString();


            }
            catch
            {
                dt4.Rows[0]["ten_kh"] = "";
                dt4.Rows[0]["ten_tat"] = "";
                dt4.Rows[0]["dchi"] = "";
            }
            // The report date is today's date in dd/MM/yyyy, not the chosen period.
            dt4.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt4.Rows[0]["ten_cty"] = b_nsd.ten_dvi;
            dt4.Rows[0]["dchi_cty"] = b_nsd.dchi_dvi;
            // These totals go through chuyen.CH_CSO on the string form of the sum, which is a
            // different formatter from the SO_CSO used in the monthly report.
            dt4.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            dt4.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            dt4.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            dt4.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
            // tien_ung is copied unformatted. If the second result table has no rows, this indexer
            // throws and nothing here catches it.
            dt4.Rows[0]["tien_ung"] = ds1.Tables[1].Rows[0][0].ToString();
            dt4.AcceptChanges();
            dt4.TableName = "CH";
            ds.Tables.Add(dt4);

            // Both branches look up the same key, CN_CT_PS_TON, and differ only in their default
            // name. When the lookup succeeds, export and viewer use the same template.
            if (b_kieu_in == "E")
            {
                string ma_bbao = "cn_ct_ps_ton";
                try
                {
                    DataTable dt5 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ma_bbao = dt5.Rows[0]["ten_bc"].ToString();
                    // "_1" is added only when the lookup succeeded and the code does not start
                    // with "K". For example, "D371" gets the suffix and a code starting with "K"
                    // does not. An empty code makes Substring throw, so the looked-up name is kept
                    // without a suffix.
                    if (ma_kh.Substring(0, 1) != "K") ma_bbao += "_1";
                }
                catch
                {

                }
                // The export steps below match the monthly report: parse failures leave the
                // settings at 0, and export exceptions are swallowed.
                string fname = "";
                    try
                    {
                        float b_sosanh = 0;
                        float b_tdts = 0;
                        float b_vi = 0;
                        float b_pthu = 0;
                        try
                        {
                            b_sosanh = float.Parse(b_nsd.ten_db);
                            b_tdts = float.Parse(b_nsd.ten_dbo);
                            b_vi = float.Parse(b_nsd.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            c_excelmau.InputExcel(ds, ma_bbao + ".xml", "output/", ref fname, b_nsd.ten_sv, b_sosanh, b_tdts, b_vi, b_pthu);

                        }
                        catch (Exception)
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
                string ma_bbao = "cong_no_ct";
                try
                {
                    DataTable dt5 = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ma_bbao = dt5.Rows[0]["ten_bc"].ToString();
                    // The suffix rule matches the export branch above, so both outputs pick the
                    // same variant for a given customer.
                    if (ma_kh.Substring(0, 1) != "K") ma_bbao += "_1";
                }
                catch
                {

                }
                BC_KT frm = new BC_KT(ds, ma_bbao + ".rpt", "");
                frm.Show();
            }

        }
        /// <summary>
        /// Builds the summary debt report for the code in ma_kh. The document type is "K" by
        /// default and "C" when chk_tt is checked.
        /// </summary>
        void cn_th_bill(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            string loai_ct = "K";
            if (chk_tt.Checked) loai_ct = "C";
            string ma_kh = this.ma_kh.Text;
            object[] p5 = { ma_kh, ngay_d, ngay_c, loai_ct };
            // Unlike cn_kh_ct, no column is renamed here, so the detail procedure must already
            // return "dthu". The totals below read dt1 directly.
            dt1 = dbsql.Fdt_LKE(p5, "CPN_BP_CN_TH_LKE");


            se.se_nsd b_nsd = se.Fse_KTRA();
            dt3 = dt1.Copy();
            dt3.TableName = "BK";
            ds.Tables.Add(dt3);

            // The customer lookup uses the raw ma_kh text. If it returns nothing, the catch fills
            // the name fields with empty strings.
            object[] p1 = { this.ma_kh.Text };
            DataTable dt4 = new DataTable();
            dt4 = dbsql.Fdt_LKE(p1, "CPN_MA_CN_CT");
            dt2.Columns.Add("ngay_d", typeof(string));
            dt2.Columns.Add("ngay_c", typeof(string));
            dt2.Columns.Add("ma_kh", typeof(string));
            dt2.Columns.Add("ten_kh", typeof(string));
            dt2.Columns.Add("ten_tat", typeof(string));
            dt2.Columns.Add("dchi", typeof(string));
            dt2.Columns.Add("ngay_bc", typeof(string));
            dt2.Columns.Add("ten_cty", typeof(string));
            dt2.Columns.Add("dchi_cty", typeof(string));
            dt2.Columns.Add("kluong", typeof(string));
            dt2.Columns.Add("dthu", typeof(string));
            dt2.Columns.Add("ttoan", typeof(string));
            dt2.Columns.Add("ton", typeof(string));

            dt2.Rows.Add();
            dt2.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dt2.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dt2.Rows[0]["ma_kh"] = ma_kh;
            try
            {
                dt2.Rows[0]["ten_kh"] = dt4.Rows[0]["ten"].ToString();
                dt2.Rows[0]["ten_tat"] = dt4.Rows[0]["ten_tat"].ToString();
                dt2.Rows[0]["dchi"] = dt4.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt2.Rows[0]["ten_kh"] = "";
                dt2.Rows[0]["ten_tat"] = "";
                dt2.Rows[0]["dchi"] = "";
            }
            // The header fields match cn_kh_ct except for the tien_ung column, which this report
            // does not have.
            dt2.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt2.Rows[0]["ten_cty"] = b_nsd.ten_dvi;
            dt2.Rows[0]["dchi_cty"] = b_nsd.dchi_dvi;
            dt2.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "kluong").ToString(), 1).ToString();
            dt2.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "dthu").ToString(), 1).ToString();
            dt2.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "ttoan").ToString(), 1).ToString();
            dt2.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "ton").ToString(), 1).ToString();
            dt2.AcceptChanges();
            dt2.TableName = "CH";
            ds.Tables.Add(dt2);


            // In this branch the looked-up CN_TH template is used as is. Only the viewer branch
            // below adds the "_1" suffix for codes not starting with "K".
            if (b_kieu_in == "E")
            {
                string ma_bbao = "CN_TH";
                try
                {
                    DataTable dt7 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ma_bbao = dt7.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }
                string fname = "";
                    try
                    {
                        float b_sosanh = 0;
                        float b_tdts = 0;
                        float b_vi = 0;
                        float b_pthu = 0;
                        try
                        {
                            b_sosanh = float.Parse(b_nsd.ten_db);
                            b_tdts = float.Parse(b_nsd.ten_dbo);
                            b_vi = float.Parse(b_nsd.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            c_excelmau.InputExcel(ds, ma_bbao + ".xml", "output/", ref fname, b_nsd.ten_sv, b_sosanh, b_tdts, b_vi, b_pthu);

                        }
                        catch (Exception)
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
                string ma_bbao = "CN_TH";
                try
                {
                    DataTable dt7 = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ma_bbao = dt7.Rows[0]["ten_bc"].ToString();
                    // For example, code "D371" opens the looked-up name plus "_1". Without a
                    // successful lookup it opens "CN_TH.rpt".
                    if (ma_kh.Substring(0, 1) != "K") ma_bbao += "_1";
                }
                catch
                {

                }
                BC_KT frm = new BC_KT(ds, ma_bbao + ".rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// Prints the bag handover slip for one date (ngay_d only) and the code in ma_kh. The
        /// result is always shown in the viewer and never exported.
        /// </summary>
        void BC_37()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            object[] p5 = { ngay_d, ma_kh.Text };
            dt = dbsql.Fdt_LKE(p5, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dt.TableName = "BK";
            // stt holds the number of fetched rows. It drives both the padding below and the bag
            // count printed on the slip.
            int stt = dt.Rows.Count;

            // thêm dòng
            DataTable dt_new = new DataTable();
            dt_new.Columns.Add("stt", typeof(string));
            dt_new.Columns.Add("tinh", typeof(string));
            dt_new.Columns.Add("ten_dvi", typeof(string));
            dt_new.Columns.Add("ngay_ht", typeof(string));

            dt_new.Columns.Add("chuyen_thu", typeof(string));
            dt_new.Columns.Add("tui_so", typeof(string));
            dt_new.Columns.Add("kluong", typeof(string));
            dt_new.Columns.Add("tui_f", typeof(string));
            dt_new.Columns.Add("ghi_chu", typeof(string));

            int stt1 = stt + 1;

            // Nine columns are copied into an all-string table, so fetched and blank rows share
            // one schema.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt_new.NewRow();
                dr[0] = dt.Rows[i]["stt"];
                dr[1] = dt.Rows[i]["tinh"];
                dr[2] = dt.Rows[i]["ten_dvi"];
                dr[3] = dt.Rows[i]["ngay_ht"];
                dr[4] = dt.Rows[i]["chuyen_thu"];
                dr[5] = dt.Rows[i]["tui_so"];
                dr[6] = dt.Rows[i]["kluong"];
                dr[7] = dt.Rows[i]["tui_f"];
                dr[8] = dt.Rows[i]["ghi_chu"];
                dt_new.Rows.Add(dr);
            }
            // Blank rows are added until the table has 20 rows, numbered on from the fetched
            // count. For example, 7 fetched rows get 13 blank rows numbered 8 to 20. With 20 or
            // more rows the loop does not run and nothing is added.
            for (int i = stt; i < 20; i++)
            {
                DataRow dr = dt_new.NewRow();
                dr[0] = stt1;
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";
                dr[6] = "";
                dr[7] = "";
                dr[8] = "";

                dt_new.Rows.Add(dr);
                stt1 += 1;
            }

            DataSet ds1 = new DataSet();
            // dt_new has no TableName, so the DataSet gives it its default table name.
            ds1.Tables.Add(dt_new.Copy());
            DataTable dtt1 = new DataTable("TSO");
            dtt1.Columns.Add("bc_nhan", typeof(string));
            dtt1.Columns.Add("ngay_gui", typeof(string));
            dtt1.Columns.Add("so_tui", typeof(string));
            DataRow dr1 = dtt1.NewRow();

            // The receiving unit is taken from the first fetched row and stays empty when there
            // are none.
            string cn_nhan = "";
            if (dt.Rows.Count > 0)
            {
                cn_nhan = dt.Rows[0]["ten_dvi"].ToString();
            }
            dr1[0] = cn_nhan;
            dr1[1] = this.ngay_d.Text;
            // The count shows only the fetched rows, not the padding. For example, 7 rows give "7
            // túi".
            dr1[2] = stt.ToString() + " túi";
            dtt1.Rows.Add(dr1);
            dtt1.AcceptChanges();
            ds1.Tables.Add(dtt1.Copy());

            BC_KT frm = new BC_KT(ds1, "phieu_giao_tui_thu.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// Shows the BC28 report for the date in ngay_d. The rows come from khaithac.BC_28,
        /// followed by a one-row table holding the date text.
        /// </summary>
        void BC_28()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            DataTable dt2 = new DataTable();
            int ngay_ct = chuyen.CNG_SO(this.ngay_d.Text);

            dt = khaithac.BC_28(ngay_ct);
            // Neither table is given a TableName, so the DataSet assigns its default names.
            dt2 = dt.Copy();
            ds.Tables.Add(dt2);

            DataTable dt1 = new DataTable();
            dt1.Columns.Add("ngay_ht", typeof(string));
            dt1.Rows.Add();
            dt1.Rows[0][0] = this.ngay_d.Text;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);

            BC_KT frm = new BC_KT(ds, "BC28.rpt", "");
            frm.Show();
        }
        void BC_29()
        {


        }
        void BC_29_gui()
        {
            
        }

        void BC_30()
        {


        }

        /// <summary>
        /// Produces the daily detailed revenue report. Filters come from several optional controls,
        /// and the procedure is chosen by the session unit code.
        /// </summary>
        void doanh_thu(string b_kieu)
        {
            se.se_nsd B_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            // The service is read from the dvu text box and falls back to "-1" when blank. The
            // service picker overrides it when it is visible.
            string dvu = this.dvu.Text.Trim();
            if (dvu == "") dvu = "-1";
            string tinh = "";
            string nt = "";
            try
            {
                if (dich_vu.Visible)
                {
                    dvu = dich_vu.Value.ToString();
                    tinh = this.tinh.Value.ToString();
                    if (tinh == "HCM") tinh = "700000";
                    if (tinh == "DNG") tinh = "550000";
                    nt = this.giao_hang.Value.ToString();

                }
                else
                {
                   // When the picker is hidden, the province is converted from the noi_den text by
                   // TRAN_KT.ma_tinh_bchinh.
                   tinh = this.noi_den.Text;
                   tinh =   transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh);
                }
            }
            catch
            {

            }

            try
            {
                if (dich_vu.Visible)
                {
                    nt = this.giao_hang.Value.ToString();

                }
            }
            catch
            {

            }

            string tui = "";
            try
            {
                tui = this.tui_so.Text;

            }
            catch
            {

            }
            // The document type becomes "C" when chk_tct is checked or when the form was opened
            // for report "doanh_thu_tct".
            string loai_ct = "K";
            if (chk_tct.Checked) loai_ct = "C";
            if (m_ten_bao_cao == "doanh_thu_tct")
            {
                loai_ct = "C";
            }
            string ma_cbo = "";
            try
            {
                ma_cbo = this.ma_cbo.Value.ToString();
            }
            catch
            {
            }

            // The area stays empty unless its control is visible and its value can be read.
            string kvuc = "";

            if (this.kvuc.Visible)
            {
                try
                {
                    kvuc = this.kvuc.Value.ToString();
                }
                catch
                {

                }
            }
            // p5 holds eleven values. p6 is the same list with ma_cbo added at the end, and only
            // unit "640" uses it.
            object[] p5 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh, gio.Value, dvu, loai_bp.Value, nt, tui, loai_ct ,kvuc};
            object[] p6 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh, gio.Value, dvu, loai_bp.Value, nt, tui, loai_ct,kvuc,ma_cbo};
            // The default procedure is replaced for units "230", "590" and "640". Any other unit
            // uses the default.
            string pname = "CPN_BC_DT_NGAY_CT_1";
            if (B_nsd.ma_dvi == "230")
            {
                pname = "VTAI_BC_DT_NGAY_CT_PHONG_04_01_2019";
            }
            if (B_nsd.ma_dvi == "590")
            {
                pname = "CPN_BC_DT_NGAY_CT_590";
            }
            if (B_nsd.ma_dvi == "640")
            {
                pname = "CPN_BC_DT_NGAY_CT";
            }

            // Unlike the other reports, a query failure here is shown to the user and ends the
            // method before any table is built.
            try
            {
                if (B_nsd.ma_dvi == "640")
                {
                    dt = dbsql.Fdt_LKE(p6, pname);
                }
                else
                    dt = dbsql.Fdt_LKE(p5, pname);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            string tenb = "";
            // stt is renumbered on dt itself before copying, so the BK copy carries the new
            // numbers.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            dt2 = dt.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            DataTable dt1 = new DataTable();
            dt1.TableName = "CH";
            dt1.Columns.Add("ngay_d", typeof(string));
            dt1.Columns.Add("ngay_c", typeof(string));
            dt1.Columns.Add("ten_cty", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("cc_ppnl_vat", typeof(string));
            dt1.Columns.Add("pp_vat", typeof(string));
            dt1.Columns.Add("nvgn", typeof(string));

            dt1.Rows.Add();
            dt1.Rows[0][0] = ngay_d.Text;
            dt1.Rows[0][1] = ngay_c.Text;
            dt1.Rows[0][2] = B_nsd.ten_dvi;
            dt1.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt1.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt1.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            // The nvgn column of the header row holds the tui_so text.
            dt1.Rows[0][6] = tui;
            dt1.AcceptChanges();
            ds.Tables.Add(dt1);
            string rptname = "DT_NGAY_CT";
            try
            {
                DataTable lo_rpt = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                rptname = lo_rpt.Rows[0]["ten_bc"].ToString();
                
            }
            catch
            {

            }
            // A non-zero choice in dr_mau selects a template variant. For example, index 2 turns
            // "DT_NGAY_CT" into "DT_NGAY_CT_2".
            try
            {
                string so_rpt = dr_mau.SelectedIndex.ToString();
                if (so_rpt != "0")
                {
                    rptname = rptname + "_"+so_rpt;
                }
            }
            catch
            {

            }
            string fname = "";
         

            if (b_kieu == "E") 
            {
                string cha1 = "output/";
                try
                {
                    float b_sosanh = 0;
                    float b_tdts = 0;
                    float b_vi = 0;
                    float b_pthu= 0;
                    try
                    {
                        b_sosanh = float.Parse(B_nsd.ten_db);
                        b_tdts = float.Parse(B_nsd.ten_dbo);
                        b_vi = float.Parse(B_nsd.ip);
                    }
                    catch
                    {
                    }
                    // Unlike the other reports, an export failure here is shown in a message box
                    // instead of being swallowed.
                    try
                    {
                        c_excelmau.InputExcel(ds, rptname + ".xml", cha1, ref fname, B_nsd.ten_sv, b_sosanh, b_tdts, b_vi, b_pthu);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer gets the same template name, including any variant suffix, with
                // ".rpt" appended.
                BC_KT frm = new BC_KT(ds,  rptname+".rpt","");
                frm.Show();
            }
        }
    }
}
