/*
 * Prints barcode labels for the parcels selected in gr_lke. The selected rows' so_id values are
 * sent as XML to the CPN_PHIEU_THU_DS_TEM_API procedure, and the rows it returns are passed, with
 * the current session's unit, user, password and database, to lenh.InDetailMaVachA5 along with the
 * requested file name. A marquee progress bar runs while the label call is in progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json.Linq;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        private async Task bill_temp_NOCrystalAsync(string b_ten_file)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            DataSet b_kq = new DataSet();
            System.Data.DataTable b_dt = new System.Data.DataTable();
            System.Data.DataTable b_dt1 = new System.Data.DataTable();
            System.Data.DataTable b_dt0 = new System.Data.DataTable();
            System.Data.DataTable b_dt2 = new System.Data.DataTable();
            System.Data.DataTable b_dt3 = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            List<string> b_bill_pdf = new List<string>();
            string b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";
            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            // The copy count is read from the so_in editor before the selection check.
            string b_so_lien = ((TextEditorControlBase)so_in).Value.ToString();
            // An empty selection stops here with a message, before any database call or progress
            // display.
            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");

                return;
            }
            progressBar1.Visible = true;
            progressBar1.Style = ProgressBarStyle.Marquee;
            // A copy is used so the selection table itself is not reshaped by P_BO_COT.
            DataTable b_dt_id_chon = b_chon.Copy();
            bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);

            object[] b_gtri = {b_xml_id};
            string b_pro_in = "CPN_PHIEU_THU_DS_TEM_API";
            System.Data.DataTable b_dt_in = dbsql.Fdt_LKE(b_gtri, b_pro_in);
            // When the procedure returns no rows, no labels are requested.
            if (b_dt_in.Rows.Count > 0)
            {
                try
                {
                    var result = await Cthuvien.lenh.InDetailMaVachA5(b_dt_in, b_se.ma_dvi, b_se.nsd, b_se.pas, b_ten_file, b_se.ten_db);
                    progressBar1.Visible = false;
                    // Item1 is the success flag; on failure Item2 is shown as an error message.
                    if (!result.Item1)
                    {
                        MessageBox.Show(result.Item2, "Lỗi hệ thống", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (Exception)
                {

                }
            }
        }
    }
}
