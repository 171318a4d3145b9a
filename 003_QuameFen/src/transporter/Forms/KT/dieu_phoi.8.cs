/*
 * Prints collection-receipt reports for the parcels chosen in the gr_lke grid, toggles the
 * selection mark on every grid row, and releases the form's components. bill_ghep walks the
 * selected rows two at a time and puts each pair's CPN_PHIEU_THU data into one table for a single
 * report. bill_a5 prints the one row found by Fi_TIM_ROW. Both methods pick a .rpt template by the
 * user's unit code and the PBP_KIEU_BC lookup, then hand a DataSet with a table named TSO to
 * QuameFen.BC_KT. chkall_CheckedChanged writes or clears the xac_nhan mark on every row and shows
 * count, piece and weight totals.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
namespace transporter.Forms.KT
{   
    public partial class dieu_phoi:Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu "xem" opens each report on screen; any other value builds the BC_KT form with
        /// mode "1" and does not call Show.
        /// </summary>
        private void bill_ghep(string b_kieu)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds_bc0 = new DataSet();
            DataTable dt_t0 = new DataTable();
            DataTable dt_t1 = new DataTable();
            DataTable dt_t2 = new DataTable();
            string prName0 = "";
            // prName0 gets the chosen printer's name only when the dialog returns OK.
            printDialog1.Document = printDocument1;
            DialogResult result0 = printDialog1.ShowDialog();
            if (result0 == DialogResult.OK)
            {
                prName0 = printDocument1.PrinterSettings.PrinterName;
            }
            DataTable dt_grid0;
            // The grid's structure and P_THEM_CHON give dt_grid0, which holds the rows the user
            // selected.
            dt_grid0 = Cthuvien.grid2.Fdt_CTRUC_BANG(gr_lke);
            Cthuvien.grid2.P_THEM_CHON(ref dt_grid0, this.gr_lke);
            string bill_tach = "1";// 0-tach 1-ghep
            if (dt_grid0.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!"); return;
            }
            // Rows are used in pairs, and the loop index also moves forward inside the body. With
            // 5 selected rows the passes are (0,1), (2,3), then row 4 with itself, giving three
            // reports.
            for (int i = 0; i < dt_grid0.Rows.Count; i++)
            {

                // A failure in one pass is discarded and the loop goes on with the next index.
                try
                {
                    string so_id = dt_grid0.Rows[i]["so_id"].ToString();
                    object[] p_item = new object[] { so_id };
                    dt_t0 = Cthuvien.dbsql.Fdt_LKE(p_item, "CPN_PHIEU_THU");

                    if (i + 1 < dt_grid0.Rows.Count)
                    {
                        string so_id1 = dt_grid0.Rows[i + 1]["so_id"].ToString();
                        p_item = new object[] { so_id1 };
                        dt_t1 = Cthuvien.dbsql.Fdt_LKE(p_item, "CPN_PHIEU_THU");
                        // doi ten cot dt_t1
                        for (int j = 0; j < dt_t0.Columns.Count; j++)
                        {
                            // Adding "_1" to each column name of the second record, for example
                            // so_id becomes so_id_1, keeps its names apart from the first
                            // record's. The loop runs over dt_t0's column count, so both tables
                            // need the same columns.
                            Cthuvien.bang.P_DOI_TENCOL(ref dt_t1, dt_t1.Columns[j].ColumnName.ToString(), dt_t1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref dt_t0, dt_t1, 0);
                    }
                    else
                    {
                        // When the last row has no partner, its own data is fetched a second time
                        // and fills the "_1" columns.
                        string so_id1 = dt_grid0.Rows[i]["so_id"].ToString();
                        p_item = new object[] { so_id1 };
                        dt_t1 = Cthuvien.dbsql.Fdt_LKE(p_item, "CPN_PHIEU_THU");
                        // doi ten cot dt_t1
                        for (int j = 0; j < dt_t0.Columns.Count; j++)
                        {
                            Cthuvien.bang.P_DOI_TENCOL(ref dt_t1, dt_t1.Columns[j].ColumnName.ToString(), dt_t1.Columns[j].ColumnName.ToString() + "_1");
                        }
                        i = i + 1;
                        Cthuvien.bang.P_THEM_COL(ref dt_t0, dt_t1, 0);
                    }

                    dt_t0.TableName = "TSO";
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dt_t0.Copy());
                    // Unit codes not listed here keep phieu_thu_490.
                    string c1 = "phieu_thu_490";
                    if (nsd.ma_dvi == "490")
                    {
                        c1 = "phieu_thu_490";
                    }
                    else if (nsd.ma_dvi == "740")
                    {
                        c1 = "phieu_thu_740";
                    }
                    else if (nsd.ma_dvi == "741" || nsd.ma_dvi == "743")
                    {
                        c1 = "phieu_thu_741";
                    }

                    try
                    {
                        // If the PHIEU_THU_2 lookup returns a row, its ten_bc replaces the
                        // unit-based template. On any exception, including no rows, the earlier
                        // choice stands.
                        DataTable pbp_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                        c1 = pbp_bc.Rows[0]["ten_bc"].ToString();
                    }
                    catch { }

                    if (b_kieu == "xem")
                    {
                        QuameFen.BC_KT f = new QuameFen.BC_KT(ds1, c1 + ".rpt", "");
                        f.Show();
                    }
                    else
                    {

                        QuameFen.BC_KT f = new QuameFen.BC_KT(ds1, c1 + ".rpt", "1");

                    }
                }
                catch (Exception) { }
            }

        }//bill_ghep
        private void bill_a5(string b_kieu)
        {
            DataSet ds_bc0 = new DataSet();
            DataTable dt_t0 = new DataTable();
            DataTable dt_t1 = new DataTable();
            DataTable dt_t2 = new DataTable();
            DataSet ds2 = new DataSet();
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // Fi_TIM_ROW gives a negative index when no row can be used.
            int i = Cthuvien.grid2.Fi_TIM_ROW(this.gr_lke);
            if (i < 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            string so_id = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
            object[] p_itam = new object[] { so_id };
            string pro1 = "CPN_PHIEU_THU";
            // Units 300 and 990 read their data from CPN_PHIEU_THU_300 instead.
            if (nsd.ma_dvi == "300" || nsd.ma_dvi == "990") pro1 = "CPN_PHIEU_THU_300";
            dt_t0 = Cthuvien.dbsql.Fdt_LKE(p_itam, pro1);
            if (nsd.ma_dvi == "682" || nsd.ma_dvi == "850")
            {
                // For units 682 and 850, tien_chu is rewritten with the result of Fs_SO_CHU in VND
                // with the word "đồng". This reads Rows[0], so the query must return at least one
                // row.
                dt_t0.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_t0.Rows[0]["tien_chu"].ToString(), "đồng");
            }

            dt_t0.TableName = "TSO";
            ds2.Tables.Add(dt_t0.Copy());


            string barcode = "ABC123456";
            barcode = Cthuvien.chuyen.EncodeToCode128(barcode, 'C');


            String c1 = "phieu_thu";

            try
            {
                // The PHIEU_THU lookup runs before the unit rules below, so units 250–255, 300 and
                // 990 always end up with their own templates.
                DataTable pbp_bc = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                c1 = pbp_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            // Hà Tĩnh
            if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253" || nsd.ma_dvi == "254" || nsd.ma_dvi == "255")
            {
                c1 = "phieu_thu_250_1";
            }

            // 300
            if (nsd.ma_dvi == "300")
            {
                c1 = "phieu_thu_300_2";
            }

            if (nsd.ma_dvi == "990")
            {
                // In the mau_in list, index 0 selects phieu_thu_990 and index 1 selects
                // phieu_thu_990_1. Any other index, including -1 when nothing is selected, selects
                // phieu_thu_990_2.
                if (mau_in.SelectedIndex == 0) c1 = "phieu_thu_990";
                else if (mau_in.SelectedIndex == 1) c1 = "phieu_thu_990_1";
                else c1 = "phieu_thu_990_2";
            }



            if (b_kieu == "xem")
            {
                QuameFen.BC_KT f = new QuameFen.BC_KT(ds2, c1 + ".rpt", "");
                f.Show();
            }
            else
            {

                // Outside "xem" mode, the form is built with mode "3" and not shown.
                QuameFen.BC_KT f = new QuameFen.BC_KT(ds2, c1 + ".rpt", "3");

            }
        }

        private void chkall_CheckedChanged(object sender, EventArgs e)
        {
            // The grid's rows are copied into dt_t, changed there, and then bound to the grid
            // again through ultraDataSource1, so the grid shows the new marks.
            DataTable dt_t = Cthuvien.grid2.Fdt_GRID_BANG(this.gr_lke);
            if (this.chkall.Checked)
            {
                float tr = 0;
                float tsl = 0;
                float tkl = 0;
                for (int i = 0; i < dt_t.Rows.Count; i++)
                {
                    dt_t.Rows[i]["xac_nhan"] = "X";
                }
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_t);
                gr_lke.DataSource = ultraDataSource1;

                // tinh tong trong luong
                tr = float.Parse(dt_t.Rows.Count.ToString());
                tkl = 0;
                tsl = 0;
                try
                {
                    // If a sum fails, its total stays 0.
                    tsl = float.Parse(Cthuvien.bang.Fn_TIM_TONG(dt_t, "so_kien").ToString());
                }
                catch { }
                try
                {
                    tkl = float.Parse(Cthuvien.bang.Fn_TIM_TONG(dt_t, "kluong").ToString());
                    // kluong is divided by 1000 before display. A sum of 4000 gives 4, shown as
                    // "04", because "{0:0,0}" forces at least two digits and groups thousands.
                    tkl = tkl / 1000;
                }
                catch { }
                lbltong.Text = "Tổng " + String.Format("{0:0,0}", tr) + " đơn được chọn - " + String.Format("{0:0,0}", tsl) + " kiện - " + String.Format("{0:0,0}", tkl) + " KG";
                lbltong.Visible = true;

            }
            else
            {
                // Unchecking clears the mark on every row and hides the totals label.
                for (int i = 0; i < dt_t.Rows.Count; i++)
                {
                    dt_t.Rows[i]["xac_nhan"] = "";
                }
                lbltong.Text = "";
                lbltong.Visible = false;
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_t);
                gr_lke.DataSource = ultraDataSource1;
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
