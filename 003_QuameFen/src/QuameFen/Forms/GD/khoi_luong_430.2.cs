/*
 * A dialog for entering the package rows of one shipment id: their dimensions, converted weight,
 * quantity and notes. The rows are kept in the shared table se.b_dt_sk, keyed by the so_id column.
 * The constructor fills the grid from the shared table, or from the CPN_SK_XEM_430 listing for ids
 * above 100000, and the Load handler then prepares the grid for editing. Enter keys and cell
 * updates move the cursor through next_cell and xuong_dong, recompute converted weight in
 * P_TINH_KLQD and refresh the two total boxes. The Nhập button writes this id's rows back into
 * se.b_dt_sk and closes.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public class khoi_luong_430 : fnhap
    {
        /// <summary>
        /// Id whose rows this dialog edits; it is written into every new row's so_id cell and used
        /// to replace those rows in se.b_dt_sk.
        /// </summary>
        public string b_so_id;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_sk;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Label label1;
        private TextBox so_kien;
        private Label label2;
        private TextBox kluong_qd;
        private Button button1;
        private DR_nhapW dr_spham;
        /// <summary>
        /// Value returned by P_TRA.
        /// </summary>
        private string id = "0";
        /// <summary>
        /// Exclusive upper bound on the column index next_cell scans. The band has 11 columns (0 to
        /// 10), so with 10 the hidden so_id column at index 10 is never reached.
        /// </summary>
        public int btong_cot = 10;
        /// <summary>
        /// Weight mode passed to P_TINH_KLQD: "N" divides volume by 4000, "T" multiplies it by
        /// 0.30.
        /// </summary>
        private string b_bp = "N";
        private System.ComponentModel.IContainer components = null;

        public khoi_luong_430(string so_id)
        {
            InitializeComponent();
            b_so_id = so_id;
            so_kien.Text = "1";
            kluong_qd.Text = "0";
            DataTable dt = null;
            int i = -1;
            // Fi_TIM_ROW may throw, for instance while the shared table has not been created; the
            // empty catch then keeps i at -1 and falls through to the database branch.
            try
            {
                i = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
            }
            catch { }
            if (i >= 0)
            {
                // Rows cached for this id by an earlier confirm take priority over the database.
                dt = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
                bang.bang_ultra(ref ultraDataSource1, dt);
                gr_sk.DataSource = ultraDataSource1;
            }
            else
            {
                // Only ids above 100000 are loaded from the database. A smaller id with no cached
                // rows leaves the grid empty, and gr_nhap then seeds it.
                if (double.Parse(b_so_id) > 100000)
                {
                    try
                    {
                        object[] parameters = { b_so_id };
                        dt = dbsql.Fdt_LKE(parameters, "CPN_SK_XEM_430");
                        bang.bang_ultra(ref ultraDataSource1, dt);
                        gr_sk.DataSource = ultraDataSource1;
                        double i1 = 0;
                        // The package count shown is the sum of so_luong, so a row with quantity 3
                        // counts as three packages.
                        i1 = bang.Fn_TIM_TONG(dt, "so_luong");
                        so_kien.Text = i1.ToString();
                    }
                    catch { }
                }
            }
        }
        private void gr_nhap(UltraGrid gr)
        {
            gr.Enabled = true;
            gr.Focus();
            se.se_nsd r = se.Fse_KTRA();
            // Every column becomes editable here, overriding the NoEdit set on stt by the
            // designer.
            for (int i = 0; i < gr.DisplayLayout.Bands[0].Columns.Count; i++)
            { gr.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.AllowEdit; }
            // An empty grid gets two rows. Only the first is seeded with defaults and the current
            // id, so the user can start typing at once.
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
                gr.ActiveRow.Cells["chung_loai"].Value = "";
                gr.ActiveRow.Cells["ghi_chu"].Value = "";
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
            Close();
        }
        private void CHUYEN_HANG()
        {

        }
        private void P_LKE()
        {
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            Close();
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
        /// Moves to the first editable, visible column to the right of the active cell. If none
        /// exists, it moves to a new row. For example, from kluong (index 7) it activates so_luong
        /// (index 8). From ghi_chu (index 9) the loop does not run, because 10 is not less than 10,
        /// so xuong_dong is called.
        /// </summary>
        private void next_cell(UltraGrid gr, int b_so_cot)
        {
            string key = gr.ActiveCell.Column.Key;
            int b_hien = gr.ActiveCell.Column.Index;
            int ktra = 0;
            for (int i = b_hien + 1; i < b_so_cot; i++)
            {
                try
                {
                    if (gr.DisplayLayout.Bands[0].Columns[i].CellActivation == Activation.AllowEdit)
                    {
                        if (gr.DisplayLayout.Bands[0].Columns[i].Hidden == false)
                        {
                            gr.ActiveRow.Cells[i].Activate();
                            gr.PerformAction(UltraGridAction.EnterEditMode);
                            // Setting i to the bound ends the loop after the first match; ktra
                            // records that a cell was found.
                            i = b_so_cot;
                            ktra = 1;
                        }

                    }
                }
                catch (Exception e)
                {
                }
            }
            if (ktra == 0) xuong_dong(gr);
        }

        /// <summary>
        /// Editing kluong or so_luong refreshes both totals from the current grid contents and then
        /// advances the cursor.
        /// </summary>
        private void gr_sk_AfterCellUpdate(object sender, CellEventArgs e)
        {
            string key = "";

            try { key = gr_sk.ActiveCell.Column.Key; }
            catch { }
            switch (key)
            {
                case "kluong":
                    DataTable dt = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(dt, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(dt, "kluong").ToString();
                    next_cell(gr_sk, btong_cot);
                    break;
                case "so_luong":
                    DataTable dt1 = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(dt1, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(dt1, "kluong").ToString();
                    next_cell(gr_sk, btong_cot);
                    break;
            }


        }

        /// <summary>
        /// Advances to the row below the active cell, adding a row to the data source when the
        /// active row is the last. It then seeds that row with default dimensions, quantity 1 and
        /// the current id, and reopens editing on the ten column.
        /// </summary>
        private void xuong_dong(UltraGrid gr)
        {
            gr.DataSource = ultraDataSource1;
            int i = 0;
            try
            {
                // If there is no active cell, i stays 0 and row 1 is the target.
                i = gr.ActiveCell.Row.Index;
            }
            catch { }
            if (gr.ActiveRow.HasNextSibling() == true) { gr.PerformAction(UltraGridAction.BelowRow); }
            else if (gr.ActiveRow.HasNextSibling() == false)
            { ultraDataSource1.Rows.Add(); }
            gr.Rows[i + 1].Activate();
            gr.ActiveRow.Cells["ten"].Activate();
            gr.ActiveRow.Cells["dai"].Value = "0";
            gr.ActiveRow.Cells["rong"].Value = "0";
            gr.ActiveRow.Cells["cao"].Value = "0";
            gr.ActiveRow.Cells["kluong"].Value = "0";
            gr.ActiveRow.Cells["so_luong"].Value = "1";
            gr.ActiveRow.Cells["so_id"].Value = b_so_id;
            gr.ActiveRow.Cells["chung_loai"].Value = "";
            gr.ActiveRow.Cells["ghi_chu"].Value = "";
            grid2.P_DAT_STT(gr_sk);
            gr.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void frmCOD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Assigning Text raises the owner's ret_ma_kh TextChanged, so any handler the owner
            // has on it runs when this dialog closes. A missing owner or control is ignored by the
            // catch.
            try { this.Owner.Controls["ret_ma_kh"].Text += " "; }
            catch { }


        }

        /// <summary>
        /// Only the Enter key is handled. Dimension cells trigger a weight recalculation, ten
        /// triggers a product lookup, and the other listed columns just advance. Each branch ends
        /// in next_cell.
        /// </summary>
        private void gr_sk_KeyDown(object sender, KeyEventArgs e)
        {
            string key = "";

            try { key = gr_sk.ActiveCell.Column.Key; }
            catch { }
            if (e.KeyCode == Keys.Return)
            {
                switch (key)
                {
                    case "ghi_chu":
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "stt":
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "dai":
                        P_TINH_KLQD(b_bp, "");
                        break;
                    case "rong":
                        P_TINH_KLQD(b_bp, "");
                        break;
                    case "cao":
                        P_TINH_KLQD(b_bp, "");
                        break;
                    case "kluong":
                        DataTable dt = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(dt, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(dt, "kluong").ToString();
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "so_luong":
                        DataTable dt1 = grid2.Fdt_GRID_BANG(gr_sk);
                        so_kien.Text = bang.Fn_TIM_TONG(dt1, "so_luong").ToString();
                        kluong_qd.Text = bang.Fn_TIM_TONG(dt1, "kluong").ToString();
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "chung_loai":
                        next_cell(gr_sk, btong_cot);
                        break;
                    case "ten":
                        P_get_spham_ctiet();
                        break;

                }
            }
        }
        /// <summary>
        /// Looks up the product typed in the ten cell by its trimmed name. On a match, it copies
        /// the first result's dimensions, phan_loai (into chung_loai) and ma (into ma_hang), then
        /// recalculates weight. The cursor moves on whether or not a match is found.
        /// </summary>
        private void P_get_spham_ctiet()
        {
            se.se_nsd r = se.Fse_KTRA();
            string ten = gr_sk.ActiveRow.Cells["ten"].Text.ToString().Trim();

            DataTable dt = dbsql.Fdt_LKE(new object[] { ten }, "CPN_SPHAM_CTIET_XEM_TEN");
            float dai = float.Parse(gr_sk.ActiveRow.Cells["dai"].Text.Trim().ToString());

            if (dt.Rows.Count > 0)
            {
                gr_sk.ActiveRow.Cells["dai"].Value = dt.Rows[0]["dai"];
                gr_sk.ActiveRow.Cells["rong"].Value = dt.Rows[0]["rong"];
                gr_sk.ActiveRow.Cells["cao"].Value = dt.Rows[0]["cao"];
                gr_sk.ActiveRow.Cells["chung_loai"].Value = dt.Rows[0]["phan_loai"];
                gr_sk.ActiveRow.Cells["ma_hang"].Value = dt.Rows[0]["ma"];
                P_TINH_KLQD(b_bp, "");
            }
            next_cell(gr_sk, btong_cot);
        }

        /// <summary>
        /// Computes the converted weight of the active row from its three dimensions, writes it to
        /// kluong and refreshes the totals. Dimensions are parsed as integers, so text such as
        /// "12.5" throws. The catch then leaves kluong unchanged, but the cursor still advances.
        /// </summary>
        private void P_TINH_KLQD(string b_bp, string b_ma_kh)
        {
            try
            {
                double dai = int.Parse(gr_sk.ActiveRow.Cells["dai"].Text.Trim().ToString());
                double rong = int.Parse(gr_sk.ActiveRow.Cells["rong"].Text.Trim().ToString());
                double cao = int.Parse(gr_sk.ActiveRow.Cells["cao"].Text.Trim().ToString());
                double kluong = 0;
                if (b_bp == "") b_bp = "N";
                // If any dimension is zero or negative, the existing kluong value is kept.
                if (dai > 0 && rong > 0 && cao > 0)
                {
                    se.se_nsd r = se.Fse_KTRA();
                    // Mode N example: 40 × 30 × 20 = 24000; divided by 4 gives 6000; divided by
                    // 1000 gives 6.
                    if (b_bp == "N") kluong = Math.Round(dai * rong * cao / 4 / 1000, 0);
                    // Mode T example: 2 × 3 × 4 × 0.30 = 7.2. Any mode other than N or T writes 0.
                    if (b_bp == "T") kluong = dai * rong * cao * 0.30;

                    gr_sk.ActiveRow.Cells["kluong"].Value = Math.Round(kluong, 1);
                    DataTable dt1 = grid2.Fdt_GRID_BANG(gr_sk);
                    so_kien.Text = bang.Fn_TIM_TONG(dt1, "so_luong").ToString();
                    kluong_qd.Text = bang.Fn_TIM_TONG(dt1, "kluong").ToString();
                }
            }
            catch (Exception e)
            {

            }
            next_cell(gr_sk, btong_cot);
        }
        /// <summary>
        /// Binds the product list to the dropdown editor of the ten column, with the ma column
        /// removed. Both display and value are the name, so the cell stores the name that
        /// P_get_spham_ctiet later looks up. gr_nhap runs after this so the first row can be seeded
        /// and edited.
        /// </summary>
        private void khoi_luong_430_Load(object sender, EventArgs e)
        {
            DataTable dt = dbsql.Fdt_LKE("CPN_SPHAM_LKE");
            bang.P_BO_COT(ref dt, new string[] { "ma" });
            dr_spham.DataSource = dt;
            dr_spham.DisplayMember = "ten";
            dr_spham.ValueMember = "ten";
            dr_spham.DisplayLayout.Bands[0].Columns["ten"].Width = 250;
            gr_nhap(gr_sk);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_sk, new string[] { "stt", "ma_hang", "ten", "chung_loai", "dai", "rong", "cao", "kluong", "so_luong", "ghi_chu", "so_id" });
            // Rows whose so_luong is empty or "0" are dropped before saving, including the blank
            // second row added by gr_nhap.
            bang.P_BO_HANG(ref dt, "so_luong", "");
            bang.P_BO_HANG(ref dt, "so_luong", "0");
            try
            {
                // This id's old rows are removed before the new ones are appended, so confirming
                // twice does not duplicate them.
                bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
                bang.P_THEM_HANG(ref se.b_dt_sk, dt);
            }
            catch
            {
                // If either step throws, the shared table is replaced by a copy of this id's rows
                // alone.
                se.b_dt_sk = dt.Copy();
            }

            Close();
        }

        private void gr_sk_AfterCellActivate(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_hang");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chung_loai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cao");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn109 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn110 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_hang");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn111 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn112 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chung_loai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn113 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn114 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn115 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn116 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn117 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_luong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn118 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn119 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            this.dr_spham = new Cthuvien.DR_nhapW();
            this.gr_sk = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.so_kien = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.kluong_qd = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dr_spham)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_sk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // dr_spham
            // 
            this.dr_spham.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.dr_spham.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_spham.DisplayLayout.Appearance = appearance1;
            this.dr_spham.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_spham.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_spham.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_spham.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dr_spham.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_spham.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.dr_spham.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_spham.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_spham.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_spham.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.dr_spham.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_spham.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.dr_spham.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_spham.DisplayLayout.Override.CellAppearance = appearance8;
            this.dr_spham.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_spham.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_spham.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.dr_spham.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.dr_spham.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_spham.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.dr_spham.DisplayLayout.Override.RowAppearance = appearance11;
            this.dr_spham.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_spham.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.dr_spham.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_spham.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_spham.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_spham.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dr_spham.kieu = null;
            this.dr_spham.Location = new System.Drawing.Point(767, 342);
            this.dr_spham.Margin = new System.Windows.Forms.Padding(4);
            this.dr_spham.Name = "dr_spham";
            this.dr_spham.Size = new System.Drawing.Size(351, 25);
            this.dr_spham.TabIndex = 291;
            this.dr_spham.ten = "";
            this.dr_spham.Visible = false;
            // 
            // gr_sk
            // 
            this.gr_sk.DataSource = this.ultraDataSource1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_sk.DisplayLayout.Appearance = appearance13;
            ultraGridColumn109.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn109.Header.Caption = "STT";
            ultraGridColumn109.Header.VisiblePosition = 0;
            ultraGridColumn109.Width = 58;
            ultraGridColumn110.Header.VisiblePosition = 1;
            ultraGridColumn110.Hidden = true;
            ultraGridColumn111.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn111.EditorComponent = this.dr_spham;
            ultraGridColumn111.Header.Caption = "Mã hàng";
            ultraGridColumn111.Header.VisiblePosition = 2;
            ultraGridColumn111.Width = 220;
            ultraGridColumn112.Header.Caption = "Phân loại";
            ultraGridColumn112.Header.VisiblePosition = 3;
            ultraGridColumn113.Header.Caption = "Dài";
            ultraGridColumn113.Header.VisiblePosition = 4;
            ultraGridColumn114.Header.Caption = "Rộng";
            ultraGridColumn114.Header.VisiblePosition = 5;
            ultraGridColumn115.Header.Caption = "Cao";
            ultraGridColumn115.Header.VisiblePosition = 6;
            ultraGridColumn116.Header.Caption = "KL QĐ";
            ultraGridColumn116.Header.VisiblePosition = 7;
            ultraGridColumn117.Header.Caption = "Số lượng";
            ultraGridColumn117.Header.VisiblePosition = 8;
            ultraGridColumn118.Header.Caption = "Mô tả";
            ultraGridColumn118.Header.VisiblePosition = 9;
            ultraGridColumn119.Header.VisiblePosition = 10;
            ultraGridColumn119.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111,
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116,
            ultraGridColumn117,
            ultraGridColumn118,
            ultraGridColumn119});
            this.gr_sk.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_sk.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_sk.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_sk.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sk.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.gr_sk.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_sk.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.gr_sk.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_sk.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_sk.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_sk.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.gr_sk.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sk.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_sk.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_sk.DisplayLayout.Override.CellAppearance = appearance20;
            this.gr_sk.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_sk.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_sk.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.gr_sk.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.gr_sk.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_sk.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.gr_sk.DisplayLayout.Override.RowAppearance = appearance23;
            this.gr_sk.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_sk.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_sk.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_sk.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_sk.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.gr_sk.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_sk.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_sk.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_sk.Location = new System.Drawing.Point(16, 15);
            this.gr_sk.Margin = new System.Windows.Forms.Padding(4);
            this.gr_sk.Name = "gr_sk";
            this.gr_sk.Size = new System.Drawing.Size(1408, 316);
            this.gr_sk.TabIndex = 0;
            this.gr_sk.Text = "gr_bp";
            this.gr_sk.AfterCellActivate += new System.EventHandler(this.gr_sk_AfterCellActivate);
            this.gr_sk.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gr_sk_AfterCellUpdate);
            this.gr_sk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_sk_KeyDown);
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn109,
            ultraDataColumn110,
            ultraDataColumn111,
            ultraDataColumn112,
            ultraDataColumn113,
            ultraDataColumn114,
            ultraDataColumn115,
            ultraDataColumn116,
            ultraDataColumn117,
            ultraDataColumn118,
            ultraDataColumn119});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 339);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 286;
            this.label1.Text = "Tổng số kiện";
            // 
            // so_kien
            // 
            this.so_kien.Location = new System.Drawing.Point(131, 339);
            this.so_kien.Margin = new System.Windows.Forms.Padding(4);
            this.so_kien.Name = "so_kien";
            this.so_kien.ReadOnly = true;
            this.so_kien.Size = new System.Drawing.Size(132, 22);
            this.so_kien.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(398, 339);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(135, 17);
            this.label2.TabIndex = 288;
            this.label2.Text = "Tổng khối lượng QĐ";
            // 
            // kluong_qd
            // 
            this.kluong_qd.Location = new System.Drawing.Point(551, 339);
            this.kluong_qd.Margin = new System.Windows.Forms.Padding(4);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.ReadOnly = true;
            this.kluong_qd.Size = new System.Drawing.Size(132, 22);
            this.kluong_qd.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(336, 380);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 3;
            this.button1.Text = "Nhập";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // khoi_luong_430
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1437, 433);
            this.Controls.Add(this.dr_spham);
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
            this.Name = "khoi_luong_430";
            this.Text = "Chi tiết số kiện - Khối lượng";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCOD_FormClosing);
            this.Load += new System.EventHandler(this.khoi_luong_430_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dr_spham)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_sk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


    }
}
