/*
 * Builds date-range reports for this form from stored-procedure results and either exports them to
 * Excel or opens them in a report viewer. Each method passes the dates in ngay_d and ngay_c,
 * converted by chuyen.CNG_SO, to a procedure through dbsql.Fds_LKE. It numbers the returned rows
 * in their stt column and copies the table into a new DataSet. It then adds a one-row header table
 * holding the dates and the unit address and name from se.Fse_KTRA. When b_kieu is "E", the first
 * two methods send that DataSet to c_excelmau.InputExcel with an .xml template; otherwise, and
 * always in cong_no_th_dtac, they open a BC_KT form with a .rpt file of the same base name.
 */
using System;
using System.Data;
using Cthuvien;
using System.Windows.Forms;
using Microsoft.Win32;



namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Detail report for the staff member chosen in ma_cbo over the date range; b_kieu "E"
        /// exports to Excel, any other value opens the DT_NVKD_CT report.
        /// </summary>
        void doanh_thu_nvkd_ct(string b_kieu)
        {
            DataSet d_data = new DataSet();
            DataSet d_data1 = new DataSet();
            DataTable d_tab = new DataTable();
            DataTable d_tab1 = new DataTable();
            // Procedure arguments in order: converted start date, converted end date, and the
            // ma_cbo text.
            object[] mPara = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text };
            d_data1 = dbsql.Fds_LKE(mPara, "CPN_BC_DT_NVKD_CT_BILL");
            d_tab = d_data1.Tables[0];
            String v_tenkh = "";
            // Numbers rows 1 to n in the order the procedure returned them; the result must
            // contain an stt column.
            for (int i = 0; i < d_tab.Rows.Count; i++)
            {
                d_tab.Rows[i]["stt"] = i + 1;
            }
            // A DataTable can belong to only one DataSet and d_tab already belongs to d_data1, so
            // a copy is added instead.
            d_tab1 = d_tab.Copy();
            // The detail table is named BK and the header table CH, so consumers of d_data can
            // find them by name.
            d_tab1.TableName = "BK";
            d_data.Tables.Add(d_tab1);
            DataTable b_head;
            b_head = new DataTable();
            b_head.TableName = "CH";
            b_head.Columns.Add("ngay_d", typeof(String));
            b_head.Columns.Add("ngay_c", typeof(String));
            b_head.Columns.Add("dchi", typeof(String));
            b_head.Columns.Add("ten_cty", typeof(String));
            b_head.Columns.Add("MA_CBO", typeof(String));

            b_head.Rows.Add();
            b_head.Rows[0][0] = ngay_d.Text;
            b_head.Rows[0][1] = ngay_c.Text;
            se.se_nsd d_nsd = se.Fse_KTRA();
            b_head.Rows[0][2] = d_nsd.dchi_dvi;
            b_head.Rows[0][3] = d_nsd.ten_dvi;
            // The header shows ma_cbo.ten, while the query used ma_cbo.Text.
            b_head.Rows[0][4] = ma_cbo.ten;
            // Marks the header row as unchanged before it goes into the dataset.
            b_head.AcceptChanges();
            d_data.Tables.Add(b_head);
            string v_repo = "DT_NVKD_CT", f_out = "";

            if (b_kieu == "E")
            {
                try
                {
                    float port = 0, portf = 0, ip =0;
                    float port_ft = 0;
                    // Each parse that throws stops the rest, so later values keep 0; if ten_db
                    // parses but ten_dbo does not, port is set while portf and ip stay 0.
                    try
                    {
                        port = float.Parse(d_nsd.ten_db);
                        portf = float.Parse(d_nsd.ten_dbo);
                        ip = float.Parse(d_nsd.ip);
                    }
                    catch
                    {

                    }

                    // Failures inside InputExcel are caught here and discarded, so the outer
                    // handler's message box only reports errors raised outside this block.
                    try
                    {
                        c_excelmau.InputExcel(d_data, v_repo + ".xml", @"output/",ref f_out,
                                                                d_nsd.ten_sv , port, portf, ip, port_ft);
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
                // The .rpt file name is built from the same base name as the Excel template.
                BC_KT frm = new BC_KT(d_data, v_repo + ".rpt", "");
                frm.Show();
            }

        }
        //===========================================
        void cong_no_th(string b_kieu)
        {
            DataSet d_data = new DataSet();
            DataSet d_data1 = new DataSet();
            DataTable d_tab = new DataTable();
            DataTable d_tab1 = new DataTable();
            string v_timkh = "";
            // The third procedure argument is "1" only when chk_kh_moi is checked.
            if (chk_kh_moi.Checked) v_timkh = "1";
            object[] mPara = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), v_timkh };
            d_data1 = dbsql.Fds_LKE(mPara, "CPN_BC_TH_KH");
            d_tab = d_data1.Tables[0];
            String v_tenkh = "";
            for (int i = 0; i < d_tab.Rows.Count; i++)
            {
                d_tab.Rows[i]["stt"] = i + 1;
            }
            d_tab1 = d_tab.Copy();
            d_tab1.TableName = "BK";
            d_data.Tables.Add(d_tab1);
            DataTable b_head;
            b_head = new DataTable();
            b_head.TableName = "CH";
            b_head.Columns.Add("ngay_d", typeof(String));
            b_head.Columns.Add("ngay_c", typeof(String));
            b_head.Columns.Add("dchi", typeof(String));
            b_head.Columns.Add("ten_cty", typeof(String));
            b_head.Columns.Add("tong", typeof(String));
            b_head.Columns.Add("cuoc_tn", typeof(String));
            b_head.Columns.Add("cuoc_qt", typeof(String));
            b_head.Columns.Add("so_kien", typeof(String));
            b_head.Columns.Add("kluong", typeof(String));

            b_head.Rows.Add();
            se.se_nsd d_nsd = se.Fse_KTRA();
            b_head.Rows[0][0] = ngay_d.Text;
            b_head.Rows[0][1] = ngay_c.Text;
            b_head.Rows[0][2] = d_nsd.dchi_dvi;
            b_head.Rows[0][3] = d_nsd.ten_dvi;
            // Fills the header with column totals from the detail rows through bang.Fn_TIM_TONG.
            b_head.Rows[0][4] = bang.Fn_TIM_TONG(d_tab, "tong");
            try
            { 
                b_head.Rows[0][5] = bang.Fn_TIM_TONG(d_tab, "cuoc_tn");
                b_head.Rows[0][6] = bang.Fn_TIM_TONG(d_tab, "cuoc_qt");
            }
            catch
            {
                // so_kien and kluong are filled only when summing cuoc_tn or cuoc_qt throws;
                // otherwise those header cells stay unset.
                b_head.Rows[0][7] = bang.Fn_TIM_TONG(d_tab, "so_kien");
                b_head.Rows[0][8] = bang.Fn_TIM_TONG(d_tab, "kluong");
            }

            b_head.AcceptChanges();
            d_data.Tables.Add(b_head);
            string v_repo = "cong_no_th", f_out = "";
            try
            {
                // Looks up the report name for DT_KH_TH in the first row of the PBP_KIEU_BC
                // result; if the lookup throws or returns no rows, the default cong_no_th is kept.
                DataTable tpc = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                v_repo = tpc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            if (b_kieu == "E")
            {
                try
                {
                    float port = 0, portf = 0, ip = 0;
                    float port_ft = 0;
                    try
                    {
                        port = float.Parse(d_nsd.ten_db);
                        portf = float.Parse(d_nsd.ten_dbo);
                        ip = float.Parse(d_nsd.ip);
                    }
                    catch
                    {

                    }

                    try
                    {
                        c_excelmau.InputExcel(d_data, v_repo + ".xml", @"output/",ref f_out,
                                                                d_nsd.ten_sv, port, portf, ip, port_ft);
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
                BC_KT frm = new BC_KT(d_data, v_repo + ".rpt", "");
                frm.Show();
            }

        }
        //========================================================
        void cong_no_th_dtac()
        {
            DataSet d_data = new DataSet();
            DataSet d_data1 = new DataSet();
            DataTable d_tab = new DataTable();
            DataTable d_tab1 = new DataTable();
            object[] mPara = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)};
            d_data1 = dbsql.Fds_LKE(mPara, "cpn_bc_th_doitac");
            d_tab = d_data1.Tables[0];
            String v_tenkh = "";
            for (int i = 0; i < d_tab.Rows.Count; i++)
            {
                d_tab.Rows[i]["stt"] = i + 1;
            }
            d_tab1 = d_tab.Copy();
            // The detail and header tables keep their default names here, not BK and CH.
            d_data.Tables.Add(d_tab1);
            DataTable b_head;
            b_head = new DataTable();
            b_head.Columns.Add("ngay_d", typeof(String));
            b_head.Columns.Add("ngay_c", typeof(String));
            b_head.Columns.Add("dchi", typeof(String));
            b_head.Columns.Add("ten_cty", typeof(String));
            b_head.Rows.Add();
            se.se_nsd d_nsd = se.Fse_KTRA();
            b_head.Rows[0][0] = ngay_d.Text;
            b_head.Rows[0][1] = ngay_c.Text;
            b_head.Rows[0][2] = d_nsd.dchi_dvi;
            b_head.Rows[0][3] = d_nsd.ten_dvi;

            b_head.AcceptChanges();


            d_data.Tables.Add(b_head);
            BC_KT frm = new BC_KT(d_data, "cong_no_th_dtac" + ".rpt", "");
            frm.Show();

        }
    }

}
