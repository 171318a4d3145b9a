namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart5()
		{
			Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn127 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn128 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn129 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn130 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn131 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn132 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn133 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn134 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn135 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nnhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn136 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn137 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn138 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn139 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn140 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bc");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn141 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn142 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn143 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand40 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn735 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn736 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lai_xe");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn737 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d01");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn738 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d02");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn739 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d03");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn740 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d04");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn741 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d05");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn742 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d06");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn743 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d07");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn744 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d08");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn745 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d09");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn746 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d10");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn747 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d11");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn748 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d12");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn749 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d13");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn750 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d14");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn751 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d15");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn752 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d16");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn753 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d17");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn754 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d18");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn755 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d19");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn756 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d20");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn757 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d21");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn758 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d22");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn759 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d23");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn760 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d24");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn761 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d25");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn762 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d26");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn763 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d27");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn764 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d28");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn765 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d29");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn766 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d30");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn767 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("d31");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn768 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_ngay");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn769 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bien_xe");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn144 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn145 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("lai_xe");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn146 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d01");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn147 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d02");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn148 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d03");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn149 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d04");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn150 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d05");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn151 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d06");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn152 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d07");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn153 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d08");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn154 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d09");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn155 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d10");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn156 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d11");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn157 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d12");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn158 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d13");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn159 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d14");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn160 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d15");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn161 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d16");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn162 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d17");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn163 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d18");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn164 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d19");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn165 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d20");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn166 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d21");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn167 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d22");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn168 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d23");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn169 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d24");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn170 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d25");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn171 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d26");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn172 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d27");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn173 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d28");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn174 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d29");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn175 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d30");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn176 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("d31");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn177 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_ngay");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn178 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bien_xe");
			appearance83.BackColor = System.Drawing.SystemColors.Window;
			appearance83.BorderColor = System.Drawing.Color.Silver;
			this.gr_bill_cho_xac_nhan.DisplayLayout.Override.RowAppearance = appearance83;
			appearance84.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_bill_cho_xac_nhan.DisplayLayout.Override.TemplateAddRowAppearance = appearance84;
			this.gr_bill_cho_xac_nhan.Location = new System.Drawing.Point(2, 162);
			this.gr_bill_cho_xac_nhan.Name = "gr_bill_cho_xac_nhan";
			this.gr_bill_cho_xac_nhan.Size = new System.Drawing.Size(1437, 470);
			this.gr_bill_cho_xac_nhan.TabIndex = 221;
			this.gr_bill_cho_xac_nhan.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_bill_cho_xac_nhan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bill_cho_xac_nhan.Visible = false;
            ultraDataSource10.Band.Columns.AddRange(new object[] {
            ultraDataColumn127,
            ultraDataColumn128,
            ultraDataColumn129,
            ultraDataColumn130,
            ultraDataColumn131,
            ultraDataColumn132,
            ultraDataColumn133,
            ultraDataColumn134,
            ultraDataColumn135,
            ultraDataColumn136,
            ultraDataColumn137,
            ultraDataColumn138,
            ultraDataColumn139,
            ultraDataColumn140,
            ultraDataColumn141,
            ultraDataColumn142,
            ultraDataColumn143});
            ultraDataSource10.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.gr_cham_cong.DataSource = this.ultraDataSource11;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_cham_cong.DisplayLayout.Appearance = appearance2;
            ultraGridColumn735.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn735.CellAppearance = appearance3;
			appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn735.Header.Appearance = appearance4;
			ultraGridColumn735.Header.Caption = "STT";
            ultraGridColumn735.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn735.Header.VisiblePosition = 0;
            ultraGridColumn735.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn735.Width = 41;
            ultraGridColumn736.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn736.Header.Caption = "Lái xe";
            ultraGridColumn736.Header.VisiblePosition = 1;
            ultraGridColumn736.Width = 130;
            ultraGridColumn737.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn737.Header.Caption = "01";
            ultraGridColumn737.Header.VisiblePosition = 3;
            ultraGridColumn737.Width = 30;
            ultraGridColumn738.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn738.Header.Caption = "02";
            ultraGridColumn738.Header.VisiblePosition = 4;
            ultraGridColumn738.Width = 30;
            ultraGridColumn739.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn739.Header.Caption = "03";
            ultraGridColumn739.Header.VisiblePosition = 5;
            ultraGridColumn739.Width = 30;
            ultraGridColumn740.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn740.Header.Caption = "04";
            ultraGridColumn740.Header.VisiblePosition = 6;
            ultraGridColumn740.Width = 30;
            ultraGridColumn741.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn741.Header.Caption = "05";
            ultraGridColumn741.Header.VisiblePosition = 7;
            ultraGridColumn741.Width = 30;
            ultraGridColumn742.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn742.Header.Caption = "06";
            ultraGridColumn742.Header.VisiblePosition = 8;
            ultraGridColumn742.Width = 30;
            ultraGridColumn743.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn743.Header.Caption = "07";
            ultraGridColumn743.Header.VisiblePosition = 9;
            ultraGridColumn743.Width = 30;
            ultraGridColumn744.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn744.Header.Caption = "08";
            ultraGridColumn744.Header.VisiblePosition = 10;
            ultraGridColumn744.Width = 30;
            ultraGridColumn745.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn745.Header.Caption = "09";
            ultraGridColumn745.Header.VisiblePosition = 11;
            ultraGridColumn745.Width = 30;
            ultraGridColumn746.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn746.Header.Caption = "10";
            ultraGridColumn746.Header.VisiblePosition = 12;
            ultraGridColumn746.Width = 30;
            ultraGridColumn747.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn747.Header.Caption = "11";
            ultraGridColumn747.Header.VisiblePosition = 13;
            ultraGridColumn747.Width = 30;
            ultraGridColumn748.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn748.Header.Caption = "12";
            ultraGridColumn748.Header.VisiblePosition = 14;
            ultraGridColumn748.Width = 30;
            ultraGridColumn749.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn749.Header.Caption = "13";
            ultraGridColumn749.Header.VisiblePosition = 15;
            ultraGridColumn749.Width = 30;
            ultraGridColumn750.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn750.Header.Caption = "14";
            ultraGridColumn750.Header.VisiblePosition = 16;
            ultraGridColumn750.Width = 30;
            ultraGridColumn751.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn751.Header.Caption = "15";
            ultraGridColumn751.Header.VisiblePosition = 17;
            ultraGridColumn751.Width = 30;
            ultraGridColumn752.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn752.Header.Caption = "16";
            ultraGridColumn752.Header.VisiblePosition = 18;
            ultraGridColumn752.Width = 30;
            ultraGridColumn753.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn753.Header.Caption = "17";
            ultraGridColumn753.Header.VisiblePosition = 19;
            ultraGridColumn753.Width = 30;
            ultraGridColumn754.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn754.Header.Caption = "18";
            ultraGridColumn754.Header.VisiblePosition = 20;
            ultraGridColumn754.Width = 30;
            ultraGridColumn755.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn755.Header.Caption = "19";
            ultraGridColumn755.Header.VisiblePosition = 21;
            ultraGridColumn755.Width = 30;
            ultraGridColumn756.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn756.Header.Caption = "20";
            ultraGridColumn756.Header.VisiblePosition = 22;
            ultraGridColumn756.Width = 30;
            ultraGridColumn757.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn757.Header.Caption = "21";
            ultraGridColumn757.Header.VisiblePosition = 23;
            ultraGridColumn757.Width = 30;
            ultraGridColumn758.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn758.Header.Caption = "22";
            ultraGridColumn758.Header.VisiblePosition = 24;
            ultraGridColumn758.Width = 30;
            ultraGridColumn759.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn759.Header.Caption = "23";
            ultraGridColumn759.Header.VisiblePosition = 25;
            ultraGridColumn759.Width = 30;
            ultraGridColumn760.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn760.Header.Caption = "24";
            ultraGridColumn760.Header.VisiblePosition = 26;
            ultraGridColumn760.Width = 30;
            ultraGridColumn761.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn761.Header.Caption = "25";
            ultraGridColumn761.Header.VisiblePosition = 27;
            ultraGridColumn761.Width = 30;
            ultraGridColumn762.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn762.Header.Caption = "26";
            ultraGridColumn762.Header.VisiblePosition = 28;
            ultraGridColumn762.Width = 30;
            ultraGridColumn763.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn763.Header.Caption = "27";
            ultraGridColumn763.Header.VisiblePosition = 29;
            ultraGridColumn763.Width = 30;
            ultraGridColumn764.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn764.Header.Caption = "28";
            ultraGridColumn764.Header.VisiblePosition = 30;
            ultraGridColumn764.Width = 30;
            ultraGridColumn765.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn765.Header.Caption = "29";
            ultraGridColumn765.Header.VisiblePosition = 31;
            ultraGridColumn765.Width = 30;
            ultraGridColumn766.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn766.Header.Caption = "30";
            ultraGridColumn766.Header.VisiblePosition = 32;
            ultraGridColumn766.Width = 30;
            ultraGridColumn767.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn767.Header.Caption = "31";
            ultraGridColumn767.Header.VisiblePosition = 33;
            ultraGridColumn767.Width = 30;
            ultraGridColumn768.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn768.Header.Caption = "Tổng";
            ultraGridColumn768.Header.VisiblePosition = 34;
            ultraGridColumn768.PromptChar = ' ';
            ultraGridColumn768.Width = 100;
            ultraGridColumn769.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn769.Header.Caption = "Biển xe";
            ultraGridColumn769.Header.VisiblePosition = 2;
            ultraGridColumn769.Width = 130;
            ultraGridBand40.Columns.AddRange(new object[] {
            ultraGridColumn735,
            ultraGridColumn736,
            ultraGridColumn737,
            ultraGridColumn738,
            ultraGridColumn739,
            ultraGridColumn740,
            ultraGridColumn741,
            ultraGridColumn742,
            ultraGridColumn743,
            ultraGridColumn744,
            ultraGridColumn745,
            ultraGridColumn746,
            ultraGridColumn747,
            ultraGridColumn748,
            ultraGridColumn749,
            ultraGridColumn750,
            ultraGridColumn751,
            ultraGridColumn752,
            ultraGridColumn753,
            ultraGridColumn754,
            ultraGridColumn755,
            ultraGridColumn756,
            ultraGridColumn757,
            ultraGridColumn758,
            ultraGridColumn759,
            ultraGridColumn760,
            ultraGridColumn761,
            ultraGridColumn762,
            ultraGridColumn763,
            ultraGridColumn764,
            ultraGridColumn765,
            ultraGridColumn766,
            ultraGridColumn767,
            ultraGridColumn768,
            ultraGridColumn769});
            this.gr_cham_cong.DisplayLayout.BandsSerializer.Add(ultraGridBand40);
            this.gr_cham_cong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_cham_cong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_cham_cong.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_cham_cong.DisplayLayout.GroupByBox.Appearance = appearance5;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_cham_cong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
			this.gr_cham_cong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance7.BackColor2 = System.Drawing.SystemColors.Control;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_cham_cong.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
			appearance85.BackColor = System.Drawing.SystemColors.Window;
			appearance85.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_cham_cong.DisplayLayout.Override.ActiveCellAppearance = appearance85;
			appearance86.BackColor = System.Drawing.SystemColors.Highlight;
			appearance86.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_cham_cong.DisplayLayout.Override.ActiveRowAppearance = appearance86;
			this.gr_cham_cong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_cham_cong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance87.BackColor = System.Drawing.SystemColors.Window;
			this.gr_cham_cong.DisplayLayout.Override.CardAreaAppearance = appearance87;
			appearance88.BorderColor = System.Drawing.Color.Silver;
			appearance88.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_cham_cong.DisplayLayout.Override.CellAppearance = appearance88;
			this.gr_cham_cong.DisplayLayout.Override.CellPadding = 0;
			appearance89.BackColor = System.Drawing.SystemColors.Control;
			appearance89.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance89.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance89.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_cham_cong.DisplayLayout.Override.GroupByRowAppearance = appearance89;
			appearance9.TextHAlignAsString = "Left";
			this.gr_cham_cong.DisplayLayout.Override.HeaderAppearance = appearance9;
			this.gr_cham_cong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance90.BackColor = System.Drawing.SystemColors.Window;
			appearance90.BorderColor = System.Drawing.Color.Silver;
			this.gr_cham_cong.DisplayLayout.Override.RowAppearance = appearance90;
			appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_cham_cong.DisplayLayout.Override.TemplateAddRowAppearance = appearance8;
			this.gr_cham_cong.Location = new System.Drawing.Point(-4, 162);
			this.gr_cham_cong.Name = "gr_cham_cong";
			this.gr_cham_cong.Size = new System.Drawing.Size(1324, 470);
			this.gr_cham_cong.TabIndex = 222;
			this.gr_cham_cong.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_cham_cong.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.gr_cham_cong.Visible = false;
			this.gr_cham_cong.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_cham_cong_ClickCell);
            ultraDataSource11.Band.Columns.AddRange(new object[] {
            ultraDataColumn144,
            ultraDataColumn145,
            ultraDataColumn146,
            ultraDataColumn147,
            ultraDataColumn148,
            ultraDataColumn149,
            ultraDataColumn150,
            ultraDataColumn151,
            ultraDataColumn152,
            ultraDataColumn153,
            ultraDataColumn154,
            ultraDataColumn155,
            ultraDataColumn156,
            ultraDataColumn157,
            ultraDataColumn158,
            ultraDataColumn159,
            ultraDataColumn160,
            ultraDataColumn161,
            ultraDataColumn162,
            ultraDataColumn163,
            ultraDataColumn164,
            ultraDataColumn165,
            ultraDataColumn166,
            ultraDataColumn167,
            ultraDataColumn168,
            ultraDataColumn169,
            ultraDataColumn170,
            ultraDataColumn171,
            ultraDataColumn172,
            ultraDataColumn173,
            ultraDataColumn174,
            ultraDataColumn175,
            ultraDataColumn176,
            ultraDataColumn177,
            ultraDataColumn178});
            this.ultraDataSource11.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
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
