/*
 * Keeps two read-only totals under the piece grid in step with the rows being entered. When a cell
 * in the "kluong" or "so_luong" column is updated, or Enter is pressed in one, the grid is copied
 * into a DataTable, and the values that bang.Fn_TIM_TONG returns for those two columns are written
 * into so_kien and kluong_qd. Enter in the other listed columns only calls next_cell. On closing,
 * the owner form's "ret_ma_kh" text is touched.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class frm_sk : fnhap
    {


















        //-------

        private void gr_sk_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The key comes from the active cell, not from e.Cell. If no cell is active, the
            // exception is swallowed, b_key stays "", and the switch does nothing.
            string b_key = "";
            try
            {
                b_key = gr_sk.ActiveCell.Column.Key;
            }
            catch
            {
            }

            // Both totals are recomputed from the whole grid whichever of the two columns changed,
            // so each total stays consistent with every row, not just the edited one.
            switch (b_key)
            {
                case "kluong":
                    DataTable b_trv = grid2.Fdt_GRID_BANG(gr_sk);
                    double b_so_kien = bang.Fn_TIM_TONG(b_trv, "so_luong");
                    double b_kluong_qd = bang.Fn_TIM_TONG(b_trv, "kluong");
                    so_kien.Text = b_so_kien.ToString();
                    kluong_qd.Text = b_kluong_qd.ToString();
                    // Movement after an edit runs through next_cell, just as it does for Enter in
                    // gr_sk_KeyDown.
                    next_cell(gr_sk, 7);
                    break;

                case "so_luong":
                    DataTable b_trv_sl = grid2.Fdt_GRID_BANG(gr_sk);
                    double b_so_kien_sl = bang.Fn_TIM_TONG(b_trv_sl, "so_luong");
                    double b_kluong_qd_sl = bang.Fn_TIM_TONG(b_trv_sl, "kluong");
                    so_kien.Text = b_so_kien_sl.ToString();
                    kluong_qd.Text = b_kluong_qd_sl.ToString();
                    next_cell(gr_sk, 7);
                    break;
                default:
                    break;
            }
        }

        private void frmCOD_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Appending a space always changes the owner control's Text, so its TextChanged
                // event fires. If there is no owner or no such control, the exception is ignored
                // and the form still closes.
                this.Owner.Controls["ret_ma_kh"].Text = this.Owner.Controls["ret_ma_kh"].Text + " ";
            }
            catch
            {
            }
        }

        //--------
        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string b_key = "";
            try
            {
                b_key = gr_sk.ActiveCell.Column.Key;
            }
            catch
            {
            }

            // Only Enter is handled. Cells in "so_id" and any other unlisted column fall to
            // default and are left alone.
            if (e.KeyCode == Keys.Return)
            {
                switch (b_key)
                {
                    case "mo_ta":
                        next_cell(gr_sk, 7);
                        break;
                    case "stt":
                        next_cell(gr_sk, 7);
                        break;
                    case "dai":
                        next_cell(gr_sk, 7);
                        break;
                    case "rong":
                        next_cell(gr_sk, 7);
                        break;
                    case "cao":
                        next_cell(gr_sk, 7);
                        break;
                    // These two cases repeat the recalculation in gr_sk_AfterCellUpdate, so
                    // pressing Enter refreshes the totals even when the cell value did not change.
                    case "kluong":
                        DataTable b_trv = grid2.Fdt_GRID_BANG(gr_sk);
                        double b_so_kien = bang.Fn_TIM_TONG(b_trv, "so_luong");
                        double b_kluong_qd = bang.Fn_TIM_TONG(b_trv, "kluong");
                        so_kien.Text = b_so_kien.ToString();
                        kluong_qd.Text = b_kluong_qd.ToString();
                        next_cell(gr_sk, 7);
                        break;
                    case "so_luong":
                        DataTable b_trv_sl = grid2.Fdt_GRID_BANG(gr_sk);
                        double b_so_kien_sl = bang.Fn_TIM_TONG(b_trv_sl, "so_luong");
                        double b_kluong_qd_sl = bang.Fn_TIM_TONG(b_trv_sl, "kluong");
                        so_kien.Text = b_so_kien_sl.ToString();
                        kluong_qd.Text = b_kluong_qd_sl.ToString();
                        next_cell(gr_sk, 7);
                        break;
                    default:
                        break;
                }
            }
        }



	}
}
