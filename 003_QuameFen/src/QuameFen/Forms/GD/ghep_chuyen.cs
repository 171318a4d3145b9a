/*
 * Builds a checkable grid from the shipment table given to the constructor. It ticks rows that are
 * already grouped or that carry the given bill number, and keeps the kluong box at the sum of the
 * kluong cells of ticked rows. Clicking a chon cell switches it between "" and "X" and recomputes
 * that sum through P_TINH_KL. The Nhập button (button1) collects so_id and chon from the grid,
 * stamps every row with b_so_id_goc and sends the table as XML, then closes the form. b_so_id_goc
 * is shared: the constructor may fill it from the lookup, and button1_Click derives it when it is
 * still empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class ghep_chuyen : fnhap
    {
        private string b_ngay_ht;
        private string b_ma_kh;
        private string b_ma_dtac;
        private string b_so_hieu;
        /// <summary>
        /// Starts as "0" and is the value P_TRA returns; nothing in this form assigns it.
        /// </summary>
        private string id = "0";
        public string b_so_id;
        private DataTable b_cod = null;
        private DataTable b_kh = null;
        private DataTable b_dtac = null;

        /// <summary>
        /// Empty means no base shipment is known yet.
        /// </summary>
        public string b_so_id_goc = "";

        /// <summary>
        /// b_dt_kh supplies the rows, b_so_hieu the bill number to pre-tick, and b_soid the id
        /// passed to VTAI_XE_GHEP_XEM to restore an existing grouping.
        /// </summary>
        public ghep_chuyen(DataTable b_dt_kh,string b_so_hieu,string b_soid)
        {
            InitializeComponent();
            bang.P_BO_COT(ref b_dt_kh, new string[] { "so_hieu", "dt_gui", "kluong", "so_id" }, 1);
            b_dt_kh.Columns.Add("chon", typeof(string));
            b_dt_kh.Columns.Add("stt", typeof(string));
            bang.P_DOI_VTRI(ref b_dt_kh, "so_id", "stt");

            bang.bang_ultra(ref ultraDataSource1, b_dt_kh);
            so_hieu.Text = b_so_hieu;
            gr_sk.DataSource = ultraDataSource1;
            try
            {
                object[] t_tso = new object[] { b_soid };
                try
                {
                    // Any failure here, for example a result with no rows so that Rows[0] throws,
                    // is swallowed, and the form opens with only the bill-number ticks.
                    DataTable dt_tso = dbsql.Fdt_LKE(t_tso, "VTAI_XE_GHEP_XEM");
                    for (int k = 0; k < gr_sk.Rows.Count; k++)
                    {
                        // On every pass this resets to the first result row's so_id_goc and is
                        // replaced by the grid row's so_id only on a match. Example: rows A, B, C
                        // with A and B in the result leave so_id_goc after C is visited.
                        b_so_id_goc = dt_tso.Rows[0]["so_id_goc"].ToString();
                        if (bang.Fi_TIM_ROW(dt_tso, "so_id", gr_sk.Rows[k].Cells["so_id"].Value.ToString()) >= 0)
                        {
                            gr_sk.Rows[k].Cells["chon"].Value = "X";
                            b_so_id_goc = gr_sk.Rows[k].Cells["so_id"].Value.ToString();
                        }
                        if(b_so_id_goc != "")
                        {
                            // Shows in the bill box the so_bill of the row whose so_id equals the
                            // current b_so_id_goc.
                            int b_d = grid2.Fi_TIM_ROW(gr_sk, "so_id", b_so_id_goc);
                            this.so_hieu.Text = gr_sk.Rows[b_d].Cells["so_bill"].Value.ToString();
                        }    
                    }
                }
                catch { }

                // Runs even when the lookup failed, so a listed row carrying the passed bill
                // number is always ticked.
                for (int ik = 0; ik < gr_sk.Rows.Count; ik++)
                {
                    if(gr_sk.Rows[ik].Cells["so_bill"].Value.ToString() == b_so_hieu) { gr_sk.Rows[ik].Cells["chon"].Value = "X"; }
                }    
            }
            catch { };

            // Summed after both tick passes so the opening total matches the ticks.
            P_TINH_KL();
        }
        /// <summary>
        /// Makes every column editable. When the data source is empty, it adds two rows and writes
        /// b_so_id into the first row's so_id.
        /// </summary>
        void gr_nhap(UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();
            var b = se.Fse_KTRA();
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            if (ultraDataSource1.Rows.Count == 0)
            {
                ultraDataSource1.Rows.Add();
                ultraDataSource1.Rows.Add();
                gr.Rows[0].Activate();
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
            this.Close();
        }
        void CHUYEN_HANG()
        {
        }


        private void P_LKE()
        {
        }


        private void btnThoat_Click(object sender, EventArgs e)
        {
            this.Close();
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

        /// <summary>
        /// Lets the caller read id after the dialog closes.
        /// </summary>
        public string P_TRA
        {
            get
            {
                return id;
            }
        }

        private void gui_cod_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void hinhthuc_n_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Scans columns after the active one, below index b_so_cot, for the first visible column
        /// that allows editing, activates it and enters edit mode. Setting i to b_so_cot ends the
        /// scan. With index 3 and b_so_cot 7, indexes 4 to 6 are checked. If none qualifies,
        /// xuong_dong moves to the next row.
        /// </summary>
        void next_cell(UltraGrid gr, int b_so_cot)
        {
            var b_ten_cot = gr.ActiveCell.Column.Key;
            var index = gr.ActiveCell.Column.Index;
            int b_gan = 0;
            for (var i = index + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                        b_gan = 1;
                    }
                }
            }
            if (b_gan == 0) xuong_dong(gr);
        }

        /// <summary>
        /// With no active cell the key stays empty and no case runs. Only kluong and so_luong edits
        /// move focus on.
        /// </summary>
        private void gr_sk_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string a = "";
            try
            {
                a = gr_sk.ActiveCell.Column.Key;
            }
            catch
            {
            }
            switch (a)
            {
                case "kluong":
                    {
                        DataTable dt_gr = grid2.Fdt_GRID_BANG(gr_sk);
                        next_cell(gr_sk, 7);
                    }
                    break;
                case "so_luong":
                    {
                        DataTable dt_gr = grid2.Fdt_GRID_BANG(gr_sk);
                        next_cell(gr_sk, 7);
                    }
                    break;

            }
        }

        private void gr_sk_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Only the chon cell toggles, and only between "" and "X"; any other text is left as it
        /// is. The total is recomputed after every click, whichever cell was hit.
        /// </summary>
        private void gr_sk_ClickCell(object sender, ClickCellEventArgs e)
        {
            var b = se.Fse_KTRA();
            if (gr_sk.ActiveCell != null)
            {
                int b_d = grid2.Fi_TIM_ROW(gr_sk);
                var b_ten_cot = gr_sk.ActiveCell.Column.Key;
                if (b_ten_cot == "chon")
                {
                    if (gr_sk.Rows[b_d].Cells["chon"].Value.ToString() == "")
                    {
                        gr_sk.Rows[b_d].Cells["chon"].Value = "X";
                    }
                    else if (gr_sk.Rows[b_d].Cells["chon"].Value.ToString() == "X")
                    {
                        gr_sk.Rows[b_d].Cells["chon"].Value = "";
                    }    
                }
            }
            P_TINH_KL();
        }
        /// <summary>
        /// Example: ticked rows of 1.5 and 2 give 3.5, and none ticked gives 0. A kluong cell that
        /// Double.Parse cannot read under the current culture throws out of this method.
        /// </summary>
        void P_TINH_KL()
        {
            double b_kl = 0;
            for(var i = 0; i < gr_sk.Rows.Count; i++)
            {
                if(gr_sk.Rows[i].Cells["chon"].Value.ToString() == "X")
                {
                    b_kl += Double.Parse(gr_sk.Rows[i].Cells["kluong"].Value.ToString());
                }    
            }    
            kluong.Value = b_kl;
        }
        /// <summary>
        /// Moves below the active row, adding a data-source row when the active row is last. It
        /// then seeds the new row's cells, renumbers the grid and enters edit mode.
        /// </summary>
        void xuong_dong(UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;
            int b_vtri = 0;
            try
            {
                b_vtri = gr.ActiveCell.Row.Index;
            }
            catch
            {
            }
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.BelowRow);
            }
            else if (!gr.ActiveRow.HasNextSibling())
            {

                ultraDataSource1.Rows.Add();

            }
            // Uses the index taken before the move, so the target is the row right after the
            // starting one. With no active cell, b_vtri stays 0 and row 1 is used.
            gr.Rows[b_vtri + 1].Activate();
            gr.ActiveRow.Cells["dai"].Activate();
            gr.ActiveRow.Cells["dai"].Value = "0";
            gr.ActiveRow.Cells["rong"].Value = "0";
            gr.ActiveRow.Cells["cao"].Value = "0";
            gr.ActiveRow.Cells["kluong"].Value = "0";
            gr.ActiveRow.Cells["so_luong"].Value = "1";
            gr.ActiveRow.Cells["so_id"].Value = b_so_id;
            grid2.P_DAT_STT(gr_sk);
            gr.PerformAction(UltraGridAction.EnterEditMode);

        }

        private void frmCOD_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Enter in any listed column advances through next_cell. Other keys and columns do
        /// nothing.
        /// </summary>
        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string a = "";
            try
            {
                a = gr_sk.ActiveCell.Column.Key;

            }
            catch
            {

            }
            if (e.KeyCode == Keys.Return)
            {
                switch (a)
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
                    case "kluong":
                        {
                            DataTable dt_gr = grid2.Fdt_GRID_BANG(gr_sk);
                            next_cell(gr_sk, 7);
                        }
                        break;
                    case "so_luong":
                        {
                            DataTable dt_gr = grid2.Fdt_GRID_BANG(gr_sk);
                            next_cell(gr_sk, 7);
                        }
                        break;
                }
            }
        }

        private void frm_sk_Load(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_sk, new string[] { "so_id", "chon" });
            // bang.P_BO_HANG is applied on the chon column with an empty value before the base id
            // is added.
            bang.P_BO_HANG(ref b_dt, "chon", "");
            string b_ma_goc = "";
            if(b_so_id_goc == "")
            {
                // With no base id yet, the row whose so_bill equals the so_hieu text supplies it.
                // If no row matches, the lookup or indexing can throw, and the exception escapes
                // this handler.
                b_ma_goc = gr_sk.Rows[grid2.Fi_TIM_ROW(gr_sk, "so_bill", so_hieu.Text)].Cells["so_id"].Value.ToString();
                b_so_id_goc = b_ma_goc;
                }
            
            bang.P_THEM_COL(ref b_dt, "so_id_goc", b_so_id_goc);

            try
            {
                // The table is named xe_ghep before bang.bang_xml turns it into the single string
                // parameter.
                b_dt.TableName = "xe_ghep";
                string b_chuoi = bang.bang_xml(b_dt);
                object[] p_tso = new object[] { b_chuoi };
                try
                {
                     DataTable dtt = dbsql.Fdt_LKE(p_tso, "VTAI_XE_GHEP_NH");
                    // A message appears only when the first cell of the first result row is "1".
                    // Any other result closes the form silently, and an exception is shown before
                    // the form still closes.
                    if(dtt.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Ghép xe thành công");
                    }    
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }    

                this.Close();
            }
            catch
            {
            }
        }
    }
}
