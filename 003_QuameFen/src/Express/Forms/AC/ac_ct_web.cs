/*
 * A Windows Forms screen that lists, adds and removes bill number ranges, each a start value and
 * an end value, through two stored procedures. On load it binds the customer picker, shows the
 * customer field and grid column only when the session unit code is "803", and then fills the
 * grid. The add and delete buttons run the same checks and call the same procedure with four
 * arguments; only the leading flag differs. After a reported success, both reload the grid with
 * P_LKE and then clear the inputs with P_MOI. Clicking a grid cell copies that row back into the
 * inputs, so a range can be picked and then deleted.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Drawing;
using Infragistics.Win;

namespace Express.Forms.AC
{
    public class ac_ct_web : Cthuvien.fnhap
    {
        public ac_ct_web()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The customer field and the ma_kh grid column are toggled together, so units other than
        /// "803" never see or send a customer.
        /// </summary>
        private void ac_ct_web_Load(object sender, EventArgs e)
        {
            this.Get_kh();
            se.se_nsd se_nsd = se.Fse_KTRA();
            if (se_nsd.ma_dvi == "803")
            {
                this.ultraLabel1.Visible = true;
                this.ma_kh.Visible = true;
                this.gr_capbill.DisplayLayout.Bands[0].Columns["ma_kh"].Hidden = false;
            }
            else
            {
                this.ultraLabel1.Visible = false;
                this.ma_kh.Visible = false;
                this.gr_capbill.DisplayLayout.Bands[0].Columns["ma_kh"].Hidden = true;
            }
            this.P_LKE();
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            this.P_MOI();
        }

        /// <summary>
        /// Resets the form after a save or on demand: empties both range boxes and rebinds the
        /// customer picker to a fresh copy of the customer table.
        /// </summary>
        private void P_MOI()
        {
            this.txtdau.Text = "";
            this.txtcuoi.Text = "";
            this.Get_kh();
        }

        private void Get_kh()
        {
            // The copy is taken so the by-reference edits below change a separate table and leave
            // the shared Cthuvien.se.b_dt_ma_kh untouched.
            DataTable dataTable = Cthuvien.se.b_dt_ma_kh.Copy();
            bang.P_BO_COT(ref dataTable, new string[]
            {
                "ma_dvi",
                "dchi",
                "mst",
                "so_dt",
                "cmt",
                "ma_nh",
                "tk_nh",
                "ck",
                "ma_ct",
                "hoahong",
                "ten_npt",
                "bang_cuoc",
                "mabc",
                "giaonhan",
                "loai",
                "nnhan_hcm",
                "dchi_hcm",
                "dthoai_hcm",
                "nnhan_dng",
                "dchi_dng",
                "dthoai_dng",
                "lien_he",
                "kvuc",
                "ten_e",
                "ten",
                "cong_no",
                "dchi_lh",
                "mat_khau",
                "di_dong",
                "dien_thoai",
                "email",
                "bhoat_dong",
                "mo_ta",
                "nhom",
                "phong",
                "kt_truong",
                "an_cuoc"
            });
            bang.P_DOI_VTRI(ref dataTable, "ma", "ten_tat");
            this.ma_kh.DataSource = dataTable;
        }

        /// <summary>
        /// Checks run in order: start, then end, then customer. The customer check applies only to
        /// unit "803". The empty checks compare with "" exactly, so a value of only spaces passes.
        /// </summary>
        private void btn_nhap_Click(object sender, EventArgs e)
        {
            string text = this.txtdau.Text.ToString();
            string text2 = this.txtcuoi.Text.ToString();
            if (text == "")
            {
                MessageBox.Show("Lỗi: Nhập đầu số !");
                this.txtdau.Focus();
            }
            else if (text2 == "")
            {
                MessageBox.Show("Lỗi: Nhập số cuối !");
                this.txtcuoi.Focus();
            }
            else
            {
                // If reading ma_kh.Value throws, for instance when it is null, text3 stays "".
                // That is allowed outside unit "803" and rejected inside it.
                string text3 = "";
                try
                {
                    text3 = this.ma_kh.Value.ToString();
                }
                catch
                {
                }
                se.se_nsd se_nsd = se.Fse_KTRA();
                if (se_nsd.ma_dvi == "803" && text3 == "")
                {
                    MessageBox.Show("Lỗi: Chọn khách hàng !");
                    return;
                }
                // Arguments are, in order, the action flag, the customer code, the start value and
                // the end value. btn_xoa sends the same shape with "X" in place of "N".
                object[] array = new object[]
                {
                    "N",
                    text3,
                    text,
                    text2
                };
                string sp_name = "CPN_CAP_PHAT_BILL_WEB_NH";
                try
                {
                    DataTable dataTable = dbsql.Fdt_LKE(array, sp_name);
                    // Only a trang_thai of "1" counts as success. Any other value shows nothing
                    // and keeps the inputs. A result with no rows throws on Rows[0] and ends in
                    // the catch below.
                    if (dataTable.Rows[0]["trang_thai"].ToString() == "1")
                    {
                        MessageBox.Show("Cấp phát bill thành công!");
                        // The grid is reloaded before the inputs are cleared, so the new range
                        // appears at once.
                        this.P_LKE();
                        this.P_MOI();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Fetches every range from CPN_CAP_PHAT_BILL_WEB_LKE, loads the rows into
        /// ultraDataSource2, and rebinds the grid to it.
        /// </summary>
        private void P_LKE()
        {
            DataTable dataTable = dbsql.Fdt_LKE("CPN_CAP_PHAT_BILL_WEB_LKE");
            bang.bang_ultra(ref this.ultraDataSource2, dataTable);
            this.gr_capbill.DataSource = this.ultraDataSource2;
        }

        /// <summary>
        /// Fills the inputs from the active row. Unit "803" also gets the customer. Any exception,
        /// such as no active row or a null cell value, is swallowed and leaves the inputs partly
        /// filled or unchanged.
        /// </summary>
        private void gr_capbill_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                se.se_nsd se_nsd = se.Fse_KTRA();
                if (se_nsd.ma_dvi == "803")
                {
                    this.ma_kh.Value = this.gr_capbill.ActiveRow.Cells["ma_kh"].Value.ToString().Trim();
                    this.txtdau.Text = this.gr_capbill.ActiveRow.Cells["dau"].Value.ToString().Trim();
                    this.txtcuoi.Text = this.gr_capbill.ActiveRow.Cells["cuoi"].Value.ToString().Trim();
                }
                else
                {
                    this.txtdau.Text = this.gr_capbill.ActiveRow.Cells["dau"].Value.ToString().Trim();
                    this.txtcuoi.Text = this.gr_capbill.ActiveRow.Cells["cuoi"].Value.ToString().Trim();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same checks and call as btn_nhap_Click, but with the flag "X" and its own success
        /// message.
        /// </summary>
        private void btn_xoa_Click(object sender, EventArgs e)
        {
            string text = this.txtdau.Text.ToString();
            string text2 = this.txtcuoi.Text.ToString();
            if (text == "")
            {
                MessageBox.Show("Lỗi: Nhập đầu số !");
                this.txtdau.Focus();
            }
            else if (text2 == "")
            {
                MessageBox.Show("Lỗi: Nhập số cuối !");
                this.txtcuoi.Focus();
            }
            else
            {
                string text3 = "";
                try
                {
                    text3 = this.ma_kh.Value.ToString();
                }
                catch
                {
                }
                se.se_nsd se_nsd = se.Fse_KTRA();
                if (se_nsd.ma_dvi == "803" && text3 == "")
                {
                    MessageBox.Show("Lỗi: Chọn khách hàng !");
                    return;
                }
                object[] array = new object[]
                {
                    "X",
                    text3,
                    text,
                    text2
                };
                string sp_name = "CPN_CAP_PHAT_BILL_WEB_NH";
                try
                {
                    DataTable dataTable = dbsql.Fdt_LKE(array, sp_name);
                    if (dataTable.Rows[0]["trang_thai"].ToString() == "1")
                    {
                        MessageBox.Show("Xoá cấp phát bill thành công!");
                        this.P_LKE();
                        this.P_MOI();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's data source starts with three columns and one empty row, so the grid has a
        /// layout before P_LKE replaces its data. The customer label and picker start hidden until
        /// the load handler decides whether to show them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoi");
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn = new UltraGridColumn("ma_kh");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("dau");
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("cuoi");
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
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_capbill = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btn_moi = new Cthuvien.nut();
            this.btn_xoa = new Cthuvien.nut();
            this.btn_nhap = new Cthuvien.nut();
            this.txtdau = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtcuoi = new System.Windows.Forms.TextBox();
            this.lblcuoi = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_kh = new Cthuvien.DR_nhapW();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_capbill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            base.SuspendLayout();
            this.ultraDataSource2.Band.Columns.AddRange(new object[]
            {
            ultraDataColumn,
            ultraDataColumn2,
            ultraDataColumn3
            });
            this.ultraDataSource2.Rows.AddRange(new object[]
            {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])
            });
            this.gr_capbill.DataSource = this.ultraDataSource2;
            appearance.BackColor = System.Drawing.SystemColors.Window;
            appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_capbill.DisplayLayout.Appearance = appearance;
            ultraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn.Header.Caption = "Khách hàng";
            ultraGridColumn.Header.VisiblePosition = 0;
            ultraGridColumn.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn.Width = 150;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Đầu số";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 140;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Số cuối";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 140;
            ultraGridBand.Columns.AddRange(new object[]
            {
            ultraGridColumn,
            ultraGridColumn2,
            ultraGridColumn3
            });
            this.gr_capbill.DisplayLayout.BandsSerializer.Add(ultraGridBand);
            this.gr_capbill.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_capbill.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_capbill.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_capbill.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_capbill.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gr_capbill.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_capbill.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gr_capbill.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_capbill.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_capbill.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_capbill.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gr_capbill.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_capbill.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_capbill.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gr_capbill.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_capbill.DisplayLayout.Override.CellAppearance = appearance8;
            this.gr_capbill.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_capbill.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_capbill.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gr_capbill.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gr_capbill.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_capbill.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gr_capbill.DisplayLayout.Override.RowAppearance = appearance11;
            this.gr_capbill.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_capbill.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_capbill.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_capbill.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_capbill.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gr_capbill.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_capbill.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_capbill.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_capbill.Font = new System.Drawing.Font("Times New Roman", 11f);
            this.gr_capbill.Location = new System.Drawing.Point(390, 12);
            this.gr_capbill.Name = "gr_capbill";
            this.gr_capbill.Size = new System.Drawing.Size(735, 369);
            this.gr_capbill.TabIndex = 18;
            this.gr_capbill.Text = "Cấp phát bill";
            this.gr_capbill.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_capbill_ClickCell);
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f);
            this.btn_moi.Location = new System.Drawing.Point(144, 265);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(75, 25);
            this.btn_moi.TabIndex = 16;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            this.btn_xoa.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_xoa.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f);
            this.btn_xoa.Location = new System.Drawing.Point(229, 265);
            this.btn_xoa.Name = "btn_xoa";
            this.btn_xoa.Size = new System.Drawing.Size(75, 25);
            this.btn_xoa.TabIndex = 17;
            this.btn_xoa.Text = "Xóa";
            this.btn_xoa.Click += new System.EventHandler(this.btn_xoa_Click);
            this.btn_nhap.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            this.btn_nhap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f);
            this.btn_nhap.Location = new System.Drawing.Point(63, 265);
            this.btn_nhap.Name = "btn_nhap";
            this.btn_nhap.Size = new System.Drawing.Size(75, 25);
            this.btn_nhap.TabIndex = 15;
            this.btn_nhap.Text = "Nhập";
            this.btn_nhap.Click += new System.EventHandler(this.btn_nhap_Click);
            this.txtdau.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtdau.Font = new System.Drawing.Font("Times New Roman", 8.25f, FontStyle.Bold);
            this.txtdau.Location = new System.Drawing.Point(84, 98);
            this.txtdau.Name = "txtdau";
            this.txtdau.Size = new System.Drawing.Size(276, 23);
            this.txtdau.TabIndex = 2;
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.ultraLabel7.Location = new System.Drawing.Point(18, 103);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(72, 25);
            this.ultraLabel7.TabIndex = 192;
            this.ultraLabel7.Text = "Đầu";
            this.txtcuoi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcuoi.Font = new System.Drawing.Font("Times New Roman", 8.25f, FontStyle.Bold);
            this.txtcuoi.Location = new System.Drawing.Point(84, 152);
            this.txtcuoi.Name = "txtcuoi";
            this.txtcuoi.Size = new System.Drawing.Size(276, 23);
            this.txtcuoi.TabIndex = 3;
            this.lblcuoi.Font = new System.Drawing.Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.lblcuoi.Location = new System.Drawing.Point(18, 157);
            this.lblcuoi.Name = "lblcuoi";
            this.lblcuoi.Size = new System.Drawing.Size(72, 25);
            this.lblcuoi.TabIndex = 200;
            this.lblcuoi.Text = "Cuối";
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.ultraLabel1.Location = new System.Drawing.Point(-2, 49);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(92, 25);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Khách hàng";
            this.ultraLabel1.Visible = false;
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance13;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance20;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance23;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(84, 48);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(276, 25);
            this.ma_kh.TabIndex = 1;
            this.ma_kh.ten = "";
            this.ma_kh.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1137, 439);
            base.Controls.Add(this.ma_kh);
            base.Controls.Add(this.ultraLabel1);
            base.Controls.Add(this.txtcuoi);
            base.Controls.Add(this.lblcuoi);
            base.Controls.Add(this.txtdau);
            base.Controls.Add(this.ultraLabel7);
            base.Controls.Add(this.btn_moi);
            base.Controls.Add(this.btn_xoa);
            base.Controls.Add(this.btn_nhap);
            base.Controls.Add(this.gr_capbill);
            this.DoubleBuffered = true;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "ac_ct_web";
            this.Text = "Cấp phát bill Khách hàng";
            base.Load += new System.EventHandler(this.ac_ct_web_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_capbill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The grid's only data source; P_LKE reloads it in place.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;

        private Infragistics.Win.UltraWinGrid.UltraGrid gr_capbill;

        private nut btn_moi;

        private nut btn_xoa;

        private nut btn_nhap;

        private TextBox txtdau;

        private Infragistics.Win.Misc.UltraLabel ultraLabel7;

        private TextBox txtcuoi;

        private Infragistics.Win.Misc.UltraLabel lblcuoi;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// The customer picker. Get_kh binds it, and its Value is read as the customer code for
        /// both procedure calls.
        /// </summary>
        private DR_nhapW ma_kh;

        private System.ComponentModel.IContainer components = null;
    }
}
