/*
 * Sets up columns and styling for two hidden grids and their data sources, adds the form's
 * controls, then ends initialization and resumes layout.
 */
using System;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

using Cthuvien;

namespace QuameFen.Forms
	{
		public partial class xem_bao_cao_khai_thac : fnhap
		{
			private void InitializeComponentPart5()
			{
				Appearance appearance1 = new Appearance();
				Appearance appearance2 = new Appearance();
				UltraDataColumn ultraDataColumn81 = new UltraDataColumn("stt");
				UltraDataColumn ultraDataColumn82 = new UltraDataColumn("ngay_ht");
				UltraDataColumn ultraDataColumn83 = new UltraDataColumn("so_hieu");
				UltraDataColumn ultraDataColumn84 = new UltraDataColumn("ma_kh");
				UltraDataColumn ultraDataColumn85 = new UltraDataColumn("phong");
				UltraDataColumn ultraDataColumn86 = new UltraDataColumn("loai_bp");
				UltraDataColumn ultraDataColumn87 = new UltraDataColumn("kluong");
				UltraDataColumn ultraDataColumn88 = new UltraDataColumn("tinh");
				UltraDataColumn ultraDataColumn89 = new UltraDataColumn("ten_nnhan");
				UltraDataColumn ultraDataColumn90 = new UltraDataColumn("dien_thoai");
				UltraDataColumn ultraDataColumn91 = new UltraDataColumn("dchi");
				UltraDataColumn ultraDataColumn92 = new UltraDataColumn("vung_sau");
				UltraDataColumn ultraDataColumn93 = new UltraDataColumn("ghi_chu");
				UltraDataColumn ultraDataColumn94 = new UltraDataColumn("ten_bc");
				UltraDataColumn ultraDataColumn95 = new UltraDataColumn("cod");
				UltraDataColumn ultraDataColumn96 = new UltraDataColumn("dthu");
				UltraDataColumn ultraDataColumn97 = new UltraDataColumn("pt_tt");
				Appearance appearance3 = new Appearance();
				UltraGridBand ultraGridBand2 = new UltraGridBand("Band 0", -1);
				UltraGridColumn ultraGridColumn121 = new UltraGridColumn("stt");
				Appearance appearance4 = new Appearance();
				Appearance appearance5 = new Appearance();
				UltraGridColumn ultraGridColumn122 = new UltraGridColumn("lai_xe");
				UltraGridColumn ultraGridColumn123 = new UltraGridColumn("d01");
				UltraGridColumn ultraGridColumn124 = new UltraGridColumn("d02");
				UltraGridColumn ultraGridColumn125 = new UltraGridColumn("d03");
				UltraGridColumn ultraGridColumn126 = new UltraGridColumn("d04");
				UltraGridColumn ultraGridColumn127 = new UltraGridColumn("d05");
				UltraGridColumn ultraGridColumn128 = new UltraGridColumn("d06");
				UltraGridColumn ultraGridColumn129 = new UltraGridColumn("d07");
				UltraGridColumn ultraGridColumn130 = new UltraGridColumn("d08");
				UltraGridColumn ultraGridColumn131 = new UltraGridColumn("d09");
				UltraGridColumn ultraGridColumn132 = new UltraGridColumn("d10");
				UltraGridColumn ultraGridColumn133 = new UltraGridColumn("d11");
				UltraGridColumn ultraGridColumn134 = new UltraGridColumn("d12");
				UltraGridColumn ultraGridColumn135 = new UltraGridColumn("d13");
				UltraGridColumn ultraGridColumn136 = new UltraGridColumn("d14");
				UltraGridColumn ultraGridColumn137 = new UltraGridColumn("d15");
				UltraGridColumn ultraGridColumn138 = new UltraGridColumn("d16");
				UltraGridColumn ultraGridColumn139 = new UltraGridColumn("d17");
				UltraGridColumn ultraGridColumn140 = new UltraGridColumn("d18");
				UltraGridColumn ultraGridColumn141 = new UltraGridColumn("d19");
				UltraGridColumn ultraGridColumn142 = new UltraGridColumn("d20");
				UltraGridColumn ultraGridColumn143 = new UltraGridColumn("d21");
				UltraGridColumn ultraGridColumn144 = new UltraGridColumn("d22");
				UltraGridColumn ultraGridColumn145 = new UltraGridColumn("d23");
				UltraGridColumn ultraGridColumn146 = new UltraGridColumn("d24");
				UltraGridColumn ultraGridColumn147 = new UltraGridColumn("d25");
				UltraGridColumn ultraGridColumn148 = new UltraGridColumn("d26");
				UltraGridColumn ultraGridColumn149 = new UltraGridColumn("d27");
				UltraGridColumn ultraGridColumn150 = new UltraGridColumn("d28");
				UltraGridColumn ultraGridColumn151 = new UltraGridColumn("d29");
				UltraGridColumn ultraGridColumn152 = new UltraGridColumn("d30");
				UltraGridColumn ultraGridColumn153 = new UltraGridColumn("d31");
				UltraGridColumn ultraGridColumn154 = new UltraGridColumn("tong_ngay");
				UltraGridColumn ultraGridColumn155 = new UltraGridColumn("bien_xe");
				Appearance appearance6 = new Appearance();
				Appearance appearance7 = new Appearance();
				Appearance appearance8 = new Appearance();
				Appearance appearance9 = new Appearance();
				Appearance appearance10 = new Appearance();
				Appearance appearance11 = new Appearance();
				Appearance appearance12 = new Appearance();
				Appearance appearance13 = new Appearance();
				Appearance appearance14 = new Appearance();
				Appearance appearance15 = new Appearance();
				Appearance appearance16 = new Appearance();
				UltraDataColumn ultraDataColumn98 = new UltraDataColumn("stt");
				UltraDataColumn ultraDataColumn99 = new UltraDataColumn("lai_xe");
				UltraDataColumn ultraDataColumn100 = new UltraDataColumn("d01");
				UltraDataColumn ultraDataColumn101 = new UltraDataColumn("d02");
				UltraDataColumn ultraDataColumn102 = new UltraDataColumn("d03");
				UltraDataColumn ultraDataColumn103 = new UltraDataColumn("d04");
				UltraDataColumn ultraDataColumn104 = new UltraDataColumn("d05");
				UltraDataColumn ultraDataColumn105 = new UltraDataColumn("d06");
				UltraDataColumn ultraDataColumn106 = new UltraDataColumn("d07");
				UltraDataColumn ultraDataColumn107 = new UltraDataColumn("d08");
				UltraDataColumn ultraDataColumn108 = new UltraDataColumn("d09");
				UltraDataColumn ultraDataColumn109 = new UltraDataColumn("d10");
				UltraDataColumn ultraDataColumn110 = new UltraDataColumn("d11");
				UltraDataColumn ultraDataColumn111 = new UltraDataColumn("d12");
				UltraDataColumn ultraDataColumn112 = new UltraDataColumn("d13");
				UltraDataColumn ultraDataColumn113 = new UltraDataColumn("d14");
				UltraDataColumn ultraDataColumn114 = new UltraDataColumn("d15");
				UltraDataColumn ultraDataColumn115 = new UltraDataColumn("d16");
				UltraDataColumn ultraDataColumn116 = new UltraDataColumn("d17");
				UltraDataColumn ultraDataColumn117 = new UltraDataColumn("d18");
				UltraDataColumn ultraDataColumn118 = new UltraDataColumn("d19");
				UltraDataColumn ultraDataColumn119 = new UltraDataColumn("d20");
				UltraDataColumn ultraDataColumn120 = new UltraDataColumn("d21");
				UltraDataColumn ultraDataColumn121 = new UltraDataColumn("d22");
				UltraDataColumn ultraDataColumn122 = new UltraDataColumn("d23");
				UltraDataColumn ultraDataColumn123 = new UltraDataColumn("d24");
				UltraDataColumn ultraDataColumn124 = new UltraDataColumn("d25");
				UltraDataColumn ultraDataColumn125 = new UltraDataColumn("d26");
				UltraDataColumn ultraDataColumn126 = new UltraDataColumn("d27");
				UltraDataColumn ultraDataColumn127 = new UltraDataColumn("d28");
				UltraDataColumn ultraDataColumn128 = new UltraDataColumn("d29");
				UltraDataColumn ultraDataColumn129 = new UltraDataColumn("d30");
				UltraDataColumn ultraDataColumn130 = new UltraDataColumn("d31");
				UltraDataColumn ultraDataColumn131 = new UltraDataColumn("tong_ngay");
				UltraDataColumn ultraDataColumn132 = new UltraDataColumn("bien_xe");
				gr_bill_cho_xac_nhan.DisplayLayout.Override.RowAppearance = appearance1;
				appearance1.BackColor = SystemColors.Window;
				appearance1.BorderColor = Color.Silver;
				gr_bill_cho_xac_nhan.DisplayLayout.Override.TemplateAddRowAppearance = appearance2;
				appearance2.BackColor = SystemColors.ControlLight;
				gr_bill_cho_xac_nhan.Location = new Point(2, 162);
				gr_bill_cho_xac_nhan.Name = "gr_bill_cho_xac_nhan";
				gr_bill_cho_xac_nhan.Size = new Size(1437, 470);
				gr_bill_cho_xac_nhan.TabIndex = 221;
				gr_bill_cho_xac_nhan.UseFlatMode = DefaultableBoolean.True;
				gr_bill_cho_xac_nhan.UseOsThemes = DefaultableBoolean.False;
				gr_bill_cho_xac_nhan.Visible = false;
				ultraDataSource10.Band.Columns.AddRange(new object[] {
            ultraDataColumn81,
            ultraDataColumn82,
            ultraDataColumn83,
            ultraDataColumn84,
            ultraDataColumn85,
            ultraDataColumn86,
            ultraDataColumn87,
            ultraDataColumn88,
            ultraDataColumn89,
            ultraDataColumn90,
            ultraDataColumn91,
            ultraDataColumn92,
            ultraDataColumn93,
            ultraDataColumn94,
            ultraDataColumn95,
            ultraDataColumn96,
            ultraDataColumn97});
				ultraDataSource10.Rows.AddRange(new object[] {
            new UltraDataRow(new object[0])});
				gr_cham_cong.DataSource = ultraDataSource11;
				appearance3.BackColor = SystemColors.Window;
				appearance3.BorderColor = SystemColors.InactiveCaption;
				gr_cham_cong.DisplayLayout.Appearance = appearance3;
				ultraGridColumn121.CellActivation = Activation.NoEdit;
				appearance4.TextHAlignAsString = "Center";
				ultraGridColumn121.CellAppearance = appearance4;
				appearance5.TextHAlignAsString = "Center";
				ultraGridColumn121.Header.Appearance = appearance5;
				ultraGridColumn121.Header.Caption = "STT";
				ultraGridColumn121.Header.TextOrientation = new TextOrientationInfo(0, TextFlowDirection.Horizontal);
				ultraGridColumn121.Header.VisiblePosition = 0;
				ultraGridColumn121.SortIndicator = SortIndicator.Disabled;
				ultraGridColumn121.Width = 41;
				ultraGridColumn122.CellActivation = Activation.NoEdit;
				ultraGridColumn122.Header.Caption = "Lái xe";
				ultraGridColumn122.Header.VisiblePosition = 1;
				ultraGridColumn122.Width = 130;
				ultraGridColumn123.CellActivation = Activation.NoEdit;
				ultraGridColumn123.Header.Caption = "01";
				ultraGridColumn123.Header.VisiblePosition = 3;
				ultraGridColumn123.Width = 30;
				ultraGridColumn124.CellActivation = Activation.NoEdit;
				ultraGridColumn124.Header.Caption = "02";
				ultraGridColumn124.Header.VisiblePosition = 4;
				ultraGridColumn124.Width = 30;
				ultraGridColumn125.CellActivation = Activation.NoEdit;
				ultraGridColumn125.Header.Caption = "03";
				ultraGridColumn125.Header.VisiblePosition = 5;
				ultraGridColumn125.Width = 30;
				ultraGridColumn126.CellActivation = Activation.NoEdit;
				ultraGridColumn126.Header.Caption = "04";
				ultraGridColumn126.Header.VisiblePosition = 6;
				ultraGridColumn126.Width = 30;
				ultraGridColumn127.CellActivation = Activation.NoEdit;
				ultraGridColumn127.Header.Caption = "05";
				ultraGridColumn127.Header.VisiblePosition = 7;
				ultraGridColumn127.Width = 30;
				ultraGridColumn128.CellActivation = Activation.NoEdit;
				ultraGridColumn128.Header.Caption = "06";
				ultraGridColumn128.Header.VisiblePosition = 8;
				ultraGridColumn128.Width = 30;
				ultraGridColumn129.CellActivation = Activation.NoEdit;
				ultraGridColumn129.Header.Caption = "07";
				ultraGridColumn129.Header.VisiblePosition = 9;
				ultraGridColumn129.Width = 30;
				ultraGridColumn130.CellActivation = Activation.NoEdit;
				ultraGridColumn130.Header.Caption = "08";
				ultraGridColumn130.Header.VisiblePosition = 10;
				ultraGridColumn130.Width = 30;
				ultraGridColumn131.CellActivation = Activation.NoEdit;
				ultraGridColumn131.Header.Caption = "09";
				ultraGridColumn131.Header.VisiblePosition = 11;
				ultraGridColumn131.Width = 30;
				ultraGridColumn132.CellActivation = Activation.NoEdit;
				ultraGridColumn132.Header.Caption = "10";
				ultraGridColumn132.Header.VisiblePosition = 12;
				ultraGridColumn132.Width = 30;
				ultraGridColumn133.CellActivation = Activation.NoEdit;
				ultraGridColumn133.Header.Caption = "11";
				ultraGridColumn133.Header.VisiblePosition = 13;
				ultraGridColumn133.Width = 30;
				ultraGridColumn134.CellActivation = Activation.NoEdit;
				ultraGridColumn134.Header.Caption = "12";
				ultraGridColumn134.Header.VisiblePosition = 14;
				ultraGridColumn134.Width = 30;
				ultraGridColumn135.CellActivation = Activation.NoEdit;
				ultraGridColumn135.Header.Caption = "13";
				ultraGridColumn135.Header.VisiblePosition = 15;
				ultraGridColumn135.Width = 30;
				ultraGridColumn136.CellActivation = Activation.NoEdit;
				ultraGridColumn136.Header.Caption = "14";
				ultraGridColumn136.Header.VisiblePosition = 16;
				ultraGridColumn136.Width = 30;
				ultraGridColumn137.CellActivation = Activation.NoEdit;
				ultraGridColumn137.Header.Caption = "15";
				ultraGridColumn137.Header.VisiblePosition = 17;
				ultraGridColumn137.Width = 30;
				ultraGridColumn138.CellActivation = Activation.NoEdit;
				ultraGridColumn138.Header.Caption = "16";
				ultraGridColumn138.Header.VisiblePosition = 18;
				ultraGridColumn138.Width = 30;
				ultraGridColumn139.CellActivation = Activation.NoEdit;
				ultraGridColumn139.Header.Caption = "17";
				ultraGridColumn139.Header.VisiblePosition = 19;
				ultraGridColumn139.Width = 30;
				ultraGridColumn140.CellActivation = Activation.NoEdit;
				ultraGridColumn140.Header.Caption = "18";
				ultraGridColumn140.Header.VisiblePosition = 20;
				ultraGridColumn140.Width = 30;
				ultraGridColumn141.CellActivation = Activation.NoEdit;
				ultraGridColumn141.Header.Caption = "19";
				ultraGridColumn141.Header.VisiblePosition = 21;
				ultraGridColumn141.Width = 30;
				ultraGridColumn142.CellActivation = Activation.NoEdit;
				ultraGridColumn142.Header.Caption = "20";
				ultraGridColumn142.Header.VisiblePosition = 22;
				ultraGridColumn142.Width = 30;
				ultraGridColumn143.CellActivation = Activation.NoEdit;
				ultraGridColumn143.Header.Caption = "21";
				ultraGridColumn143.Header.VisiblePosition = 23;
				ultraGridColumn143.Width = 30;
				ultraGridColumn144.CellActivation = Activation.NoEdit;
				ultraGridColumn144.Header.Caption = "22";
				ultraGridColumn144.Header.VisiblePosition = 24;
				ultraGridColumn144.Width = 30;
				ultraGridColumn145.CellActivation = Activation.NoEdit;
				ultraGridColumn145.Header.Caption = "23";
				ultraGridColumn145.Header.VisiblePosition = 25;
				ultraGridColumn145.Width = 30;
				ultraGridColumn146.CellActivation = Activation.NoEdit;
				ultraGridColumn146.Header.Caption = "24";
				ultraGridColumn146.Header.VisiblePosition = 26;
				ultraGridColumn146.Width = 30;
				ultraGridColumn147.CellActivation = Activation.NoEdit;
				ultraGridColumn147.Header.Caption = "25";
				ultraGridColumn147.Header.VisiblePosition = 27;
				ultraGridColumn147.Width = 30;
				ultraGridColumn148.CellActivation = Activation.NoEdit;
				ultraGridColumn148.Header.Caption = "26";
				ultraGridColumn148.Header.VisiblePosition = 28;
				ultraGridColumn148.Width = 30;
				ultraGridColumn149.CellActivation = Activation.NoEdit;
				ultraGridColumn149.Header.Caption = "27";
				ultraGridColumn149.Header.VisiblePosition = 29;
				ultraGridColumn149.Width = 30;
				ultraGridColumn150.CellActivation = Activation.NoEdit;
				ultraGridColumn150.Header.Caption = "28";
				ultraGridColumn150.Header.VisiblePosition = 30;
				ultraGridColumn150.Width = 30;
				ultraGridColumn151.CellActivation = Activation.NoEdit;
				ultraGridColumn151.Header.Caption = "29";
				ultraGridColumn151.Header.VisiblePosition = 31;
				ultraGridColumn151.Width = 30;
				ultraGridColumn152.CellActivation = Activation.NoEdit;
				ultraGridColumn152.Header.Caption = "30";
				ultraGridColumn152.Header.VisiblePosition = 32;
				ultraGridColumn152.Width = 30;
				ultraGridColumn153.CellActivation = Activation.NoEdit;
				ultraGridColumn153.Header.Caption = "31";
				ultraGridColumn153.Header.VisiblePosition = 33;
				ultraGridColumn153.Width = 30;
				ultraGridColumn154.CellActivation = Activation.NoEdit;
				ultraGridColumn154.Header.Caption = "Tổng";
				ultraGridColumn154.Header.VisiblePosition = 34;
				ultraGridColumn154.PromptChar = ' ';
				ultraGridColumn154.Width = 100;
				ultraGridColumn155.CellActivation = Activation.NoEdit;
				ultraGridColumn155.Header.Caption = "Biển xe";
				ultraGridColumn155.Header.VisiblePosition = 2;
				ultraGridColumn155.Width = 130;
				ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn121,
            ultraGridColumn122,
            ultraGridColumn123,
            ultraGridColumn124,
            ultraGridColumn125,
            ultraGridColumn126,
            ultraGridColumn127,
            ultraGridColumn128,
            ultraGridColumn129,
            ultraGridColumn130,
            ultraGridColumn131,
            ultraGridColumn132,
            ultraGridColumn133,
            ultraGridColumn134,
            ultraGridColumn135,
            ultraGridColumn136,
            ultraGridColumn137,
            ultraGridColumn138,
            ultraGridColumn139,
            ultraGridColumn140,
            ultraGridColumn141,
            ultraGridColumn142,
            ultraGridColumn143,
            ultraGridColumn144,
            ultraGridColumn145,
            ultraGridColumn146,
            ultraGridColumn147,
            ultraGridColumn148,
            ultraGridColumn149,
            ultraGridColumn150,
            ultraGridColumn151,
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154,
            ultraGridColumn155});
				gr_cham_cong.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
				gr_cham_cong.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
				gr_cham_cong.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
				gr_cham_cong.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
				appearance6.BackColor = SystemColors.ActiveBorder;
				appearance6.BackColor2 = SystemColors.ControlDark;
				appearance6.BackGradientStyle = GradientStyle.Vertical;
				appearance6.BorderColor = SystemColors.Window;
				gr_cham_cong.DisplayLayout.GroupByBox.Appearance = appearance6;
				appearance7.ForeColor = SystemColors.GrayText;
				gr_cham_cong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
				gr_cham_cong.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
				appearance8.BackColor = SystemColors.ControlLightLight;
				appearance8.BackColor2 = SystemColors.Control;
				appearance8.BackGradientStyle = GradientStyle.Horizontal;
				appearance8.ForeColor = SystemColors.GrayText;
				gr_cham_cong.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
				appearance9.BackColor = SystemColors.Window;
				appearance9.ForeColor = SystemColors.ControlText;
				gr_cham_cong.DisplayLayout.Override.ActiveCellAppearance = appearance9;
				appearance10.BackColor = SystemColors.Highlight;
				appearance10.ForeColor = SystemColors.HighlightText;
				gr_cham_cong.DisplayLayout.Override.ActiveRowAppearance = appearance10;
				gr_cham_cong.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
				gr_cham_cong.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
				appearance11.BackColor = SystemColors.Window;
				gr_cham_cong.DisplayLayout.Override.CardAreaAppearance = appearance11;
				appearance12.BorderColor = Color.Silver;
				appearance12.TextTrimming = TextTrimming.EllipsisCharacter;
				gr_cham_cong.DisplayLayout.Override.CellAppearance = appearance12;
				gr_cham_cong.DisplayLayout.Override.CellPadding = 0;
				appearance13.BackColor = SystemColors.Control;
				appearance13.BackColor2 = SystemColors.ControlDark;
				appearance13.BackGradientAlignment = GradientAlignment.Element;
				appearance13.BackGradientStyle = GradientStyle.Horizontal;
				appearance13.BorderColor = SystemColors.Window;
				gr_cham_cong.DisplayLayout.Override.GroupByRowAppearance = appearance13;
				appearance14.TextHAlignAsString = "Left";
				gr_cham_cong.DisplayLayout.Override.HeaderAppearance = appearance14;
				gr_cham_cong.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
				appearance15.BackColor = SystemColors.Window;
				appearance15.BorderColor = Color.Silver;
				gr_cham_cong.DisplayLayout.Override.RowAppearance = appearance15;
				appearance16.BackColor = SystemColors.ControlLight;
				gr_cham_cong.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
				gr_cham_cong.Location = new Point(-4, 162);
				gr_cham_cong.Name = "gr_cham_cong";
				gr_cham_cong.Size = new Size(1324, 470);
				gr_cham_cong.TabIndex = 222;
				gr_cham_cong.UseFlatMode = DefaultableBoolean.True;
				gr_cham_cong.UseOsThemes = DefaultableBoolean.False;
				gr_cham_cong.Visible = false;
				gr_cham_cong.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_cham_cong_ClickCell);
				ultraDataSource11.Band.Columns.AddRange(new object[] {
            ultraDataColumn98,
            ultraDataColumn99,
            ultraDataColumn100,
            ultraDataColumn101,
            ultraDataColumn102,
            ultraDataColumn103,
            ultraDataColumn104,
            ultraDataColumn105,
            ultraDataColumn106,
            ultraDataColumn107,
            ultraDataColumn108,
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
            ultraDataColumn119,
            ultraDataColumn120,
            ultraDataColumn121,
            ultraDataColumn122,
            ultraDataColumn123,
            ultraDataColumn124,
            ultraDataColumn125,
            ultraDataColumn126,
            ultraDataColumn127,
            ultraDataColumn128,
            ultraDataColumn129,
            ultraDataColumn130,
            ultraDataColumn131,
            ultraDataColumn132});
				ultraDataSource11.Rows.AddRange(new object[] {
            new UltraDataRow(new object[0])});
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(1028, 608);
				this.Controls.Add(this.gr_cham_cong);
				this.Controls.Add(this.gr_bill_cho_xac_nhan);
				this.Controls.Add(this.so_hieu);
				this.Controls.Add(this.lbltong);
				this.Controls.Add(this.ddl_buu_cuc);
				this.Controls.Add(this.lblbuu_cuc);
				this.Controls.Add(this.gr_lich_su_goi);
				this.Controls.Add(this.gr_tt_bill);
				this.Controls.Add(this.gr_bke_hoan);
				this.Controls.Add(this.gr_sl_xn_den_ct);
				this.Controls.Add(this.gr_den_di_ct);
				this.Controls.Add(this.gr_kt_den_ct);
				this.Controls.Add(this.gr_sl_di_th);
				this.Controls.Add(this.gr_sl_tong_hop);
				this.Controls.Add(this.ultraLabel2);
				this.Controls.Add(this.gr_xem);
				this.Controls.Add(this.lblMa_dvi);
				this.Controls.Add(this.ma_dvi);
				this.Controls.Add(this.ma_cbo);
				this.Controls.Add(this.lbl_ma_cbo);
				this.Controls.Add(this.tt_knai);
				this.Controls.Add(this.tt_phat);
				this.Controls.Add(this.ultraLabel3);
				this.Controls.Add(this.dr_mau);
				this.Controls.Add(this.lbl_mau);
				this.Controls.Add(this.ma_kh);
				this.Controls.Add(this.ultraLabel1);
				this.Controls.Add(this.chk_cnhanh);
				this.Controls.Add(this.ma_dt);
				this.Controls.Add(this.lbl4);
				this.Controls.Add(this.ngay_d);
				this.Controls.Add(this.btn_excel);
				this.Controls.Add(this.ret_tinh);
				this.Controls.Add(this.ret_ma_kh);
				this.Controls.Add(this.ultraButton2);
				this.Controls.Add(this.tt_ct);
				this.Controls.Add(this.gr_bc37);
				this.Controls.Add(this.ngay_c);
				this.Controls.Add(this.lbl3);
				this.Controls.Add(this.lbl2);
				this.Controls.Add(this.ultraButton1);
				this.Controls.Add(this.lbl1);
				this.DoubleBuffered = true;
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
				this.KeyPreview = true;
				this.MaximizeBox = false;
				this.Name = "xem_bao_cao_khai_thac";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "xem_bao_cao";
				this.Load += new System.EventHandler(this.xem_bao_cao_Load);
				((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ma_dt)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.tt_phat)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.tt_knai)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_xem)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_sl_tong_hop)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_sl_di_th)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_kt_den_ct)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_den_di_ct)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource6)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_sl_xn_den_ct)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource7)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_bke_hoan)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource8)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_tt_bill)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource9)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_lich_su_goi)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ddl_buu_cuc)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_bill_cho_xac_nhan)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource10)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.gr_cham_cong)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraDataSource11)).EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();

			}
		}
	}
