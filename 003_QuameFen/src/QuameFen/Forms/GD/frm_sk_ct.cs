/*
 * Edits the package rows of one shipment in gr_sk and works out each row's weights and the
 * shipment totals. A constructor loads the rows for the shipment id from the session table
 * Cthuvien.se.b_dt_sk, or from the database when that table has none. Load then opens the columns
 * for editing and seeds a first row if the grid is empty. Each cell activation runs P_TINH_KLQD on
 * the active row and then P_TONG, and Enter moves across the input columns, adding a row at the
 * end. button1 writes the grid rows back into the session table under this so_id and closes the
 * window.
 */
using System;
using Cthuvien;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace QuameFen.Forms.GD
{
    public partial class frm_sk_ct : Cthuvien.fnhap
    {
        string b_ngay_ht;

        /// <summary>
        /// b_ma_kh and b_bp are set only by the three-argument constructor and are passed to
        /// P_TINH_KLQD, where they choose the volume formula.
        /// </summary>
        string b_ma_kh, b_ma_dtac, b_so_hieu, b_bp;

        /// <summary>
        /// The shipment id: it selects rows in the session table, picks the rows to load from the
        /// database, and is written into the so_id cell of each seeded row.
        /// </summary>
        public string b_so_id;

        /// <summary>
        /// Returned by P_TRA; nothing in this class changes it from "0".
        /// </summary>
        string id = "0";

        System.Data.DataTable b_cod = null, b_kh = null, b_dtac = null;


        /// <summary>
        /// Keeps the customer code and bp for the weight formula, then fills the grid: session rows
        /// for this so_id win, otherwise the stored procedure named below is queried.
        /// </summary>
        public frm_sk_ct(string so_id, string ma_kh, string bp)
        {
            InitializeComponent();

            b_so_id = so_id;
            b_ma_kh = ma_kh;
            b_bp = bp;

            so_kien.Text = "1";
            kluong_qd.Text = "0";

            System.Data.DataTable dt_me = null;
            int vt = -1;
            try
            {
                // A lookup failure, such as a session table that does not exist yet, is swallowed
                // and leaves vt at -1, so the database branch runs.
                vt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", b_so_id);
            }
            catch { }
            if (vt >= 0)
            {
                dt_me = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", b_so_id);
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_me);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // Only ids above 100000 go to the database; an so_id that is not a number makes
                // double.Parse throw out of the constructor.
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] p_sotham_so = new object[] { b_so_id };
                    dt_me = Cthuvien.dbsql.Fdt_LKE(p_sotham_so, "CPN_SK_XEM_2_1");
                    Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_me);
                    gr_sk.DataSource = ultraDataSource1;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Same loading path as the other constructor, but with a different stored procedure;
        /// b_ma_kh and b_bp stay empty, so P_TINH_KLQD uses the "N" formula.
        /// </summary>
        public frm_sk_ct(string so_id)
        {
            InitializeComponent();

            b_so_id = so_id;
            b_ma_kh = "";
            b_bp = "";

            so_kien.Text = "1";
            kluong_qd.Text = "0";

            System.Data.DataTable dt_me = null;
            int vt = -1;
            try
            {
                vt = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", b_so_id);
            }
            catch { }
            if (vt >= 0)
            {
                dt_me = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk, "so_id", b_so_id);
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_me);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] p_sotham_so = new object[] { b_so_id };
                        dt_me = Cthuvien.dbsql.Fdt_LKE(p_sotham_so, "CPN_SK_XEM_1");
                        Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_me);
                        gr_sk.DataSource = ultraDataSource1;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Runs from Load, after the constructor has bound any rows.
        /// </summary>
        void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();

            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            // This loop also opens stt, which the designer disables; the next four lines then lock
            // the computed columns again.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            gr.DisplayLayout.Bands[0].Columns["kluong_tt"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["kluong_tong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["kluong_tinh_tong"].CellActivation = Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["kluong_tt_tong"].CellActivation = Activation.Disabled;

            // With no loaded rows, two empty rows are added, and only the first is given defaults:
            // count 1, all weights 0, and this so_id.
            if (ultraDataSource1.Rows.Count == 0)
            {
                ultraDataSource1.Rows.Add(); ultraDataSource1.Rows.Add();
                gr.Rows[0].Activate();

                gr.ActiveRow.Cells["stt"].Value = "1";
                gr.ActiveRow.Cells["dai"].Value = "0";
                gr.ActiveRow.Cells["rong"].Value = "0";
                gr.ActiveRow.Cells["cao"].Value = "0";
                gr.ActiveRow.Cells["kluong"].Value = "0";
                gr.ActiveRow.Cells["kluong_tinh"].Value = "0";
                gr.ActiveRow.Cells["kluong_tt"].Value = "0";
                gr.ActiveRow.Cells["kluong_tong"].Value = "0";
                gr.ActiveRow.Cells["kluong_tinh_tong"].Value = "0";
                gr.ActiveRow.Cells["kluong_tt_tong"].Value = "0";
                gr.ActiveRow.Cells["so_luong"].Value = "1";
                gr.ActiveRow.Cells["so_id"].Value = b_so_id;
            }

            try
            {
                gr.PerformAction(UltraGridAction.EnterEditMode);
                gr.Rows[0].Cells["stt"].Activate();
            }
            catch { }
        }

        private void btnNhap_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CHUYEN_HANG()
        { }

        void P_LKE()
        {
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void hinhthuc_c_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnIn_Click(object sender, EventArgs e)
        {
        }

        private void so_Leave(object sender, EventArgs e)
        {
        }

        public string P_TRA
        {
            get { return id; }
        }

        private void gui_cod_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void hinhthuc_n_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scans the columns after the active one, up to index b_so_cot (exclusive), and activates
        /// the first one that is editable and visible. Setting i = b_so_cot ends the loop at that
        /// first match. With 8, the scan stops after mo_ta, which is index 7 in the designer's
        /// column order, so Enter in mo_ta always goes to xuong_dong.
        /// </summary>
        void next_cell(Infragistics.Win.UltraWinGrid.UltraGrid gr, int b_so_cot)
        {
            string b_active_key = gr.ActiveCell.Column.Key; int b_active_index = gr.ActiveCell.Column.Index;
            int b_nhay = 0;
            for (int i = b_active_index + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden)
                    {
                        gr.ActiveRow.Cells[i].Activate(); gr.PerformAction(UltraGridAction.EnterEditMode); i = b_so_cot;
                        b_nhay = 1;
                    }
                }
            }

            if (b_nhay == 0) xuong_dong(gr);
        }

        /// <summary>
        /// Moves down one row, or adds a row when the active row is the last. It then writes
        /// default values into that row, whether the row is new or already existed.
        /// </summary>
        void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;

            int b_row = 0;
            try
            {
                // If no cell is active, b_row stays 0 and row 1 is the target.
                b_row = gr.ActiveCell.Row.Index;
            }
            catch { }
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.BelowCell);
            }
            else if (!gr.ActiveRow.HasNextSibling())
            {
                ultraDataSource1.Rows.Add();
            }

            gr.Rows[b_row + 1].Activate();
            gr.ActiveRow.Cells["dai"].Activate();
            gr.ActiveRow.Cells["dai"].Value = "0";
            gr.ActiveRow.Cells["rong"].Value = "0";
            gr.ActiveRow.Cells["cao"].Value = "0";
            gr.ActiveRow.Cells["kluong"].Value = "0";
            gr.ActiveRow.Cells["kluong_tinh"].Value = "0";
            gr.ActiveRow.Cells["kluong_tt"].Value = "0";
            gr.ActiveRow.Cells["kluong_tong"].Value = "0";
            gr.ActiveRow.Cells["kluong_tinh_tong"].Value = "0";
            gr.ActiveRow.Cells["kluong_tt_tong"].Value = "0";
            gr.ActiveRow.Cells["so_luong"].Value = "1";
            gr.ActiveRow.Cells["so_id"].Value = b_so_id;

            // Renumbers stt across gr_sk after the row change.
            Cthuvien.grid2.P_DAT_STT(gr_sk);

            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Recalculating on every cell activation means a row's weights and the totals update as
        /// soon as the user moves to another cell.
        /// </summary>
        private void gr_sk_AfterCellActivate(object sender, EventArgs e)
        {
            P_TINH_KLQD(b_bp, b_ma_kh);

            string b_active_key = "";
            try { b_active_key = gr_sk.ActiveCell.Column.Key; }
            catch { }

            P_TONG();
        }

        private void frmCOD_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Appending a space always changes the owner's ret_ma_kh text, which raises that
                // control's TextChanged. A missing owner or control is ignored.
                this.Owner.Controls["ret_ma_kh"].Text += " ";
            }
            catch { }
        }

        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string b_active_key = "";
            try { b_active_key = gr_sk.ActiveCell.Column.Key; }
            catch { }


            // Only Enter is handled, and only in these eight columns; in any other column Enter
            // does nothing here.
            if (e.KeyCode == Keys.Return)
            {
                switch (b_active_key)
                {
                    case "stt": next_cell(gr_sk, 8); break;
                    case "dai": next_cell(gr_sk, 8); break;
                    case "rong": next_cell(gr_sk, 8); break;
                    case "cao": next_cell(gr_sk, 8); break;
                    case "kluong": next_cell(gr_sk, 8); break;
                    case "kluong_tinh": next_cell(gr_sk, 8); break;
                    case "so_luong": next_cell(gr_sk, 8); break;
                    case "mo_ta": next_cell(gr_sk, 8); break;
                }
            }
        }

        /// <summary>
        /// Row totals are the per-piece values times so_luong. For example, a chargeable weight of
        /// 12 with count 3 gives kluong_tt_tong 36. If any cell fails to parse, the active row's
        /// totals are left as they were, but the sums below still run.
        /// </summary>
        void P_TONG()
        {
            double gt_kien = 1, gt_kl_qd = 0, gt_kl_tinh = 0, gt_kl_tt = 0;
            try
            {
                gt_kien = double.Parse(gr_sk.ActiveRow.Cells["so_luong"].Text.Trim().ToString());
                gt_kl_qd = double.Parse(gr_sk.ActiveRow.Cells["kluong"].Text.Trim().ToString());
                gt_kl_tinh = double.Parse(gr_sk.ActiveRow.Cells["kluong_tinh"].Text.Trim().ToString());
                gt_kl_tt = double.Parse(gr_sk.ActiveRow.Cells["kluong_tt"].Text.Trim().ToString());

                gr_sk.ActiveRow.Cells["kluong_tong"].Value = gt_kl_qd * gt_kien;
                gr_sk.ActiveRow.Cells["kluong_tinh_tong"].Value = gt_kl_tinh * gt_kien;
                gr_sk.ActiveRow.Cells["kluong_tt_tong"].Value = gt_kl_tt * gt_kien;
            }
            catch { }

            System.Data.DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_sk);
            // On an empty grid the boxes show the starting values: count 1, weights 0.
            if (dt.Rows.Count > 0)
            {
                gt_kien = Cthuvien.bang.Fn_TIM_TONG(dt, "so_luong");
                gt_kl_qd = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong_tong");
                gt_kl_tinh = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong_tinh_tong");
                gt_kl_tt = Cthuvien.bang.Fn_TIM_TONG(dt, "kluong_tt_tong");
            }

            // The format rounds to whole numbers with digit grouping; for example, 1234.6 shows as
            // 1,235 under a culture that groups with commas.
            so_kien.Text = string.Format("{0:0,0}", gt_kien);
            kluong_qd.Text = string.Format("{0:0,0}", gt_kl_qd);
            kl_tinh.Text = string.Format("{0:0,0}", gt_kl_tinh);
            kl_tt.Text = string.Format("{0:0,0}", gt_kl_tt);
        }

        /// <summary>
        /// Computes the active row's volume weight from whole-number dimensions, then sets the
        /// chargeable weight to the larger of volume and actual weight. On a tie, the actual weight
        /// is used. Any parse error leaves the row unchanged.
        /// </summary>
        void P_TINH_KLQD(string b_bp, string b_ma_kh)
        {
            try
            {
                int dai = int.Parse(gr_sk.ActiveRow.Cells["dai"].Text.Trim().ToString());
                int rong = int.Parse(gr_sk.ActiveRow.Cells["rong"].Text.Trim().ToString());
                int cao = int.Parse(gr_sk.ActiveRow.Cells["cao"].Text.Trim().ToString());
                double kluong = 0;
                if (b_bp == "") b_bp = "N";
                // Integer arithmetic truncates: 30×20×10 = 6000, /6 gives 1000; 10×10×10 = 1000,
                // /6 gives 166.
                if (b_bp == "N") kluong = dai * rong * cao / 6;
                // With "T", 30×20×10 = 6000 × 0.3 gives 1800. Any other b_bp value leaves kluong
                // at 0.
                if (b_bp == "T") kluong = dai * rong * cao * (0.3);

                // This customer code gets the "T" formula whatever b_bp is.
                if (b_ma_kh == "HNHAFELE" ) kluong = dai * rong * cao * (0.3);

                gr_sk.ActiveRow.Cells["kluong"].Value = kluong;

                double kl_tinh = double.Parse(gr_sk.ActiveRow.Cells["kluong_tinh"].Text.Trim().ToString());
                if (kluong > kl_tinh)
                {
                    gr_sk.ActiveRow.Cells["kluong_tt"].Value = kluong;
                }
                else
                {
                    gr_sk.ActiveRow.Cells["kluong_tt"].Value = kl_tinh;
                }
            }
            catch { }
        }

        private void frm_sk_Load(object sender, EventArgs e)
        {
            gr_nhap(gr_sk);
        }

        /// <summary>
        /// Builds a table from these grid columns and calls P_BO_HANG on so_luong, first with an
        /// empty value and then with "0". Next it calls P_BO_HANG on the session table for this
        /// so_id, and P_THEM_HANG adds the grid rows. If either session call throws, the session
        /// table is replaced by a copy of the grid rows.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt_chitiet = Cthuvien.grid2.Fdt_GRID_BANG(gr_sk, new string[] { "stt", "dai", "rong", "cao", "kluong", "kluong_tinh", "kluong_tt", "so_luong", "mo_ta", "so_id", "kluong_tong", "kluong_tinh_tong", "kluong_tt_tong" });

            Cthuvien.bang.P_BO_HANG(ref dt_chitiet, "so_luong", "");
            Cthuvien.bang.P_BO_HANG(ref dt_chitiet, "so_luong", "0");

            try
            {
                Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", b_so_id);
                Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, dt_chitiet);
            }
            catch
            {
                Cthuvien.se.b_dt_sk = dt_chitiet.Copy();
            }

            Close();
        }
    }
}
