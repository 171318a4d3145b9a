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

        System.Data.DataTable b_cod = null, b_kh = null, b_dtac = null;


        /// <summary>
        /// Keeps the customer code and bp for the weight formula, then fills the grid: session rows
        /// for this so_id win, otherwise the stored procedure named below is queried.
        /// </summary>

        /// <summary>
        /// Same loading path as the other constructor, but with a different stored procedure;
        /// b_ma_kh and b_bp stay empty, so P_TINH_KLQD uses the "N" formula.
        /// </summary>

        /// <summary>
        /// Runs from Load, after the constructor has bound any rows.
        /// </summary>

        private void btnNhap_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CHUYEN_HANG()
        { }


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

        /// <summary>
        /// Computes the active row's volume weight from whole-number dimensions, then sets the
        /// chargeable weight to the larger of volume and actual weight. On a tie, the actual weight
        /// is used. Any parse error leaves the row unchanged.
        /// </summary>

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
