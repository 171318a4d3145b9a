/*
 * A dialog for entering package rows (length, width, height, converted weight, quantity, name,
 * kind, unit and description), all tagged with one so_id, with running totals of quantity and
 * converted weight shown below the grid. The constructor fills the grid from the shared session
 * table se.b_dt_sk when that table already has rows for the id; otherwise it loads them through
 * the CPN_SK_XEM_179 listing. On Load the grid goes into edit mode. Return and cell edits then
 * move the cursor through the editable columns and add new rows at the end. The Nhập button writes
 * the rows back into se.b_dt_sk, and closing the form appends a space to the owner's ret_ma_kh
 * text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
namespace QuameFen.Forms.GD
{
    public class khoi_luong_179 : Cthuvien.fnhap
    {
        /// <summary>
        /// Returned unchanged by P_TRA; no method shown assigns it.
        /// </summary>
        private string id = "0";
        private string b_ngay_ht;
        private string b_ma_kh;
        private string b_ma_dtac;
        private string b_so_hieu;
        DataTable b_cod = null;
        DataTable b_kh = null;
        DataTable b_dtac = null;
        /// <summary>
        /// b_so_luong is the column bound handed to next_cell; 11 matches the eleven columns of the
        /// grid band, so scanning reaches mo_ta at index 10.
        /// </summary>
        public string b_so_id; public int b_so_luong = 11;
        public khoi_luong_179( string so_id)
        {
            InitializeComponent();
            b_so_id = so_id;
            so_kien.Text = "1";
            kluong_qd.Text = "0";
            DataTable b_dt = null;
            int r = -1;
            // Any exception from the lookup leaves r at -1, so the form falls through to the
            // database path.
            try { r = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id); }
            catch { }
            if (r >= 0)
            {
                // The grid gets only the session rows for this id, through ultraDataSource1, which
                // the other methods keep treating as the row store.
                b_dt = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                bang.bang_ultra(ref ultraDataSource1, b_dt);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // so_id must parse as a number here, outside any try; ids of 100000 or less start
                // with an empty grid, which gr_nhap then seeds.
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] p1 = { b_so_id };
                        b_dt = dbsql.Fdt_LKE(p1, "CPN_SK_XEM_179");                     
                        bang.bang_ultra(ref ultraDataSource1, b_dt);
                        gr_sk.DataSource = ultraDataSource1;
                        // hien thi tong so kien
                        double d = bang.Fn_TIM_TONG(b_dt, "so_luong");
                        // Starts the package count at the sum of so_luong; if the listing fails,
                        // the catch keeps the "1" set above.
                        so_kien.Text = d.ToString();
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Makes every column editable, including stt, which the designer sets to NoEdit. On an
        /// empty source it adds two rows and fills defaults only into the first: quantity 1, zero
        /// sizes and the current so_id. The cursor then goes to stt of row 0; if that fails, the
        /// error is swallowed.
        /// </summary>
        void gr_nhap(UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();
            var nsd = se.Fse_KTRA();
            for (int k = 0; k < gr.DisplayLayout.Bands[0].Columns.Count; k++)
            {
                gr.DisplayLayout.Bands[0].Columns[k].CellActivation = Activation.AllowEdit;
            }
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
        void P_LKE()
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
        /// Read-only access to id.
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
        /// Looks right of the active column, up to b_so_cot, for the first column that is editable
        /// and visible, then opens it for editing; setting k to b_so_cot ends the loop. For
        /// example, from cao (index 3) it lands on kluong (4), and from so_luong (5) it skips the
        /// hidden so_id (6) and lands on ten (7). From mo_ta (10) nothing qualifies, so xuong_dong
        /// moves to a new row.
        /// </summary>
        void next_cell(UltraGrid gr, int b_so_cot)
        {
            string key = gr.ActiveCell.Column.Key;
            int c_index = gr.ActiveCell.Column.Index;
            int ok = 0;
            for (int k = (c_index + 1); k < b_so_cot; k++)
            {
                if (gr.DisplayLayout.Bands[0].Columns[k].CellActivation == Activation.AllowEdit)
                {
                    if (gr.DisplayLayout.Bands[0].Columns[k].Hidden != true)
                    {
                        gr.ActiveRow.Cells[k].Activate();
                        gr.PerformAction(UltraGridAction.EnterEditMode);
                        k = b_so_cot;
                        ok = 1;
                    }
                }
            }
            if (ok == 0)
                xuong_dong(gr);
        }        
        /// <summary>
        /// The column key comes from the active cell, not from e.Cell; edits to kluong or so_luong
        /// recompute both totals from the whole grid and then advance.
        /// </summary>
        private void gr_sk_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string key = "";
            try { key = gr_sk.ActiveCell.Column.Key; }
            catch { }
            switch (key)
            {
                case "kluong":
                    DataTable b_dt = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(b_dt, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(b_dt, "kluong").ToString();
                    next_cell(gr_sk, b_so_luong);
                    break;
                case "so_luong":
                    DataTable t_dt = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(t_dt, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(t_dt, "kluong").ToString();
                    next_cell(gr_sk, b_so_luong);
                    break;

            }
        }
        /// <summary>
        /// Moves to the row below, appending a row to ultraDataSource1 when the active row is last.
        /// r is the active row index, or 0 when there is no active cell. The row at r + 1 is then
        /// reset to default values, even if it already existed, and focused on dai. grid2.P_DAT_STT
        /// renumbers stt.
        /// </summary>
        void xuong_dong(UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;
            int r = 0;
            try { r = gr.ActiveCell.Row.Index; }
            catch { }
            if (gr.ActiveRow.HasNextSibling())
            {
                gr.PerformAction(UltraGridAction.BelowRow);
            }
            else
                if (gr.ActiveRow.HasNextSibling() == false)
            {
                ultraDataSource1.Rows.Add();
            }
            gr.Rows[r + 1].Activate();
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
            try
            {
                // Changes the owner's ret_ma_kh control text by appending a space; any failure,
                // such as no owner or no such control, is ignored.
                this.Owner.Controls["ret_ma_kh"].Text = this.Owner.Controls["ret_ma_kh"].Text + " ";
            }
            catch { }
        }

        /// <summary>
        /// Return moves to the next cell from any listed column; on kluong and so_luong it first
        /// refreshes both totals, the same way gr_sk_AfterCellUpdate does. Other keys, and columns
        /// not listed, get no handling.
        /// </summary>
        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string key="";
            try { key = gr_sk.ActiveCell.Column.Key; }
            catch { }
            if (e.KeyCode == Keys.Return)
            {
                switch (key)
                {
                    case "mo_ta":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "stt":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "dai":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "rong":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "cao":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "ten":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "chung_loai":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "dvt":
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "kluong":
                        DataTable b_dt = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(b_dt, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(b_dt, "kluong").ToString();
                        next_cell(gr_sk, b_so_luong);
                        break;
                    case "so_luong":
                        DataTable t_dt = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(t_dt, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(t_dt, "kluong").ToString();
                        next_cell(gr_sk, b_so_luong);
                        break;
                    
                }
                
            }       
        }

        private void khoi_luong_179_Load(object sender, EventArgs e)
        {
            gr_nhap(gr_sk);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Copies the eleven grid columns into a table and drops rows whose so_luong is empty
            // or "0", so the seeded blank rows are not saved.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_sk, new string[] { "stt", "dai", "rong", "cao", "kluong", "so_luong", "so_id", "ten", "chung_loai", "dvt", "mo_ta" });
            bang.P_BO_HANG(ref dt, "so_luong", "");
            bang.P_BO_HANG(ref dt, "so_luong", "0");
            // neu du lieu cua so_id nay da ton tai thi phai xoa di
            try
            {
                // Replaces this id's rows in the shared table: the old ones are removed and the
                // new ones appended. If either step throws, the whole shared table is replaced by
                // a copy of this form's rows.
                bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                bang.P_THEM_HANG(ref se.b_dt_sk, dt);
            }
            catch
            {
                se.b_dt_sk = dt.Copy();
            }
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The order of columns added to ultraGridBand1 sets the index values that next_cell walks.
        /// so_id stays hidden, and kluong comes before so_luong in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chung_loai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumnd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mo_ta");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumnb = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_luong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chung_loai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumnc = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumnd = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("mo_ta");
            this.gr_sk = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.so_kien = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.kluong_qd = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gr_sk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // gr_sk
            // 
            this.gr_sk.DataSource = this.ultraDataSource1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_sk.DisplayLayout.Appearance = appearance16;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Stt";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 58;
            ultraGridColumn2.Header.Caption = "Dài";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn2.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn2.PromptChar = ' ';
            ultraGridColumn2.Width = 76;
            ultraGridColumn3.Header.Caption = "Rộng";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn3.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn3.PromptChar = ' ';
            ultraGridColumn3.Width = 65;
            ultraGridColumn4.Header.Caption = "Cao";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn4.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn4.PromptChar = ' ';
            ultraGridColumn4.Width = 72;
            ultraGridColumn8.Header.Caption = "KL QĐ";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn8.PromptChar = ' ';
            ultraGridColumn8.Width = 57;
            ultraGridColumn5.Header.Caption = "Số lượng";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn5.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn5.PromptChar = ' ';
            ultraGridColumn5.Width = 72;
            ultraGridColumn10.Header.VisiblePosition = 6;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn6.Header.Caption = "Tên hàng hóa";
            ultraGridColumn6.Header.VisiblePosition = 7;
            ultraGridColumn6.Width = 200;
            ultraGridColumn7.Header.Caption = "Chủng loại";
            ultraGridColumn7.Header.VisiblePosition = 8;
            ultraGridColumn7.Width = 150;
            ultraGridColumnc.Header.Caption = "Đơn vị tính";
            ultraGridColumnc.Header.VisiblePosition = 9;
            ultraGridColumnc.Width = 120;
            ultraGridColumnd.Header.Caption = "Mô tả";
            ultraGridColumnd.Header.VisiblePosition = 10;
            ultraGridColumnd.Width = 300;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn8,
            ultraGridColumn5,
            ultraGridColumn10,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumnc,
            ultraGridColumnd});
            this.gr_sk.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_sk.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_sk.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_sk.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sk.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1;
            this.gr_sk.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sk.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.gr_sk.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_sk.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_sk.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_sk.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this.gr_sk.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sk.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_sk.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_sk.DisplayLayout.Override.CellAppearance = appearance15;
            this.gr_sk.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_sk.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.gr_sk.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.gr_sk.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_sk.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.gr_sk.DisplayLayout.Override.RowAppearance = appearance13;
            this.gr_sk.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_sk.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sk.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_sk.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_sk.DisplayLayout.Override.TemplateAddRowAppearance = appearance5;
            this.gr_sk.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_sk.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_sk.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_sk.Location = new System.Drawing.Point(16, 15);
            this.gr_sk.Margin = new System.Windows.Forms.Padding(4);
            this.gr_sk.Name = "gr_sk";
            this.gr_sk.Size = new System.Drawing.Size(1258, 319);
            this.gr_sk.TabIndex = 0;
            this.gr_sk.Text = "gr_bp";
            this.gr_sk.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gr_sk_AfterCellUpdate);
            this.gr_sk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_sk_KeyDown);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumnb,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn7,
            ultraDataColumn4,
            ultraDataColumn9,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumnc,
            ultraDataColumnd});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 346);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 286;
            this.label1.Text = "Tổng số kiện";
            // 
            // so_kien
            // 
            this.so_kien.Location = new System.Drawing.Point(126, 346);
            this.so_kien.Margin = new System.Windows.Forms.Padding(4);
            this.so_kien.Name = "so_kien";
            this.so_kien.ReadOnly = true;
            this.so_kien.Size = new System.Drawing.Size(132, 22);
            this.so_kien.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(393, 342);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(135, 17);
            this.label2.TabIndex = 288;
            this.label2.Text = "Tổng khối lượng QĐ";
            // 
            // kluong_qd
            // 
            this.kluong_qd.Location = new System.Drawing.Point(546, 342);
            this.kluong_qd.Margin = new System.Windows.Forms.Padding(4);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.ReadOnly = true;
            this.kluong_qd.Size = new System.Drawing.Size(132, 22);
            this.kluong_qd.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(331, 387);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 3;
            this.button1.Text = "Nhập";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // khoi_luong_179
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1343, 430);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.so_kien);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gr_sk);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "khoi_luong_179";
            this.Text = "Chi tiết số kiện - Khối lượng";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCOD_FormClosing);
            this.Load += new System.EventHandler(this.khoi_luong_179_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_sk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sk;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox so_kien;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox kluong_qd;
        private System.Windows.Forms.Button button1;
    }
}
