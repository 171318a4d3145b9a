/*
 * Lets the user enter the parcel rows of one consignment in a grid and shows the summed piece
 * count and converted weight in two read-only boxes. The constructor loads existing rows from the
 * session table Cthuvien.se.b_dt_sk filtered by so_id, or else from the CPN_SK_XEM query when the
 * id is above 100000. Load then makes every column editable and seeds a starting row if the grid
 * is empty. Enter and cell updates move the cursor through next_cell, which falls through to
 * xuong_dong at the end of a row, and recompute the totals when the active column is kluong or
 * so_luong. The confirm button swaps this consignment's rows in the session table and closes the
 * form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms.GD
{
    public partial class frm_sk : Cthuvien.fnhap
    {
        string b_ngay_ht, b_ma_kh, b_ma_dtac, b_so_hieu;
        /// <summary>
        /// Consignment id: it selects rows from the session table and is written into the hidden
        /// so_id cell of every row this form seeds.
        /// </summary>
        public string b_so_id;
        private string id = "0";
        DataTable b_cod = null, b_kh = null, b_dtac = null;
        public frm_sk(string so_id)
        {
            InitializeComponent();
            b_so_id = so_id;
             
            so_kien.Text = "1";
            kluong_qd.Text = "0";
            DataTable rData = null;
            int n_vi_tri = -1;
            // Any failure in the lookup leaves n_vi_tri at -1, so the code falls through to the
            // database branch.
            try
            {
                n_vi_tri = Cthuvien.bang.Fi_TIM_ROW(Cthuvien.se.b_dt_sk, "so_id", b_so_id);
            }
            catch
            {

            }    
            if (n_vi_tri >= 0)
            {
                rData = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_sk,"so_id", b_so_id);
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, rData);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // The database is only queried for ids above 100000; for smaller ids the grid
                // starts empty and gr_nhap seeds it.
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] b_tso = new object[] { b_so_id };
                        rData = Cthuvien.dbsql.Fdt_LKE(b_tso, "CPN_SK_XEM");
                        Cthuvien.bang.bang_ultra(ref ultraDataSource1, rData);
                        gr_sk.DataSource = ultraDataSource1;
                        // Only the piece total is filled on this path; kluong_qd keeps its
                        // starting "0".
                        double b_tong = Cthuvien.bang.Fn_TIM_TONG(rData, "so_luong");
                        so_kien.Text = b_tong.ToString();
                    }
                    catch
                    {
 
                    }
                }
            }
        }

        private void gr_nhap(UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();
            Cthuvien.se.se_nsd b_nsd = Cthuvien.se.Fse_KTRA();
            // Sets every column to AllowEdit, which overrides the Disabled activation the designer
            // gives stt.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }

            // With no rows, two rows are added and only the first is given defaults: one piece of
            // zero size and weight, tagged with b_so_id.
            if (ultraDataSource1.Rows.Count == 0)
            {
                ultraDataSource1.Rows.Add();
                ultraDataSource1.Rows.Add();
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["stt"].Value = 1.ToString();
                gr.ActiveRow.Cells["dai"].Value = 0.ToString();
                gr.ActiveRow.Cells["rong"].Value = 0.ToString();
                gr.ActiveRow.Cells["cao"].Value = 0.ToString();
                gr.ActiveRow.Cells["kluong"].Value = 0.ToString();
                gr.ActiveRow.Cells["so_luong"].Value = 1.ToString();
                gr.ActiveRow.Cells["so_id"].Value = b_so_id;
            }
            // Any exception from entering edit mode or activating the first stt cell is ignored.
            try
            {
                gr.PerformAction(UltraGridAction.EnterEditMode);
                gr.Rows[0].Cells["stt"].Activate();
            }
            catch
            {

            }

        }
        private void btnNhap_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CHUYEN_HANG()
        {
          
        }

        private void P_LKE()
        {
 
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns id, which this class never changes from "0".
        /// </summary>
        public string P_TRA
        {
            get { return id; }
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

        private void gui_cod_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void hinhthuc_n_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Activates the first visible, editable column to the right of the active cell, looking
        /// only below index b_so_cot; with 7, so_id at index 7 is never reached. If none is found,
        /// it moves to the next row instead. Example: from kluong (4) it lands on so_luong (5);
        /// from mo_ta (6) the loop does not run, so xuong_dong is called.
        /// </summary>
        void next_cell(UltraGrid gr,int b_so_cot)
        {
            string b_tencot = gr.ActiveCell.Column.Key;
            int col = gr.ActiveCell.Column.Index;
            int b_dem = 0;
            for (int b_cot = col + 1; b_cot < b_so_cot; b_cot++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[b_cot].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[b_cot].Hidden == false)
                    {
                        gr.ActiveRow.Cells[b_cot].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        // Setting b_cot to the limit ends the loop after the first match.
                        b_cot = b_so_cot;

                        b_dem = 1;
                    }
                        
                }
            }
            if (b_dem == 0)
                xuong_dong(gr);
        }

        /// <summary>
        /// Moves to the row below the active one, appending a row to ultraDataSource1 when the
        /// active row is last, then fills that row with default values and reopens edit mode on it.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;
            int n_row = 0;
            try
            {
                // With no active cell, n_row stays 0, so row 1 is the one activated below.
                n_row = gr.ActiveCell.Row.Index;
            }
            catch
            {
 
            }
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.BelowCell);
            }
            else if (!gr.ActiveRow.HasNextSibling())
            {
                ultraDataSource1.Rows.Add();
            }
            // n_row + 1 exists in both branches: either a next sibling was there, or one was just
            // appended.
            gr.Rows[n_row + 1].Activate();
            gr.ActiveRow.Cells["dai"].Activate();
            gr.ActiveRow.Cells["dai"].Value = 0.ToString();
                gr.ActiveRow.Cells["rong"].Value = 0.ToString();
                gr.ActiveRow.Cells["cao"].Value = 0.ToString();
                gr.ActiveRow.Cells["kluong"].Value = 0.ToString();
                gr.ActiveRow.Cells["so_luong"].Value = 1.ToString();
                gr.ActiveRow.Cells["so_id"].Value = b_so_id;

            Cthuvien.grid2.P_DAT_STT(gr_sk);
     
            gr.PerformAction(UltraGridAction.EnterEditMode);    
             
        }

        /// <summary>
        /// Appending a space changes the owner's ret_ma_kh text, which raises its TextChanged
        /// event; failures such as a missing owner or control are ignored.
        /// </summary>


        private void frm_sk_Load(object sender, EventArgs e)
        {
            gr_nhap(gr_sk);
        }

        /// <summary>
        /// Copies the eight grid columns to a table and calls P_BO_HANG on so_luong with "" and
        /// then "0" before the table is saved.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable b_gri = Cthuvien.grid2.Fdt_GRID_BANG(gr_sk, new string[] { "stt","dai","rong","cao","kluong","so_luong","mo_ta","so_id"});
            Cthuvien.bang.P_BO_HANG(ref b_gri, "so_luong", "");
            Cthuvien.bang.P_BO_HANG(ref b_gri, "so_luong", "0");
            try
            {
                // The shared table's rows for this so_id are removed first, so the appended rows
                // replace them rather than adding duplicates.
                Cthuvien.bang.P_BO_HANG(ref Cthuvien.se.b_dt_sk, "so_id", b_so_id);
                Cthuvien.bang.P_THEM_HANG(ref Cthuvien.se.b_dt_sk, b_gri);
            }
            catch
            {
                // If either call fails, the whole shared table is replaced by a DataTable.Copy of
                // this consignment's rows alone.
                Cthuvien.se.b_dt_sk = b_gri.Copy();
            }
            this.Close();
        }
    }
}
