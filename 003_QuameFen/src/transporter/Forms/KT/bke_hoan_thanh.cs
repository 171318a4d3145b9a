/*
 * Drives a screen for building and confirming a statement of completed bills for one date. The
 * left grid (gr_lke) holds bill rows, and the right grid (gr_ctu_xn) lists saved statements for
 * the date in ngay_ht. Scanning a bill number into so_hieu adds that bill's row after checks
 * against several stored procedures. Clicking a saved statement loads its rows, and Save, Delete
 * and Excel then act on it. The field b_so_id_ctu ties these steps together: "0" means a new
 * statement, and any other value is the id of the statement the actions apply to.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_hoan_thanh : fnhap
    {
        /// <summary>
        /// Form-wide state as strings. b_so_id_ctu is the current statement id ("0" = new).
        /// b_so_hieu_enter is "1" only right after Enter in so_hieu. b_chen_hang switches from "K"
        /// to "C" after the first scanned bill, so later scans merge rows instead of replacing
        /// them.
        /// </summary>
        public string b_so_id_ctu = "0",
            b_so_id_sdbs = "0",
            b_so_hieu_enter = "0",
            b_chen_hang = "K";
        public bke_hoan_thanh()
        {
            InitializeComponent();
        }

        private void bke_hoan_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this, 1366, 768);
            // When this assignment changes the date text, it raises ngay_ht_TextChanged, so the
            // saved-statement list loads at startup with no separate call.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            if (ten_ctu.Text.Trim() =="")
            {
                // The default name uses month for both "MM" parts and has no minutes: at 14:35:07
                // on 9 September this gives "09/09/140907".
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }
        /// <summary>
        /// Lists bills for the date through CPN_BP_TON, with the date turned into a number by
        /// CNG_SO. It also drops the current statement id, so a later save creates a new statement.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            int b_ngay_ht = chuyen.CNG_SO(ngay_ht.Text);
            DataTable tb = dbsql.Fdt_LKE(new object[] { b_ngay_ht }, "CPN_BP_TON");
            bang.bang_ultra(ref ultraDataSource1, tb, 0);
            gr_lke.DataSource= ultraDataSource1;
        }
        /// <summary>
        /// Refreshes the right-hand list of saved statements for the current date. It runs on every
        /// date edit, when the date box loses focus, and after a save or delete.
        /// </summary>
        private void P_LKE_XN()
        {
            var ngay_ht1 = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable tb = dbsql.Fdt_LKE(new object[] { ngay_ht1 }, "CPN_BP_HTHANH_XN_LKE");
            gr_ctu_xn.DataSource = tb;
        }
        /// <summary>
        /// Makes the given statement current, loads its bill rows, and copies its name, date and
        /// time from the right grid into the header boxes.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            object[] n = new object[] { b_so_id_ctu };
            DataTable tb = dbsql.Fdt_LKE(n, "CPN_CTU_HOAN_THANH_XN_CT_1");
            for (int i = 0; i < tb.Rows.Count; i++)
            {
                // Rewrites stt as 1, 2, 3… in row order, replacing whatever the procedure
                // returned.
                tb.Rows[i]["stt"] = i + 1;
            }
            bang.bang_ultra(ref ultraDataSource1, tb);
            gr_lke.DataSource = ultraDataSource1;
            DataTable bcc = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i_row = bang.Fi_TIM_ROW(bcc, "so_id_ctu", b_so_id_ctu);
            // If the statement's row cannot be found or copied, the exception is swallowed and the
            // header boxes keep their earlier values.
            try
            {
                DataRow R = bcc.Rows[i_row];
                form.P_ROW_TEXT(this, R, "ten_ctu,ngay_ht,gio");
            }
            catch { }
        }
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd bb_nsd = se.Fse_KTRA();
            // The whole left grid is serialized, including unmarked rows, under the table name
            // "bp"; the stored procedure receives it as its first parameter.
            DataTable tb = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref tb);
            tb.TableName = "bp";
            string b_bill_qtac = bang.bang_xml(tb);
            var ngay_ht1 = chuyen.CNG_SO(ngay_ht.Text);
            // Serialization runs before these checks, so a rejected date or empty name only shows
            // a message and nothing is sent. This comparison rejects the value 30000101 returned
            // by CNG_SO.
            if (ngay_ht1 == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("lỗi:tên bảng kê:lỗi");
                return;
            }
            try
            {
                // Parameter order: bill XML, numeric date, time text, current statement id ("0"
                // for a new one), statement name.
                object[] thamso1 = new object[] { b_bill_qtac, ngay_ht1, gio.Text, b_so_id_ctu, ten_ctu.Text };
                dbsql.P_GOIHAM(thamso1, "CPN_KT_XN_BP_KH_HOAN_THANH");
                // On success the list is refreshed first, then the grid is emptied, and P_MOI
                // resets the id so the next save starts a new statement. Any exception only shows
                // its message, leaving grid and id unchanged.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();

                MessageBox.Show("Xác nhận số liệu thành công");
                P_MOI();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Reading the id from ActiveRow assumes a row is active when a cell is clicked.
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        /// <summary>
        /// Round-trips the grid through a DataTable so bang.P_DON can act on the xac_nhan column,
        /// then rebinds the grid.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable tb = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref tb, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, tb);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable tb = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref tb, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, tb);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();

        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Only a Yes answer deletes. The current id is sent as is, including "0" when no saved
            // statement is loaded.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    object[] thamso1 = new object[] { b_so_id_ctu };
                    dbsql.P_GOIHAM(thamso1, "CPN_XN_HOAN_THANH_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                    P_MOI();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        

        private void btn_moi_Click(object sender, EventArgs e)
        {
            
            P_MOI();
        }

        /// <summary>
        /// Clears the name box and the grid and resets the id to "0". Leaving the empty name box
        /// later fills in a generated name.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            ten_ctu.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
        }

        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Clicking the chon cell toggles it between "" and "X"; any other value is left alone,
            // and clicks in other columns do nothing.
            if(gr_lke.ActiveCell !=null)
            {
                int i_tim_row=grid2.Fi_TIM_ROW(gr_lke);
                string key_col= gr_lke.ActiveCell.Column.Key;
                if (key_col == "chon")
                {
                    if (gr_lke.Rows[i_tim_row].Cells["chon"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i_tim_row].Cells["chon"].Value = "X";
                    }
                    else if (gr_lke.Rows[i_tim_row].Cells["chon"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i_tim_row].Cells["chon"].Value = "";
                    }
                }
            }
        }

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Enter processes the bill and clears the box. Marking b_so_hieu_enter makes so_hieu_Leave
        /// pull focus back for the next scan. b_chen_hang is set only after BILL_CT returns, so the
        /// very first scan replaces the grid contents.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BILL_CT();
                so_hieu.Text = "";
                b_so_hieu_enter = "1";
                b_chen_hang = "C";
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// The first grid lookup uses the upper-cased text. A bill already in the grid only moves
        /// the cursor to its note cell and skips the database.
        /// </summary>
        private void BILL_CT()
        {
            var b_so_hieu_up = so_hieu.Text;
            var i_tim_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu_up.ToUpper());
            if(i_tim_row >= 0)
            {
                gr_lke.Rows[i_tim_row].Cells["ghi_chu"].Activate();
            }
            else
            {
                DataTable tb_bill_qtac = new DataTable();
                object[] n = new object[] { b_so_hieu_up };
                // CPN_SO_HIEU_CTU maps the bill number to so_id. An empty result means the bill is
                // unknown.
                tb_bill_qtac = dbsql.Fdt_LKE(n, "CPN_SO_HIEU_CTU");
                if (tb_bill_qtac.Rows.Count > 0)
                {
                    string b_so_id = tb_bill_qtac.Rows[0]["so_id"].ToString();
                    object[] q = new object[] { b_so_id };
                    DataTable tb_ht = new DataTable();
                    tb_ht = dbsql.Fdt_LKE(q, "CPN_BILL_HOAN_THANH_CT_1");
                    // When CPN_BILL_HOAN_THANH_CT_1 returns no rows, CPN_BILL_HOAN_THANH_XN_CT
                    // tells two cases apart. A row there means the bill is already on a statement,
                    // whose date and name are shown. No row means the unit does not hold the bill.
                    if (tb_ht.Rows.Count == 0)
                    {
                        tb_ht = dbsql.Fdt_LKE(q, "CPN_BILL_HOAN_THANH_XN_CT");
                        if (tb_ht.Rows.Count == 0)
                        {
                            MessageBox.Show("loi:Bill " + b_so_hieu_up + " không tồn ở đơn vị:loi");
                            return;
                        }
                        else
                        {
                            MessageBox.Show("loi:Bill " + b_so_hieu_up + " đã nhập ngày" + tb_ht.Rows[0]["ngay_ht"].ToString() + " bảng kê " + tb_ht.Rows[0]["ten_ctu"].ToString() + ":loi");
                            return;
                        }
                    }
                    var b_so_hieu1 = so_hieu.Text;
                    // This second lookup uses the text as typed, not upper-cased.
                    var i_tim_row1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu1);
                    if (i_tim_row1 >= 0)
                    {
                        gr_lke.Rows[i_tim_row1].Cells["ghi_chu"].Activate();
                        gr_lke.PerformAction(UltraGridAction.ExitEditMode);
                    }
                    else
                    {
                        DataTable tb = grid2.Fdt_GRID_BANG(gr_lke);
                        if (b_chen_hang == "C")
                        {
                            // From the second scan on, the existing grid rows are passed to
                            // P_CHEN_HANG together with the new bill's rows. The result left in
                            // tb_ht then replaces the grid contents.
                            bang.P_CHEN_HANG(ref tb_ht, tb, 0);
                        }
                        if(tb_ht.Rows.Count>0)
                        {
                            ultraDataSource1.Rows.Clear();
                            bang.bang_ultra(ref ultraDataSource1, tb_ht, 1);
                            gr_lke.DataSource = ultraDataSource1;
                        }
                        
                        gr_lke.Rows[0].Cells["ghi_chu"].Activate();


                    }
                }
                else
                {
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Keeps focus in so_hieu after an Enter so bills can be scanned one after another. The
            // flag is cleared so a normal Tab still leaves.
            if(b_so_hieu_enter=="1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }

        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }


        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Always exports to Excel for the current statement id.
            bd3_hoan("E",1, b_so_id_ctu);
        }
        /// <summary>
        /// b_kieu_in "E" exports to Excel, and any other value opens a Crystal report. Both use the
        /// same two-table DataSet.
        /// </summary>
        private void bd3_hoan(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd bb_nsd = se.Fse_KTRA();
            DataSet ds2 = new DataSet();
            DataSet ds = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb1 = new DataTable();
            string b_ctu_hoan = ten_ctu.Text;
            try
            {
                object[] p = new object[] { b_so_bke };
                ds = dbsql.Fds_LKE(p, "CPN_BK_HOAN_THANH_1");
                tb = ds.Tables[0];
                // An empty first table stops the export, and so does any query error.
                if (tb.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            tb1 = tb.Copy();
            tb1.TableName = "BK";
            ds2.Tables.Add(tb1);


            //lấy chứng từ
            tb1 = new DataTable();
            tb1.TableName = "CH";
            tb1.Columns.Add("so_bke", typeof(string));
            tb1.Columns.Add("ten_bke", typeof(string));
            tb1.Rows.Add();
            // Wraps the statement id in asterisks, for example "125" becomes "*125*".
            tb1.Rows[0]["so_bke"] = "*" + b_so_bke + "*";
            tb1.Rows[0]["ten_bke"] = ten_ctu.Text;
            ds2.Tables.Add(tb1);


            string b_bc = "bd3_hoan";
            try
            {
                // The template name comes from the first ten_bc row for BKE_TRA_HDON. Any failure
                // keeps "bd3_hoan".
                DataTable tbdm = dbsql.Fdt_LKE("BKE_TRA_HDON", "PBP_KIEU_BC");
                b_bc = tbdm.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_loi = "";
            if (b_kieu_in == "E")
            {

                try
                {
                    float toado_x = 0, toado_y = 0;
                    try
                    {
                        // If a parse fails, the offsets already parsed are kept. When ten_db
                        // parses and ten_dbo does not, x keeps its value and y stays 0.
                        toado_x = float.Parse(bb_nsd.ten_db);
                        toado_y = float.Parse(bb_nsd.ten_dbo);
                    }
                    catch { }
                    // Uses the template b_bc + ".xml" and writes to the "output/" folder.
                    c_excelmau.InputExcel(ds2, b_bc + ".xml", "output/", ref b_loi, bb_nsd.ten_sv, toado_x, toado_y, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT r_bc = new QuameFen.BC_KT(ds2, b_bc + ".rpt", "");
                r_bc.Show();
            }
        }

        private void dr_hoan_SelectionChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void btnchon_Click_1(object sender, EventArgs e)
        {
            // Same round-trip as btnchon_Click, but on the chon column that clicks in gr_lke
            // toggle.
            DataTable tb = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref tb, "chon");
            bang.bang_ultra(ref ultraDataSource1, tb);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click_1(object sender, EventArgs e)
        {
            DataTable tb = grid2.Fdt_GRID_BANG(gr_lke);
            // Sends the chon column and the marker "X" to bang.P_BO_HANG, then rebinds the grid to
            // the table it returns.
            bang.P_BO_HANG(ref tb, "chon", "X");
            bang.bang_ultra(ref ultraDataSource1, tb);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
    }
}
