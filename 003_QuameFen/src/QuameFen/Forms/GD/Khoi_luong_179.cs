/*
 * Keeps a per-package grid (gr_sk, bound to ultraDataSource1) for the shipment id passed to the
 * constructor. The constructor fills the grid either from the rows of se.b_dt_sk that match that
 * id or, for ids above 100000, from the CPN_SK_XEM_179 procedure. The Load event then runs
 * gr_nhap, which unlocks the columns and seeds a first row only if nothing was loaded. Enter and
 * cell updates move focus through next_cell, which falls back to xuong_dong to add or reset the
 * next row; kluong and so_luong changes re-sum the whole grid into the two total boxes. button1
 * writes the grid rows back into se.b_dt_sk under this id before closing.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using static Cthuvien.se;
using static Cthuvien.bang;
namespace QuameFen.Forms.GD
{
    public partial class khoi_luong_179 : fnhap
    {
        string b_ngay_ht, b_ma_kh,b_ma_dtac,b_so_hieu;     
        /// <summary>
        /// The shipment id: it is stamped into the hidden so_id column of each seeded row and is
        /// the key for loading and saving. It must parse as a number (see the constructor).
        /// </summary>
        public string b_so_id;
        string id = "0";
        DataTable b_cod = null;
        DataTable b_kh = null;
        DataTable b_dtac = null;
        /// <summary>
        /// Column limit for next_cell; 11 matches the band's 11 columns, so from mo_ta (index 10)
        /// the scan finds nothing and moves to the next row.
        /// </summary>
        public int b_so_luong = 11;       
        public string P_TRA
        {
            get
            {
                return id;
            }
        }
        public khoi_luong_179(string so_id)
        {
            InitializeComponent();
            b_so_id = so_id;
            // Defaults shown in the total boxes; neither loading branch sets kluong_qd, so it
            // stays "0" until a kluong or so_luong edit re-sums it.
            so_kien.Text = "1";
            kluong_qd.Text = "0";
            // kiem tra b_dt_sk
            DataTable dt = null;
            int _row = -1;
            // Any exception from the lookup is swallowed and leaves _row at -1, which sends
            // control to the database branch.
            try { _row = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id); } catch { }
            if (_row >= 0)
            {
                dt = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // This parse sits outside any try, so a non-numeric id throws from the
                // constructor. An id such as "5" skips the query, leaving the grid empty for
                // gr_nhap to seed.
                if (Double.Parse(b_so_id) >100000)
                {
                    try
                    {
                        object[] _p1 = { b_so_id };
                        // A failed query or binding is swallowed and the grid stays empty.
                        dt = dbsql.Fdt_LKE(_p1, "CPN_SK_XEM_179");
                        bang.bang_ultra(ref ultraDataSource1, dt);
                        gr_sk.DataSource = ultraDataSource1;
                        double so_lg = bang.Fn_TIM_TONG(dt, "so_luong");
                        so_kien.Text = so_lg.ToString();
                    }
                    catch
                    {}
                }
            }                       
        }
        //nhap
        private void gr_nhap(UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();
            var nsd = (se_nsd)se.Fse_KTRA();
            // Every column becomes editable, including stt, which the designer sets to NoEdit, and
            // the hidden so_id, which next_cell skips because it is hidden.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }
            // Seeding happens only when the constructor loaded nothing. Two rows are added but
            // only the first gets defaults (stt 1, sizes and weight 0, count 1); the second is
            // left blank.
            if (ultraDataSource1.Rows.Count == 0)
            {
                ultraDataSource1.Rows.Add();
                ultraDataSource1.Rows.Add();  
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["stt"].Value = "1";                
                gr.ActiveRow.Cells["dai"].Value = "0";
                gr.ActiveRow.Cells["rong"].Value = "0";
                gr.ActiveRow.Cells["cao"].Value = "0";
                gr.ActiveRow.Cells["kluong"].Value = "0";
                gr.ActiveRow.Cells["so_luong"].Value = "1";
                gr.ActiveRow.Cells["so_id"].Value = b_so_id;              
            }

            try
            {
                gr.PerformAction(UltraGridAction.ToggleCellSel);
                gr.Rows[0].Cells["stt"].Activate();
            }
            catch
            { }
        }
        private void btnNhap_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void CHUYEN_HANG()
        {
           
        }
        private void P_LKE()
        {
           
        }

       
        private void btnThoat_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void hinhthuc_c_CheckedChanged(object sender, EventArgs e)
        {
         
        }

        private void btnIn_Click(System.Object sender, System.EventArgs e)
        {
           
        }
        private void so_Leave(System.Object sender, System.EventArgs e)
        {
           
        }       

        private void gui_cod_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void hinhthuc_n_CheckedChanged(object sender, EventArgs e)
        {
        
        }       
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            // Columns are scanned by Index, not VisiblePosition; the two coincide in the designer
            // layout. Example: from so_luong (5), index 6 is so_id and is hidden, so ten (7) is
            // activated. From mo_ta (10) no column qualifies, dem stays 0 and xuong_dong runs.
            var ten_cot = gr.ActiveCell.Column.Key;
            var active_cot = gr.ActiveCell.Column.Index;
            int dem = 0;
            for (int i = active_cot + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (!gr.DisplayLayout.Bands[0].Columns[i].Hidden) // khi cot bi an thi bo qua khong su dung activecell
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.ToggleCellSel);
                        // Setting i to the limit ends the loop after the first match, and dem
                        // records that one was found.
                        i = b_so_cot; dem = 1;
                    }
                }
            }
            if (dem == 0) xuong_dong(gr);
        }
       
        private void gr_sk_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The column is taken from the grid's active cell, not from e.Cell. With no active
            // cell the key stays "" and no case matches.
            string dot_ong = "";
            try { dot_ong = gr_sk.ActiveCell.Column.Key; } catch { }
            switch (dot_ong)
            {
                case "kluong":
                    {
                        // Totals are summed from a table rebuilt from the whole grid, so each edit
                        // recomputes both sums rather than adjusting them.
                        var dt = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(dt, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(dt, "kluong").ToString();
                        this.next_cell(gr_sk, b_so_luong);
                        break;
                    }
                case "so_luong":
                    {
                        var dt = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(dt, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(dt, "kluong").ToString();
                        this.next_cell(gr_sk, b_so_luong);
                        break;
                    }
            }
        }

        private void xuong_dong(UltraGrid gr)
        {
            gr.DataSource = this.ultraDataSource1;
            var ac_row = 0;
            // If there is no active cell, ac_row stays 0 and the row at index 1 is targeted.
            try { ac_row = gr.ActiveCell.Row.Index; } catch { }
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.NextRowByTab);
            }
            else
            if (!gr.ActiveRow.HasNextSibling())
            {
                ultraDataSource1.Rows.Add();
            }
            // Both branches continue here, so the defaults below are written into row ac_row + 1
            // whether it was just added or already held data.
            gr.Rows[ac_row + 1].Activate();
            gr.ActiveRow.Cells["dai"].Activate();
            gr.ActiveRow.Cells["dai"].Value = "0";
            gr.ActiveRow.Cells["rong"].Value = "0";
            gr.ActiveRow.Cells["cao"].Value = "0";
            gr.ActiveRow.Cells["kluong"].Value = "0";
            gr.ActiveRow.Cells["so_luong"].Value = "1";
            gr.ActiveRow.Cells["so_id"].Value = b_so_id;
            grid2.P_DAT_STT(gr_sk);
            gr.PerformAction(UltraGridAction.ToggleCellSel);
        }

        private void frmCOD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If there is no owner, or no control by that name, the exception is swallowed.
            // Changing Text raises the owner control's TextChanged event.
            try { this.Owner.Controls["ret_ma_kh"].Text += " "; } catch { }            
        }

        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string dot_ong = "";
            try { dot_ong = gr_sk.ActiveCell.Column.Key; } catch { }
            // Only Return is handled. Every listed column advances the cell; kluong and so_luong
            // also refresh the totals first. so_id is not listed and is ignored.
            if (e.KeyCode == Keys.Return)
            {
                switch (dot_ong)
                {                   
                    case "mo_ta":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }                    
                    case "stt":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }
                    case "dai":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }
                    case "rong":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }
                    case "cao":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }
                    case "ten":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }
                    case "chung_loai":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }
                    case "dvt":
                        {
                            next_cell(gr_sk, b_so_luong);
                            break;
                        }
                    case "kluong":
                        {
                            var dt =grid2.Fdt_GRID_BANG(gr_sk);
                            so_kien.Text = bang.Fn_TIM_TONG(dt, "so_luong").ToString();
                            kluong_qd.Text = bang.Fn_TIM_TONG(dt, "kluong").ToString();
                            next_cell(gr_sk, b_so_luong);                          
                            break;
                        }
                    case "so_luong":
                        {
                            var dt = grid2.Fdt_GRID_BANG(gr_sk);
                            so_kien.Text = bang.Fn_TIM_TONG(dt, "so_luong").ToString();
                            kluong_qd.Text = bang.Fn_TIM_TONG(dt, "kluong").ToString();
                            next_cell(gr_sk, b_so_luong);                            
                            break;
                        }
                }
            }
        }
        
        private void khoi_luong_179_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has filled the grid, which is why gr_nhap checks for an
            // empty source before seeding.
            this.gr_nhap(gr_sk);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The listed keys set the saved table's columns in band order, matching the layout
            // loaded in the constructor.
            DataTable dt1= grid2.Fdt_GRID_BANG(gr_sk, new string[] { "stt", "dai","rong", "cao", "kluong","so_luong","so_id", "ten", "chung_loai", "dvt", "mo_ta"});
            // Calls to P_BO_HANG on dt1 with so_luong values "" and "0" come before the write-back
            // to se.b_dt_sk.
            bang.P_BO_HANG(ref dt1, "so_luong", "");
            bang.P_BO_HANG(ref dt1, "so_luong", "0");
            try
            {
                // The existing entries for this id are handled with P_BO_HANG before dt1 is
                // appended, so saving twice under one id does not add its rows twice.
                bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                bang.P_THEM_HANG(ref se.b_dt_sk, dt1);
            }
            catch {
                // If either call throws, the whole shared table is replaced with a copy of this
                // shipment's rows only.
                se.b_dt_sk = dt1.Copy();
            }
            this.Close();
        }
    }
}
