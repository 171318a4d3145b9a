/*
 * Edits the value-added service lines that the shared session table se.dv_gt holds for each bill.
 * The constructor stores the bill's context and calls P_LKE, which fills the side list with the
 * distinct bill numbers found in se.dv_gt and fills the service grid from a tariff lookup for the
 * posting date. On Load the form activates the constructor's bill, if it is listed, and
 * CHUYEN_HANG ticks its stored services. Ticking a service calls TINH_CUOC, which reads bill
 * details from the owner form's gr_lke grid and asks the database for both charges. Confirming
 * swaps that bill's rows in se.dv_gt for the ticked ones.
 */
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using Convert = System.Convert;

namespace transporter.Forms.GD
{
    public class frm_dvgt_vtai : fnhap
    {
        string id = "0";
        DataTable b_cod = null, b_kh = null, b_dtac = null;
        /// <summary>
        /// Bill context used as tariff parameters; TINH_CUOC overwrites several of these from the
        /// owner's grid before each lookup.
        /// </summary>
        string b_ngay_ht, b_ma_kh, b_ma_dtac, b_so_hieu, b_kluong, b_goc, b_phat, b_huyen, b_cuoc_chinh, b_ma_vung, b_ma_dv, b_gui_tu;
        private GroupBox so_hieu;
        private Button btnNhap;
        private UltraGrid gr_lke;
        private UltraGrid gr_dv;
        private UltraDataSource ultraDataSource1;
        private UltraDataSource ultraDataSource2;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// P_LKE runs here, before Load, so both grids are already bound when frm_dvgt_Load
        /// searches the side list.
        /// </summary>
        public frm_dvgt_vtai(string so_hieu_goc, string ma_kh, string ma_dtac, string kluong, string goc, string phat, string huyen, string cuoc_chinh, string ma_vung, string ngay_ht, string b_dv_goc, string gui_tu)
        {
            InitializeComponent();
            b_ma_kh = ma_kh;
            b_ma_dtac = ma_dtac;
            b_ngay_ht = ngay_ht;
            b_so_hieu = so_hieu_goc;
            // Thousands separators are stripped, so "1,250" is stored as "1250".
            b_kluong = kluong.Replace(",", "");
            b_goc = goc;
            b_phat = phat;
            b_huyen = huyen;
            b_cuoc_chinh = cuoc_chinh;
            b_ma_vung = ma_vung;
            b_ma_dv = b_dv_goc;
            b_ngay_ht = ngay_ht;
            b_gui_tu = gui_tu;
            this.so_hieu.Text = so_hieu_goc;
            P_LKE();
        }
     
        private void btnNhap_Click(object sender, EventArgs e)
        {
            // Takes the code, charge, tick and partner charge of every service row; rows whose
            // tick is "K" are then dropped and the rest are tagged with the constructor's bill
            // number b_so_hieu.
            DataTable b_doi_tuong = grid2.Fdt_GRID_BANG(gr_dv, new string[] { "ma", "cuoc", "chon", "cuoc_dtac" });
            bang.P_BO_HANG(ref b_doi_tuong, "chon", "K");
            bang.P_THEM_COL(ref b_doi_tuong, "SO_HIEU", this.b_so_hieu);
            try
            {
                // Removing the bill's old rows before appending means confirming twice leaves one
                // set, not two; if either step throws, the session table becomes a copy of this
                // bill's rows alone.
                bang.P_BO_HANG(ref se.dv_gt, "so_hieu", this.b_so_hieu);
                bang.P_THEM_HANG(ref se.dv_gt, b_doi_tuong);
            }
            catch
            {
                se.dv_gt = b_doi_tuong.Copy();
            }
            this.Close();
        }
        private void P_LKE()
        {
            try
            {
                DataTable dt = new DataTable();
                if (se.dv_gt != null)
                    dt = se.dv_gt.Copy();
                bang.P_BO_COT(ref dt, new string[] { "ma", "cuoc", "kgia", "chon", "cuoc_dtac" });
                // s1 collects each number wrapped as ",,X,,"; a later row whose ",X," is already
                // inside s1 is blanked. With rows A, B, A the third is blanked. The commas keep
                // "12" from matching inside "123".
                string s1 = "";
                string s = "";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s = "," + dt.Rows[i]["so_hieu"].ToString() + ",";
                    if (s1.Contains(s))
                    {
                        dt.Rows[i]["so_hieu"] = "";
                    }
                    else
                    {
                        s1 = s1 + "," + s + ",";
                    }
                }
                bang.P_DON(ref dt, "so_hieu");
                try
                {
                    // Each binding has its own catch, so a failure leaves that grid unfilled
                    // without stopping the tariff load below.
                    bang.bang_ultra(ref ultraDataSource2, dt);
                    gr_lke.DataSource = ultraDataSource2;
                }
                catch
                { }
                // The service catalogue is reloaded on every open, and stored choices are overlaid
                // later by CHUYEN_HANG.
                DataTable dt_kq = dbsql.Fdt_LKE(new object[] { b_ngay_ht, 2 }, "BP_MA_KGIA_LKE");
                try
                {
                    bang.bang_ultra(ref ultraDataSource1, dt_kq);
                    gr_dv.DataSource = ultraDataSource1;
                }
                catch
                { }
            }
            catch (Exception)
            { }
        }
        private void frm_dvgt_Load(object sender, EventArgs e)
        {
            // If the bill is not in the list, for example when the session has no rows yet,
            // nothing is activated or pre-ticked.
            int row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (row > -1)
            {
                gr_lke.Rows[row].Activate();
                CHUYEN_HANG();
            }
        }
        /// <summary>
        /// Copies each stored line of the active bill onto the catalogue row with the same code,
        /// setting its charges and tick "C"; a line that fails is skipped and the loop continues.
        /// </summary>
        void CHUYEN_HANG()
        {
            try
            {
                int row = 0;
                string ma_dv = "";
                string ma = gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
                // TINH_CUOC finds the bill by this caption, so it must track the active side-list
                // row.
                this.so_hieu.Text = ma;
                for (int i = 0; i < se.dv_gt.Rows.Count; i++)
                {
                    if (se.dv_gt.Rows[i]["so_hieu"].ToString() == ma)
                    {
                        try
                        {
                            ma_dv = se.dv_gt.Rows[i]["ma"].ToString();
                            row = grid2.Fi_TIM_ROW(gr_dv, "ma", ma_dv);
                            gr_dv.Rows[row].Cells["cuoc"].Value = se.dv_gt.Rows[i]["cuoc"].ToString();
                            gr_dv.Rows[row].Cells["cuoc_dtac"].Value = se.dv_gt.Rows[i]["cuoc_dtac"].ToString();
                            gr_dv.Rows[row].Cells["chon"].Value = "C";
                        }
                        catch { }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Any value other than "C", including empty, counts as unticked. Unticking zeroes only
        /// cuoc; cuoc_dtac keeps its value.
        /// </summary>
        private void gr_dv_ClickCell(object sender, ClickCellEventArgs e)
        {
            string tencot = gr_dv.ActiveCell.Column.Key.ToUpper();
            string gia_tri = gr_dv.ActiveCell.Text;
            if (tencot == "CHON")
            {
                if (gia_tri == "C")
                {
                    gr_dv.ActiveCell.Value = "K";
                    gr_dv.ActiveRow.Cells["cuoc"].Value = "0";
                }
                else
                {
                    gr_dv.ActiveCell.Value = "C";
                    TINH_CUOC();
                }
            }
        }
        void TINH_CUOC()
        {
            try
            {
                string ma = gr_dv.ActiveRow.Cells["ma"].Value.ToString();
                // Reads the owner form's own gr_lke, not this dialog's, so Owner must be set and
                // its grid needs the columns tinh, ma_kh, bang_cuoc, kluong, huyen and cuoc_chinh.
                DataTable dt = grid2.Fdt_GRID_BANG((UltraGrid)Owner.Controls["gr_lke"]);
                int row = bang.Fi_TIM_ROW(dt, "so_hieu", this.so_hieu.Text);
                b_phat = dt.Rows[row]["tinh"].ToString();
                b_ma_kh = dt.Rows[row]["ma_kh"].ToString();
                b_ma_dtac = dt.Rows[row]["bang_cuoc"].ToString();
                // Weight is rounded down before pricing, so 12.7 is sent as "12".
                b_kluong = Math.Floor(chuyen.CSO_SO(dt.Rows[row]["kluong"].ToString())).ToString();
                b_huyen = dt.Rows[row]["huyen"].ToString();
                b_cuoc_chinh = dt.Rows[row]["cuoc_chinh"].ToString();
                UltraCheckEditor chk = (UltraCheckEditor)Owner.Controls["chk_nt"];
                int nn;
                // nn is 1 when the owner's chk_nt is unchecked and 0 when it is checked.
                if (!chk.Checked)
                    nn = 1;
                else
                    nn = 0;
                // Values are positional and must follow the stored procedure's parameter order.
                object[] arr = new object[]
            {
                2,
                b_ma_kh,
                b_ma_dtac,
                ma,
                b_kluong,
                b_phat,
                b_huyen,
                nn,
                b_cuoc_chinh,
                this.b_gui_tu,
                b_ngay_ht
            };
                DataTable d_t = dbsql.Fdt_LKE(arr, "CPN_GTRI_CUOC_DV_KGIA_1");
                // Column 0 of the first result row is the charge and column 1 is the partner
                // charge; on any failure the charge becomes 0 but the row stays ticked.
                gr_dv.ActiveRow.Cells["cuoc"].Value = d_t.Rows[0][0].ToString();
                gr_dv.ActiveRow.Cells["cuoc_dtac"].Value = d_t.Rows[0][1].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
                gr_dv.ActiveRow.Cells["cuoc"].Value = 0;
            }
        }
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            CHUYEN_HANG();
        }
        private void frm_dvgt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                P_DONG();
        }
        private void P_DONG()
        { }
        private void frm_dvgt_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Failures, such as an owner without ret_ma_kh, are ignored so closing always
                // proceeds.
                Owner.Controls["ret_ma_kh"].Text += " ";
            }
            catch
            { }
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
        /// The data-source column keys must match the names the code reads in gr_dv and gr_lke;
        /// KeyPreview lets Escape reach frm_dvgt_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("ma");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("ten");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("dvi_tinh");
            UltraDataColumn ultraDataColumn4 = new UltraDataColumn("so_luong");
            UltraDataColumn ultraDataColumn5 = new UltraDataColumn("cuoc");
            UltraDataColumn ultraDataColumn6 = new UltraDataColumn("chon");
            UltraDataColumn ultraDataColumn7 = new UltraDataColumn("cuoc_dtac");
            UltraDataColumn ultraDataColumn8 = new UltraDataColumn("so_hieu");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("so_hieu");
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
            UltraGridBand ultraGridBand2 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("ma");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("ten");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("dvi_tinh");
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn("so_luong");
            UltraGridColumn ultraGridColumn6 = new UltraGridColumn("cuoc");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn7 = new UltraGridColumn("chon");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn("cuoc_dtac");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ultraDataSource1 = new UltraDataSource(this.components);
            this.ultraDataSource2 = new UltraDataSource(this.components);
            this.gr_lke = new UltraGrid();
            this.so_hieu = new GroupBox();
            this.gr_dv = new UltraGrid();
            this.btnNhap = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            this.so_hieu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dv)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7});
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn8});
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.ultraDataSource2;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_lke.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.CellActivation = Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Số Bill";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 130;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance8;
            this.gr_lke.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance11;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gr_lke.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.gr_lke.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(690, 1);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(154, 296);
            this.gr_lke.TabIndex = 286;
            this.gr_lke.Text = "gr_bp";
            this.gr_lke.ClickCell += new ClickCellEventHandler(this.gr_lke_ClickCell);
            // 
            // so_hieu
            // 
            this.so_hieu.Controls.Add(this.gr_dv);
            this.so_hieu.Controls.Add(this.btnNhap);
            this.so_hieu.Location = new System.Drawing.Point(5, 3);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(679, 307);
            this.so_hieu.TabIndex = 1;
            this.so_hieu.TabStop = false;
            this.so_hieu.Text = "121212";
            // 
            // gr_dv
            // 
            this.gr_dv.DataSource = this.ultraDataSource1;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dv.DisplayLayout.Appearance = appearance13;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.CellActivation = Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Dịch vụ";
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn3.Width = 108;
            ultraGridColumn4.Header.Caption = "Đơn vị tính";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.Caption = "Số lượng";
            ultraGridColumn5.Header.VisiblePosition = 4;
            appearance14.TextHAlignAsString = "Right";
            ultraGridColumn6.CellAppearance = appearance14;
            ultraGridColumn6.Header.Caption = "Cước";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MaskInput = "nn,nnn,nnn";
            ultraGridColumn6.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn6.Width = 199;
            ultraGridColumn7.CellActivation = Activation.NoEdit;
            appearance15.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance15;
            ultraGridColumn7.Header.Caption = "Chọn";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn7.Width = 50;
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            this.gr_dv.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_dv.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dv.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dv.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dv.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dv.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.gr_dv.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dv.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.gr_dv.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_dv.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dv.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dv.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gr_dv.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dv.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_dv.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dv.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dv.DisplayLayout.Override.CellAppearance = appearance22;
            this.gr_dv.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_dv.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dv.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.gr_dv.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.gr_dv.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gr_dv.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.gr_dv.DisplayLayout.Override.RowAppearance = appearance25;
            this.gr_dv.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
            this.gr_dv.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dv.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_dv.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dv.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.gr_dv.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.gr_dv.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_dv.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_dv.Location = new System.Drawing.Point(5, 18);
            this.gr_dv.Name = "gr_dv";
            this.gr_dv.Size = new System.Drawing.Size(650, 261);
            this.gr_dv.TabIndex = 287;
            this.gr_dv.Text = "gr_bp";
            this.gr_dv.ClickCell += new ClickCellEventHandler(this.gr_dv_ClickCell);
            // 
            // btnNhap
            // 
            this.btnNhap.Location = new System.Drawing.Point(157, 276);
            this.btnNhap.Name = "btnNhap";
            this.btnNhap.Size = new System.Drawing.Size(75, 23);
            this.btnNhap.TabIndex = 4;
            this.btnNhap.Text = "Nhập";
            this.btnNhap.UseVisualStyleBackColor = true;
            this.btnNhap.Click += new System.EventHandler(this.btnNhap_Click);
            // 
            // frm_dvgt_vtai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 321);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.so_hieu);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frm_dvgt_vtai";
            this.Text = "Dịch vụ gia tăng ";
            this.FormClosing += new FormClosingEventHandler(this.frm_dvgt_FormClosing);
            this.Load += new System.EventHandler(this.frm_dvgt_Load);
            this.KeyDown += new KeyEventHandler(this.frm_dvgt_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            this.so_hieu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gr_dv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
