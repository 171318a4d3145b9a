namespace QuameFen.Forms
{
	using System;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinMaskedEdit;
	
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
		private void InitializeComponentPart4()
		{
			Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn117 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn118 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn119 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn120 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn121 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bcuoc");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn122 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn123 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn124 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn125 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn126 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn127 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn128 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn129 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("l_sp");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn130 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn131 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn132 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn133 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn134 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn135 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nvn");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn136 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn137 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn138 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn139 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn140 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn141 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn142 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn143 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn144 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn145 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn146 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn147 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn148 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn149 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn150 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn151 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn152 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuc_vu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn153 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn154 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bo_sung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn155 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn156 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn157 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
			Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand19 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn885 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn886 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn887 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn888 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn889 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn890 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn891 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn892 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn893 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn894 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuc_vu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn895 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn896 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bo_sung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn897 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn898 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn899 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
			Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn158 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn159 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn160 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn161 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn162 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn163 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn164 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn165 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn166 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn167 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn168 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn169 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn170 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn171 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn172 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn173 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bo_sung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn174 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tt_phat");
			Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand20 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn900 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn901 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn902 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn903 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn904 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn905 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn906 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn907 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn908 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn909 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn910 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn911 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn912 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn913 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn914 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn915 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bo_sung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn916 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tt_phat");
			Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn175 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn176 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn177 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn178 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn179 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn180 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn181 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn182 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn183 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn184 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn185 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
			Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand21 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn917 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn918 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn919 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn920 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn921 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn922 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn923 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn924 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn925 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn926 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn927 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
			Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
			appearance128.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance128.BackColor2 = System.Drawing.SystemColors.Control;
			appearance128.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance128.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_dthu.DisplayLayout.GroupByBox.PromptAppearance = appearance128;
			appearance129.BackColor = System.Drawing.SystemColors.Window;
			appearance129.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_dthu.DisplayLayout.Override.ActiveCellAppearance = appearance129;
			appearance130.BackColor = System.Drawing.SystemColors.Highlight;
			appearance130.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_dthu.DisplayLayout.Override.ActiveRowAppearance = appearance130;
			this.gr_dthu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_dthu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance131.BackColor = System.Drawing.SystemColors.Window;
			this.gr_dthu.DisplayLayout.Override.CardAreaAppearance = appearance131;
			appearance132.BorderColor = System.Drawing.Color.Silver;
			appearance132.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_dthu.DisplayLayout.Override.CellAppearance = appearance132;
			this.gr_dthu.DisplayLayout.Override.CellPadding = 0;
			appearance181.BackColor = System.Drawing.SystemColors.Control;
			appearance181.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance181.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance181.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance181.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_dthu.DisplayLayout.Override.GroupByRowAppearance = appearance181;
			appearance182.TextHAlignAsString = "Left";
			this.gr_dthu.DisplayLayout.Override.HeaderAppearance = appearance182;
			this.gr_dthu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance183.BackColor = System.Drawing.SystemColors.Window;
			appearance183.BorderColor = System.Drawing.Color.Silver;
			this.gr_dthu.DisplayLayout.Override.RowAppearance = appearance183;
			appearance184.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_dthu.DisplayLayout.Override.TemplateAddRowAppearance = appearance184;
			this.gr_dthu.Location = new System.Drawing.Point(9, 134);
			this.gr_dthu.Name = "gr_dthu";
			this.gr_dthu.Size = new System.Drawing.Size(1347, 444);
			this.gr_dthu.TabIndex = 182;
			this.gr_dthu.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_dthu.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.gr_dthu.Visible = false;
			ultraDataColumn117.DataType = typeof(short);
			ultraDataColumn118.DataType = typeof(System.DateTime);
			this.ud_dthu.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn142});
			this.ud_dthu.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
			this.lbltong.Location = new System.Drawing.Point(3, 114);
			this.lbltong.Name = "lbltong";
			this.lbltong.Size = new System.Drawing.Size(438, 23);
			this.lbltong.TabIndex = 183;
			this.lbltong.Text = "Tổng bill: ";
			this.lbltong.Visible = false;
			ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn143,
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
            ultraDataColumn157});
			ultraDataSource4.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
			this.gr_bp_tinh_ctiet.DataSource = ultraDataSource4;
			appearance185.BackColor = System.Drawing.SystemColors.Window;
			appearance185.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_bp_tinh_ctiet.DisplayLayout.Appearance = appearance185;
			ultraGridColumn885.Header.VisiblePosition = 0;
			ultraGridColumn885.Width = 30;
			ultraGridColumn886.Header.Caption = "Ngày gửi";
			ultraGridColumn886.Header.VisiblePosition = 1;
			ultraGridColumn886.Width = 71;
			ultraGridColumn887.Header.Caption = "Mã KH";
			ultraGridColumn887.Header.VisiblePosition = 3;
			ultraGridColumn887.Width = 70;
			ultraGridColumn888.Header.Caption = "Số bill";
			ultraGridColumn888.Header.VisiblePosition = 2;
			ultraGridColumn888.Width = 81;
			ultraGridColumn889.Header.Caption = "Địa chỉ";
			ultraGridColumn889.Header.VisiblePosition = 4;
			ultraGridColumn889.Width = 300;
			ultraGridColumn890.Header.Caption = "Đối tác";
			ultraGridColumn890.Header.VisiblePosition = 5;
			ultraGridColumn890.Width = 70;
			ultraGridColumn891.Header.Caption = "Người nhận";
			ultraGridColumn891.Header.VisiblePosition = 6;
			ultraGridColumn891.Width = 80;
			ultraGridColumn892.Header.Caption = "Ngày nhận";
			ultraGridColumn892.Header.VisiblePosition = 7;
			ultraGridColumn892.Width = 80;
			ultraGridColumn893.Header.Caption = "Giờ nhận";
			ultraGridColumn893.Header.VisiblePosition = 8;
			ultraGridColumn893.Width = 50;
			ultraGridColumn894.Header.Caption = "Chức vụ";
			ultraGridColumn894.Header.VisiblePosition = 9;
			ultraGridColumn894.Width = 70;
			ultraGridColumn895.Header.Caption = "Tỉnh";
			ultraGridColumn895.Header.VisiblePosition = 10;
			ultraGridColumn895.Width = 70;
			ultraGridColumn896.Header.Caption = "Bổ sung";
			ultraGridColumn896.Header.VisiblePosition = 11;
			ultraGridColumn896.Width = 100;
			ultraGridColumn897.Header.Caption = "Dịch vụ";
			ultraGridColumn897.Header.VisiblePosition = 12;
			ultraGridColumn897.Width = 70;
			ultraGridColumn898.Header.Caption = "Khối lượng";
			ultraGridColumn898.Header.VisiblePosition = 13;
			ultraGridColumn898.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			ultraGridColumn898.MaskInput = "{LOC}nn,nnn,nnn";
			ultraGridColumn898.Width = 65;
			ultraGridColumn899.Header.Caption = "COD";
			ultraGridColumn899.Header.VisiblePosition = 14;
			ultraGridColumn899.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			ultraGridColumn899.MaskInput = "{LOC}nn,nnn,nnn";
			ultraGridColumn899.Width = 60;
			ultraGridBand19.Columns.AddRange(new object[] {
            ultraGridColumn885,
            ultraGridColumn886,
            ultraGridColumn887,
            ultraGridColumn888,
            ultraGridColumn889,
            ultraGridColumn890,
            ultraGridColumn891,
            ultraGridColumn892,
            ultraGridColumn893,
            ultraGridColumn894,
            ultraGridColumn895,
            ultraGridColumn896,
            ultraGridColumn897,
            ultraGridColumn898,
            ultraGridColumn899});
			this.gr_bp_tinh_ctiet.DisplayLayout.BandsSerializer.Add(ultraGridBand19);
			this.gr_bp_tinh_ctiet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gr_bp_tinh_ctiet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gr_bp_tinh_ctiet.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance186.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance186.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance186.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance186.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.Appearance = appearance186;
			appearance187.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance187;
			this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance188.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance188.BackColor2 = System.Drawing.SystemColors.Control;
			appearance188.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance188.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.PromptAppearance = appearance188;
			appearance189.BackColor = System.Drawing.SystemColors.Window;
			appearance189.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.ActiveCellAppearance = appearance189;
			appearance190.BackColor = System.Drawing.SystemColors.Highlight;
			appearance190.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.ActiveRowAppearance = appearance190;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance191.BackColor = System.Drawing.SystemColors.Window;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.CardAreaAppearance = appearance191;
			appearance192.BorderColor = System.Drawing.Color.Silver;
			appearance192.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.CellAppearance = appearance192;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.CellPadding = 0;
			appearance193.BackColor = System.Drawing.SystemColors.Control;
			appearance193.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance193.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance193.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance193.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.GroupByRowAppearance = appearance193;
			appearance194.TextHAlignAsString = "Left";
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.HeaderAppearance = appearance194;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance195.BackColor = System.Drawing.SystemColors.Window;
			appearance195.BorderColor = System.Drawing.Color.Silver;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.RowAppearance = appearance195;
			appearance196.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_bp_tinh_ctiet.DisplayLayout.Override.TemplateAddRowAppearance = appearance196;
			this.gr_bp_tinh_ctiet.Location = new System.Drawing.Point(23, 130);
			this.gr_bp_tinh_ctiet.Name = "gr_bp_tinh_ctiet";
			this.gr_bp_tinh_ctiet.Size = new System.Drawing.Size(1325, 448);
			this.gr_bp_tinh_ctiet.TabIndex = 187;
			this.gr_bp_tinh_ctiet.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_bp_tinh_ctiet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.gr_bp_tinh_ctiet.Visible = false;
			ultraDataSource5.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn174});
			ultraDataSource5.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
			this.gr_kh_ctiet.DataSource = ultraDataSource5;
			appearance197.BackColor = System.Drawing.SystemColors.Window;
			appearance197.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_kh_ctiet.DisplayLayout.Appearance = appearance197;
			ultraGridColumn900.Header.VisiblePosition = 0;
			ultraGridColumn900.Width = 30;
			ultraGridColumn901.Header.Caption = "Ngày gửi";
			ultraGridColumn901.Header.VisiblePosition = 1;
			ultraGridColumn901.Width = 71;
			ultraGridColumn902.Header.Caption = "Mã KH";
			ultraGridColumn902.Header.VisiblePosition = 2;
			ultraGridColumn902.Width = 70;
			ultraGridColumn903.Header.Caption = "Phòng";
			ultraGridColumn903.Header.VisiblePosition = 3;
			ultraGridColumn904.Header.Caption = "Số bill";
			ultraGridColumn904.Header.VisiblePosition = 4;
			ultraGridColumn904.Width = 81;
			ultraGridColumn905.Header.Caption = "Bill đối tác";
			ultraGridColumn905.Header.VisiblePosition = 5;
			ultraGridColumn906.Header.Caption = "Tuyến phát";
			ultraGridColumn906.Header.VisiblePosition = 6;
			ultraGridColumn906.Width = 70;
			ultraGridColumn907.Header.Caption = "Tên nhận";
			ultraGridColumn907.Header.VisiblePosition = 7;
			ultraGridColumn908.Header.Caption = "Nơi đến";
			ultraGridColumn908.Header.VisiblePosition = 8;
			ultraGridColumn909.Header.Caption = "Địa chỉ";
			ultraGridColumn909.Header.VisiblePosition = 9;
			ultraGridColumn909.Width = 200;
			ultraGridColumn910.Header.Caption = "Ghi chú";
			ultraGridColumn910.Header.VisiblePosition = 10;
			ultraGridColumn911.Header.Caption = "COD";
			ultraGridColumn911.Header.VisiblePosition = 11;
			ultraGridColumn911.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
			ultraGridColumn911.MaskInput = "{LOC}nn,nnn,nnn";
			ultraGridColumn911.Width = 60;
			ultraGridColumn912.Header.Caption = "Người nhận";
			ultraGridColumn912.Header.VisiblePosition = 12;
			ultraGridColumn912.Width = 80;
			ultraGridColumn913.Header.Caption = "Giờ nhận";
			ultraGridColumn913.Header.VisiblePosition = 13;
			ultraGridColumn913.Width = 50;
			ultraGridColumn914.Header.Caption = "Ngày nhận";
			ultraGridColumn914.Header.VisiblePosition = 14;
			ultraGridColumn914.Width = 80;
			ultraGridColumn915.Header.Caption = "Ghi chú báo phát";
			ultraGridColumn915.Header.VisiblePosition = 15;
			ultraGridColumn915.Width = 100;
			ultraGridColumn916.Header.Caption = "Trạng thái";
			ultraGridColumn916.Header.VisiblePosition = 16;
			ultraGridBand20.Columns.AddRange(new object[] {
            ultraGridColumn900,
            ultraGridColumn901,
            ultraGridColumn902,
            ultraGridColumn903,
            ultraGridColumn904,
            ultraGridColumn905,
            ultraGridColumn906,
            ultraGridColumn907,
            ultraGridColumn908,
            ultraGridColumn909,
            ultraGridColumn910,
            ultraGridColumn911,
            ultraGridColumn912,
            ultraGridColumn913,
            ultraGridColumn914,
            ultraGridColumn915,
            ultraGridColumn916});
			this.gr_kh_ctiet.DisplayLayout.BandsSerializer.Add(ultraGridBand20);
			this.gr_kh_ctiet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gr_kh_ctiet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gr_kh_ctiet.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance198.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance198.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance198.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance198.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_kh_ctiet.DisplayLayout.GroupByBox.Appearance = appearance198;
			appearance199.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_kh_ctiet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance199;
			this.gr_kh_ctiet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance200.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance200.BackColor2 = System.Drawing.SystemColors.Control;
			appearance200.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance200.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_kh_ctiet.DisplayLayout.GroupByBox.PromptAppearance = appearance200;
			appearance201.BackColor = System.Drawing.SystemColors.Window;
			appearance201.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_kh_ctiet.DisplayLayout.Override.ActiveCellAppearance = appearance201;
			appearance202.BackColor = System.Drawing.SystemColors.Highlight;
			appearance202.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_kh_ctiet.DisplayLayout.Override.ActiveRowAppearance = appearance202;
			this.gr_kh_ctiet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_kh_ctiet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance203.BackColor = System.Drawing.SystemColors.Window;
			this.gr_kh_ctiet.DisplayLayout.Override.CardAreaAppearance = appearance203;
			appearance204.BorderColor = System.Drawing.Color.Silver;
			appearance204.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_kh_ctiet.DisplayLayout.Override.CellAppearance = appearance204;
			this.gr_kh_ctiet.DisplayLayout.Override.CellPadding = 0;
			appearance205.BackColor = System.Drawing.SystemColors.Control;
			appearance205.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance205.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance205.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance205.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_kh_ctiet.DisplayLayout.Override.GroupByRowAppearance = appearance205;
			appearance206.TextHAlignAsString = "Left";
			this.gr_kh_ctiet.DisplayLayout.Override.HeaderAppearance = appearance206;
			this.gr_kh_ctiet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance207.BackColor = System.Drawing.SystemColors.Window;
			appearance207.BorderColor = System.Drawing.Color.Silver;
			this.gr_kh_ctiet.DisplayLayout.Override.RowAppearance = appearance207;
			appearance208.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_kh_ctiet.DisplayLayout.Override.TemplateAddRowAppearance = appearance208;
			this.gr_kh_ctiet.Location = new System.Drawing.Point(10, 130);
			this.gr_kh_ctiet.Name = "gr_kh_ctiet";
			this.gr_kh_ctiet.Size = new System.Drawing.Size(1346, 448);
			this.gr_kh_ctiet.TabIndex = 188;
			this.gr_kh_ctiet.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_kh_ctiet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.gr_kh_ctiet.Visible = false;
			ultraDataSource6.Band.Columns.AddRange(new object[] {
            ultraDataColumn175,
            ultraDataColumn176,
            ultraDataColumn177,
            ultraDataColumn178,
            ultraDataColumn179,
            ultraDataColumn180,
            ultraDataColumn181,
            ultraDataColumn182,
            ultraDataColumn183,
            ultraDataColumn184,
            ultraDataColumn185});
			ultraDataSource6.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
			this.gr_dtac_ctiet.DataSource = ultraDataSource6;
			appearance209.BackColor = System.Drawing.SystemColors.Window;
			appearance209.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gr_dtac_ctiet.DisplayLayout.Appearance = appearance209;
			ultraGridColumn917.Header.VisiblePosition = 0;
			ultraGridColumn917.Width = 30;
			ultraGridColumn918.Header.Caption = "Ngày gửi";
			ultraGridColumn918.Header.VisiblePosition = 1;
			ultraGridColumn918.Width = 71;
			ultraGridColumn919.Header.Caption = "Mã KH";
			ultraGridColumn919.Header.VisiblePosition = 2;
			ultraGridColumn919.Width = 70;
			ultraGridColumn920.Header.Caption = "Số bill";
			ultraGridColumn920.Header.VisiblePosition = 3;
			ultraGridColumn920.Width = 81;
			ultraGridColumn921.Header.Caption = "Bill đối tác";
			ultraGridColumn921.Header.VisiblePosition = 4;
			ultraGridColumn922.Header.Caption = "Nơi đến";
			ultraGridColumn922.Header.VisiblePosition = 5;
			ultraGridColumn923.Header.Caption = "Địa chỉ";
			ultraGridColumn923.Header.VisiblePosition = 6;
			ultraGridColumn923.Width = 400;
			ultraGridColumn924.Header.Caption = "Người nhận";
			ultraGridColumn924.Header.VisiblePosition = 7;
			ultraGridColumn924.Width = 80;
			ultraGridColumn925.Header.Caption = "Giờ nhận";
			ultraGridColumn925.Header.VisiblePosition = 8;
			ultraGridColumn925.Width = 50;
			ultraGridColumn926.Header.Caption = "Ngày nhận";
			ultraGridColumn926.Header.VisiblePosition = 9;
			ultraGridColumn926.Width = 80;
			ultraGridColumn927.Header.Caption = "Ghi chú báo phát";
			ultraGridColumn927.Header.VisiblePosition = 10;
			ultraGridColumn927.Width = 200;
			ultraGridBand21.Columns.AddRange(new object[] {
            ultraGridColumn917,
            ultraGridColumn918,
            ultraGridColumn919,
            ultraGridColumn920,
            ultraGridColumn921,
            ultraGridColumn922,
            ultraGridColumn923,
            ultraGridColumn924,
            ultraGridColumn925,
            ultraGridColumn926,
            ultraGridColumn927});
			this.gr_dtac_ctiet.DisplayLayout.BandsSerializer.Add(ultraGridBand21);
			this.gr_dtac_ctiet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gr_dtac_ctiet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gr_dtac_ctiet.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
			appearance210.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance210.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance210.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance210.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_dtac_ctiet.DisplayLayout.GroupByBox.Appearance = appearance210;
			appearance211.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_dtac_ctiet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance211;
			this.gr_dtac_ctiet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance212.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance212.BackColor2 = System.Drawing.SystemColors.Control;
			appearance212.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance212.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gr_dtac_ctiet.DisplayLayout.GroupByBox.PromptAppearance = appearance212;
			appearance213.BackColor = System.Drawing.SystemColors.Window;
			appearance213.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gr_dtac_ctiet.DisplayLayout.Override.ActiveCellAppearance = appearance213;
			appearance214.BackColor = System.Drawing.SystemColors.Highlight;
			appearance214.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gr_dtac_ctiet.DisplayLayout.Override.ActiveRowAppearance = appearance214;
			this.gr_dtac_ctiet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gr_dtac_ctiet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance215.BackColor = System.Drawing.SystemColors.Window;
			this.gr_dtac_ctiet.DisplayLayout.Override.CardAreaAppearance = appearance215;
			appearance216.BorderColor = System.Drawing.Color.Silver;
			appearance216.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gr_dtac_ctiet.DisplayLayout.Override.CellAppearance = appearance216;
			this.gr_dtac_ctiet.DisplayLayout.Override.CellPadding = 0;
			appearance217.BackColor = System.Drawing.SystemColors.Control;
			appearance217.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance217.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance217.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance217.BorderColor = System.Drawing.SystemColors.Window;
			this.gr_dtac_ctiet.DisplayLayout.Override.GroupByRowAppearance = appearance217;
			appearance218.TextHAlignAsString = "Left";
			this.gr_dtac_ctiet.DisplayLayout.Override.HeaderAppearance = appearance218;
			this.gr_dtac_ctiet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance219.BackColor = System.Drawing.SystemColors.Window;
			appearance219.BorderColor = System.Drawing.Color.Silver;
			this.gr_dtac_ctiet.DisplayLayout.Override.RowAppearance = appearance219;
			appearance220.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gr_dtac_ctiet.DisplayLayout.Override.TemplateAddRowAppearance = appearance220;
			this.gr_dtac_ctiet.Location = new System.Drawing.Point(8, 130);
			this.gr_dtac_ctiet.Name = "gr_dtac_ctiet";
			this.gr_dtac_ctiet.Size = new System.Drawing.Size(1222, 448);
			this.gr_dtac_ctiet.TabIndex = 189;
			this.gr_dtac_ctiet.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.gr_dtac_ctiet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.gr_dtac_ctiet.Visible = false;
			this.ultraButton3.Location = new System.Drawing.Point(600, 95);
			this.ultraButton3.Name = "ultraButton3";
			this.ultraButton3.Size = new System.Drawing.Size(70, 28);
			this.ultraButton3.TabIndex = 190;
			this.ultraButton3.Text = "Gửi mail";
			this.ultraButton3.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
			this.ultraButton3.Visible = false;
			this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
		}
    }
}
