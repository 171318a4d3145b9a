/*
 * Handles several events of the dropship form. One button runs the file import with b_file_bstt
 * raised for the duration of the call. Another checks and adjusts every row of gr_lke, then sends
 * the rows to the database as one XML parameter. Row deletion in gr_lke is blocked, and Dispose
 * releases the designer components.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.OracleClient;
using Cthuvien;
using ClosedXML.Excel;
using Infragistics.Win.UltraWinGrid;
using QuameFen;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : fnhap
    {
        private void button4_Click(object sender, EventArgs e)
        {
            // The flag is 1 only while nhap_file runs and is set back to 0 once it returns
            // normally.
            b_file_bstt = 1;
            nhap_file();
            b_file_bstt = 0;
        }

        private void mau_in_ValueChanged(object sender, EventArgs e)
        {
        }

        private void dr_kh_Leave(object sender, EventArgs e)
        {
        }

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            string s = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";

            // Each row has commas stripped from kluong_qd (so "1,250" becomes "1250") and takes
            // ma_dvi_htai from tinh_gui.
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                dt.Rows[k]["kluong_qd"] = dt.Rows[k]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[k]["ma_dvi_htai"] = tinh_gui.Text;

                // A ma_tinh of 3 or 4 characters stops the loop with a 1-based row number, and
                // nothing is sent.
                if (dt.Rows[k]["ma_tinh"].ToString().Length == 3 || dt.Rows[k]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (k + 1).ToString() + ":loi");
                    return;
                }
            }
            // Reached only when every row passes, so the procedure gets the whole table at once.
            string xml = bang.bang_xml(dt);
            object[] p = { xml };
            dbsql.P_GOIHAM(p, "CPN_BSTT");
        }

        private void giao_dich_Resize(object sender, EventArgs e)
        {
            int i = this.Height;
        }

        private void gr_lke_BeforePerformAction(object sender, Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventArgs e)
        {
            // Cancelling the action means the grid never deletes rows.
            if (e.UltraGridAction == UltraGridAction.DeleteRows)
            {
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
