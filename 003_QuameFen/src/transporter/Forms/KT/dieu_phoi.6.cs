/*
 * Prints payment receipts for shipments chosen on the dispatch grid, and keeps the select-all box
 * and its totals label in step with the grid. bill_ghep collects the chosen rows, fetches each
 * receipt from CPN_PHIEU_THU and joins two receipts into one wide row, so each report carries a
 * pair. bill_a5 prints only the current row. Both methods pick a Crystal Reports template from the
 * user's branch code and a PBP_KIEU_BC lookup. They then hand a DataSet holding a table named TSO
 * to QuameFen.BC_KT, which either previews or prints depending on the mode.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace transporter.Forms.KT
{
    public partial class dieu_phoi : fnhap
    {
        private void bill_ghep(string b_kieu)
        {
            // l_user.ma_dvi, the branch code, decides the report template further down.
            se.se_nsd l_user = se.Fse_KTRA();
            DataTable dt_print = new DataTable();
            DataTable dt_tso = new DataTable();
            string b_prc1 = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                b_prc1 = printDialog1.Document.PrinterSettings.PrinterName;
            }
            // dt takes the grid's column layout, and P_THEM_CHON fills it with the chosen rows; an
            // empty result stops before any query runs.
            DataTable dt = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref dt, gr_lke);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            // Rows are used in pairs, because the body advances i once more. With three chosen
            // rows, the first pass handles rows 0 and 1 and the second handles row 2, giving two
            // reports.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    var sobk = dt.Rows[i]["so_id"].ToString();

                    object[] l_parav = new object[] { sobk };
                    dt_print = dbsql.Fdt_LKE(l_parav, "CPN_PHIEU_THU");
                    if ((i + 1) < dt.Rows.Count)
                    {
                        var sobk_1 = dt.Rows[i + 1]["so_id"].ToString();
                        object[] l_parav2 = new object[] { sobk_1 };
                        dt_tso = dbsql.Fdt_LKE(l_parav2, "CPN_PHIEU_THU");
                        for (int r = 0; r < dt_print.Columns.Count; r++)
                        {
                            // Every column of the second receipt gets a "_1" suffix, so P_THEM_COL
                            // can place it beside the first receipt's columns without name
                            // clashes.
                            bang.P_DOI_TENCOL(ref dt_tso, dt_tso.Columns[r].ColumnName.ToString(), dt_tso.Columns[r].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        bang.P_THEM_COL(ref dt_print, dt_tso, 0);
                    }
                    else
                    {
                        // With an odd count the last row has no partner, so its receipt is fetched
                        // a second time and fills the second half of the row.
                        var sobk_2 = dt.Rows[i]["so_id"].ToString();
                        object[] l_parav3 = new object[] { sobk_2 };
                        dt_tso = dbsql.Fdt_LKE(l_parav3, "CPN_PHIEU_THU");
                        for (int r = 0; r < dt_print.Columns.Count; r++)
                        {
                            bang.P_DOI_TENCOL(ref dt_tso, dt_tso.Columns[r].ColumnName.ToString(), dt_tso.Columns[r].ColumnName.ToString() + "_1");
                        }
                        // Advancing i here ends the loop after the last unpaired row.
                        i = i + 1;

                        bang.P_THEM_COL(ref dt_print, dt_tso, 0);
                    }

                    dt_print.TableName = "TSO";
                    var ds = new DataSet();
                    // A copy is added because a DataTable can belong to only one DataSet.
                    ds.Tables.Add(dt_print.Copy());
                    // Default template by branch: 490 and any unlisted branch use phieu_thu_490,
                    // 740 uses its own, and 741 and 743 share phieu_thu_741.
                    string mauin_1 = "phieu_thu_490";
                    if (l_user.ma_dvi == "490")
                    {
                        mauin_1 = "phieu_thu_490";
                    }
                    else if (l_user.ma_dvi == "740")
                    {
                        mauin_1 = "phieu_thu_740";
                    }
                    else if (l_user.ma_dvi == "741" || l_user.ma_dvi == "743")
                    {
                        mauin_1 = "phieu_thu_741";
                    }
                    // A PBP_KIEU_BC row for PHIEU_THU_2 overrides the branch choice; if the lookup
                    // throws or returns no row, the branch template stays.
                    try
                    {
                        var dt_mauin3 = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        mauin_1 = dt_mauin3.Rows[0]["ten_bc"].ToString();
                    }
                    catch (Exception ex)
                    { }
                    
                    // "xem" shows a preview form; any other mode builds the form with "1" as its
                    // third argument.
                    if (b_kieu == "xem")
                    {
                        QuameFen.BC_KT form = new QuameFen.BC_KT(ds, mauin_1 + ".rpt", "");
                        form.Show();
                    }
                    else
                    {
                        QuameFen.BC_KT form = new QuameFen.BC_KT(ds, mauin_1 + ".rpt", "1");
                    }
                }
                catch (Exception ex) { }
            }
        }

        /// <summary>
        /// Handles only the single grid row found by Fi_TIM_ROW, one receipt per report, with no
        /// pairing.
        /// </summary>
        private void bill_a5(string b_kieu)
        {
            DataTable dt_print = new DataTable();
            DataSet ds = new DataSet();
            se.se_nsd l_user = se.Fse_KTRA();
            int L_i_row = grid2.Fi_TIM_ROW(gr_lke);
            if (L_i_row < 0) { MessageBox.Show("Chưa chọn bưu phẩm!"); return; }
            var sobk = gr_lke.Rows[L_i_row].Cells["so_id"].Value.ToString();
            object[] l_parav = new object[] { sobk };
            string proc_1 = "CPN_PHIEU_THU";
            // Branches 300 and 990 read their receipt data from CPN_PHIEU_THU_300 instead.
            if (l_user.ma_dvi == "300" || l_user.ma_dvi == "990") proc_1 = "CPN_PHIEU_THU_300";
            dt_print = dbsql.Fdt_LKE(l_parav, proc_1);
            // For branches 682 and 850, Fs_SO_CHU rewrites tien_chu of the first row using VND and
            // the unit "đồng".
            if (l_user.ma_dvi == "682" || l_user.ma_dvi == "850")
            {
                dt_print.Rows[0]["tien_chu"] = chuyen.Fs_SO_CHU("VND", dt_print.Rows[0]["tien_chu"].ToString(), "đồng");
            }
            dt_print.TableName = "TSO";
            ds.Tables.Add(dt_print.Copy());
            var _msg = "ABC123456";
            _msg = chuyen.EncodeToCode128(_msg, 'C');
            // Here the PBP_KIEU_BC lookup runs before the branch checks, so branches 250–255, 300
            // and 990 override the looked-up template; bill_ghep uses the opposite order.
            string mauin_1 = "phieu_thu";
            try
            {
                var dt_mauin3 = dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                mauin_1 = dt_mauin3.Rows[0]["ten_bc"].ToString();
            }
            catch (Exception ex)
            { }

            if (l_user.ma_dvi == "250" || l_user.ma_dvi == "251" || l_user.ma_dvi == "252" || l_user.ma_dvi == "253" || l_user.ma_dvi == "254" || l_user.ma_dvi == "255")
            {
                mauin_1 = "phieu_thu_250_1";
            }
            if (l_user.ma_dvi == "300")
            {
                
                mauin_1 = "phieu_thu_300_2";
                
            }
            if (l_user.ma_dvi == "990")
            {
                
                // The mau_in combo picks the template. Index 0 gives phieu_thu_990, index 1 gives
                // phieu_thu_990_1, and any other index, including -1 with nothing selected, gives
                // phieu_thu_990_2.
                if (mau_in.SelectedIndex == 0)
                {
                    mauin_1 = "phieu_thu_990";
                }
                else if (mau_in.SelectedIndex == 1)
                {
                    mauin_1 = "phieu_thu_990_1";
                }
                else
                {
                    mauin_1 = "phieu_thu_990_2";
                }
                
            }
            if (b_kieu == "xem")
            {
                QuameFen.BC_KT form = new QuameFen.BC_KT(ds, mauin_1 + ".rpt", "");
                form.Show();
            }
            else
            {
                // The print path passes "3", where bill_ghep passes "1".
                QuameFen.BC_KT form = new QuameFen.BC_KT(ds, mauin_1 + ".rpt", "3");
            }
        }

        private void chkall_CheckedChanged(object sender, EventArgs e)
        {
            // Marks are written into the grid's table, which is then rebound through
            // ultraDataSource1 so the grid shows them.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            if (chkall.Checked)
            {
                float i_tong = 0;
                float kluong = 0, sokien = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["xac_nhan"] = "X";
                }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
                // The order count is every row of the table, since all rows have just been marked.
                i_tong = float.Parse(dt.Rows.Count.ToString());

                kluong = 0; sokien = 0;
                // If a sum fails to parse, that figure stays 0 and the label is still shown.
                try
                {
                    sokien = float.Parse(bang.Fn_TIM_TONG(dt, "so_kien").ToString());

                }
                catch (Exception ex) { }
                try
                {
                    kluong = float.Parse(bang.Fn_TIM_TONG(dt, "kluong").ToString());
                    // The kluong sum is divided by 1000 before it appears beside "KG", so a sum of
                    // 2500 becomes 2.5 before formatting.
                    kluong = kluong / 1000;
                }
                catch (Exception ex) { }

                lbltong.Text = "Tổng " + string.Format("{0:0,0}", i_tong) + " đơn được chọn - " + string.Format("{0:0,0}", sokien) + " kiện - " + string.Format("{0:0,0}", kluong) + " KG";
                lbltong.Visible = true;
            }
            else
            {
                // Unchecking clears every mark and hides the totals label.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["xac_nhan"] = "";
                }
                lbltong.Text = "";
                lbltong.Visible = false;
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
                gr_lke.DataSource = ultraDataSource1;
            }
        }

        /// <summary>
        /// Method doing "dispose".
        /// </summary>
        /// <param name="disposing">Parameter disposing, valid true or false</param>
        /// <returns> Not return value </returns>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components. Base disposal runs in
            // either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
