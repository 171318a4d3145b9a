/*
 * A WinForms dialog for entering package rows (dimensions, weights, quantity) in an UltraGrid
 * bound to ultraDataSource1, with read-only text boxes showing the grid totals. The constructors
 * fill the data source for one so_id, either from rows already held in se.b_dt_sk or, if none are
 * held and the id is above 100000, from a stored procedure. gr_nhap opens the grid for editing and
 * seeds a first row, and xuong_dong moves to or appends the next row and resets its values.
 * P_TINH_KLQD derives the active row's volumetric and chargeable weight, and P_TONG multiplies
 * that row by its quantity and then sums the whole grid, so P_TINH_KLQD must run first for the
 * totals to be current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using QuameFen.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class frm_sk_ct : Cthuvien.fnhap 
    {
        private string id = "0";


        /// <summary>
        /// Loads rows for so_id and keeps ma_kh and bp, which P_TINH_KLQD receives to pick its
        /// weight rule.
        /// </summary>
        public frm_sk_ct(string so_id, string ma_kh, string bp)
        {
            InitializeComponent();
            b_so_id = so_id;
            b_ma_kh = ma_kh;
            b_bp = bp;

            so_kien.Text = "1";
            kluong_qd.Text = "0";

            DataTable b_tam = null;
            int b_ma_vtri = -1;
            // Any exception from the lookup is swallowed, so b_ma_vtri stays -1 and the else
            // branch runs.
            try { b_ma_vtri = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id); }
            catch (Exception ex) { }
            if (b_ma_vtri >= 0)
            {
                b_tam = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                bang.bang_ultra(ref ultraDataSource1, b_tam);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // double.Parse is outside any try, so a non-numeric so_id throws out of the
                // constructor; ids of 100000 or below with no held rows leave the data source
                // empty.
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {

                        // Any failure in the query or binding is ignored, leaving the grid empty.
                        b_tam = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_SK_XEM_2_1");
                        bang.bang_ultra(ref ultraDataSource1, b_tam);
                        gr_sk.DataSource = ultraDataSource1;
                    }
                    catch { }
                }

            }
        }
        /// <summary>
        /// Same loading as the three-argument constructor but with a different procedure; the empty
        /// bp makes P_TINH_KLQD fall back to the "N" rule.
        /// </summary>
        public frm_sk_ct(string so_id)
        {
            InitializeComponent();
            b_so_id = so_id;
            b_ma_kh = "";
            b_bp = "";
            so_kien.Text = "1";
            kluong_qd.Text = "0";

            DataTable b_tam = null;
            int b_ma_vtri = -1;
            try { b_ma_vtri = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id); }
            catch (Exception ex) { }
            if (b_ma_vtri >= 0)
            {
                b_tam = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                bang.bang_ultra(ref ultraDataSource1, b_tam);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {

                        b_tam = dbsql.Fdt_LKE(new object[] { b_so_id }, "CPN_SK_XEM_1");
                        bang.bang_ultra(ref ultraDataSource1, b_tam);
                        gr_sk.DataSource = ultraDataSource1;
                    }
                    catch { }
                }

            }
        }
        /// <summary>
        /// The loop makes every column editable, including stt, which the designer set as Disabled;
        /// only the four total columns are locked again.
        /// </summary>
        private void gr_nhap(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();
            se.se_nsd b_nsd = se.Fse_KTRA();

            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            {
                gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            gr.DisplayLayout.Bands[0].Columns["kluong_tt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["kluong_tong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["kluong_tinh_tong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            gr.DisplayLayout.Bands[0].Columns["kluong_tt_tong"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

            // Only when no rows are loaded: two rows are added but only row 0 gets defaults, with
            // a quantity of 1 and the current so_id.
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
                gr.ActiveRow.Cells["kluong_tinh"].Value = "0";
                gr.ActiveRow.Cells["kluong_tt"].Value = "0";
                gr.ActiveRow.Cells["kluong_tong"].Value = "0";
                gr.ActiveRow.Cells["kluong_tinh_tong"].Value = "0";
                gr.ActiveRow.Cells["kluong_tt_tong"].Value = "0";
                gr.ActiveRow.Cells["so_luong"].Value = "1";
                gr.ActiveRow.Cells["so_id"].Value = b_so_id;

            }
            // Entering edit mode can fail if no cell can be edited, and any error here is ignored.
            try
            {
                gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                gr.Rows[0].Cells["stt"].Activate();
            }
            catch { }
        }

        private void P_LKE()
        {

        }







        /// <summary>
        /// Rebinds the grid, then moves to the next row or appends one; the row that becomes active
        /// always has its dimensions and weights reset to 0, even if it already held values.
        /// </summary>
        private void xuong_dong(Infragistics.Win.UltraWinGrid.UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;

            int b_INDEX = 0;
            // With no active cell the index stays 0, so row 1 is activated next.
            try { b_INDEX = gr.ActiveCell.Row.Index; }
            catch { }
            if (gr.ActiveRow.HasNextSibling()) { gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRowByTab); }
            else
            {
                if (gr.ActiveRow.HasNextSibling() == false)
                {
                    ultraDataSource1.Rows.Add();
                }
            }

            // Example: active row 2 with no next row appends a row, and index 3, the new row, is
            // activated.
            gr.Rows[b_INDEX + 1].Activate();
            gr.ActiveRow.Cells["dai"].Activate();
            gr.ActiveRow.Cells["dai"].Value = "0";
            gr.ActiveRow.Cells["rong"].Value = "0";
            gr.ActiveRow.Cells["cao"].Value = "0";
            gr.ActiveRow.Cells["kluong"].Value = "0";
            gr.ActiveRow.Cells["kluong_tinh"].Value = "0";
            gr.ActiveRow.Cells["kluong_tt"].Value = "0";
            gr.ActiveRow.Cells["kluong_tong"].Value = "0";
            gr.ActiveRow.Cells["kluong_tinh_tong"].Value = "0";
            gr.ActiveRow.Cells["kluong_tt_tong"].Value = "0";
            gr.ActiveRow.Cells["so_luong"].Value = "1";
            gr.ActiveRow.Cells["so_id"].Value = b_so_id;


            grid2.P_DAT_STT(gr_sk);
            gr.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }


        /// <summary>
        /// Appending a space always changes the owner's ret_ma_kh text; a missing owner or control
        /// throws, and that is ignored.
        /// </summary>
        private void frmCOD_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Owner.Controls["ret_ma_kh"].Text += " ";
            }
            catch (Exception ex) { }
        }


        /// <summary>
        /// The first part updates only the active row: for example kluong 5 and so_luong 3 give
        /// kluong_tong 15. A parse failure skips the row update.
        /// </summary>
        private void P_TONG()
        {
            double b_so_luong = 1, b_kluong = 0, b_kluong_tinh = 0, b_kluong_tt = 0;
            try
            {
                b_so_luong = double.Parse(gr_sk.ActiveRow.Cells["so_luong"].Text.Trim().ToString());
                b_kluong = double.Parse(gr_sk.ActiveRow.Cells["kluong"].Text.Trim().ToString());
                b_kluong_tinh = double.Parse(gr_sk.ActiveRow.Cells["kluong_tinh"].Text.Trim().ToString());
                b_kluong_tt = double.Parse(gr_sk.ActiveRow.Cells["kluong_tt"].Text.Trim().ToString());

                gr_sk.ActiveRow.Cells["kluong_tong"].Value = b_kluong * b_so_luong;
                gr_sk.ActiveRow.Cells["kluong_tinh_tong"].Value = b_kluong_tinh * b_so_luong;
                gr_sk.ActiveRow.Cells["kluong_tt_tong"].Value = b_kluong_tt * b_so_luong;
            }
            catch { }


            // Sums are taken over every grid row. With an empty table the boxes show the values
            // left from the first part, which default to 1 and 0.
            DataTable b_dt = grid2.Fdt_GRID_BANG(gr_sk);
            if (b_dt.Rows.Count > 0)
            {

                b_so_luong = bang.Fn_TIM_TONG(b_dt, "so_luong");
                b_kluong = bang.Fn_TIM_TONG(b_dt, "kluong_tong");
                b_kluong_tinh = bang.Fn_TIM_TONG(b_dt, "kluong_tinh_tong");
                b_kluong_tt = bang.Fn_TIM_TONG(b_dt, "kluong_tt_tong");
            }

            // The format rounds to a whole number with group separators; for example 1234.6 shows
            // as "1,235" under an en-US culture.
            so_kien.Text = string.Format("{0:0,0}", b_so_luong);
            kluong_qd.Text = string.Format("{0:0,0}", b_kluong);
            kl_tinh.Text = string.Format("{0:0,0}", b_kluong_tinh);
            kl_tt.Text = string.Format("{0:0,0}", b_kluong_tt);


        }
        /// <summary>
        /// Dimensions are parsed as int, so each rule works on whole numbers. Any parse failure
        /// leaves the row unchanged.
        /// </summary>
        private void P_TINH_KLQD(string b_bp, string b_ma_kh)
        {
            try
            {
                int b_dai = int.Parse(gr_sk.ActiveRow.Cells["dai"].Text.Trim().ToString());
                int b_rong = int.Parse(gr_sk.ActiveRow.Cells["rong"].Text.Trim().ToString());
                int b_cao = int.Parse(gr_sk.ActiveRow.Cells["cao"].Text.Trim().ToString());
                double b_kluong = 0;
                if (b_bp == "") b_bp = "N";
                // All operands are int, so the division truncates: 10×20×30 = 6000 gives 1000, but
                // 10×10×10 = 1000 gives 166. The "T" rule and the customer-code check multiply by
                // 0.3 in double. Any other bp value leaves kluong at 0.
                if (b_bp == "N") b_kluong = b_dai * b_rong * b_cao / 6;
                if (b_bp == "T") b_kluong = b_dai * b_rong * b_cao * 0.3;
                // This customer-code check runs last, so it overrides the bp rule.
                if (b_ma_kh == "HNHAFELE") b_kluong = b_dai * b_rong * b_cao * 0.3;


                gr_sk.ActiveRow.Cells["kluong"].Value = b_kluong;

                double b_kluong_tinh = double.Parse(gr_sk.ActiveRow.Cells["kluong_tinh"].Text.Trim().ToString());


                // The chargeable weight is the larger of the derived and entered weights; on a tie
                // the entered weight is written, which has the same value.
                if (b_kluong > b_kluong_tinh)
                {
                    gr_sk.ActiveRow.Cells["kluong_tt"].Value = b_kluong;

                }
                else
                {
                    gr_sk.ActiveRow.Cells["kluong_tt"].Value = b_kluong_tinh;

                }

            }
            catch { }

        }


        /// <summary>
        /// Holds designer components such as ultraDataSource1, and Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout sets stt and kluong_tt as Disabled and types only dai, rong and cao
        /// as short in the data source. It wires the grid's cell-activate and key handlers, the
        /// button click, form load and closing, and KeyPreview lets the form see key presses before
        /// its controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mo_ta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tinh_tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_tt_tong");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_luong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("mo_ta");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tinh_tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_tt_tong");
            this.gr_sk = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.so_kien = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.kluong_qd = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.kl_tinh = new System.Windows.Forms.TextBox();
            this.kl_tt = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gr_sk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // gr_sk
            // 
            this.gr_sk.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_sk.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.Caption = "Stt";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 58;
            ultraGridColumn2.Header.Caption = "Dài (cm)";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn2.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn2.PromptChar = ' ';
            ultraGridColumn2.Width = 76;
            ultraGridColumn3.Header.Caption = "Rộng (cm)";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn3.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn3.PromptChar = ' ';
            ultraGridColumn3.Width = 74;
            ultraGridColumn4.Header.Caption = "Cao (cm)";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn4.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn4.PromptChar = ' ';
            ultraGridColumn4.Width = 72;
            ultraGridColumn5.Header.Caption = "KL QĐ";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn5.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn5.PromptChar = ' ';
            ultraGridColumn5.Width = 57;
            ultraGridColumn6.Header.Caption = "KL tịnh";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn6.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn6.PromptChar = ' ';
            ultraGridColumn6.Width = 70;
            ultraGridColumn7.Header.Caption = "Số lượng";
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn7.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn7.PromptChar = ' ';
            ultraGridColumn7.Width = 70;
            ultraGridColumn8.Header.Caption = "Mô tả";
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Width = 186;
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn10.Header.Caption = "KL tính tiền";
            ultraGridColumn10.Header.VisiblePosition = 6;
            ultraGridColumn10.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn10.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn10.PromptChar = ' ';
            ultraGridColumn10.Width = 88;
            ultraGridColumn11.Header.Caption = "Tổng KL QĐ";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn11.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn11.PromptChar = ' ';
            ultraGridColumn11.Width = 100;
            ultraGridColumn12.Header.Caption = "Tổng KL tịnh";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn12.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn12.PromptChar = ' ';
            ultraGridColumn12.Width = 97;
            ultraGridColumn13.Header.Caption = "Tổng KL t.tiền";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn13.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn13.PromptChar = ' ';
            ultraGridColumn13.Width = 100;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            this.gr_sk.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_sk.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_sk.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_sk.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sk.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gr_sk.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sk.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gr_sk.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_sk.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_sk.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_sk.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gr_sk.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sk.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_sk.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_sk.DisplayLayout.Override.CellAppearance = appearance8;
            this.gr_sk.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_sk.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gr_sk.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gr_sk.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_sk.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gr_sk.DisplayLayout.Override.RowAppearance = appearance11;
            this.gr_sk.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_sk.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sk.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_sk.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_sk.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gr_sk.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gr_sk.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_sk.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_sk.Location = new System.Drawing.Point(12, 12);
            this.gr_sk.Name = "gr_sk";
            this.gr_sk.Size = new System.Drawing.Size(1090, 264);
            this.gr_sk.TabIndex = 0;
            this.gr_sk.Text = "gr_bp";
            this.gr_sk.AfterCellActivate += new System.EventHandler(this.gr_sk_AfterCellActivate);
            this.gr_sk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_sk_KeyDown);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn2.DataType = typeof(short);
            ultraDataColumn3.DataType = typeof(short);
            ultraDataColumn4.DataType = typeof(short);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 283);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 13);
            this.label1.TabIndex = 286;
            this.label1.Text = "Tổng số kiện";
            // 
            // so_kien
            // 
            this.so_kien.Location = new System.Drawing.Point(173, 283);
            this.so_kien.Name = "so_kien";
            this.so_kien.ReadOnly = true;
            this.so_kien.Size = new System.Drawing.Size(88, 20);
            this.so_kien.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(280, 285);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 288;
            this.label2.Text = "Tổng KL QĐ";
            // 
            // kluong_qd
            // 
            this.kluong_qd.Location = new System.Drawing.Point(351, 284);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.ReadOnly = true;
            this.kluong_qd.Size = new System.Drawing.Size(92, 20);
            this.kluong_qd.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(431, 314);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Nhập";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(461, 288);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 289;
            this.label3.Text = "Tổng KL Tịnh";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(655, 292);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 290;
            this.label4.Text = "Tổng KL tính tiền";
            // 
            // kl_tinh
            // 
            this.kl_tinh.Location = new System.Drawing.Point(537, 288);
            this.kl_tinh.Name = "kl_tinh";
            this.kl_tinh.ReadOnly = true;
            this.kl_tinh.Size = new System.Drawing.Size(96, 20);
            this.kl_tinh.TabIndex = 291;
            // 
            // kl_tt
            // 
            this.kl_tt.Location = new System.Drawing.Point(740, 292);
            this.kl_tt.Name = "kl_tt";
            this.kl_tt.ReadOnly = true;
            this.kl_tt.Size = new System.Drawing.Size(100, 20);
            this.kl_tt.TabIndex = 292;
            // 
            // frm_sk_ct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 349);
            this.Controls.Add(this.kl_tt);
            this.Controls.Add(this.kl_tinh);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.so_kien);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gr_sk);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_sk_ct";
            this.Text = "Chi tiết số kiện - Khối lượng";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCOD_FormClosing);
            this.Load += new System.EventHandler(this.frm_sk_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gr_sk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sk;
        /// <summary>
        /// The constructors refill this source by ref through bang.bang_ultra, and xuong_dong and
        /// gr_nhap add rows to it directly.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox so_kien;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox kluong_qd;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox kl_tinh;
        private System.Windows.Forms.TextBox kl_tt;
    }
}
