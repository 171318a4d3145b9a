/*
 * Builds and saves lists of bills for one date. The left grid, gr_lke, holds the bill rows of the
 * list being edited, and the right grid, gr_ctu_xn, shows the lists already confirmed for the date
 * in ngay_ht. Typing a bill number and pressing Enter fetches that bill's rows and merges them
 * into the left grid. "Lưu" sends the whole grid as XML to a stored procedure. Clicking a saved
 * list reloads its rows and stores its id in b_so_id_ctu. Save, delete and Excel export all act on
 * that shared id, and "0" means a new, unsaved list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinEditors;
using System.Media;
using System.Data.SqlClient;

namespace transporter.Forms.KT
{
    public partial class bke_hoan_thanh : Cthuvien.fnhap
    {
        /// <summary>
        /// Id of the list being edited. CHUYEN_HANG sets it, and P_LKE and P_MOI reset it to "0".
        /// It is passed as is to the save, delete and report procedures.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Holds "1" only between an Enter in so_hieu and the next Leave of that box, so that
        /// so_hieu_Leave can tell an Enter-driven focus loss from a normal one.
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Starts as "K". It becomes "C" after the first Enter in so_hieu and nothing here resets
        /// it, so later bills are merged into the grid instead of replacing it.
        /// </summary>
        public string b_chen_hang = "K";

        #region Nhom ham su kien
        public bke_hoan_thanh()
        {
            InitializeComponent();
        }

        private void bke_hoan_Load(object sender, EventArgs e)
        {
            // Setting ngay_ht.Text below fires ngay_ht_TextChanged, so the side grid is filled for
            // today's date as part of loading.
            form.P_KTHUOC(this, 1366f, 768f);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            if (ten_ctu.Text.Trim() == "")
            {
                // Default list name from the current time, e.g. 15 March at 14:25:30 gives
                // "03/15/142530". The save refuses an empty name.
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }
        /// <summary>
        /// Loads the bills for the chosen date from CPN_BP_TON into the left grid, with the date
        /// passed as a number from chuyen.CNG_SO. It also drops any selected list id.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
            object[] chuoi = new object[] { b_ngay };
            DataTable dt = dbsql.Fdt_LKE(chuoi, "CPN_BP_TON");
            bang.bang_ultra(ref ultraDataSource1, dt, 0);
            this.gr_lke.DataSource = ultraDataSource1;

        }
        private void P_LKE_XN()
        {
            // Unlike P_LKE, this passes the date through chuyen.CNG_CSO. The result is bound
            // straight to the grid, not through ultraDataSource3.
            string b_ngay = chuyen.CNG_CSO(ngay_ht.Text);
            object[] chuoi = new object[] { b_ngay };
            DataTable dt = dbsql.Fdt_LKE(chuoi, "CPN_BP_HTHANH_XN_LKE");
            this.gr_ctu_xn.DataSource = dt;

        }
        /// <summary>
        /// Opens a saved list. It loads its rows, renumbers stt from 1 (three rows get 1, 2, 3),
        /// then copies the list's name, date and time from its side-grid row into the header
        /// controls.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            object[] chuoi = new object[] { b_so_id_ctu };
            DataTable dtbke = dbsql.Fdt_LKE(chuoi, "CPN_CTU_HOAN_THANH_XN_CT_1");
            for (int b = 0; b < dtbke.Rows.Count; b++)
            {
                dtbke.Rows[b]["stt"] = b + 1;
            }
            bang.bang_ultra(ref ultraDataSource1, dtbke);
            this.gr_lke.DataSource = ultraDataSource1;

            DataTable dtltbp = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int b_vtri = bang.Fi_TIM_ROW(dtltbp, "so_id_ctu", b_so_id_ctu);
            // If the id is not found in the side grid, the row lookup throws and the header fields
            // keep their old values. The loaded rows stay in the grid.
            try
            {
                DataRow drltbp = dtltbp.Rows[b_vtri];
                form.P_ROW_TEXT(this, drltbp, "ten_ctu,ngay_ht,gio");
            }
            catch { }
        }
        #endregion
        #region PHAN LUOI
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {

            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        #endregion
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }


        private void btn_xn_Click(object sender, EventArgs e)
        {
            se.se_nsd b_se = se.Fse_KTRA();
            // Everything currently in the left grid is sent, with column names lowercased and the
            // table named "bp" before it is turned into XML.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_TENCOL_LOW(ref dt);
            dt.TableName = "bp";
            string b_xml = bang.bang_xml(dt);
            int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
            // chuyen.CNG_SO returns this value for a date it rejects, so nothing is saved in that
            // case.
            if (b_ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            if (ten_ctu.Text.Trim() == "")
            {
                MessageBox.Show("lỗi:tên bảng kê:lỗi");
                return;
            }
            object[] chuoi = new object[] { b_xml, b_ngay, gio.Text, b_so_id_ctu, ten_ctu.Text};
            try
            {

                dbsql.P_GOIHAM(chuoi, "CPN_KT_XN_BP_KH_HOAN_THANH");
                // After a successful save, the side list is refreshed first so the new list shows.
                // Then P_MOI clears the editor for the next list.
                P_LKE_XN();
                this.ultraDataSource1.Rows.Clear();
                MessageBox.Show("Xác nhận số liệu thành công");
                P_MOI();
            }
            catch (SqlException e1)
            {
                MessageBox.Show("loi: " + e1.Message);
            }
            catch (Exception e1)
            {
                MessageBox.Show("loi: " + e1.Message);
            }
        }

        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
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
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();

        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();

        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            // Only a Yes answer sends the current b_so_id_ctu to the delete procedure. With "0"
            // the procedure gets no selected list.
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                object[] chuoi = new object[] { b_so_id_ctu };
                try
                {
                    dbsql.P_GOIHAM(chuoi, "CPN_XN_HOAN_THANH_XOA");
                    this.ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    // P_LKE_XN runs before P_MOI, so the side grid already lacks the deleted list
                    // when the editor is cleared.
                    P_LKE_XN();
                    P_MOI();
                }
                catch (SqlException e1)
                {
                    MessageBox.Show("loi: " + e1.Message);
                }
                catch (Exception e1)
                {
                    MessageBox.Show("loi: " + e1.Message);
                }

            }

        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Starts a new list: id "0", empty name and an empty left grid. b_chen_hang is not reset.
        /// The empty name is refilled with the time-based default only when ten_ctu loses focus.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            ten_ctu.Text = "";            
            this.ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
        }

        /// <summary>
        /// Clicking a "chon" cell toggles it between "" and "X". Any other value is left as it is.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int tong_row = grid2.Fi_TIM_ROW(gr_lke);
                string b_tencot = gr_lke.ActiveCell.Column.Key;
                if (b_tencot == "chon")
                {
                    if (gr_lke.Rows[tong_row].Cells["chon"].Value.ToString() == "")
                    {
                        gr_lke.Rows[tong_row].Cells["chon"].Value = "X";
                    }
                    else if (gr_lke.Rows[tong_row].Cells["chon"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[tong_row].Cells["chon"].Value = "";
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

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)

        {
            // BILL_CT runs before b_chen_hang is set, so the very first Enter of the form's life
            // sees "K" and loads the bill without merging existing rows. Every later Enter merges.
            if (e.KeyCode == Keys.Enter)
            {
                BILL_CT();
                so_hieu.Text = "";
                b_so_hieu_enter = "1";
                b_chen_hang = "C";
            }
            else
            {
                // Any other key clears the marker, so a plain focus change away from so_hieu is
                // not blocked.
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Adds one bill to the left grid. The bill is looked up by number to get its so_id, and
        /// then its rows are fetched for this screen.
        /// </summary>
        private void BILL_CT()
        {
            string b_so_hieu = so_hieu.Text;
            // A bill already in the grid is not fetched again. Its ghi_chu cell is activated
            // instead. This first search upper-cases the typed number.
            int tong_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu.ToUpper());
            if (tong_row >= 0)
            {
                gr_lke.Rows[tong_row].Cells["ghi_chu"].Activate();
                return;
            }
            object[] chuoi = new object[] { b_so_hieu };
            DataTable dt = dbsql.Fdt_LKE(chuoi, "CPN_SO_HIEU_CTU");
            if (dt.Rows.Count > 0)
            {
                string b_so_id = dt.Rows[0]["so_id"].ToString();
                object[] chuoi1 = new object[] { b_so_id };
                DataTable dtkh = new DataTable();
                dtkh = dbsql.Fdt_LKE(chuoi1, "CPN_BILL_HOAN_THANH_CT_1");
                // No rows here means the bill is not available. The second procedure tells "not
                // held at the unit" apart from "already entered", and names the date and list it
                // was entered on.
                if (dtkh.Rows.Count == 0)
                {
                    dtkh = dbsql.Fdt_LKE(chuoi1, "CPN_BILL_HOAN_THANH_XN_CT");
                    if (dtkh.Rows.Count == 0)
                    {
                        MessageBox.Show("loi:Bill " + so_hieu.Text + " không tồn ở đơn vị:loi");
                    }
                    else
                    {
                        MessageBox.Show("loi:Bill " + so_hieu.Text + " đã nhập ngày" + dtkh.Rows[0]["ngay_ht"].ToString()
                            + " bảng kê " + dtkh.Rows[0]["ten_ctu"].ToString() + ":loi");
                    }
                }
                else
                {
                    string b_hieu = so_hieu.Text;
                    // Same duplicate check as above but with the number as typed, and this one
                    // also opens the note cell for editing.
                    int tong_row1 = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_hieu);
                    if (tong_row1 >= 0)
                    {
                        gr_lke.Rows[tong_row1].Cells["ghi_chu"].Activate();
                        gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                        return;
                    }
                    DataTable tkh = grid2.Fdt_GRID_BANG(gr_lke);
                    // 2 neu la chen hang;
                    if (b_chen_hang == "C")
                    {
                        // Merges the rows already in the grid with the new bill's rows, so the
                        // whole grid is rebound from dtkh below.
                        bang.P_CHEN_HANG(ref dtkh, tkh, 0);
                    }
                    // 3 kiem tra den rong
                    if (dtkh.Rows.Count > 0)
                    {
                        this.ultraDataSource1.Rows.Clear();
                        bang.bang_ultra(ref ultraDataSource1, dtkh, 1);
                        this.gr_lke.DataSource = ultraDataSource1;
                    }
                    // Puts the cursor on the first row's note cell after every added bill.
                    gr_lke.Rows[0].Cells["ghi_chu"].Activate();
                }
            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }

        /// <summary>
        /// Pulls focus back to the bill box after an Enter, so the next bill can be typed straight
        /// away. The flag is cleared so a later Leave lets focus go.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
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
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }

        /// <summary>
        /// Runs on every text change of the date, including each keystroke and each programmatic
        /// set, so the side grid follows the date being typed.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            bd3_hoan("E", 1,b_so_id_ctu);
        }
        /// <summary>
        /// Builds the print data set for list b_so_bke. The data set holds table "BK" with the list
        /// rows and table "CH" with one header row. If the list has no rows, the user is told there
        /// is no data and nothing is printed.
        /// </summary>
        private void bd3_hoan(string b_kieu_in, int b_so_cot,string b_so_bke)
        {
            se.se_nsd b_se_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dsKH = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            string b_ten_bke = ten_ctu.Text;
            object[] chuoi = new object[] { b_so_bke };
            try
            {
                dsKH = dbsql.Fds_LKE(chuoi, "CPN_BK_HOAN_THANH_1");
                dt = dsKH.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            dt2 = dt.Copy();
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            DataTable dtbke = new DataTable();
            dtbke.TableName = "CH";
            dtbke.Columns.Add("so_bke", typeof(string));
            dtbke.Columns.Add("ten_bke", typeof(string));
            dtbke.Rows.Add();
            // The id is wrapped in asterisks, e.g. "1234" becomes "*1234*".
            dtbke.Rows[0]["so_bke"] = "*" + b_so_bke + "*";
            dtbke.Rows[0]["ten_bke"] = ten_ctu.Text;
            ds.Tables.Add(dtbke);
            // The template name defaults to "bd3_hoan". It is replaced by the ten_bc returned for
            // "BKE_TRA_HDON" when that lookup succeeds, and any failure keeps the default.
            string b_ten_bc = "bd3_hoan";
            try
            {
                DataTable dtkq = dbsql.Fdt_LKE("BKE_TRA_HDON", "PBP_KIEU_BC");
                b_ten_bc = dtkq.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string b_duong_dan = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float lenh_cach_tren = 0;
                    float lenh_cach_trai = 0;
                    // Top and left offsets for the Excel template are parsed from the session
                    // fields ten_db and ten_dbo. If either parse fails, the offsets that are not
                    // yet set stay at 0.
                    try
                    {
                        lenh_cach_tren = float.Parse(b_se_nsd.ten_db);
                        lenh_cach_trai = float.Parse(b_se_nsd.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds, b_ten_bc + ".xml", "output/", ref b_duong_dan, b_se_nsd.ten_sv, lenh_cach_tren, lenh_cach_trai, 0, 0);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);                   
                }
            }
            else
            {
                // Any kind other than "E" opens the report viewer with the .rpt template of the
                // same name instead of writing an Excel file.
                QuameFen.BC_KT Frm1 = new QuameFen.BC_KT(ds, b_ten_bc + ".rpt", "");
                Frm1.Show();
            }
        }

        private void dr_hoan_SelectionChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Passes the grid's rows through bang.P_DON on column "chon" and rebinds the result.
        /// </summary>
        private void btnchon_Click_1(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt, "chon");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Passes the grid's rows through bang.P_BO_HANG with column "chon" and value "X", then
        /// rebinds the result.
        /// </summary>
        private void btn_bo_Click_1(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "chon", "X");
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
    }
}
