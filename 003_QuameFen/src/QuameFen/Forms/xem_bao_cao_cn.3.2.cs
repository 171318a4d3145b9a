/*
 * Builds the branch and customer debt and payment reports for this form. Each method reads filters
 * from the form's controls and calls a stored procedure through dbsql. It then puts the result
 * into a DataSet as a detail table, plus a one-row header table filled from the session
 * (se.Fse_KTRA) and the date range. Where a method takes a kind argument, "E" exports through
 * c_excelmau.InputExcel with an .xml template; any other value, and the methods without one, open
 * a BC_KT viewer with an .rpt file. Methods share only the form controls and the session, so they
 * can be called in any order.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;

using Infragistics.Win.UltraWinGrid;

using Cthuvien;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        // Chi tiết công nợ chi nhánh
        private void cn_kh_ct_tp(string b_kieu_in)
        {
            // ds_data is what the report receives; dsrp_data keeps the raw procedure result, which
            // must hold at least two tables: Table 0 is the detail and Table 1 supplies the
            // advance amount read at the end of the header.
            DataSet ds_data = new DataSet();

            DataSet dsrp_data = new DataSet();

            DataTable dt_1 = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt = new DataTable();
            // Both dates go to the procedure as the integers CNG_SO returns from the text boxes;
            // the header shows the original text instead.
            int b_ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int b_ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // The customer code is the type letter from loai_dt followed by the code in ma_dt; its
            // first character later decides whether the "_1" template variant is used.
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string ma_dvi = "";
            // With the partner box empty, ma_dvi stays "" and the procedure gets an empty partner
            // code.
            if (dr_doitac.Text != "")
            {
                try
                {
                    // If no dropdown row is selected, or the row has no "ma" cell, the exception
                    // is swallowed and the typed text is used as the partner code instead.
                    ma_dvi = dr_doitac.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                    ma_dvi = dr_doitac.Text;
                }
            }
            se.se_nsd se_kt = se.Fse_KTRA();

            // Parameter order is partner code, from date, to date; the object array must match the
            // procedure's parameter order.
            dsrp_data = dbsql.Fds_LKE(new object[] { ma_dvi, b_ngay_d, b_ngay_c }, "CPN_BP_CN_LKE_TP");
            dt_1 = dsrp_data.Tables[0].Copy();
            // The fee column "phi" is renamed to "dthu" so that the revenue total below and the
            // report layout can read it under that name.
            bang.P_DOI_TENCOL(ref dt_1, "phi", "dthu");
            //hien thi
            dt = dt_1.Copy();
            // The report binds the detail table by the name "BK" and the header table by "CH", so
            // both names must be set before export.
            dt.TableName = "BK";
            ds_data.Tables.Add(dt);
            DataTable dt_ten_kh = new DataTable();
            // Customer name, short name and address come from this lookup; an empty result is
            // caught below and leaves the three header fields blank.
            dt_ten_kh = dbsql.Fdt_LKE(new object[] { ma_kh }, "CPN_MA_CN_CT");
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ma_kh", typeof(string));
            dt_ch.Columns.Add("ten_kh", typeof(string));
            dt_ch.Columns.Add("ten_tat", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string));
            dt_ch.Columns.Add("ngay_bc", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("dchi_cty", typeof(string));
            dt_ch.Columns.Add("kluong", typeof(string));
            dt_ch.Columns.Add("dthu", typeof(string));
            dt_ch.Columns.Add("ttoan", typeof(string));
            dt_ch.Columns.Add("ton", typeof(string));
            dt_ch.Columns.Add("tien_ung", typeof(string));
            // The header is a single row and every field below writes into Rows[0], so this Add
            // must come before any assignment.
            dt_ch.Rows.Add();
            dt_ch.Rows[0]["ngay_d"] = ngay_d.Text;
            dt_ch.Rows[0]["ngay_c"] = ngay_c.Text;
            dt_ch.Rows[0]["ma_kh"] = ma_kh;
            try
            {
                dt_ch.Rows[0]["ten_kh"] = dt_ten_kh.Rows[0]["ten"].ToString();
                dt_ch.Rows[0]["ten_tat"] = dt_ten_kh.Rows[0]["ten_tat"].ToString();
                dt_ch.Rows[0]["dchi"] = dt_ten_kh.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt_ch.Rows[0]["ten_kh"] = "";
                dt_ch.Rows[0]["ten_tat"] = "";
                dt_ch.Rows[0]["dchi"] = "";
            }
            // The report date is the machine's current local date, not the end of the chosen
            // period.
            dt_ch.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt_ch.Rows[0]["ten_cty"] = se_kt.ten_dvi;
            dt_ch.Rows[0]["dchi_cty"] = se_kt.dchi_dvi;
            // Fn_TIM_TONG adds up a column over all detail rows and CH_CSO formats the sum with
            // argument 1; the result is stored as text because every header column is a string.
            dt_ch.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_1, "kluong").ToString(), 1).ToString();
            dt_ch.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_1, "dthu").ToString(), 1).ToString();
            dt_ch.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_1, "ttoan").ToString(), 1).ToString();
            dt_ch.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_1, "ton").ToString(), 1).ToString();
            // The advance amount is copied unformatted from the first cell of Table 1; if the
            // procedure returns no second table or no row there, this line throws and nothing is
            // shown.
            dt_ch.Rows[0]["tien_ung"] = dsrp_data.Tables[1].Rows[0][0].ToString();

            // AcceptChanges marks the header row unchanged so the report sees it as plain
            // committed data.
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_data.Tables.Add(dt_ch);
            if (b_kieu_in == "E")
            {
                // Default template name, kept when the PBP_KIEU_BC lookup throws or returns no
                // row.
                string id_bc = "cn_phai_tra_chi_nhanh";
                try
                {
                    DataTable dt_t = dbsql.Fdt_LKE("CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    id_bc = dt_t.Rows[0]["ten_bc"].ToString();
                    // Codes not starting with "K" use the "_1" template. If the code is empty,
                    // Substring throws after id_bc was already replaced, so the looked-up name is
                    // used without the suffix.
                    if (ma_kh.Substring(0, 1) != "K")
                        id_bc = id_bc + "_1";
                }
                catch
                {
                }
                string filename = "";
                try
                {
                    //hien thi excel
                    float db = 0;
                    // db, dbo and gd are parsed in order from session strings; a failed parse
                    // leaves it and every later one at 0, and gr is always passed as 0.
                    float dbo = 0;
                    float gd = 0;
                    float gr = 0;
                    try
                    {
                        db = float.Parse(se_kt.ten_db);
                        dbo = float.Parse(se_kt.ten_dbo);
                        gd = float.Parse(se_kt.ip);
                    }
                    catch
                    { }
                    try
                    {
                        // The workbook is built from the template into the "output/" folder and
                        // filename receives the written path; exceptions from the export are
                        // swallowed, so a failed export shows no message.
                        c_excelmau.InputExcel(ds_data, id_bc + ".xml", "output/", ref filename, se_kt.ten_sv, db, dbo, gd, gr);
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
                // The screen report follows the same lookup and "_1" rule as the Excel branch,
                // with its own key and default name.
                string id_bc = "cong_no_ct";
                try
                {
                    DataTable dt_t = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    id_bc = dt_t.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K")
                        id_bc = id_bc + "_1";
                }
                catch
                {
                }
                // The viewer gets the whole DataSet, BK and CH, together with the .rpt file name.
                BC_KT plst = new BC_KT(ds_data, id_bc + ".rpt", "");
                plst.Show();
            }
        }
        /// <summary>
        /// Summary report for the customer typed in the ma_kh text box. The "K" prefix is always
        /// added, so a code already starting with "K" gets a second one.
        /// </summary>
        private void cn_nb_th()
        {
            DataSet ds_data = new DataSet();
            // The tables here are not given names, so the DataSet assigns its own default names
            // when they are added.
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable @ref = new DataTable();
            string ma_kh_nb = "K" + ma_kh.Text;
            int ngay_d_ = chuyen.CNG_SO(ngay_d.Text);
            int ngay_c_ = chuyen.CNG_SO(ngay_c.Text);
            // Procedure parameters are prefixed customer code, from date, to date.
            dt = dbsql.Fdt_LKE(new Object[] { ma_kh_nb, ngay_d_, ngay_c_ }, "BC_CPN_CNKH_KH");
            se.se_nsd se_kt = se.Fse_KTRA();

            @ref = dt.Copy();
            // A copy of the result is added so that dt itself stays outside the DataSet.
            ds_data.Tables.Add(@ref);
            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));
            dt_ch.Rows.Add();
            // Header cells are set by position, so they must stay in the order the columns were
            // added: 0, 1 and 4 to 6 blank, 2 and 3 the unit name and address, 7 the period
            // caption.
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = se_kt.ten_dvi;
            dt_ch.Rows[0][3] = se_kt.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            // The caption reads "From date <from> to date <to>" using the text exactly as typed.
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_ch.AcceptChanges();
            ds_data.Tables.Add(dt_ch);

            BC_KT plst = new BC_KT(ds_data, "r_cn_thop_noite_lke.rpt", "");
            plst.Show();
        }
        /// <summary>
        /// Summary of opening balance, movements and closing balance per customer, with a running
        /// number added and a choice of Excel or viewer output.
        /// </summary>
        private void cn_kh_th(string b_kieu_in)
        {
            DataSet ds_data = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable @ref = new DataTable();
            string @ma_kh = loai_dt.Text + ma_dt.Text;
            // The last procedure parameter is "K" by default and "C" when chk_tt is checked.
            string @ma_tien = "K";
            if (chk_tt.Checked)
                ma_tien = "C";
            se.se_nsd se_kt = se.Fse_KTRA();
            // Unit "370" with customer type "C" uses a separate procedure and report. In that
            // case, session user "HCM" may only run it for code "D371"; any other code returns at
            // once with no report and no message.
            if (se_kt.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // The non-short-circuit & evaluates both sides, which gives the same result as &&
                // here because neither side has side effects.
                if (se_kt.nsd == "HCM" & ma_kh != "D371")
                    return;
                // Parameters: from date, to date, customer code, currency "VND", 0, then the K/C
                // flag.
                dt = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ma_tien }, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                // Every other unit or type uses the general procedure with the same six
                // parameters.
                dt = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ma_tien }, "BCN_THOP_DK_PS_TON_1");
            }
            //Add th·º©t t·ŒS sŒ
            dt.Columns.Add("stt");
            // Numbers rows 1 to n in a new untyped "stt" column. For example, three rows get 1, 2,
            // 3; with no rows the column stays empty and the loop is skipped.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["stt"] = i + 1;
                }
            }
            @ref = dt.Copy();
            // Named "BK" and "CH" because the Excel template and the reports bind to those names.
            @ref.TableName = "BK";
            ds_data.Tables.Add(@ref);

            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = se_kt.ten_dvi;
            dt_ch.Rows[0][3] = se_kt.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds_data.Tables.Add(dt_ch);

            if (b_kieu_in == "E")
            {
                string id_bc = "cn_ps_ton";
                try
                {
                    // The template key "cn_kh_th" is looked up; unlike cn_kh_ct_tp, no "_1"
                    // variant is added here.
                    DataTable dt_t = dbsql.Fdt_LKE("cn_kh_th", "PBP_KIEU_BC");
                    id_bc = dt_t.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string filename = "";
                try
                {
                    //hien thi excel
                    float db = 0;
                    // Same session parsing as in cn_kh_ct_tp: a failed parse leaves that value and
                    // those after it at 0.
                    float dbo = 0;
                    float gd = 0;
                    float gr = 0;
                    try
                    {
                        db = float.Parse(se_kt.ten_db);
                        dbo = float.Parse(se_kt.ten_dbo);
                        gd = float.Parse(se_kt.ip);
                    }
                    catch
                    { }
                    try
                    {
                        // Export failures are swallowed without a message.
                        c_excelmau.InputExcel(ds_data, id_bc + ".xml", "output/", ref filename, se_kt.ten_sv, db, dbo, gd, gr);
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
                try
                {
                    // The viewer choice repeats the unit "370" / type "C" test so the report
                    // matches the procedure used above; any viewer error is silently ignored.
                    if (se_kt.ma_dvi == "370" && loai_dt.Text == "C")
                    {
                        BC_KT plst_370 = new BC_KT(ds_data, "r_cn_thop_noite_lke_370.rpt", "");
                        plst_370.Show();
                    }
                    else
                    {
                        BC_KT plst = new BC_KT(ds_data, "r_cn_thop_noite_lke.rpt", "");
                        plst.Show();
                    }

                }
                catch { }
            }
        }
        /// <summary>
        /// Variant without a kind argument: the same data and unit "370" rules as cn_kh_th(string),
        /// but with no "stt" column, unnamed tables, and viewer output only.
        /// </summary>
        private void cn_kh_th()
        {
            DataSet ds_data = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable @ref = new DataTable();
            string @ma_kh = loai_dt.Text + ma_dt.Text;
            string @ma_tien = "K";
            if (chk_tt.Checked)
                ma_tien = "C";
            se.se_nsd se_kt = se.Fse_KTRA();
            if (se_kt.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // As in the overload, user "HCM" under unit "370" stops here silently for any code
                // other than "D371".
                if (se_kt.nsd == "HCM" & ma_kh != "D371")
                    return;
                dt = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ma_tien }, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                dt = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ma_tien }, "BCN_THOP_DK_PS_TON_1");
            }
            // Tables go in unnamed, so the .rpt reports read the DataSet's default names.
            @ref = dt.Copy();
            ds_data.Tables.Add(@ref);

            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = se_kt.ten_dvi;
            dt_ch.Rows[0][3] = se_kt.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_ch.AcceptChanges();
            ds_data.Tables.Add(dt_ch);

            // The viewer exception is not caught here, unlike in the overload with a kind
            // argument.
            if (se_kt.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT plst_370 = new BC_KT(ds_data, "r_cn_thop_noite_lke_370.rpt", "");
                plst_370.Show();
            }
            else
            {
                BC_KT plst = new BC_KT(ds_data, "r_cn_thop_noite_lke.rpt", "");
                plst.Show();
            }

        }
        /// <summary>
        /// Same as the parameterless cn_kh_th, except that outside the unit "370" / type "C" case
        /// it calls the _TCT procedure and opens the _tct report.
        /// </summary>
        private void cn_kh_th_tct()
        {
            DataSet ds_data = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable @ref = new DataTable();
            string @ma_kh = loai_dt.Text + ma_dt.Text;
            string @ma_tien = "K";
            if (chk_tt.Checked)
                ma_tien = "C";
            se.se_nsd se_kt = se.Fse_KTRA();
            // The "370"/"C" path is the same as in cn_kh_th, so for that case only the data source
            // and report are shared and the _TCT ones are not used.
            if (se_kt.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (se_kt.nsd == "HCM" & ma_kh != "D371")
                    return;
                dt = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ma_tien }, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                // Only this call and the report name at the end differ from cn_kh_th.
                dt = dbsql.Fdt_LKE(new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ma_tien }, "BCN_THOP_DK_PS_TON_TCT");
            }
            @ref = dt.Copy();
            ds_data.Tables.Add(@ref);

            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = se_kt.ten_dvi;
            dt_ch.Rows[0][3] = se_kt.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_ch.AcceptChanges();
            ds_data.Tables.Add(dt_ch);

            if (se_kt.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT plst_370 = new BC_KT(ds_data, "r_cn_thop_noite_lke_370.rpt", "");
                plst_370.Show();
            }
            else
            {
                BC_KT plst = new BC_KT(ds_data, "r_cn_thop_noite_lke_tct.rpt", "");
                plst.Show();
            }

        }
        /// <summary>
        /// Daily payment summary filtered by dates, customer, province, hour, service, department
        /// type and delivery; the header carries totals of every amount column.
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {
            DataSet ds_data = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt_1 = new DataTable();
            // Defaults when the service filters are hidden: service "-1" and empty province and
            // delivery.
            string lydo_hd = "-1";
            string tinh_thanh = "";
            string giao_hang1 = "";
            try
            {
                // A null Value makes ToString throw; the catch keeps values set before the
                // failure. For example, if tinh.Value is null, lydo_hd is set but the province and
                // delivery stay "".
                if (dich_vu.Visible == true)
                {
                    lydo_hd = dich_vu.Value.ToString();
                    tinh_thanh = tinh.Value.ToString();
                    // Only "HCM" and "DNG" are mapped to codes; any other province value is passed
                    // through unchanged.
                    if (tinh_thanh == "HCM") tinh_thanh = "700000";
                    if (tinh_thanh == "DNG") tinh_thanh = "550000";
                    giao_hang1 = giao_hang.Value.ToString();
                }
            }
            catch { }
            try
            {
                // Delivery is read again on its own so that it still gets a value when an earlier
                // control in the first block failed.
                if (dich_vu.Visible == true)
                {
                    giao_hang1 = giao_hang.Value.ToString();
                }
            }
            catch { }
            // gio.Value and loai_bp.Value are passed as raw objects; the eight values must follow
            // the procedure's parameter order.
            dt = dbsql.Fdt_LKE(new Object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh_thanh, gio.Value, lydo_hd, loai_bp.Value, giao_hang1 }, "CPN_BC_DT_TT_NGAY_TH");
            string ngay_ht = "";
            // Numbers rows from 1 and rewrites ngay_ht from "yyyyMMdd" text to "dd/MM/yyyy". This
            // needs "stt" and a text "ngay_ht" column from the procedure, and at least 8
            // characters, or Substring throws without a catch.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                ngay_ht = dt.Rows[i]["ngay_ht"].ToString();
                dt.Rows[i]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/"
                                        + ngay_ht.Substring(4, 2) + "/"
                                        + ngay_ht.Substring(0, 4);
            }
            // The copy taken after the rewrite becomes "BK", so the report shows the reformatted
            // dates and row numbers.
            dt_1 = dt.Copy();
            dt_1.TableName = "BK";
            ds_data.Tables.Add(dt_1);

            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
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
            dt_ch.Columns.Add("gn_cl", typeof(string));
            dt_ch.Columns.Add("cn_cl", typeof(string));
            dt_ch.Rows.Add();
            se.se_nsd se_kt = se.Fse_KTRA();
            // Header cells are set by index, so the order of the Columns.Add calls above must
            // match these indexes.
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = se_kt.ten_dvi;
            // Each total sums one detail column over all rows of dt and is formatted by SO_CSO
            // with argument 1; the date rewrite does not touch these amount columns.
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
            ds_data.Tables.Add(dt_ch);
            // One name serves both outputs: the looked-up name, or "TT_NGAY_TH" by default, gets
            // ".xml" for Excel and ".rpt" for the viewer.
            string id_bc = "TT_NGAY_TH";
            try
            {
                DataTable dt_t = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                id_bc = dt_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string filename = "";
            if (b_kieu == "E")
            {
                try
                {
                    //hien thi excel
                    float db = 0;
                    float dbo = 0;
                    // ds and dt_do play the same roles as gd and gr elsewhere: ds comes from the
                    // session ip string and dt_do is always 0.
                    float ds = 0;
                    float dt_do = 0;
                    try
                    {
                        db = float.Parse(se_kt.ten_db);
                        dbo = float.Parse(se_kt.ten_dbo);
                        ds = float.Parse(se_kt.ip);
                    }
                    catch
                    { }
                    try
                    {
                        // Export failures are swallowed without a message.
                        c_excelmau.InputExcel(ds_data, id_bc + ".xml", "output/", ref filename, se_kt.ten_sv, db, dbo, ds, dt_do);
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
                BC_KT plst = new BC_KT(ds_data, id_bc + ".rpt", "");
                plst.Show();
            }
        }

        /// <summary>
        /// Customer debt summary where each row's date is shown as month and year; the header
        /// totals are the same columns as in tt_th_ngay.
        /// </summary>
        private void th_no_kh(string b_kieu)
        {
            DataSet ds_data = new DataSet();

            DataTable dt_1 = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt_2 = new DataTable();

            // Parameters are from date, to date and the customer code typed in ma_kh.
            dt_1 = dbsql.Fdt_LKE(new Object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text }, "CPN_BC_DT_NO_KH");
            // thºc hiÇn chÀn hàng
            dt_2 = dt_1.Clone();
            //set cºt ngày tháng nám sang string
            dt_2.Columns["ngay_ht"].DataType = typeof(String);
            //  Åæ d·Ÿ liŠu bình th°Ÿng sang
            bang.P_CHEN_HANG(ref dt_2, dt_1, 0);
            // bang.P_CHEN_HANG is relied on to place dt_1's rows into dt_2; the loop then numbers
            // them and reformats the date text.
            string ngay_ht = "";
            for (int i = 0; i < dt_2.Rows.Count; i++)
            {
                dt_2.Rows[i]["stt"] = i + 1;
                ngay_ht = dt_2.Rows[i]["ngay_ht"].ToString();
                // Keeps only month and year: "yyyyMMdd" becomes "MM/yyyy", and the day digits are
                // dropped. This needs at least 6 characters or Substring throws.
                dt_2.Rows[i]["ngay_ht"] = ngay_ht.Substring(4, 2) + "/"
                                         + ngay_ht.Substring(0, 4);
            }
            //end chªn h‡ng
            // hien thi
            dt_2.TableName = "BK";
            // dt_2 is added directly, not as a copy, and binds as "BK".
            ds_data.Tables.Add(dt_2);

            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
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
            dt_ch.Columns.Add("gn_cl", typeof(string));
            dt_ch.Columns.Add("cn_cl", typeof(string));
            dt_ch.Rows.Add();
            se.se_nsd se_kt = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = se_kt.ten_dvi;
            // Totals are taken from dt_1, the procedure result, not from the reformatted dt_2; the
            // amount columns are the same in both.
            dt_ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "tong"), 1);
            dt_ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "pp_vat"), 1);
            dt_ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "giao_nhan"), 1);
            dt_ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "gn_tt"), 1);
            dt_ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "gn_ton"), 1);
            dt_ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "chi_nhanh"), 1);
            dt_ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "cn_tt"), 1);
            dt_ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "cn_ton"), 1);
            dt_ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "khcn"), 1);
            dt_ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "kh_tt"), 1);
            dt_ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "kh_ton"), 1);
            dt_ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "gn_cl"), 1);
            dt_ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt_1, "cn_cl"), 1);
            dt_ch.AcceptChanges();
            ds_data.Tables.Add(dt_ch);
            // Default name kept when the PBP_KIEU_BC lookup for "TH_NO_KH" fails or returns no
            // row.
            string id_bc = "TH_NO_KH";
            try
            {
                DataTable dt_t = dbsql.Fdt_LKE("TH_NO_KH", "PBP_KIEU_BC");
                id_bc = dt_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string filename = "";
            if (b_kieu == "E")
            {
                try
                {
                    //hien thi excel
                    float db = 0;
                    float dbo = 0;
                    float ds = 0;
                    float dt_do = 0;
                    try
                    {
                        // A failed parse leaves that value and the ones after it at 0; dt_do is
                        // always passed as 0.
                        db = float.Parse(se_kt.ten_db);
                        dbo = float.Parse(se_kt.ten_dbo);
                        ds = float.Parse(se_kt.ip);
                    }
                    catch
                    { }
                    try
                    {
                        c_excelmau.InputExcel(ds_data, id_bc + ".xml", "output/", ref filename, se_kt.ten_sv, db, dbo, ds, dt_do);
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
                // Viewer output uses the same report name with ".rpt".
                BC_KT plst = new BC_KT(ds_data, id_bc + ".rpt", "");
                plst.Show();
            }
        }
        
    }
}
