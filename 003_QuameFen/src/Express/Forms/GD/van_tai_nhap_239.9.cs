/*
 * Event handlers for a data-entry form: they move focus on Enter, recompute the charge through
 * TINH_CUOC when load or weight inputs change, and keep the gr_billkh grid backed by rows in
 * ultraDataSource3. Grid paste and Enter navigation append rows to that data source so that the
 * grid never runs out of rows. The nut2 button resets the form with P_MOI, runs an import chosen
 * by the customer code in ma_kh, and then calls Get_Data.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : Cthuvien.fnhap
    {
        #region controll_grid
        /// <summary>
        /// Enter recomputes only when trong_tai is neither empty nor "0"; the single &amp;
        /// evaluates both comparisons every time.
        /// </summary>
        private void trong_tai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (trong_tai.Value.ToString() != "" & trong_tai.Value.ToString() != "0")
                {

                    TINH_CUOC();

                }
            }
        }

        private void trong_tai_Leave(object sender, EventArgs e)
        {
            try
            {
                if (trong_tai.Value.ToString() == "" & trong_tai.Value.ToString() == "0")
                {   
                    MessageBox.Show("loi:Chưa nhập tải trọng xe:loi");
                    trong_tai.Focus();
                    return;
                }

                TINH_CUOC();
            }
            catch
            {
                // Any exception from reading trong_tai or from TINH_CUOC lands here, and focus
                // moves on to dr_hang instead of staying on trong_tai.
                MessageBox.Show("loi:Chưa nhập tải trọng xe:loi");
                dr_hang.Focus();
            }
        }

        private void gr_billkh_BeforeMultiCellOperation(object sender, BeforeMultiCellOperationEventArgs e)
        {
            if (e.Operation == MultiCellOperation.Paste)
            {
                int so_row_copy = e.Cells.RowCount;
            }
        }

        private void gr_billkh_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's built-in confirmation prompt, so selected rows are deleted
            // without asking.
            e.DisplayPromptMsg = false;
        }

        private void gr_billkh_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // When there is no active cell, the exception is swallowed by the empty catch.
                // Only the "ma" column goes straight into edit mode on click.
                gr_billkh.ActiveCell.Activate();
                if (gr_billkh.ActiveCell.Column.Key == "ma" )
                {
                    this.gr_billkh.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
            catch
            {
            }
        }

        private void gr_billkh_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Allowing multi-cell operations is what enables the clipboard paste that
            // gr_billkh_Error extends.
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.All;
            e.Layout.Override.CellClickAction = CellClickAction.CellSelect;
        }

        private void gr_billkh_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Recovers from a paste that has more rows than the grid. It reads the pasted row
            // count from the exception text, adds rows, cancels the error and pastes again.
            if (e.MultiCellOperationErrorInfo != null && e.MultiCellOperationErrorInfo.Operation == MultiCellOperation.Paste)
            {
                InvalidOperationException invalidOperationException = e.MultiCellOperationErrorInfo.Exception as InvalidOperationException;
                if (invalidOperationException != null)
                {
                    const string TARGET = "Contents being pasted have more rows than what's available starting from the anchor cell. Paste contents have ";  // note trailing space
                    String message = invalidOperationException.Message;
                    if (message.StartsWith(TARGET))
                    {
                        // For example, a remainder of "12 rows ..." is cut to "12" by the next
                        // steps; int.Parse needs that text to be a whole number.
                        message = message.Substring(TARGET.Length);
                        var index = message.IndexOf(" rows");
                        if (index == -1)
                            return;

                        message = message.Substring(0, index);
                        int xem = ultraDataSource3.Rows.Count;
                        // This is the pasted count minus all rows already in the data source. For
                        // example, 12 pasted rows with 5 existing rows adds 7.
                        int numberOfMissingRows = int.Parse(message) - xem;

                        for (int i = 0; i < numberOfMissingRows; i++)
                        {
                            this.ultraDataSource3.Rows.Add();
                        }

                        // Cancelling hides the grid's error, and the second paste runs now that
                        // the rows exist.
                        e.Cancel = true; 
                        UltraGrid grid = (UltraGrid)sender;
                        grid.PerformAction(UltraGridAction.Paste);
                    }
                }
            }

        }

        private void gr_billkh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Stays 0 if there is no active cell.
                int row_active = 0;
                try
                {
                    row_active = this.gr_billkh.ActiveCell.Row.Index;
                }
                catch
                {

                }
                // On the last row, a data source row is appended first, so that Rows[row_active +
                // 1] exists. For example, if row 3 is last, row 4 is added and then activated.
                if (!this.gr_billkh.ActiveRow.HasNextSibling())
                {
                    this.ultraDataSource3.Rows.Add();
                }
                if (e.KeyCode == Keys.Return )
                {
                    this.gr_billkh.Rows[row_active + 1].Activate();
                }
                this.gr_billkh.ActiveRow.Cells["ma"].Activate();
                this.gr_billkh.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        #endregion
        #region nhap_leave keydown
        private void nd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pthuc.Focus();
            }
        }

        private void giamgia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pthuc_tp.Focus();
            }
        }

        private void chksieuthi_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes only while b_chuyen_hang is 0.
            if (b_chuyen_hang==0)
            {
                TINH_CUOC();
            }
        }

        private void sokm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The condition checks kluong, not the sokm control that raised the event.
                if (kluong.Value.ToString() != "" & kluong.Value.ToString() != "0")
                {
                    TINH_CUOC();
                }
            }
        }
        private void sokm_Leave(object sender, EventArgs e)
        {
            double xem = 0;
            try
            {
                // If kluong cannot be parsed as a double, the catch skips the recompute silently.
                xem = Double.Parse(kluong.Value.ToString());
                if (xem > 0)
                {
                    TINH_CUOC();
                }
            }
            catch
            {

            }
        }

        private void kluong_Leave_1(object sender, EventArgs e)
        {
            // A blank or single-space ma_kh is filled from txtmakh.
            if (ma_kh.Value.ToString() == "" || ma_kh.Value.ToString() == " ")
            {
                ma_kh.Value = txtmakh.Text;
            }
            System.Data.DataTable dttimsk = Cthuvien.se.b_dt_sk;
            if (kluong.Value.ToString() == "0")
            {
                // A kluong of "0" is replaced with what Cthuvien.bang.Fn_TIM_TONG returns for the
                // "kluong" column of Cthuvien.se.b_dt_sk.
                this.kluong.Value = Cthuvien.bang.Fn_TIM_TONG(dttimsk, "kluong");
            }
        }
        #endregion

        private void nut2_Click(object sender, EventArgs e)
        {
            // Sets b_kieunhap to "E" and resets the form with P_MOI before the customer code is
            // read.
            b_kieunhap = "E";
            P_MOI();
            string tt = ma_kh.Text;
            if (tt == "SABECO")
            {
                // The message does not stop the import, which runs next either way.
                if (dr_hang.SelectedValue.ToString() == "") { MessageBox.Show("Vui lòng chọn loại hàng"); }
                nhap_file_BELTALIX();
            }
            else if (tt == "COCACOLA")
            {
            }
            else if (tt == "DHL")
            {
                nhap_file_DRAVARIO();
            }
            // Get_Data runs for every customer code, including codes that match no branch and
            // "COCACOLA", whose branch is empty.
            Get_Data();
        }
    }
}
