/*
 * Gathers the parcels picked in the gr_lke grid for label printing and stops with a message when
 * none are picked. Otherwise it shows a marquee progress bar. The picked rows are then copied,
 * trimmed by bang.P_BO_COT with the so_id column, and serialized to XML. That XML is the single
 * argument to the CPN_PHIEU_THU_DS_TEM_API procedure, whose result table is checked for rows.
 */
using System.Collections.Generic;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System;
using System.Threading.Tasks;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using Cthuvien;
using iTextSharp.text.pdf;
using iTextSharp.text;
using iTextSharp.text.pdf.security;
using DataTable = System.Data.DataTable;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : Cthuvien.fnhap
    {
        private async Task bill_temp_NOCrystalAsync(string b_ten_file)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet b_kq = new System.Data.DataSet();
            DataTable b_dt = new System.Data.DataTable();
            DataTable b_dt1 = new System.Data.DataTable();
            DataTable b_dt0 = new System.Data.DataTable();
            DataTable b_dt2 = new System.Data.DataTable();
            DataTable b_dt3 = new System.Data.DataTable();
            DataTable dt = new System.Data.DataTable();
            List<string> b_bill_pdf = new List<string>();
            String b_print = "";
            string b_ghep_pdf = "K";
            String b_a4 = "K";
            String b_a5 = "K";
            // b_chon starts with the column layout of gr_lke so picked rows can be added into it.
            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke); //chọn dòng hiện tại
            String b_so_lien = so_in.Value.ToString();

            // With nothing picked, the method returns before the progress bar appears or the
            // database is called.
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }


            progressBar1.Visible = true;
            progressBar1.Style = ProgressBarStyle.Marquee;

            // Working on a copy leaves b_chon unchanged while columns are dropped for the XML.
            DataTable b_dt_id_chon = b_chon.Copy();
            bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);

            // The whole ID list goes in as one XML string, so any number of parcels needs only one
            // procedure call.
            object[] b_gtri = new object[] { b_xml_id };
            string b_pro_in = "CPN_PHIEU_THU_DS_TEM_API";
            DataTable b_dt_in = dbsql.Fdt_LKE(b_gtri, b_pro_in);
            // An empty result leaves no further work.
            if (b_dt_in.Rows.Count > 0)
            {
                try
                {
                }
                catch (Exception)
                {

                }

            }
        }
    }
}
