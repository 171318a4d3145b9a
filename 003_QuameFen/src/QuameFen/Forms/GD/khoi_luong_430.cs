/*
 * Edits the list of pieces for one shipment id in an UltraGrid bound to ultraDataSource1. The
 * constructor fills the grid from rows of se.b_dt_sk whose so_id matches, or otherwise from the
 * CPN_SK_XEM_430 procedure. Load then binds the product dropdown and seeds empty rows through
 * gr_nhap. Enter and cell updates drive a keyboard flow: a product name pulls in dimensions,
 * dimensions give kluong through P_TINH_KLQD, totals go to so_kien and kluong_qd, and next_cell
 * walks to the next editable visible column or, through xuong_dong, to a fresh row. button1 writes
 * the grid rows back into se.b_dt_sk and closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class khoi_luong_430: Cthuvien.fnhap
    {
        public string b_so_id;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sk;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox so_kien;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox kluong_qd;
        private System.Windows.Forms.Button button1;
        private DR_nhapW dr_spham;

        /// <summary>
        /// Assigned only here, so P_TRA always returns "0".
        /// </summary>
        private string id = "0";
        /// <summary>
        /// next_cell scans only column indexes below this value, so with 10 the so_id column (index
        /// 10) is never reached, and Enter on ghi_chu (index 9) finds nothing and starts a new row.
        /// </summary>
        public int btong_cot = 10;      //phụ thuộc cột nhập liệu
        /// <summary>
        /// P_TINH_KLQD divides the volume by 4000 for "N" and multiplies it by 0.3 for "T"; no
        /// method here assigns this field after its declaration.
        /// </summary>
        private string b_bp = "N";      //N: noi ban, T: tinh
        private System.ComponentModel.IContainer components = null;

        public khoi_luong_430(string so_id)
        {
            InitializeComponent();
            b_so_id = so_id;
            so_kien.Text = "1";
            kluong_qd.Text = "0";
            DataTable dt = null;
            int n = -1;
            // Any exception leaves n at -1, so the database branch below is tried instead.
            try
            {
                n = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
            }
            catch { }
            if (n >= 0)
            {
                // The matching session rows are shown, but so_kien and kluong_qd keep their
                // defaults of "1" and "0" on this path.
                dt = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // Only ids above 100000 are queried; for "100000" the grid stays empty, and
                // gr_nhap seeds blank rows on Load.
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] lke = { b_so_id };
                        dt = dbsql.Fdt_LKE(lke, "CPN_SK_XEM_430");
                        bang.bang_ultra(ref ultraDataSource1, dt);
                        gr_sk.DataSource = ultraDataSource1;
                        // so_kien gets the summed so_luong, while kluong_qd stays "0"; any failure
                        // here leaves the grid empty.
                        double n_tong = bang.Fn_TIM_TONG(dt, "so_luong");
                        so_kien.Text = n_tong.ToString();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Opens the grid for input and, when it has no rows, creates a starting row with default
        /// values so that typing can begin at once.
        /// </summary>
        private void gr_nhap(UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();
            se.se_nsd r0_nsd = se.Fse_KTRA();

            // Unlocks every column, including stt, which the designer marks Disabled, and the
            // hidden ones; this is why next_cell also checks Hidden.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }

            if (ultraDataSource1.Rows.Count == 0)
            {
                // Two rows are added, but only the first is filled with defaults.
                ultraDataSource1.Rows.Add();
                ultraDataSource1.Rows.Add();
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["stt"].Value = "1";
                gr.ActiveRow.Cells["dai"].Value = "0";
                gr.ActiveRow.Cells["rong"].Value = "0";
                gr.ActiveRow.Cells["cao"].Value = "0";
                gr.ActiveRow.Cells["kluong"].Value = "0";
                gr.ActiveRow.Cells["so_luong"].Value = "1";
                gr.ActiveRow.Cells["chung_loai"].Value = "";
                gr.ActiveRow.Cells["ghi_chu"].Value = "";
                gr.ActiveRow.Cells["so_id"].Value = b_so_id;
            }
            try
            {
                // A failure while entering edit mode is swallowed, so Load still completes.
                gr.PerformAction(UltraGridAction.EnterEditMode);
                gr.Rows[0].Cells["stt"].Activate();
            }
            catch { }
        }

        private void btnNhap_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void CHUYEN_HANG()              //chuyển hàng, nhập hàng chưa sử dụng
        {
        }

        private void P_LKE()
        {
        }

        private void btnThoat_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void hinhthuc_c_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }
       
        private void btnIn_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void so_Leave(System.Object sender, System.EventArgs e)
        {
        }

        

        public string P_TRA
        {
            get
            {
                return id;
            }
        }
        private void gui_cod_CheckedChanged(System.Object sender, System.EventArgs e)
        {
          
        }
        private void hinhthuc_n_CheckedChanged(System.Object sender, System.EventArgs e)
        {

        }
        //---------------------------------táº cá»™t trong grid-------------------------------
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            // Scans the columns to the right of the active one for the first column that is
            // editable and visible. For example, from cao (6) it stops at kluong (7), and from
            // chung_loai (3) it skips nothing and lands on dai (4).
            string s_key = gr.ActiveCell.Column.Key;
            int n_cur = gr.ActiveCell.Column.Index;
            int n_pos = 0;

            for (int j = n_cur + 1; j < b_so_cot; j++)
            {
                try
                {
                    if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                    {
                        if (gr.DisplayLayout.Bands[0].Columns[j].Hidden == false)
                        {
                            gr.ActiveRow.Cells[j].Activate();
                            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                            // Setting j to the limit ends the loop after the first match; n_pos
                            // records that a cell was found.
                            j = b_so_cot;
                            n_pos = 1;
                        }
                    }
                }
                catch (Exception ex) { };
            }
            // When no later column qualifies, input moves down a row.
            if (n_pos == 0) xuong_dong(gr);
        }
        ////------------gr_sk-------gr_sk------------------gr_sk------------------
        private void gr_sk_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            string s_col = "";
            try
            {
                // Uses the active cell rather than e.Cell; with no active cell s_col stays "" and
                // no case runs.
                s_col = gr_sk.ActiveCell.Column.Key;
            }
            catch { }
                switch (s_col)
            {
                // Running totals are recomputed over the whole grid, not just the changed row.
                case "kluong":
                    DataTable dt_sk = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(dt_sk, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(dt_sk, "kluong").ToString();
                    next_cell(gr_sk, btong_cot);
                    break;
                case "so_luong":
                    DataTable dt_sk2 = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(dt_sk2, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(dt_sk2, "kluong").ToString();
                    next_cell(gr_sk, btong_cot);
                    break;
            }
        }
        /// <summary>
        /// Moves input to the row below the active cell, adding a row at the end when there is
        /// none. It then resets that row's dimensions, weight, quantity, notes and so_id before
        /// editing starts on ten.
        /// </summary>
        private void xuong_dong(UltraGrid gr)       //xuá»‘ng dÃ²ng.
        {            
            gr.DataSource = ultraDataSource1;
            int nn = 0;
            try
            {
                // Falls back to row 0 when there is no active cell.
                nn = gr.ActiveCell.Row.Index;
            }
            catch { }
            if (gr.ActiveRow.HasNextSibling()) { gr.PerformAction(UltraGridAction.BelowCell); }
            else if (gr.ActiveRow.HasNextSibling() == false) { ultraDataSource1.Rows.Add(); }
            // The row at nn+1 gets the defaults whether it already existed or was just added.
            gr.Rows[nn+1].Activate();
            gr.ActiveRow.Cells["ten"].Activate();
            gr.ActiveRow.Cells["dai"].Value = "0";
            gr.ActiveRow.Cells["rong"].Value = "0";
            gr.ActiveRow.Cells["cao"].Value = "0";
            gr.ActiveRow.Cells["kluong"].Value = "0";
            gr.ActiveRow.Cells["so_luong"].Value = "1";
            gr.ActiveRow.Cells["so_id"].Value = this.b_so_id;
            gr.ActiveRow.Cells["chung_loai"].Value = "";
            gr.ActiveRow.Cells["ghi_chu"].Value = "";
            grid2.P_DAT_STT(gr_sk);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void frmCOD_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Changing the text raises TextChanged on the owner's ret_ma_kh control; a missing
                // owner or control ends in the swallowed exception.
                this.Owner.Controls["ret_ma_kh"].Text = this.Owner.Controls["ret_ma_kh"].Text + " ";
            }
            catch { }
        }

        /// <summary>
        /// Only Enter acts. Dimension columns recalculate kluong, ten looks up the product, and the
        /// remaining listed columns just advance; ma_hang is not listed.
        /// </summary>
        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string s_col = "";
            try
            {
                s_col =  gr_sk.ActiveCell.Column.Key;
            }
            catch { }
            if (e.KeyCode == Keys.Enter)
            {
                switch (s_col)
                {
                    case "ghi_chu":
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "stt":
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "dai":
                        P_TINH_KLQD(b_bp, "");
                        break;
                    case "rong":
                        P_TINH_KLQD(b_bp, "");
                        break;
                    case "cao":
                        P_TINH_KLQD(b_bp, "");
                        break;
                    case "kluong":
                        DataTable dt_sk = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(dt_sk, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(dt_sk, "kluong").ToString();
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "so_luong":
                        DataTable dt_sk2 = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(dt_sk2, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(dt_sk2, "kluong").ToString();
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "chung_loai":
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "ten":
                        P_get_spham_ctiet();
                        break;
                }
            }
        }

        /// <summary>
        /// Looks up the typed product name through CPN_SPHAM_CTIET_XEM_TEN and copies the first
        /// result's dimensions, phan_loai and ma into the active row, then recalculates its weight.
        /// </summary>
        private void P_get_spham_ctiet()
        {
            se.se_nsd r0_nsd = se.Fse_KTRA();
            string b_spham = gr_sk.ActiveRow.Cells["ten"].Text.ToString().Trim();
            object[] lke = { b_spham };
            DataTable dt = dbsql.Fdt_LKE(lke, "CPN_SPHAM_CTIET_XEM_TEN");
            float n_dai= float.Parse(gr_sk.ActiveRow.Cells["dai"].Text.Trim().ToString());
            // With no match the row is left as typed and input only moves on.
            if (dt.Rows.Count > 0)
            {
                gr_sk.ActiveRow.Cells["dai"].Value = dt.Rows[0]["dai"];
                gr_sk.ActiveRow.Cells["rong"].Value = dt.Rows[0]["rong"];
                gr_sk.ActiveRow.Cells["cao"].Value = dt.Rows[0]["cao"];
                gr_sk.ActiveRow.Cells["chung_loai"].Value = dt.Rows[0]["phan_loai"];
                gr_sk.ActiveRow.Cells["ma_hang"].Value = dt.Rows[0]["ma"];
                P_TINH_KLQD(b_bp, "");

            }
            // After a match, P_TINH_KLQD has already moved once, so this moves on again from the
            // cell it reached.
            next_cell(gr_sk, btong_cot);
        }

        /// <summary>
        /// Computes the converted weight of the active row from its three dimension cells and
        /// refreshes both totals. b_ma_kh is not read.
        /// </summary>
        private void P_TINH_KLQD(string b_bp, string b_ma_kh)
        {
            try
            {
                // The cells are parsed as integers; text that fails to parse lands in the catch
                // and leaves kluong unchanged.
                double n_cao = int.Parse(gr_sk.ActiveRow.Cells["dai"].Text.Trim().ToString());
                double n_dai = int.Parse(gr_sk.ActiveRow.Cells["rong"].Text.Trim().ToString());
                double n_rong = int.Parse(gr_sk.ActiveRow.Cells["cao"].Text.Trim().ToString());
                double kluong = 0;
                // An empty mode defaults to "N".
                if (b_bp == "") b_bp = "N";
                // If any dimension is zero or negative, kluong and the totals are left as they
                // were.
                if (n_dai > 0 && n_rong > 0 && n_cao > 0)
                {
                    se.se_nsd r0_nsd = se.Fse_KTRA();
                    // For example, 40 × 30 × 20 = 24000, and 24000 / 4000 gives 6; 30 × 30 × 30
                    // gives 6.75, which rounds to 7.
                    if (b_bp == "N") kluong = Math.Round(n_dai * n_rong * n_cao / 4000, 0);
                    // For example, 1 × 2 × 3 × 0.3 gives 1.8, which the rounding below keeps.
                    if (b_bp == "T") kluong = n_dai * n_rong * n_cao * 0.3;
                    gr_sk.ActiveRow.Cells["kluong"].Value = Math.Round(kluong,1);

                    DataTable dt_sk = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(dt_sk, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(dt_sk, "kluong").ToString();
                }
            }
            catch (Exception ex) { };
            // Runs even after a parse failure, so Enter always advances.
            next_cell(gr_sk, btong_cot);
        }

        /// <summary>
        /// Binds the product list to dr_spham, which the designer sets as the editor of the ten
        /// column, and then prepares the grid.
        /// </summary>
        private void khoi_luong_430_Load(object sender, EventArgs e)
        {
            DataTable dtCombo = dbsql.Fdt_LKE("CPN_SPHAM_LKE");
            bang.P_BO_COT(ref dtCombo, new string[] { "ma" });
            dr_spham.DataSource = dtCombo;
            dr_spham.DisplayMember = "ten";
            // Display and value are both ten, so the cell stores the product name that
            // P_get_spham_ctiet later looks up.
            dr_spham.ValueMember = "ten";
            dr_spham.DisplayLayout.Bands[0].Columns["ten"].Width = 250;

            this.gr_nhap(gr_sk);
        }

        /// <summary>
        /// Copies the grid rows into se.b_dt_sk under this b_so_id and closes the dialog.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Only these columns, in this order, are taken from the grid.
            DataTable dt_sk = grid2.Fdt_GRID_BANG(gr_sk, new string[] { "stt", "ma_hang", "ten", "chung_loai", "dai", "rong", "cao", "kluong", "so_luong", "ghi_chu", "so_id" });
            // Applied to so_luong with the values "" and "0" before anything is merged.
            bang.P_BO_HANG(ref dt_sk, "so_luong", "");
            bang.P_BO_HANG(ref dt_sk, "so_luong", "0");
            try
            {
                // Applied to se.b_dt_sk with this b_so_id, the same key the constructor filters
                // on, before the new rows are added.
                bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                bang.P_THEM_HANG(ref se.b_dt_sk, dt_sk);
            }
            catch
            {
                // On any failure the table is replaced by a copy of only this dialog's rows.
                se.b_dt_sk = dt_sk.Copy();
            }
            this.Close();
        }

        private void gr_sk_AfterCellActivate(object sender, EventArgs e)
        {
        }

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
