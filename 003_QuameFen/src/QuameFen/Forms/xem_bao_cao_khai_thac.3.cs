/*
 * Builds the shipment, driver-attendance and pending-bill reports on this form. Each report reads
 * its filters from the form's controls, and an unreadable filter becomes an empty string. It calls
 * a stored procedure through dbsql and then either binds the first result table to a grid or sends
 * the data on as output. For output it packs the rows as table "BK" and a one-row header as table
 * "CH" into a DataSet, which goes to an Excel template via c_excelmau or to a BC_KT window with a
 * .rpt name. Dispatchers pick the path by their kind string: "" means show in the grid, and any
 * other value means output. The attendance Excel export only saves whatever the grid already
 * holds, so the grid view has to run first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Management;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using Infragistics.Win.UltraWinTabbedMdi;
using CrystalDecisions.ReportSource;
using System.Linq.Expressions;
using Infragistics.Win.UltraWinDataSource;
using DevComponents.DotNetBar;
using Infragistics.Win;
using Variant = System.Object;
using System.Security.Cryptography;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : fnhap
    {
        #region //BC PHAT NGAY_CT
        /// <summary>
        /// Produces the detailed delivery-progress report for incoming shipments. When b_kieu_in is
        /// "E" the data is filled into an Excel template; any other value opens the BC_KT window
        /// with tien_do_bao_phat_dtac.rpt over the same DataSet.
        /// </summary>
        private void sl_khai_thac_den_ct_excel(string b_kieu_in)
        {
            DataSet dt_rp = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt_xuat = new DataTable();
            DataTable dt_bk = new DataTable();
            Cthuvien.se.se_nsd sett = Cthuvien.se.Fse_KTRA();

            // Each filter is read inside its own try. If a control holds no value, calling
            // ToString on null throws, and the filter stays an empty string rather than stopping
            // the report.
            string buu_dien = "";
            try
            {
                buu_dien = ma_dt.Value.ToString();
            }
            catch
            {

            }

            string ma_kh_sql = "";
            try
            {
                ma_kh_sql = ma_kh.Value.ToString();
            }
            catch
            {

            }

            string ma_cbo_sql = "";
            try
            {
                ma_cbo_sql = ma_cbo.Value.ToString();
            }
            catch
            {

            }

            string tt_phat_sql = "";
            try
            {
                tt_phat_sql = tt_phat.Value.ToString();
            }
            catch
            {

            }

            string ma_dvi_sql = "";
            try
            {
                ma_dvi_sql = ma_dvi.SelectedValue.ToString();
            }
            catch
            {

            }

            // Both parameter arrays start with the same five values in the same order. mang2 adds
            // the ma_cbo and ma_dvi filters, and only the unit-specific procedures below receive
            // it.
            object[] mang1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), buu_dien, ma_kh_sql, tt_phat_sql };
            object[] mang2 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), buu_dien, ma_kh_sql, tt_phat_sql, ma_cbo_sql, ma_dvi_sql };

            string tke = "CPN_KTHAC_DEN_TDO_PHAT_CT_1";
            // The procedure depends on the logged-in user's ma_dvi. Units "640", "641" and "642"
            // use the _640_1 variant, and "830", "831" and "832" use the _830 variant, both with
            // the seven-value array. Every other unit calls CPN_KTHAC_DEN_TDO_PHAT_CT_1 with the
            // five-value array.
            if (sett.ma_dvi == "640" || sett.ma_dvi == "641" || sett.ma_dvi == "642")
            {
                tke = "CPN_KTHAC_DEN_TDO_PHAT_CT_640_1";
                ds = dbsql.Fds_LKE(mang2, tke);
            }
            else if (sett.ma_dvi == "830" || sett.ma_dvi == "831" || sett.ma_dvi == "832")
            {
                tke = "CPN_KTHAC_DEN_TDO_PHAT_CT_830";
                ds = dbsql.Fds_LKE(mang2, tke);
            }
            else
            {
                ds = dbsql.Fds_LKE(mang1, "CPN_KTHAC_DEN_TDO_PHAT_CT_1");
            }

            dt_xuat = ds.Tables[0];
            // A DataTable can belong to only one DataSet, and dt_xuat is still owned by ds. Adding
            // dt_xuat itself to dt_rp would throw, so a copy is renamed "BK" and added instead.
            dt_bk = dt_xuat.Copy();
            dt_bk.TableName = "BK";

            // Overwrites the first column of every row with a 1-based sequence, so three rows are
            // numbered 1, 2 and 3 whatever the procedure returned there. An empty result leaves
            // the loop unrun and BK empty.
            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            dt_rp.Tables.Add(dt_bk);

            //1.Tao ra Datatable header						
            DataTable dt_header = new DataTable();
            // The header is a single row whose columns are filled by position. The order of these
            // Add calls must therefore match the indexes 0 to 4 used below. The dates are stored
            // as the text typed in the boxes, not the values converted for the query.
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("buu_dien", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            dt_header.Columns.Add("ten_kh", typeof(string));
            dt_header.Rows.Add();
            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            dt_header.Rows[0][2] = buu_dien;
            dt_header.Rows[0][3] = sett.ten_dvi;
            // Takes the short customer name from the selected row of ma_kh. With no selected row,
            // the exception is swallowed and the header shows an empty name.
            string ten_kh = "";
            try
            {
                ten_kh = ma_kh.SelectedRow.Cells["ten_tat"].Value.ToString();
            }
            catch
            {

            }
            dt_header.Rows[0][4] = ten_kh;
            dt_header.AcceptChanges();
            dt_header.TableName = "CH";
            dt_rp.Tables.Add(dt_header);

            // The template name starts from a default. It is replaced by the ten_bc value from the
            // first row returned for TKE_KTHAC_DEN_CT, and kieu_bc comes from that row's "kieu"
            // column. If the lookup returns no rows, indexing Rows[0] throws and the default name
            // is kept with kieu_bc still empty.
            string ten_bc_excel = "TKE_KTHAC_DEN_CT";
            string kieu_bc = "";
            try
            {
                DataTable tk = dbsql.Fdt_LKE("TKE_KTHAC_DEN_CT", "PBP_KIEU_BC");
                ten_bc_excel = tk.Rows[0]["ten_bc"].ToString();
                try
                {
                    kieu_bc = tk.Rows[0]["kieu"].ToString();
                }
                catch
                {

                }
            }
            catch
            {
                //kt chi lay file mac dinh
            }
            // A non-empty value in dr_mau selects a variant template through a suffix. For
            // example, default name TKE_KTHAC_DEN_CT with dr_mau "02" becomes TKE_KTHAC_DEN_CT_02,
            // and the extension is appended later.
            try
            {
                string ma_mau_00 = dr_mau.Value.ToString();
                if (ma_mau_00 != "")
                {
                    ten_bc_excel += "_" + ma_mau_00;
                }
            }
            catch
            {
                //kt chi lay file mac dinh
            }

            string loi = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float y_cot = 0f;
                    float y_padding = 0f;
                    // Column and padding offsets come from two text settings on the session
                    // object. Both start at 0. If only the second parse fails, y_cot keeps its
                    // parsed value and y_padding stays 0.
                    try
                    {
                        y_cot = float.Parse(sett.ten_db);
                        y_padding = float.Parse(sett.ten_dbo);
                    }
                    catch
                    {
                        //kt khong co file ini
                    }

                    // Unit "920", or a lookup row whose kieu is "excel", gets the .xlsx template
                    // through InputExcel_goc_NoExcel, which takes no offsets. Every other case
                    // uses the .xml template together with ten_sv and the two offsets. Errors are
                    // shown in a message box and are not rethrown.
                    if (sett.ma_dvi == "920" || kieu_bc == "excel")
                    {
                        c_excelmau.InputExcel_goc_NoExcel(dt_rp, ten_bc_excel + ".xlsx", "output/", ref loi);
                    }
                    else
                    {
                        c_excelmau.InputExcel(dt_rp, ten_bc_excel + ".xml", "output/", ref loi, sett.ten_sv, y_cot, y_padding);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The report window receives the same two-table DataSet, so the BK and CH names
                // set above are the ones the .rpt is given.
                BC_KT frm = new BC_KT(dt_rp, "tien_do_bao_phat_dtac.rpt");
                frm.Show();
            }
        }

        #endregion

        #region //LAI_XE CHAM CONG
        /// <summary>
        /// Dispatches on b_kieu. An empty string fills the attendance grid, and any other value
        /// exports that grid as it stands.
        /// </summary>
        private void lai_xe_cham_cong(string b_kieu)
        {
            if (b_kieu == "")
            {
                lai_xe_cham_cong_xem();
            }
            else
                lai_xe_cham_cong_excel();

        }
        /// <summary>
        /// Loads driver attendance for the date range and the ma_dt filter and binds it to
        /// gr_cham_cong. The day columns d01 to d31 are then post-processed row by row on the grid
        /// itself.
        /// </summary>
        private void lai_xe_cham_cong_xem()
        {
            DataSet dt_rp = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt_xuat = new DataTable();
            DataTable dt_bk = new DataTable();

            string bd = "";
            try
            {
                bd = ma_dt.Value.ToString();
            }
            catch
            {

            }

            object[] mang1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), bd };

            string tke = "VTAI_BC_CHAM_CONG";
            ds = dbsql.Fds_LKE(mang1, tke);

            dt_xuat = ds.Tables[0];

            //ẩn số 0 đi
            bang.P_BO_COT(ref dt_xuat, "stt,lai_xe,d01,d02,d03,d04,d05,d06,d07,d08,d09,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,d29,d30,d31,tong_ngay,bien_xe", 1); 
            gr_cham_cong.DataSource = dt_xuat;

            // Any day cell whose text is exactly "0" gets a red background and is blanked. For
            // example, a driver with d05 = 0 shows an empty red cell on day 5, while "1" or "0.5"
            // is left untouched. Only day columns are checked, so a tong_ngay of 0 still shows as
            // 0.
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
                if (gr_cham_cong.Rows[i].Cells["d31"].Value.ToString() == "0")
                {
                    gr_cham_cong.Rows[i].Cells["d31"].Appearance.BackColor = Color.Red;
                    gr_cham_cong.Rows[i].Cells["d31"].Value = "";
                }
            }
        }

        /// <summary>
        /// Exports gr_cham_cong exactly as it is bound now, including the blanked red cells.
        /// Running this before the grid view has loaded produces a file from an empty or stale
        /// grid.
        /// </summary>
        private void lai_xe_cham_cong_excel()
        {
            // The file name uses a timestamp with a 12-hour "hh" field, so two exports in the same
            // second map to the same path. The output folder under the application's startup path
            // must already exist.
            string renderedFilePath = System.Windows.Forms.Application.StartupPath + "\\output\\" + "baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            this.ultraGridExcelExporter1.Export(gr_cham_cong, renderedFilePath);

            // Opens the exported file with whatever program the shell associates with .xls.
            System.Diagnostics.Process.Start(renderedFilePath);
        }

        #endregion

        #region //BILL TREO
        /// <summary>
        /// Builds the pending-bill detail for the date range and an optional customer filter. When
        /// b_kieu_in is "E" it fills an .xml Excel template; any other value opens the BC_KT
        /// window.
        /// </summary>
        private void bill_treo(string b_kieu_in)
        {
            DataSet dt_rp = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt_xuat = new DataTable();
            DataTable dt_bk = new DataTable();

            string ma_kh_sql = "";
            try
            {
                ma_kh_sql = ma_kh.Value.ToString();
            }
            catch
            {

            }

            // An empty ma_kh_sql is passed on unchanged, and VTAI_BC_DT_NGAY_TREO_CT decides how
            // an empty customer is treated.
            object[] mang1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh_sql };

            string tke = "VTAI_BC_DT_NGAY_TREO_CT";
            ds = dbsql.Fds_LKE(mang1, tke);

            dt_xuat = ds.Tables[0];
            // The result is copied for the same reason as above, because dt_xuat is still owned by
            // ds. Column 0 of the copy is then renumbered from 1.
            dt_bk = dt_xuat.Copy();
            dt_bk.TableName = "BK";

            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            dt_rp.Tables.Add(dt_bk);

            //1.Tao ra Datatable header						
            DataTable dt_header = new DataTable();
            // This header has only the two date columns. Templates used here can rely on nothing
            // else in CH.
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Rows.Add();
            Cthuvien.se.se_nsd sett = Cthuvien.se.Fse_KTRA();
            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            dt_header.AcceptChanges();
            dt_header.TableName = "CH";
            dt_rp.Tables.Add(dt_header);

            // The name is resolved as in the delivery report: the default DT_NGAY_CT_TREO,
            // replaced by the lookup's ten_bc when a row exists, then suffixed with "_" and the
            // dr_mau value when that is non-empty.
            string ten_bc_excel = "DT_NGAY_CT_TREO";
            try
            {
                DataTable tk = dbsql.Fdt_LKE("DT_NGAY_CT_TREO", "PBP_KIEU_BC");
                ten_bc_excel = tk.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
                //kt chi lay file mac dinh
            }
            try
            {
                string ma_mau_00 = dr_mau.Value.ToString();
                if (ma_mau_00 != "")
                {
                    ten_bc_excel += "_" + ma_mau_00;
                }
            }
            catch
            {
                //kt chi lay file mac dinh
            }

            string loi = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float y_cot = 0f;
                    float y_padding = 0f;
                    try
                    {
                        y_cot = float.Parse(sett.ten_db);
                        y_padding = float.Parse(sett.ten_dbo);
                    }
                    catch
                    {
                        //kt khong co file ini
                    }
                    // This report has no .xlsx branch. Excel output always uses the .xml template
                    // with ten_sv and the parsed offsets, and these stay 0 when the settings do
                    // not parse.
                    c_excelmau.InputExcel(dt_rp, ten_bc_excel + ".xml", "output/", ref loi, sett.ten_sv, y_cot, y_padding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any kind other than "E" opens the report window over BK and CH.
                BC_KT frm = new BC_KT(dt_rp, "CHAM_CONG_LX.rpt");
                frm.Show();
            }
        }

        #endregion

        #region //SL KTHAC DEN CT1 + CT2
        //BC DI
        private void sl_khai_thac_di_den_ct(string b_kieu)
        {
            // An empty kind shows the outgoing and incoming detail in gr_den_di_ct. Any other
            // kind, such as "E", is passed straight to the output method, which treats "E" as
            // Excel and anything else as the report window.
            if (b_kieu == "")
            {
                sl_khai_thac_di_den_ct_xem("");
            }

            else
            {
                sl_khai_thac_di_den_ct_excel(b_kieu);
            }
        }

        /// <summary>
        /// Fills the grid with outgoing and incoming shipment details for the date range and ma_dt.
        /// The b_kieu_in parameter is not read.
        /// </summary>
        private void sl_khai_thac_di_den_ct_xem(string b_kieu_in)
        {
            DataSet dt_rp = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt_xuat = new DataTable();
            DataTable dt_bk = new DataTable();

            string buu_dien = "";
            try
            {
                buu_dien = ma_dt.Value.ToString();
            }
            catch
            {

            }

            // The fourth procedure argument is "C" when chk_cnhanh is checked and "K" otherwise.
            // The Excel method builds the same flag, so both paths query identical data.
            string in_ct = "K";
            if (chk_cnhanh.Checked)
            {
                in_ct = "C";
            }

            object[] mang1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), buu_dien, in_ct };

            ds = dbsql.Fds_LKE(mang1, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT");

            dt_xuat = ds.Tables[0];
            // Here numbering is written into dt_xuat itself, because this table is bound to the
            // grid and is never added to another DataSet. The first row gets 1 and the last gets
            // Count.
            for(int i = 0; i < dt_xuat.Rows.Count; i++)
            {
                dt_xuat.Rows[i][0]=i+1;
            }
            // The column list passed to P_BO_COT is the set of fields the grid shows. A column
            // returned by the procedure but not listed here is not in this view.
            bang.P_BO_COT(ref dt_xuat, "stt,ngay_ht,so_hieu,dtac,ten_bp,ma_kh,kluong,tinh,ngay_kt_di,ngay_dk_den,ngay_den,gio_den,nsd_nhan,ghi_chu,gio_nh,gio_kt_di,ngay_bphat,gio_bphat,bill_dtac,ten_nnhan,dchi,ghi_chu_kt,tt_phat", 1);
            gr_den_di_ct.DataSource = dt_xuat;
        }

        /// <summary>
        /// Runs the same query and flag as the grid view, then packs BK and a four-column CH header
        /// for output. When b_kieu_in is "E" it fills an Excel template; any other value opens the
        /// BC_KT window.
        /// </summary>
        private void sl_khai_thac_di_den_ct_excel(string b_kieu_in)
        {
            DataSet dt_rp = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt_xuat = new DataTable();
            DataTable dt_bk = new DataTable();

            string buu_dien = "";
            try
            {
                buu_dien = ma_dt.Value.ToString();
            }
            catch
            {

            }

            string in_ct = "K";
            if (chk_cnhanh.Checked)
            {
                in_ct = "C";
            }

            object[] mang1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), buu_dien, in_ct };

            ds = dbsql.Fds_LKE(mang1, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT");

            dt_xuat = ds.Tables[0];

            dt_bk = dt_xuat.Copy();
            dt_bk.TableName = "BK";

            for (int i = 1; i <= dt_bk.Rows.Count; i++)
            {
                dt_bk.Rows[i - 1][0] = i;
            }

            dt_rp.Tables.Add(dt_bk);

            //1.Tao ra Datatable header						
            DataTable dt_header = new DataTable();
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("buu_dien", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            dt_header.Rows.Add();
            Cthuvien.se.se_nsd sett = Cthuvien.se.Fse_KTRA();
            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            dt_header.Rows[0][2] = buu_dien;
            dt_header.Rows[0][3] = sett.ten_dvi;
            dt_header.AcceptChanges();
            dt_header.TableName = "CH";
            dt_rp.Tables.Add(dt_header);

            string ten_bc_excel = "tke_kthac_di_den_ct";
            string loi = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    try
                    {
                        // Unlike the other reports, the template lookup runs only on the Excel
                        // path and adds no dr_mau suffix. If it returns no row, the default name
                        // tke_kthac_di_den_ct is used.
                        DataTable tk = dbsql.Fdt_LKE("tke_kthac_di_den_ct", "PBP_KIEU_BC");
                        ten_bc_excel = tk.Rows[0]["ten_bc"].ToString();
                    }
                    catch
                    {

                    }

                    float y_cot = 0f;
                    float y_padding = 0f;
                    try
                    {
                        y_cot = float.Parse(sett.ten_db);
                        y_padding = float.Parse(sett.ten_dbo);
                    }
                    catch
                    {
                        //kt khong co file ini
                    }
                    // Any exception from template filling, including a missing template file, is
                    // shown in a message box, and the method returns normally.
                    c_excelmau.InputExcel(dt_rp, ten_bc_excel + ".xml", "output/", ref loi, sett.ten_sv, y_cot, y_padding);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The non-Excel path opens the BC_KT window with the same .rpt name as the
                // incoming delivery report, over this method's BK and CH tables.
                BC_KT frm = new BC_KT(dt_rp, "tien_do_bao_phat_dtac.rpt");
                frm.Show();
            }
        }

        /// <summary>
        /// Dispatches on b_kieu like the other reports. An empty string calls the _xem variant with
        /// an empty kind, and any other value goes to the _excel variant unchanged.
        /// </summary>
        private void sl_khai_thac_den_d_ct_2(string b_kieu)
        {
            if (b_kieu == "")
            {
                sl_khai_thac_den_d_ct_2_xem("");
            }
            else
            {
                sl_khai_thac_den_d_ct_2_excel(b_kieu);
            }
        }
        #endregion
    }
}
