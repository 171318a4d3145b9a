namespace Express.Forms.Ma
{
	partial class mail_thongbao
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.String b_loai;
		public mail_thongbao()
		{
			InitializeComponent();
		}
		public System.String loai { get { return this.b_loai; } set { this.b_loai = value; } }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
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
			this.txtmatkhau = new System.Windows.Forms.TextBox();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtemail_gui = new System.Windows.Forms.TextBox();
			this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
			this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
			this.btn_luu = new Cthuvien.nut();
			this.txtnoidung = new System.Windows.Forms.TextBox();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.txtchude = new System.Windows.Forms.TextBox();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.txtfile = new System.Windows.Forms.TextBox();
			this.btntaofile = new Cthuvien.nut();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.dr_nhom = new Cthuvien.DR_nhapE();
			this.ddlkhachhang = new Cthuvien.DR_nhapW();
			this.lblkhachhang = new Infragistics.Win.Misc.UltraLabel();
			this.giaonhan = new Cthuvien.DR_nhapW();

			((System.ComponentModel.ISupportInitialize)(this.dr_nhom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlkhachhang)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.giaonhan)).BeginInit();
			this.SuspendLayout();
			// 
			// txtmatkhau
			// 
			this.txtmatkhau.Location = new System.Drawing.Point(111, 80);
			this.txtmatkhau.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtmatkhau.Name = "txtmatkhau";
			this.txtmatkhau.PasswordChar = '*';
			this.txtmatkhau.Size = new System.Drawing.Size(290, 22);
			this.txtmatkhau.TabIndex = 72;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(23, 83);
			this.ultraLabel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(80, 23);
			this.ultraLabel2.TabIndex = 75;
			this.ultraLabel2.Text = "Mật khẩu";
			// 
			// txtemail_gui
			// 
			this.txtemail_gui.Location = new System.Drawing.Point(111, 46);
			this.txtemail_gui.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtemail_gui.Name = "txtemail_gui";
			this.txtemail_gui.Size = new System.Drawing.Size(290, 22);
			this.txtemail_gui.TabIndex = 71;
			// 
			// lbl3
			// 
			this.lbl3.Location = new System.Drawing.Point(23, 49);
			this.lbl3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(80, 23);
			this.lbl3.TabIndex = 74;
			this.lbl3.Text = "Email gửi";
			// 
			// lbl1
			// 
			appearance25.TextHAlignAsString = "Left";
			this.lbl1.Appearance = appearance25;
			this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl1.Location = new System.Drawing.Point(23, 13);
			this.lbl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(192, 28);
			this.lbl1.TabIndex = 73;
			this.lbl1.Text = "1, Thông tin gửi";
			// 
			// btn_luu
			// 
			this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_luu.Location = new System.Drawing.Point(404, 655);
			this.btn_luu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btn_luu.Name = "btn_luu";
			this.btn_luu.Size = new System.Drawing.Size(100, 25);
			this.btn_luu.TabIndex = 92;
			this.btn_luu.Text = "Gửi mail";
			this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
			// 
			// txtnoidung
			// 
			this.txtnoidung.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtnoidung.Location = new System.Drawing.Point(111, 298);
			this.txtnoidung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtnoidung.Multiline = true;
			this.txtnoidung.Name = "txtnoidung";
			this.txtnoidung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtnoidung.Size = new System.Drawing.Size(868, 337);
			this.txtnoidung.TabIndex = 91;
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(15, 413);
			this.ultraLabel5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(80, 23);
			this.ultraLabel5.TabIndex = 84;
			this.ultraLabel5.Text = "Nội dung";
			// 
			// txtchude
			// 
			this.txtchude.Location = new System.Drawing.Point(111, 159);
			this.txtchude.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtchude.Name = "txtchude";
			this.txtchude.Size = new System.Drawing.Size(815, 22);
			this.txtchude.TabIndex = 79;
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(15, 162);
			this.ultraLabel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(88, 23);
			this.ultraLabel4.TabIndex = 83;
			this.ultraLabel4.Text = "Chủ đề";
			// 
			// ultraLabel1
			// 
			appearance26.TextHAlignAsString = "Left";
			this.ultraLabel1.Appearance = appearance26;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(15, 123);
			this.ultraLabel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(192, 28);
			this.ultraLabel1.TabIndex = 81;
			this.ultraLabel1.Text = "2, Thông tin nhận";

			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(5, 203);
			this.ultraLabel6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(112, 23);
			this.ultraLabel6.TabIndex = 86;
			this.ultraLabel6.Text = "File đính kèm";
			// 
			// txtfile
			// 
			this.txtfile.Location = new System.Drawing.Point(111, 200);
			this.txtfile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.txtfile.Name = "txtfile";
			this.txtfile.Size = new System.Drawing.Size(407, 22);
			this.txtfile.TabIndex = 87;
			// 
			// btntaofile
			// 
			this.btntaofile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btntaofile.Location = new System.Drawing.Point(526, 200);
			this.btntaofile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btntaofile.Name = "btntaofile";
			this.btntaofile.Size = new System.Drawing.Size(100, 25);
			this.btntaofile.TabIndex = 88;
			this.btntaofile.Text = "Tải file";
			this.btntaofile.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
			this.btntaofile.Click += new System.EventHandler(this.btntaofile_Click);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(5, 247);
			this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(98, 23);
			this.ultraLabel3.TabIndex = 89;
			this.ultraLabel3.Text = "Nhóm";
			// 
			// dr_nhom
			// 
			this.dr_nhom.kieu = null;
			this.dr_nhom.Location = new System.Drawing.Point(110, 240);
			this.dr_nhom.Name = "dr_nhom";
			this.dr_nhom.Size = new System.Drawing.Size(215, 29);
			this.dr_nhom.TabIndex = 89;
			this.dr_nhom.ten = "";
			this.dr_nhom.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.dr_nhom.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular,
						System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			Infragistics.Win.ValueListItem data_ValueListItem0 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem data_ValueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem data_ValueListItem3 = new Infragistics.Win.ValueListItem();
			data_ValueListItem0.CheckState = System.Windows.Forms.CheckState.Checked;
			data_ValueListItem0.DataValue = "0";
			data_ValueListItem0.DisplayText = "Toàn bộ";
			data_ValueListItem2.DataValue = "1";
			data_ValueListItem2.DisplayText = "Khách hàng";
			data_ValueListItem3.DataValue = "2";
			data_ValueListItem3.DisplayText = "Giao nhận";
			this.dr_nhom.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					 data_ValueListItem0,
																					 data_ValueListItem2,
																					 data_ValueListItem3});
			this.dr_nhom.ValueChanged += new System.EventHandler(this.dr_nhom_ValueChanged);

			// 
			// ddlkhachhang
			// 
			this.ddlkhachhang.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.ddlkhachhang.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ddlkhachhang.DisplayLayout.Appearance = appearance1;
			this.ddlkhachhang.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ddlkhachhang.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.ddlkhachhang.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ddlkhachhang.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.ddlkhachhang.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ddlkhachhang.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.ddlkhachhang.DisplayLayout.MaxColScrollRegions = 1;
			this.ddlkhachhang.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ddlkhachhang.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ddlkhachhang.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.ddlkhachhang.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ddlkhachhang.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.ddlkhachhang.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ddlkhachhang.DisplayLayout.Override.CellAppearance = appearance8;
			this.ddlkhachhang.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ddlkhachhang.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.ddlkhachhang.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.ddlkhachhang.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.ddlkhachhang.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ddlkhachhang.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.ddlkhachhang.DisplayLayout.Override.RowAppearance = appearance11;
			this.ddlkhachhang.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ddlkhachhang.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.ddlkhachhang.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ddlkhachhang.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ddlkhachhang.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ddlkhachhang.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.ddlkhachhang.kieu = null;
			this.ddlkhachhang.Location = new System.Drawing.Point(526, 244);
			this.ddlkhachhang.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.ddlkhachhang.Name = "ddlkhachhang";
			this.ddlkhachhang.Size = new System.Drawing.Size(211, 25);
			this.ddlkhachhang.TabIndex = 90;
			this.ddlkhachhang.ten = "";
			this.ddlkhachhang.Visible = false;
			// 
			// lblkhachhang
			// 
			this.lblkhachhang.Location = new System.Drawing.Point(380, 247);
			this.lblkhachhang.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.lblkhachhang.Name = "lblkhachhang";
			this.lblkhachhang.Size = new System.Drawing.Size(138, 23);
			this.lblkhachhang.TabIndex = 448;
			this.lblkhachhang.Text = "Nhân viên giao nhận";
			this.lblkhachhang.Visible = false;
			// 
			// giaonhan
			// 
			this.giaonhan.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			this.giaonhan.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.giaonhan.DisplayLayout.Appearance = appearance13;
			this.giaonhan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.giaonhan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance14.BorderColor = System.Drawing.SystemColors.Window;
			this.giaonhan.DisplayLayout.GroupByBox.Appearance = appearance14;
			appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			this.giaonhan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
			this.giaonhan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance16.BackColor2 = System.Drawing.SystemColors.Control;
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			this.giaonhan.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
			this.giaonhan.DisplayLayout.MaxColScrollRegions = 1;
			this.giaonhan.DisplayLayout.MaxRowScrollRegions = 1;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
			this.giaonhan.DisplayLayout.Override.ActiveCellAppearance = appearance17;
			appearance18.BackColor = System.Drawing.SystemColors.Highlight;
			appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.giaonhan.DisplayLayout.Override.ActiveRowAppearance = appearance18;
			this.giaonhan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.giaonhan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance19.BackColor = System.Drawing.SystemColors.Window;
			this.giaonhan.DisplayLayout.Override.CardAreaAppearance = appearance19;
			appearance20.BorderColor = System.Drawing.Color.Silver;
			appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.giaonhan.DisplayLayout.Override.CellAppearance = appearance20;
			this.giaonhan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.giaonhan.DisplayLayout.Override.CellPadding = 0;
			appearance21.BackColor = System.Drawing.SystemColors.Control;
			appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance21.BorderColor = System.Drawing.SystemColors.Window;
			this.giaonhan.DisplayLayout.Override.GroupByRowAppearance = appearance21;
			appearance22.TextHAlignAsString = "Left";
			this.giaonhan.DisplayLayout.Override.HeaderAppearance = appearance22;
			this.giaonhan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.giaonhan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance23.BackColor = System.Drawing.SystemColors.Window;
			appearance23.BorderColor = System.Drawing.Color.Silver;
			this.giaonhan.DisplayLayout.Override.RowAppearance = appearance23;
			this.giaonhan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
			this.giaonhan.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
			this.giaonhan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.giaonhan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.giaonhan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.giaonhan.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.giaonhan.kieu = null;
			this.giaonhan.Location = new System.Drawing.Point(525, 245);
			this.giaonhan.Name = "giaonhan";
			this.giaonhan.Size = new System.Drawing.Size(219, 25);
			this.giaonhan.TabIndex = 90;
			this.giaonhan.ten = "";
			this.giaonhan.Visible = false;
			// 
			// mail_thongbao
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1037, 694);
			this.Controls.Add(this.giaonhan);
			this.Controls.Add(this.lblkhachhang);
			this.Controls.Add(this.ddlkhachhang);
			this.Controls.Add(this.dr_nhom);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.btntaofile);
			this.Controls.Add(this.txtfile);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.btn_luu);
			this.Controls.Add(this.txtnoidung);
			this.Controls.Add(this.ultraLabel5);
			this.Controls.Add(this.txtchude);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.txtmatkhau);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.txtemail_gui);
			this.Controls.Add(this.lbl3);
			this.Controls.Add(this.lbl1);
			this.Name = "mail_thongbao";
			this.Text = "Gửi mail thông báo Khách hàng";
			this.Load += new System.EventHandler(this.mail_thongbao_Load);
			((System.ComponentModel.ISupportInitialize)(this.dr_nhom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlkhachhang)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.giaonhan)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		
		}
		#endregion

		private System.Windows.Forms.TextBox txtmatkhau;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.TextBox txtemail_gui;
		private Infragistics.Win.Misc.UltraLabel lbl3;
		private Infragistics.Win.Misc.UltraLabel lbl1;
		private Cthuvien.nut btn_luu;
		private System.Windows.Forms.TextBox txtnoidung;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private System.Windows.Forms.TextBox txtchude;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private System.Windows.Forms.TextBox txtfile;
		private Cthuvien.nut btntaofile;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Cthuvien.DR_nhapE dr_nhom;
		private Cthuvien.DR_nhapW ddlkhachhang;
		private Infragistics.Win.Misc.UltraLabel lblkhachhang;
		private Cthuvien.DR_nhapW giaonhan;
	}
}
