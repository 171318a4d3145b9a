/*
 * Builds several operations reports for this form. Each report method reads filter values from the
 * form's controls into strings, using an empty string when a control is null or throws. It passes
 * them as a positional object array to a named procedure through dbsql.Fds_LKE and uses only the
 * first table returned. The grid paths bind that table to a grid. The export paths copy it into a
 * DataSet as a renumbered "BK" detail table plus a one-row "CH" header table, then hand it to
 * c_excelmau when the mode is "E" or to a BC_KT report window otherwise. Small dispatcher methods
 * send an empty mode string to the on-screen path and any other string to the export path. Session
 * values from Cthuvien.se.Fse_KTRA choose procedures and feed header text and exporter arguments.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

#endregion Using directives

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {

        #region laophat dtac
        /// <summary>
        /// Produces the detail report from the filters below. A mode of "E" writes an Excel file
        /// from a template. Any other mode opens BC_KT with tien_do_bao_phat_dtac.rpt over the same
        /// BK and CH tables.
        /// </summary>
        private void sl_khai_thac_den_ct_excel(String b_kieu_in)
        {
            DataSet ds_param = new DataSet();
            DataSet ds_rp = new DataSet();
            DataTable dt_rp = new DataTable();
            DataTable dt_bk = new DataTable();

            // The session object is read once and used several times: ma_dvi picks the procedure
            // and the export route, ten_dvi fills the header, and ten_db, ten_dbo and ten_sv
            // become exporter arguments.
            Cthuvien.se.se_nsd F_kt = Cthuvien.se.Fse_KTRA();
            String ma_dtac = "";
            // Each filter read sits in its own empty catch. A control that is null or throws
            // leaves its value as "" and the report still runs with that filter blank.
            try
            {
                if (ma_dt.Value != null)
                {
                    ma_dtac = ma_dt.Value.ToString();
                }
            }
            catch
            {

            }

            String ma_kh_t = "";
            try
            {
                if (ma_kh.Value != null)
                {
                    ma_kh_t = ma_kh.Value.ToString();
                }
            }
            catch
            {

            }

            string ma_cb = "";
            try
            {
                if (ma_cbo.Value != null)
                {
                    ma_cb = ma_cbo.Value.ToString();
                }
            }
            catch
            {

            }
            string tt_p = "";
            try
            {
                if (tt_phat.Value != null)
                {
                    tt_p = tt_phat.Value.ToString();
                }
            }
            catch
            {

            }
            // The unit filter comes from SelectedValue, not Value. Like ma_cb, it is sent only in
            // the seven-item array used for the unit-specific procedures.
            string dv = "";
            try
            {
                if (ma_dvi.SelectedValue != null)
                {
                    dv = ma_dvi.SelectedValue.ToString();
                }
            }
            catch
            {

            }
            // Five positional parameters: both converted dates, partner, customer and status.
            // Their order is the order the procedure receives them in.
            object[] s_p =
              {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),
                 ma_dtac,ma_kh_t,tt_p
              };

            // Same first five items as s_p, followed by staff code and unit, for the procedures
            // chosen by unit 640–642 or 830–832.
            object[] s_p2 =
              {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),
                 ma_dtac,ma_kh_t,tt_p,ma_cb,dv
              };

            String ma_dtac2 = "CPN_KTHAC_DEN_TDO_PHAT_CT_1";
            // Units 640, 641 and 642 share one procedure and 830, 831 and 832 share another, both
            // with seven parameters. Every other unit code calls CPN_KTHAC_DEN_TDO_PHAT_CT_1 with
            // five.
            if (F_kt.ma_dvi == "640" || F_kt.ma_dvi == "641" || F_kt.ma_dvi == "642")
            {
                ma_dtac2 = "CPN_KTHAC_DEN_TDO_PHAT_CT_640_1";
                ds_rp = dbsql.Fds_LKE(s_p2, ma_dtac2);
            }
            else if (F_kt.ma_dvi == "830" || F_kt.ma_dvi == "831" || F_kt.ma_dvi == "832")
            {
                ma_dtac2 = "CPN_KTHAC_DEN_TDO_PHAT_CT_830";
                ds_rp = dbsql.Fds_LKE(s_p2, ma_dtac2);
            }
            else
            {
                ds_rp = dbsql.Fds_LKE(s_p, "CPN_KTHAC_DEN_TDO_PHAT_CT_1");
            }

            dt_rp = ds_rp.Tables[0];
            // The result table already belongs to ds_rp, and a DataTable in one DataSet cannot be
            // added to another. A renamed copy therefore goes into ds_param.
            dt_bk = dt_rp.Copy();
            dt_bk.TableName = "BK";
            // Overwrites column 0 of every row with a 1-based sequence, whatever the procedure
            // returned there: three rows get 1, 2, 3. The column must accept an integer.
            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            { dt_bk.Rows[i - 1][0] = i; }
            ds_param.Tables.Add(dt_bk);
            // The header table has a single row. It holds the date texts exactly as typed (not
            // converted), the partner code, the session unit name and the customer short name.
            DataTable ch;
            ch = new DataTable();
            ch.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            ch.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            ch.Columns.Add("buu_dien", System.Type.GetType("System.String"));
            ch.Columns.Add("ten_cty", System.Type.GetType("System.String"));
            ch.Columns.Add("ten_kh", System.Type.GetType("System.String"));
            ch.Rows.Add();

            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = ma_dtac;
            ch.Rows[0][3] = F_kt.ten_dvi;
            // The customer short name is the ten_tat cell of the combo's selected row. It stays ""
            // when no row is selected or the cell lookup throws.
            string ma_kh2 = "";
            try
            {
                if (ma_kh.SelectedRow != null)
                {
                    ma_kh2 = ma_kh.SelectedRow.Cells["ten_tat"].Value.ToString();
                }
            }
            catch
            {

            }

            ch.Rows[0][4] = ma_kh2;

            ch.AcceptChanges();
            ch.TableName = "CH";
            ds_param.Tables.Add(ch);

            // The template name starts as the report key. It becomes ten_bc when PBP_KIEU_BC
            // returns a row. kieu is read in its own try, so a missing kieu column keeps dulieu ""
            // without losing ten_bc.
            String mieu_ta = "TKE_KTHAC_DEN_CT";
            string dulieu = "";
            try
            {
                DataTable tttt = dbsql.Fdt_LKE("TKE_KTHAC_DEN_CT", "PBP_KIEU_BC");
                mieu_ta = tttt.Rows[0]["ten_bc"].ToString();
                try
                {
                    dulieu = tttt.Rows[0]["kieu"].ToString();
                }
                catch { }

            }
            catch
            {

            }
            // A non-empty variant from dr_mau is appended after an underscore: name "X" with
            // variant "2" becomes "X_2", so the template file is "X_2.xml" or "X_2.xlsx". An empty
            // or throwing dr_mau leaves the name as it was.
            try
            {
                string mau = dr_mau.Value.ToString();
                if (mau!="")
                {
                    mieu_ta = mieu_ta + "_" + mau;
                }
            }
            catch
            {

            }

            string bp = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both numbers default to 0. If the first parse throws, both stay 0. If only
                    // the second throws, ttt keeps its parsed value and id stays 0.
                    float ttt = 0;
                    float id = 0;
                    try
                    {
                        ttt = float.Parse(F_kt.ten_db);
                        id = float.Parse(F_kt.ten_dbo);

                    }
                    catch
                    {

                    }
                    // Unit 920, or a kieu of exactly "excel", takes the .xlsx template route,
                    // which needs no server or numeric arguments. All others use the .xml template
                    // with ten_sv and the two parsed numbers.
                    if (F_kt.ma_dvi == "920" || dulieu=="excel")
                    {
                        c_excelmau.InputExcel_goc_NoExcel(ds_param, mieu_ta + ".xlsx", "output/", ref bp);

                    }
                    else
                    {
                        c_excelmau.InputExcel(ds_param, mieu_ta + ".xml", "output/", ref bp, F_kt.ten_sv, ttt, id, 0, 0);

                    }
                }
                catch (Exception eee)
                {
                    // Only exceptions raised inside this export block are caught and shown in a
                    // message box. The report then simply ends with no file.
                    MessageBox.Show(eee.Message);
                }
            }
            else
            {
                // The viewer gets the same ds_param as the Excel route, so the report reads tables
                // named BK and CH.
                BC_KT bk_test = new BC_KT(ds_param, "tien_do_bao_phat_dtac.rpt", "");
                bk_test.Show();
            }
        }

        /// <summary>
        /// An empty mode refreshes the attendance grid from the database. Any other mode exports
        /// whatever the grid currently shows, without querying again.
        /// </summary>
        private void lai_xe_cham_cong(String b_kieu)
        {
            
            if (b_kieu == "")
            {
                lai_xe_cham_cong_xem();
            }
            else
                lai_xe_cham_cong_excel();
        }
        /// <summary>
        /// Loads attendance rows for the date range and partner into gr_cham_cong, then highlights
        /// zero days in the grid. The export path depends on this having run first.
        /// </summary>
        private void lai_xe_cham_cong_xem()
        {

            DataSet ds_param = new DataSet();
            DataSet ds_data = new DataSet();
            DataTable dt_data = new DataTable();
            DataTable dt_tam = new DataTable();

            String ma_dt_t = "";
            try
            {
                if (ma_dt.Value != null )
                {
                    ma_dt_t = ma_dt.Value.ToString();
                }
            }
            catch
            {   }



            // Three positional parameters: the two converted dates and the partner code, which is
            // "" when unset.
            object[] p_tim = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt_t};
            ds_data = dbsql.Fds_LKE(p_tim, "VTAI_BC_CHAM_CONG");

            dt_data = ds_data.Tables[0];

            // The list names the 35 columns the grid works with, including the day columns d01 to
            // d31 that the loop below reads by name.
            Cthuvien.bang.P_BO_COT(ref dt_data, "stt,lai_xe,d01,d02,d03,d04,d05,d06,d07,d08,d09,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,d29,d30,d31,tong_ngay,bien_xe", 1);


            // The binding must happen before the loop, because the loop walks grid rows, which
            // only exist once DataSource is set.
            gr_cham_cong.DataSource = dt_data;
            // For every grid row, each day cell d01 to d31 whose text is exactly "0" gets a red
            // background and is blanked. A d05 of 0 therefore shows as an empty red cell, while
            // "1" or "" is left alone. tong_ngay is not touched.
            for (int i = 0; i < gr_cham_cong.Rows.Count; i++)
            {


                if (gr_cham_cong.Rows[i].Cells["d01"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d01"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d01"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d02"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d02"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d02"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d03"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d03"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d03"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d04"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d04"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d04"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d05"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d05"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d05"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d06"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d06"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d06"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d07"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d07"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d07"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d08"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d08"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d08"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d09"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d09"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d09"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d10"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d10"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d10"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d11"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d11"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d11"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d12"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d12"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d12"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d13"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d13"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d13"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d14"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d14"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d14"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d15"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d15"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d15"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d16"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d16"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d16"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d17"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d17"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d17"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d18"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d18"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d18"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d19"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d19"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d19"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d20"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d20"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d20"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d21"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d21"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d21"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d22"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d22"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d22"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d23"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d23"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d23"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d24"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d24"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d24"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d25"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d25"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d25"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d26"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d26"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d26"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d27"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d27"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d27"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d28"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d28"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d28"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d29"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d29"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d29"].Value = "";
                }
                if (gr_cham_cong.Rows[i].Cells["d30"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d30"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d30"].Value = "";
                }
                // The last day column is handled like the others. All 31 columns are read on every
                // row, so each must exist in the bound table.
                if (gr_cham_cong.Rows[i].Cells["d31"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d31"].Appearance.BackColor = Color.Red;

                    gr_cham_cong.Rows[i].Cells["d31"].Value = "";
                }
            }


        }

        /// <summary>
        /// Exports the grid as it is displayed, including the blanked red cells, to a timestamped
        /// .xls under the output folder beside the executable. The file is then opened through the
        /// shell. The hour uses the 12-hour "hh" pattern with no AM/PM marker.
        /// </summary>
        private void lai_xe_cham_cong_excel()
        {
            String fileName = Application.StartupPath + "\\output\\" + "baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";

            ultraGridExcelExporter1.Export(this.gr_cham_cong, fileName);
            System.Diagnostics.Process.Start(fileName);
        }

        /// <summary>
        /// Runs VTAI_BC_DT_NGAY_TREO_CT for the date range and one code, then writes an Excel file
        /// when the mode is "E" or otherwise opens BC_KT with CHAM_CONG_LX.rpt.
        /// </summary>
        private void bill_treo(String b_kieu_in)
        {
            DataSet ds_param = new DataSet();
            DataSet ds_rp = new DataSet();
            DataTable dt_rp = new DataTable();
            DataTable dt_bk = new DataTable();

            // Here the code sent to the procedure comes from the ma_kh control, not from ma_dt as
            // in the other reports.
            String ma_dtac = "";
            try
            {
                if (ma_kh.Value != null)
                {
                    ma_dtac = ma_kh.Value.ToString();
                }
            }
            catch
            {

            }
            object[] s_p =
            {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),
                 ma_dtac
            };
            ds_rp = dbsql.Fds_LKE(s_p, "VTAI_BC_DT_NGAY_TREO_CT");
            dt_rp = ds_rp.Tables[0];
            dt_bk = dt_rp.Copy();
            dt_bk.TableName = "BK";
            // Same 1-based renumbering of column 0 on the copied table as in the other export
            // paths.
            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            { dt_bk.Rows[i - 1][0] = i; }
            ds_param.Tables.Add(dt_bk);
            DataTable ch;
            ch = new DataTable();
            // This header carries only the two date texts, so both templates for this report see
            // just ngay_d and ngay_c.
            ch.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            ch.Columns.Add("ngay_c", System.Type.GetType("System.String"));

            ch.Rows.Add();

            // The session is fetched here only for the exporter's server name and numeric
            // arguments.
            Cthuvien.se.se_nsd F_kt = Cthuvien.se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;

            ch.AcceptChanges();
            ch.TableName = "CH";
            ds_param.Tables.Add(ch);
            // Only ten_bc is looked up for this report, never kieu. The Excel route therefore
            // always uses the .xml template.
            String mieu_ta = "DT_NGAY_CT_TREO";
            try
            {
                DataTable tttt = dbsql.Fdt_LKE("DT_NGAY_CT_TREO", "PBP_KIEU_BC");
                mieu_ta = tttt.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            try
            {
                string mau = dr_mau.Value.ToString();
                if (mau != "")
                {
                    mieu_ta = mieu_ta + "_" + mau;
                }
            }
            catch
            {

            }
            String bp = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float ttt = 0;
                    float id = 0;
                    try
                    {
                        ttt = float.Parse(F_kt.ten_db);
                        id = float.Parse(F_kt.ten_dbo);

                    }
                    catch
                    {

                    }
                    c_excelmau.InputExcel(ds_param, mieu_ta + ".xml", "output/", ref bp, F_kt.ten_sv, ttt, id, 0, 0);
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
            else
            {
                BC_KT bk_test = new BC_KT(ds_param, "CHAM_CONG_LX.rpt", "");
                bk_test.Show();
            }
        }

        /// <summary>
        /// An empty mode shows the detail rows in gr_den_di_ct. Any other mode, not only "E", goes
        /// to the export method, which opens the report viewer for values other than "E".
        /// </summary>
        private void sl_khai_thac_di_den_ct(String b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_di_den_ct_xem("");
            }
            else
                sl_khai_thac_di_den_ct_excel(b_kieu);
        }
        /// <summary>
        /// Screen version of the incoming and outgoing detail list. It sends dates, partner and a
        /// K/C flag, numbers the rows and binds them to gr_den_di_ct.
        /// </summary>
        private void sl_khai_thac_di_den_ct_xem(String b_kieu_in)
        {
            DataSet ds_param = new DataSet();
            DataSet ds_rp = new DataSet();
            DataTable dt_rp = new DataTable();
            DataTable dt_bk = new DataTable();


            String ma_dtac = "";
            try
            {
                if (ma_dt.Value != null)
                {
                    ma_dtac = ma_dt.Value.ToString();
                }
            }
            catch
            {

            }
            // "C" is sent when chk_cnhanh is checked, otherwise "K". This flag is the fourth
            // positional parameter.
            string kt_id = "K";
            if (chk_cnhanh.Checked)
            {
                kt_id = "C";
            }
            object[] s_p =
         {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),
                 ma_dtac,kt_id
         };

            ds_rp = dbsql.Fds_LKE(s_p, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT");

            dt_rp = ds_rp.Tables[0];
            // Numbers rows in place on the result table, 0-based index plus one, so the first row
            // gets 1. This matches the copy-based numbering in the export version.
            for (int i = 0; i < dt_rp.Rows.Count; i++)
            {
                dt_rp.Rows[i][0] = i + 1;
            }


            // The list names the 23 columns the grid is meant to show for this report.
            Cthuvien.bang.P_BO_COT(ref dt_rp, "stt,ngay_ht,so_hieu,dtac,ten_bp,ma_kh,kluong,tinh,ngay_kt_di,ngay_dk_den,ngay_den,gio_den,nsd_nhan,ghi_chu,gio_nh,gio_kt_di,ngay_bphat,gio_bphat,bill_dtac,ten_nnhan,dchi,ghi_chu_kt,tt_phat", 1);
            gr_den_di_ct.DataSource = dt_rp;

        }
        /// <summary>
        /// Export version of the same query. It adds a four-column header with dates, partner code
        /// and unit name, then writes Excel for "E" or opens the viewer otherwise.
        /// </summary>
        private void sl_khai_thac_di_den_ct_excel(String b_kieu_in)
        {
            DataSet ds_param = new DataSet();
            DataSet ds_rp = new DataSet();
            DataTable dt_rp = new DataTable();
            DataTable dt_bk = new DataTable();


            String ma_dtac = "";
            try
            {
                if (ma_dt.Value != null)
                {
                    ma_dtac = ma_dt.Value.ToString();
                }
            }
            catch
            {

            }
            string kt_id = "K";
            if (chk_cnhanh.Checked)
            {
                kt_id = "C";
            }
            object[] s_p =
             {chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_c.Text),
                 ma_dtac,kt_id
             };

            ds_rp = dbsql.Fds_LKE(s_p, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT");
            
            dt_rp = ds_rp.Tables[0];
            dt_bk = dt_rp.Copy();
            dt_bk.TableName = "BK";
            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            { dt_bk.Rows[i - 1][0] = i; }
            ds_param.Tables.Add(dt_bk);
            DataTable ch;
            ch = new DataTable();
            ch.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            ch.Columns.Add("ngay_c", System.Type.GetType("System.String"));

            ch.Columns.Add("buu_dien", System.Type.GetType("System.String"));
            ch.Columns.Add("ten_cty", System.Type.GetType("System.String"));
            ch.Rows.Add();

            Cthuvien.se.se_nsd F_kt = Cthuvien.se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;

            ch.Rows[0][2] = ma_dtac;
            ch.Rows[0][3] = F_kt.ten_dvi;
            ch.AcceptChanges();
            ch.TableName = "CH";
            ds_param.Tables.Add(ch);
            // Unlike the first report, this one applies no dr_mau variant and never reads kieu.
            // The template name is looked up only on the "E" route.
            String mieu_ta = "tke_kthac_di_den_ct";
            string bp = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    DataTable tttt = dbsql.Fdt_LKE("tke_kthac_di_den_ct", "PBP_KIEU_BC");
                    mieu_ta = tttt.Rows[0]["ten_bc"].ToString();
                }
                catch
                {

                }
                try
                {
                    float ttt = 0;
                    float id = 0;
                    try
                    {
                        ttt = float.Parse(F_kt.ten_db);
                        id = float.Parse(F_kt.ten_dbo);

                    }
                    catch
                    {

                    }
                    c_excelmau.InputExcel(ds_param, mieu_ta + ".xml", "output/", ref bp, F_kt.ten_sv, ttt, id, 0, 0);
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
            else
            {
               
                // Non-"E" modes reuse tien_do_bao_phat_dtac.rpt, the same file as the first
                // report, with this report's BK and four-column CH tables.
                BC_KT bk_test = new BC_KT(ds_param, "tien_do_bao_phat_dtac.rpt", "");
                bk_test.Show();
            }
        }
        /// <summary>
        /// Same dispatch rule as the other report pairs: "" calls the screen method with "", and
        /// any other mode is passed unchanged to the export method.
        /// </summary>
        private void sl_khai_thac_den_d_ct_2(String b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_den_d_ct_2_xem("");
            }
            else
                sl_khai_thac_den_d_ct_2_excel(b_kieu);
        }
        #endregion
    }
}
