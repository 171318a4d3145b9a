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
        private string id = "0";
        private DataTable b_cod = null;

        string b_ngay_ht;
        string b_ma_kh;
        string b_ma_dtac;
        string b_so_hieu;
        public string b_so_id;
        DataTable b_kh = null;
        DataTable b_dtac = null;

        /// <summary>
        /// Loads the pieces for so_id and starts the totals at one piece and zero weight until rows
        /// are loaded or edited.
        /// </summary>
        public frm_sk(string so_id)
        {
            InitializeComponent();
            b_so_id = so_id;
            so_kien.Text = "1";
            kluong_qd.Text = "0";

            DataTable b_tam = null;
            int b_i = -1;
            try
            {
                b_i = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
            }
            catch
            {
            }
            // Rows kept in the session take precedence over the database, so edits saved earlier
            // in this session are shown instead of the stored ones.
            if (b_i >= 0)
            {
                b_tam = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                bang.bang_ultra(ref ultraDataSource1, b_tam);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // Only ids above 100000 are looked up through CPN_SK_XEM; smaller ids start with
                // an empty grid. A failed lookup is ignored and also leaves the grid empty.
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] p = new object[1];
                        p[0] = b_so_id;
                        b_tam = dbsql.Fdt_LKE(p, "CPN_SK_XEM");
                        bang.bang_ultra(ref ultraDataSource1, b_tam);

                        gr_sk.DataSource = ultraDataSource1;
                        double b_so_kien = bang.Fn_TIM_TONG(b_tam, "so_luong");
                        so_kien.Text = b_so_kien.ToString();
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void gr_nhap(UltraGrid gr)
        {
            int i;
            gr.Enabled = true;
            gr.Focus();
            se.se_nsd b_nsd = se.Fse_KTRA();

            // Every column becomes editable here, including stt, which the designer disables.
            for (i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit;

            if (ultraDataSource1.Rows.Count == 0)
            {
                // Two rows are added but only the first gets defaults; the second stays blank and
                // is dropped on save because of its empty quantity.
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
        /// Returns id, which this form never changes from "0".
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


        //-------
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string str_key;
            str_key = gr.ActiveCell.Column.Key;

            int i;
            i = gr.ActiveCell.Column.Index;
            //---
            int i2;
            i2 = 0;
            //---
            int j;
            // Setting j to b_so_cot ends the loop at the first visible editable column to the
            // right. With 7, only columns 0 to 6 are searched, which leaves out the hidden so_id
            // column.
            for (j = i + 1; j < b_so_cot; j++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[j].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[j].Hidden == false)
                    {
                        gr.ActiveRow.Cells[j].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        j = b_so_cot;
                        i2 = 1;
                    }
                }
            }
            //---------------
            if (i2 == 0) xuong_dong(gr);
        }

        private void gr_sk_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string b_key = "";
            try
            {
                b_key = gr_sk.ActiveCell.Column.Key;
            }
            catch
            {
            }

            switch (b_key)
            {
                case "kluong":
                    DataTable b_trv = grid2.Fdt_GRID_BANG(gr_sk);
                    // Both totals are plain column sums over all rows, and weight is not
                    // multiplied by quantity. For example, weights 2 and 3 with quantities 1 and 4
                    // give 5 pieces and a weight of 5.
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
        private void xuong_dong(UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;
            int i;
            // Without an active cell the row index stays 0, so the row at index 1 is used next.
            i = 0;
            try
            {
                i = gr.ActiveCell.Row.Index;
            }
            catch
            {
            }

            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.BelowCell);
            }
            else
            {
                if (!gr.ActiveRow.HasNextSibling())
                {
                    // On the last row a new row is added, so the row at i + 1 always exists.
                    ultraDataSource1.Rows.Add();
                }
            }
            gr.Rows[i + 1].Activate();
            gr.ActiveRow.Cells["dai"].Activate();
            // The row that is moved to is reset to the default values, and then every row gets its
            // stt renumbered.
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
            try
            {
                // A space is appended to the owner's ret_ma_kh text so that the owner sees a text
                // change when this dialog closes. If the owner or the control is missing, nothing
                // happens.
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
                    case "kluong":
                        // Enter recomputes the totals as well, because AfterCellUpdate does not
                        // fire when the value has not changed.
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

        private void frm_sk_Load(object sender, EventArgs e)
        {
            gr_nhap(gr_sk);

        }


        private void button1_Click(object sender, EventArgs e)
        {
            DataTable b_sk = grid2.Fdt_GRID_BANG(gr_sk, new string[]{"stt", "dai", "rong", "cao",
                            "kluong"
                            ,"so_luong"
                            ,"mo_ta"
                            ,"so_id"


                                });
            // Rows with an empty or "0" quantity are not saved, including the blank row added when
            // the grid is opened.
            bang.P_BO_HANG(ref b_sk, "so_luong", "");
            bang.P_BO_HANG(ref b_sk, "so_luong", "0");

			try
			{
				// Rows already held for this so_id are dropped first, so saving again replaces
				// that shipment's rows instead of appending duplicates.
				bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                bang.P_THEM_HANG(ref se.b_dt_sk, b_sk);
			}
			catch
			{
                // If the shared table cannot be edited, for example when it is still null, it is
                // replaced by a copy of this shipment's rows only.
                se.b_dt_sk = b_sk.Copy();
			}
			this.Close();
		}
	}
}
