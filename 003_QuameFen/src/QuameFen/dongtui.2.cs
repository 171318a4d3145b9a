using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen
{
    public partial class dongtui
    {
        /// <summary>
        /// Returns -1 for text that is not a whole number; callers test -1 before the sign.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int kq;
            try
            {
                kq = int.Parse(b_bien.Trim());
            }
            catch
            {
                kq = -1;
            }
            return kq;
        }

        /// <summary>
        /// The largest whole number in column b_cot, or 0 when the table has none.
        /// </summary>
        private int Fi_TIM_COL_MAX(DataTable dt, string b_cot)
        {
            int max = 0;
            foreach (DataRow r in dt.Rows)
            {
                int n = chuyen_int(r[b_cot].ToString());
                if (n > max) max = n;
            }
            return max;
        }

        private string bang_xml(DataTable dt)
        {
            return Cthuvien.bang.bang_xml(dt);
        }

        /// <summary>
        /// Returns the cursor to column b_cot of the active item row, ready for typing.
        /// </summary>
        private void cot_act(string b_cot)
        {
            gr_bp.ActiveRow.Cells[b_cot].Activate();
            gr_bp.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Opens the active row for editing in place.
        /// </summary>
        private void sua_dong(UltraGrid gr)
        {
            foreach (UltraGridCell cell in gr.ActiveRow.Cells)
                cell.Activation = Activation.AllowEdit;
        }

        /// <summary>
        /// Copies the first detail row into the cells of the active row whose keys match its
        /// columns.
        /// </summary>
        private void bang_grid(UltraGrid gr, DataTable dt)
        {
            UltraGridRow row = gr.ActiveRow;
            foreach (DataColumn c in dt.Columns)
            {
                if (row.Cells.Exists(c.ColumnName))
                    row.Cells[c.ColumnName].Value = dt.Rows[0][c];
            }
        }

        /// <summary>
        /// Moves to a new record: an empty row is added when the active row is the last one, and
        /// the cursor goes to its so_hieu cell. check is cleared for the next row's column search.
        /// </summary>
        private void xuong_dong()
        {
            check = 0;
            int i = gr_bp.ActiveRow == null ? -1 : gr_bp.ActiveRow.Index;
            if (i == gr_bp.Rows.Count - 1)
                ultraDataSource1.Rows.Add();
            gr_bp.ActiveRow = gr_bp.Rows[i + 1];
            cot_act("so_hieu");
        }

        /// <summary>
        /// Empties the active row and returns the cursor to its so_hieu cell.
        /// </summary>
        private void xoa_dong(UltraGrid gr)
        {
            foreach (UltraGridCell cell in gr.ActiveRow.Cells)
                cell.Value = DBNull.Value;
            cot_act("so_hieu");
        }

        /// <summary>
        /// Applies the column check boxes (their Names are gr_bp column keys) to gr_bp.
        /// </summary>
        private void order_column()
        {
            chon_cot(bc_ph, gr_bp);
            chon_cot(kluong, gr_bp);
            chon_cot(khai_gia, gr_bp);
            chon_cot(loai_bp, gr_bp);
            chon_cot(ch_ct, gr_bp);
            chon_cot(ghi_chu, gr_bp);
        }

        /// <summary>
        /// Checks the cell just edited in gr_bp by its column: the item number, the origin office,
        /// the delivery office or the weight. b_loi and move_next are left for chon_bp.
        /// </summary>
        private void cell_update(int b_kieu)
        {
            if (gr_bp.ActiveCell == null) return;
            switch (gr_bp.ActiveCell.Column.Key)
            {
                case "so_hieu": ktra_bp(); break;
                case "bc_goc": ktr_bcuc_goc(); break;
                case "bc_ph": ktr_bcuc_phat(); break;
                case "kluong": ktr_kluong(); break;
            }
        }
    }
}
