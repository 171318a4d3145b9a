/*
 * Lists bills with their plate and weight in a grid, lets the user tick rows in the "chon" column,
 * keeps the total weight of ticked rows in the kluong box, and on the button passes the ticked
 * rows as XML to dbsql.Fdt_LKE under the name VTAI_XE_GHEP_NH. The constructor reshapes the
 * incoming table and binds it. It then ticks rows already grouped under the given id, found
 * through VTAI_XE_GHEP_XEM, and the row whose bill matches the passed bill. Cell clicks toggle the
 * tick and recompute the total. b_so_id_goc carries the group's root id from the constructor to
 * button1_Click.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace QuameFen.Forms.GD
{
    public partial class ghep_chuyen : fnhap
    {
        private string b_ngay_ht;
        private string b_ma_kh;
        private string b_ma_dtac;
        private string b_so_hieu;
        /// <summary>
        /// Returned by P_TRA; no shown code changes it from "0".
        /// </summary>
        private string id = "0";

        DataTable b_cod = null;
        DataTable b_kh = null;
        DataTable b_dtac = null;

        /// <summary>
        /// Written into the so_id cell of rows created by gr_nhap and xuong_dong.
        /// </summary>
        public string b_so_id;
        /// <summary>
        /// Root so_id of the group. Empty means not yet known, and button1_Click then derives it
        /// from the bill shown in so_hieu.
        /// </summary>
        public string b_so_id_goc = "";

        public ghep_chuyen(DataTable b_dt_kh, string b_so_hieu,string b_soid)
        {
            InitializeComponent();
            bang.P_BO_COT(ref b_dt_kh, new string[] { "so_hieu", "dt_gui", "kluong","so_id" }, 1);
            // The grid band declares "chon" and "stt" columns, so the table needs them before it
            // is bound. Both start empty, which P_TINH_KL and gr_sk_ClickCell read as unticked.
            b_dt_kh.Columns.Add("chon", typeof(System.String));
            b_dt_kh.Columns.Add("stt", typeof(System.String));
            bang.P_DOI_VTRI(ref b_dt_kh, "so_id", "stt");

            bang.bang_ultra(ref ultraDataSource1, b_dt_kh);
            so_hieu.Text = b_so_hieu;
            gr_sk.DataSource = ultraDataSource1;

            try
            {
                try {
                    // Existing group members for b_soid. If the result has no rows, dt.Rows[0]
                    // throws on the first pass, and the inner catch leaves every row unticked with
                    // b_so_id_goc still "".
                    DataTable dt = dbsql.Fdt_LKE(new object[] { b_soid },"VTAI_XE_GHEP_XEM");
                    // For each row, b_so_id_goc is first reset from the result's so_id_goc. If the
                    // row's so_id appears in the result, the row is ticked and becomes the root.
                    // The final value therefore comes from the last row processed, and so_hieu is
                    // updated to that row's bill.
                    for (int i = 0; i < gr_sk.Rows.Count; i++)
                    {
                        b_so_id_goc = dt.Rows[0]["so_id_goc"].ToString();
                        if (bang.Fi_TIM_ROW(dt, "so_id", gr_sk.Rows[i].Cells["so_id"].Value.ToString()) >= 0)
                        {
                            gr_sk.Rows[i].Cells["chon"].Value = "X";
                            b_so_id_goc = gr_sk.Rows[i].Cells["so_id"].Value.ToString();
                        }
                        if(b_so_id_goc != "")
                        {
                            int n = grid2.Fi_TIM_ROW(gr_sk, "so_id", b_so_id_goc);
                            so_hieu.Text = gr_sk.Rows[n].Cells["so_bill"].Value.ToString();
                        }
                    }
                } catch
                {
                }
            
                // Runs even if the lookup failed. It ticks every row whose bill text equals the
                // passed bill exactly, so an unchanged form always includes that bill.
                for (int i = 0; i < gr_sk.Rows.Count; i++)
                {
                    if (gr_sk.Rows[i].Cells["so_bill"].Value.ToString() == b_so_hieu)
                    {
                        gr_sk.Rows[i].Cells["chon"].Value = "X";
                    }
                }
            }
            catch (Exception)
            {
            }

            // Must run after all ticking so the kluong box matches the initial selection.
            P_TINH_KL();

        }

        private void gr_nhap(UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();

            se.se_nsd ad = se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;
            }

            //Tạo dòng trống 
            if (ultraDataSource1.Rows.Count == 0)
            {
                ultraDataSource1.Rows.Add();
                ultraDataSource1.Rows.Add();//Tạo 2 dòng trống ban đầu

                //Chuẩn bị dòng nhập
                gr.Rows[0].Activate();
                gr.ActiveRow.Cells["so_id"].Value = b_so_id;
            }

            //di chuyển ACtive cell đến đầu tiên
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
        /// Read by the caller after the form closes.
        /// </summary>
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
        /// Looks to the right of the active column, below b_so_cot, for the first column that is
        /// editable and visible. It activates that cell and enters edit mode; setting i to b_so_cot
        /// ends the loop. If nothing qualifies, xd stays 0 and the cursor moves down a row via
        /// xuong_dong.
        /// </summary>
        private void next_cell(UltraGrid gr,int b_so_cot)
        {
            string ma_cot = gr.ActiveCell.Column.Key;
            int b_vt_ac = gr.ActiveCell.Column.Index;
            int xd = 0;
            for (int i = b_vt_ac + 1; i < b_so_cot; i++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                    {
                        gr.ActiveRow.Cells[i].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        i = b_so_cot;
                        xd = 1;
                    }
                }
            }
            if (xd == 0) xuong_dong(gr);
        }

        /// <summary>
        /// Uses the active cell's column rather than e.Cell. If there is no active cell, the key
        /// stays "" and nothing happens.
        /// </summary>
        private void gr_sk_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string ma_cot = "";
            try
            {
                ma_cot = gr_sk.ActiveCell.Column.Key;
            }
            catch
            {
            }
            switch (ma_cot)
            {
                case "kluong":
                    DataTable dtsk = grid2.Fdt_GRID_BANG(gr_sk);
                    next_cell(gr_sk, 7);
                    break;
                case "so_luong":
                    DataTable dtsk1 = grid2.Fdt_GRID_BANG(gr_sk);
                    next_cell(gr_sk, 7);
                    break;
            }
        }

        private void gr_sk_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            
        }

        /// <summary>
        /// Only the "chon" column reacts. "" becomes "X" and "X" becomes "". Any other value is
        /// left as is.
        /// </summary>
        private void gr_sk_ClickCell(object sender, ClickCellEventArgs e)
        {
            se.se_nsd ad = se.Fse_KTRA();

            if (gr_sk.ActiveCell != null)
            {
                int b_vt_ac = grid2.Fi_TIM_ROW(gr_sk);
                string b_ma_cot = gr_sk.ActiveCell.Column.Key;
                switch (b_ma_cot)
                {
                    case "chon":
                        if (gr_sk.Rows[b_vt_ac].Cells["chon"].Value.ToString() == "")
                        {
                            gr_sk.Rows[b_vt_ac].Cells["chon"].Value = "X";
                            
                        } else if(gr_sk.Rows[b_vt_ac].Cells["chon"].Value.ToString() == "X")
                        {
                            gr_sk.Rows[b_vt_ac].Cells["chon"].Value = "";
                        }
                        break;
                    
                }
            }
            
            // Recomputes on every click, whichever column was clicked.
            P_TINH_KL();
        }

        /// <summary>
        /// Sums kluong over rows whose chon is exactly "X", then shows the sum. For example, ticked
        /// rows of 12.5 and 7 give 19.5, and with nothing ticked it shows 0. Double.Parse uses the
        /// current culture and throws on text that is not a number, such as "".
        /// </summary>
        private void P_TINH_KL()
        {
            Double b_kl = 0;
            for (int i = 0; i < gr_sk.Rows.Count; i++)
            {
                if (gr_sk.Rows[i].Cells["chon"].Value.ToString() == "X")
                {
                    b_kl += Double.Parse(gr_sk.Rows[i].Cells["kluong"].Value.ToString());
                    
                }
            }          
            kluong.Value = b_kl;

        }

        private void xuong_dong(UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;

            int b_vt_ac = 0;

            try
            {
                b_vt_ac = gr.ActiveCell.Row.Index;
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
            gr.Rows[b_vt_ac + 1].Activate();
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
        /// Enter on any listed column moves on through next_cell; other keys and columns are
        /// ignored.
        /// </summary>
        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string ma_cot = "";
            try
            {
                ma_cot = gr_sk.ActiveCell.Column.Key;
            }
            catch
            {
            }

            if (e.KeyCode == Keys.Return)
            {
                switch (ma_cot)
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
                        DataTable dtsk = grid2.Fdt_GRID_BANG(gr_sk);
                        next_cell(gr_sk, 7);
                        break;
                    case "so_luong":
                        DataTable dtsk1 = grid2.Fdt_GRID_BANG(gr_sk);
                        next_cell(gr_sk, 7);
                        break;
                }
            }
        }

        private void frm_sk_Load(object sender, EventArgs e)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only the id and tick columns are sent. P_BO_HANG is then applied on "chon" with an
            // empty value before the root id is added.
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_sk, new string[] { "so_id", "chon" });
            bang.P_BO_HANG(ref b_dt, "chon", "");
            string b_xml = "";

            //So_id goc
            if (b_so_id_goc == "")
            {
                // With no known root, the root becomes the row whose bill matches the text in
                // so_hieu. Its so_id is also stored in b_so_id_goc for later use.
                b_xml = gr_sk.Rows[grid2.Fi_TIM_ROW(gr_sk, "so_bill", so_hieu.Text)].Cells["so_id"].Value.ToString();
                b_so_id_goc = b_xml;
            }
            // Every remaining row carries the same so_id_goc, tying the whole group to one root.
            bang.P_THEM_COL(ref b_dt, "so_id_goc", b_so_id_goc);

            try
            {
                // The table name is set before bang_xml builds the XML from the table.
                b_dt.TableName = "xe_ghep";

                string f_xml = bang.bang_xml(b_dt);

                try
                {
                    DataTable dt = dbsql.Fdt_LKE(new object[] { f_xml }, "VTAI_XE_GHEP_NH");
                    // Only a first cell of "1" produces the success message. Any other reply
                    // closes the form silently.
                    if (dt.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Ghép xe thành công");
                    }
                    
                }
                catch (Exception ex)
                {
                    // A failing call shows its message, and the form still closes afterwards.
                    MessageBox.Show(ex.Message);
                }
                
                this.Close();

            } catch { }
            
        }
    }
}
