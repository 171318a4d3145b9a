/*
 * Lays out the gr_lke grid's 67 columns and the gr_header totals grid, and configures buttons, two
 * dropdowns and the bien_xe combo.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Express.Forms.DDanh;
using Express.Forms.GD.Excel;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Appearance = Infragistics.Win.Appearance;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : Cthuvien.fnhap
    {
        /// <summary>
        /// Sets properties on existing controls, so they must already be constructed. In ky_thue,
        /// the list order differs from the DataValue order, with "6" listed second.
        /// </summary>
        private void InitializeComponentPart5()
        {
            UltraGridBand ultraGridBand8 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn120 = new UltraGridColumn("loai_bp");
            UltraGridColumn ultraGridColumn121 = new UltraGridColumn("so_id");
            UltraGridColumn ultraGridColumn122 = new UltraGridColumn("so_hieu");
            UltraGridColumn ultraGridColumn123 = new UltraGridColumn("ma_kh");
            UltraGridColumn ultraGridColumn124 = new UltraGridColumn("kh_gui");
            UltraGridColumn ultraGridColumn125 = new UltraGridColumn("dchi_gui");
            UltraGridColumn ultraGridColumn126 = new UltraGridColumn("dt_gui");
            UltraGridColumn ultraGridColumn127 = new UltraGridColumn("nnhan_nhan");
            UltraGridColumn ultraGridColumn128 = new UltraGridColumn("dchi_nhan");
            UltraGridColumn ultraGridColumn129 = new UltraGridColumn("dthoai_nhan");
            UltraGridColumn ultraGridColumn130 = new UltraGridColumn("so_kien");
            UltraGridColumn ultraGridColumn131 = new UltraGridColumn("kluong");
            UltraGridColumn ultraGridColumn132 = new UltraGridColumn("tinh");
            UltraGridColumn ultraGridColumn133 = new UltraGridColumn("noi_den");
            UltraGridColumn ultraGridColumn134 = new UltraGridColumn("bang_cuoc");
            UltraGridColumn ultraGridColumn135 = new UltraGridColumn("dvu");
            UltraGridColumn ultraGridColumn136 = new UltraGridColumn("dthu");
            UltraGridColumn ultraGridColumn137 = new UltraGridColumn("giamgia");
            UltraGridColumn ultraGridColumn138 = new UltraGridColumn("tien_tt");
            UltraGridColumn ultraGridColumn139 = new UltraGridColumn("nd");
            UltraGridColumn ultraGridColumn140 = new UltraGridColumn("dai");
            UltraGridColumn ultraGridColumn141 = new UltraGridColumn("rong");
            UltraGridColumn ultraGridColumn142 = new UltraGridColumn("cao");
            UltraGridColumn ultraGridColumn143 = new UltraGridColumn("kluong_qd");
            UltraGridColumn ultraGridColumn144 = new UltraGridColumn("p_t");
            UltraGridColumn ultraGridColumn145 = new UltraGridColumn("gio");
            UltraGridColumn ultraGridColumn146 = new UltraGridColumn("nv_gn");
            UltraGridColumn ultraGridColumn147 = new UltraGridColumn("dvu_db");
            UltraGridColumn ultraGridColumn148 = new UltraGridColumn("cuoc_chinh");
            UltraGridColumn ultraGridColumn149 = new UltraGridColumn("ma_tke");
            UltraGridColumn ultraGridColumn150 = new UltraGridColumn("ngay_adung");
            UltraGridColumn ultraGridColumn151 = new UltraGridColumn("so_luong");
            UltraGridColumn ultraGridColumn152 = new UltraGridColumn("ten_bp");
            UltraGridColumn ultraGridColumn153 = new UltraGridColumn("trong_tai");
            UltraGridColumn ultraGridColumn154 = new UltraGridColumn("luu_y");
            UltraGridColumn ultraGridColumn155 = new UltraGridColumn("nsd");
            UltraGridColumn ultraGridColumn156 = new UltraGridColumn("bill_dtac");
            UltraGridColumn ultraGridColumn157 = new UltraGridColumn("cuoc_lx");
            UltraGridColumn ultraGridColumn158 = new UltraGridColumn("pp_lx");
            UltraGridColumn ultraGridColumn159 = new UltraGridColumn("tong_lx");
            UltraGridColumn ultraGridColumn160 = new UltraGridColumn("kem_nguoi");
            UltraGridColumn ultraGridColumn161 = new UltraGridColumn("ky_thue");
            UltraGridColumn ultraGridColumn162 = new UltraGridColumn("ten_ctu");
            UltraGridColumn ultraGridColumn163 = new UltraGridColumn("ngay_nghi");
            UltraGridColumn ultraGridColumn164 = new UltraGridColumn("gio_nghi");
            UltraGridColumn ultraGridColumn165 = new UltraGridColumn("gio_thuong");
            UltraGridColumn ultraGridColumn166 = new UltraGridColumn("boc_xep");
            UltraGridColumn ultraGridColumn167 = new UltraGridColumn("thu_khay");
            UltraGridColumn ultraGridColumn168 = new UltraGridColumn("quay_xe");
            UltraGridColumn ultraGridColumn169 = new UltraGridColumn("khong_tai");
            UltraGridColumn ultraGridColumn170 = new UltraGridColumn("chu_nhat");
            UltraGridColumn ultraGridColumn171 = new UltraGridColumn("phi_khac");
            UltraGridColumn ultraGridColumn172 = new UltraGridColumn("trongtai");
            UltraGridColumn ultraGridColumn173 = new UltraGridColumn("phi_xdau");
            UltraGridColumn ultraGridColumn174 = new UltraGridColumn("km_psinh");
            UltraGridColumn ultraGridColumn175 = new UltraGridColumn("he_so");
            UltraGridColumn ultraGridColumn176 = new UltraGridColumn("don_gia");
            UltraGridColumn ultraGridColumn177 = new UltraGridColumn("pho_cam");
            UltraGridColumn ultraGridColumn178 = new UltraGridColumn("cuoc_bx");
            UltraGridColumn ultraGridColumn179 = new UltraGridColumn("diem_rot_tp");
            UltraGridColumn ultraGridColumn180 = new UltraGridColumn("boc_xep_tp");
            UltraGridColumn ultraGridColumn181 = new UltraGridColumn("quay_xe_tp");
            UltraGridColumn ultraGridColumn182 = new UltraGridColumn("km_tp");
            UltraGridColumn ultraGridColumn183 = new UltraGridColumn("pho_cam_tp");
            UltraGridColumn ultraGridColumn184 = new UltraGridColumn("phi_khac_tp");
            UltraGridColumn ultraGridColumn185 = new UltraGridColumn("kenh");
            UltraGridColumn ultraGridColumn186 = new UltraGridColumn("trang_thai");
            Appearance appearance131 = new Appearance();
            Appearance appearance132 = new Appearance();
            Appearance appearance133 = new Appearance();
            Appearance appearance134 = new Appearance();
            Appearance appearance135 = new Appearance();
            Appearance appearance136 = new Appearance();
            Appearance appearance137 = new Appearance();
            Appearance appearance138 = new Appearance();
            Appearance appearance139 = new Appearance();
            Appearance appearance140 = new Appearance();
            Appearance appearance141 = new Appearance();
            UltraGridBand ultraGridBand9 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn187 = new UltraGridColumn("so_id_ctu");
            UltraGridColumn ultraGridColumn188 = new UltraGridColumn("ma_kh");
            UltraGridColumn ultraGridColumn189 = new UltraGridColumn("tong_bill");
            UltraGridColumn ultraGridColumn190 = new UltraGridColumn("tong_kien");
            UltraGridColumn ultraGridColumn191 = new UltraGridColumn("tong_kluong");
            UltraDataColumn ultraDataColumn21 = new UltraDataColumn("so_id_ctu");
            UltraDataColumn ultraDataColumn22 = new UltraDataColumn("ma_kh");
            UltraDataColumn ultraDataColumn23 = new UltraDataColumn("tong_bill");
            UltraDataColumn ultraDataColumn24 = new UltraDataColumn("tong_kien");
            UltraDataColumn ultraDataColumn25 = new UltraDataColumn("tong_kluong");
            ValueListItem valueListItem13 = new ValueListItem();
            ValueListItem valueListItem14 = new ValueListItem();
            ValueListItem valueListItem15 = new ValueListItem();
            ValueListItem valueListItem16 = new ValueListItem();
            ValueListItem valueListItem17 = new ValueListItem();
            ValueListItem valueListItem18 = new ValueListItem();
            ValueListItem valueListItem19 = new ValueListItem();
            ValueListItem valueListItem20 = new ValueListItem();
            ValueListItem valueListItem21 = new ValueListItem();
            Appearance appearance142 = new Appearance();
            Appearance appearance143 = new Appearance();
            Appearance appearance144 = new Appearance();
            Appearance appearance145 = new Appearance();
            Appearance appearance146 = new Appearance();
            Appearance appearance147 = new Appearance();
            Appearance appearance148 = new Appearance();
            Appearance appearance149 = new Appearance();
            Appearance appearance150 = new Appearance();
            Appearance appearance151 = new Appearance();
            Appearance appearance152 = new Appearance();
            Appearance appearance153 = new Appearance();
            Appearance appearance154 = new Appearance();
            Appearance appearance155 = new Appearance();
            ultraGridColumn120.CellActivation = Activation.NoEdit;
            ultraGridColumn120.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Value;
            ultraGridColumn120.Header.Caption = "Loại hàng";
            ultraGridColumn120.Header.VisiblePosition = 1;
            ultraGridColumn120.Hidden = true;
            ultraGridColumn120.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn120.Width = 80;
            ultraGridColumn121.CellActivation = Activation.NoEdit;
            ultraGridColumn121.Header.VisiblePosition = 5;
            ultraGridColumn121.Hidden = true;
            ultraGridColumn121.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn122.CellActivation = Activation.NoEdit;
            ultraGridColumn122.Header.Caption = "Số bill";
            ultraGridColumn122.Header.VisiblePosition = 0;
            ultraGridColumn122.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn123.CellActivation = Activation.NoEdit;
            ultraGridColumn123.Header.Caption = "Mã CH";
            ultraGridColumn123.Header.VisiblePosition = 2;
            ultraGridColumn123.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn123.Width = 95;
            ultraGridColumn124.CellActivation = Activation.NoEdit;
            ultraGridColumn124.Header.Caption = "Nơi đóng";
            ultraGridColumn124.Header.VisiblePosition = 4;
            ultraGridColumn124.Hidden = true;
            ultraGridColumn124.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn125.CellActivation = Activation.NoEdit;
            ultraGridColumn125.Header.Caption = "Nơi đóng";
            ultraGridColumn125.Header.VisiblePosition = 7;
            ultraGridColumn125.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn126.CellActivation = Activation.NoEdit;
            ultraGridColumn126.Header.Caption = "Biển xe";
            ultraGridColumn126.Header.VisiblePosition = 9;
            ultraGridColumn126.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn126.Width = 50;
            ultraGridColumn127.CellActivation = Activation.NoEdit;
            ultraGridColumn127.Header.VisiblePosition = 11;
            ultraGridColumn127.Hidden = true;
            ultraGridColumn127.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn128.CellActivation = Activation.NoEdit;
            ultraGridColumn128.Header.Caption = "Điểm rớt";
            ultraGridColumn128.Header.VisiblePosition = 18;
            ultraGridColumn128.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn128.Width = 68;
            ultraGridColumn129.CellActivation = Activation.NoEdit;
            ultraGridColumn129.Header.Caption = "Nhà thầu";
            ultraGridColumn129.Header.VisiblePosition = 14;
            ultraGridColumn129.Hidden = true;
            ultraGridColumn129.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn129.Width = 137;
            ultraGridColumn130.CellActivation = Activation.NoEdit;
            ultraGridColumn130.Header.VisiblePosition = 16;
            ultraGridColumn130.Hidden = true;
            ultraGridColumn130.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn131.CellActivation = Activation.NoEdit;
            ultraGridColumn131.Header.VisiblePosition = 17;
            ultraGridColumn131.Hidden = true;
            ultraGridColumn131.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn132.CellActivation = Activation.NoEdit;
            ultraGridColumn132.Header.Caption = "Tỉnh";
            ultraGridColumn132.Header.VisiblePosition = 6;
            ultraGridColumn132.Hidden = true;
            ultraGridColumn132.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn132.Width = 88;
            ultraGridColumn133.CellActivation = Activation.NoEdit;
            ultraGridColumn133.Header.Caption = "Nơi giao hàng";
            ultraGridColumn133.Header.VisiblePosition = 8;
            ultraGridColumn133.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn134.CellActivation = Activation.NoEdit;
            ultraGridColumn134.Header.Caption = "Lái xe";
            ultraGridColumn134.Header.VisiblePosition = 12;
            ultraGridColumn134.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn134.Width = 50;
            ultraGridColumn135.CellActivation = Activation.NoEdit;
            ultraGridColumn135.Header.Caption = "Trọng tải";
            ultraGridColumn135.Header.VisiblePosition = 10;
            ultraGridColumn135.Hidden = true;
            ultraGridColumn135.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn136.CellActivation = Activation.NoEdit;
            ultraGridColumn136.Header.VisiblePosition = 19;
            ultraGridColumn136.Hidden = true;
            ultraGridColumn136.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn137.CellActivation = Activation.NoEdit;
            ultraGridColumn137.Header.VisiblePosition = 20;
            ultraGridColumn137.Hidden = true;
            ultraGridColumn137.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn138.CellActivation = Activation.NoEdit;
            ultraGridColumn138.Header.VisiblePosition = 21;
            ultraGridColumn138.Hidden = true;
            ultraGridColumn138.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn139.CellActivation = Activation.NoEdit;
            ultraGridColumn139.Header.VisiblePosition = 22;
            ultraGridColumn139.Hidden = true;
            ultraGridColumn139.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn140.CellActivation = Activation.NoEdit;
            ultraGridColumn140.Header.VisiblePosition = 23;
            ultraGridColumn140.Hidden = true;
            ultraGridColumn140.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn141.CellActivation = Activation.NoEdit;
            ultraGridColumn141.Header.VisiblePosition = 24;
            ultraGridColumn141.Hidden = true;
            ultraGridColumn141.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn142.CellActivation = Activation.NoEdit;
            ultraGridColumn142.Header.VisiblePosition = 25;
            ultraGridColumn142.Hidden = true;
            ultraGridColumn142.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn143.CellActivation = Activation.NoEdit;
            ultraGridColumn143.Header.VisiblePosition = 26;
            ultraGridColumn143.Hidden = true;
            ultraGridColumn143.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn144.CellActivation = Activation.NoEdit;
            ultraGridColumn144.Header.VisiblePosition = 27;
            ultraGridColumn144.Hidden = true;
            ultraGridColumn144.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn145.CellActivation = Activation.NoEdit;
            ultraGridColumn145.Header.Caption = "Bổ sung";
            ultraGridColumn145.Header.VisiblePosition = 15;
            ultraGridColumn145.Hidden = true;
            ultraGridColumn145.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn145.Width = 76;
            ultraGridColumn146.CellActivation = Activation.NoEdit;
            ultraGridColumn146.Header.VisiblePosition = 28;
            ultraGridColumn146.Hidden = true;
            ultraGridColumn146.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn147.CellActivation = Activation.NoEdit;
            ultraGridColumn147.Header.VisiblePosition = 29;
            ultraGridColumn147.Hidden = true;
            ultraGridColumn147.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn148.CellActivation = Activation.NoEdit;
            ultraGridColumn148.Header.VisiblePosition = 30;
            ultraGridColumn148.Hidden = true;
            ultraGridColumn148.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn149.CellActivation = Activation.NoEdit;
            ultraGridColumn149.Header.VisiblePosition = 31;
            ultraGridColumn149.Hidden = true;
            ultraGridColumn149.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn150.CellActivation = Activation.NoEdit;
            ultraGridColumn150.Header.VisiblePosition = 32;
            ultraGridColumn150.Hidden = true;
            ultraGridColumn150.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn151.CellActivation = Activation.NoEdit;
            ultraGridColumn151.Header.VisiblePosition = 33;
            ultraGridColumn151.Hidden = true;
            ultraGridColumn151.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn152.Header.Caption = "Loại hàng";
            ultraGridColumn152.Header.VisiblePosition = 3;
            ultraGridColumn152.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn152.Width = 80;
            ultraGridColumn153.Header.Caption = "Trọng tải (tấn)";
            ultraGridColumn153.Header.VisiblePosition = 13;
            ultraGridColumn153.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn153.Width = 100;
            ultraGridColumn154.Header.Caption = "Lưu ý";
            ultraGridColumn154.Header.VisiblePosition = 34;
            ultraGridColumn154.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn154.Width = 50;
            ultraGridColumn155.Header.Caption = "NSD";
            ultraGridColumn155.Header.VisiblePosition = 36;
            ultraGridColumn155.Width = 55;
            ultraGridColumn156.Header.VisiblePosition = 35;
            ultraGridColumn156.Hidden = true;
            ultraGridColumn157.Header.VisiblePosition = 37;
            ultraGridColumn157.Hidden = true;
            ultraGridColumn158.Header.VisiblePosition = 38;
            ultraGridColumn158.Hidden = true;
            ultraGridColumn159.Header.VisiblePosition = 39;
            ultraGridColumn159.Hidden = true;
            ultraGridColumn160.Header.VisiblePosition = 40;
            ultraGridColumn160.Hidden = true;
            ultraGridColumn161.Header.VisiblePosition = 41;
            ultraGridColumn161.Hidden = true;
            ultraGridColumn162.Header.VisiblePosition = 42;
            ultraGridColumn162.Hidden = true;
            ultraGridColumn163.Header.VisiblePosition = 43;
            ultraGridColumn163.Hidden = true;
            ultraGridColumn164.Header.VisiblePosition = 44;
            ultraGridColumn164.Hidden = true;
            ultraGridColumn165.Header.VisiblePosition = 45;
            ultraGridColumn165.Hidden = true;
            ultraGridColumn166.Header.VisiblePosition = 46;
            ultraGridColumn166.Hidden = true;
            ultraGridColumn167.Header.VisiblePosition = 47;
            ultraGridColumn167.Hidden = true;
            ultraGridColumn168.Header.VisiblePosition = 48;
            ultraGridColumn168.Hidden = true;
            ultraGridColumn169.Header.VisiblePosition = 49;
            ultraGridColumn169.Hidden = true;
            ultraGridColumn170.Header.VisiblePosition = 50;
            ultraGridColumn170.Hidden = true;
            ultraGridColumn171.Header.VisiblePosition = 51;
            ultraGridColumn171.Hidden = true;
            ultraGridColumn172.Header.VisiblePosition = 52;
            ultraGridColumn172.Hidden = true;
            ultraGridColumn173.Header.VisiblePosition = 53;
            ultraGridColumn173.Hidden = true;
            ultraGridColumn174.Header.VisiblePosition = 54;
            ultraGridColumn174.Hidden = true;
            ultraGridColumn175.Header.VisiblePosition = 55;
            ultraGridColumn175.Hidden = true;
            ultraGridColumn176.Header.VisiblePosition = 56;
            ultraGridColumn176.Hidden = true;
            ultraGridColumn177.Header.VisiblePosition = 57;
            ultraGridColumn177.Hidden = true;
            ultraGridColumn178.Header.VisiblePosition = 58;
            ultraGridColumn178.Hidden = true;
            ultraGridColumn179.Header.VisiblePosition = 59;
            ultraGridColumn179.Hidden = true;
            ultraGridColumn180.Header.VisiblePosition = 60;
            ultraGridColumn180.Hidden = true;
            ultraGridColumn181.Header.VisiblePosition = 61;
            ultraGridColumn181.Hidden = true;
            ultraGridColumn182.Header.VisiblePosition = 62;
            ultraGridColumn182.Hidden = true;
            ultraGridColumn183.Header.VisiblePosition = 63;
            ultraGridColumn183.Hidden = true;
            ultraGridColumn184.Header.VisiblePosition = 64;
            ultraGridColumn184.Hidden = true;
            ultraGridColumn185.Header.VisiblePosition = 65;
            ultraGridColumn185.Hidden = true;
            ultraGridColumn186.Header.Caption = "Trạng thái";
            ultraGridColumn186.Header.VisiblePosition = 66;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn120,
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
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159,
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn165,
            ultraGridColumn166,
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169,
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174,
            ultraGridColumn175,
            ultraGridColumn176,
            ultraGridColumn177,
            ultraGridColumn178,
            ultraGridColumn179,
            ultraGridColumn180,
            ultraGridColumn181,
            ultraGridColumn182,
            ultraGridColumn183,
            ultraGridColumn184,
            ultraGridColumn185,
            ultraGridColumn186});
            ultraGridBand8.GroupHeadersVisible = false;
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance131.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance131.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance131.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance131.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance131;
            appearance132.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance132;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance133.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance133.BackColor2 = System.Drawing.SystemColors.Control;
            appearance133.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance133.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance133;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance134.BackColor = System.Drawing.SystemColors.Window;
            appearance134.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance134;
            appearance135.BackColor = System.Drawing.SystemColors.Highlight;
            appearance135.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance135;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance136.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance136;
            appearance137.BorderColor = System.Drawing.Color.Silver;
            appearance137.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance137;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance138.BackColor = System.Drawing.SystemColors.Control;
            appearance138.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance138.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance138.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance138.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance138;
            appearance139.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance139;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance140.BackColor = System.Drawing.SystemColors.Window;
            appearance140.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance140;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance141.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance141;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gr_lke.Location = new System.Drawing.Point(4, 35);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1046, 318);
            this.gr_lke.TabIndex = 57;
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.AfterRowActivate += new System.EventHandler(this.gr_lke_AfterRowActivate);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown_1);
            this.gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyUp);
            //
            // gr_header
            //
            this.gr_header.DataSource = this.ultraDataSource4;
            ultraGridColumn187.CellActivation = Activation.NoEdit;
            ultraGridColumn187.Header.Caption = "Số ID";
            ultraGridColumn187.Header.VisiblePosition = 0;
            ultraGridColumn187.Hidden = true;
            ultraGridColumn187.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn187.Width = 50;
            ultraGridColumn188.CellActivation = Activation.NoEdit;
            ultraGridColumn188.Header.Caption = "Mã CH";
            ultraGridColumn188.Header.VisiblePosition = 1;
            ultraGridColumn188.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn188.Width = 60;
            ultraGridColumn189.CellActivation = Activation.NoEdit;
            ultraGridColumn189.Header.Caption = "Tổng bill";
            ultraGridColumn189.Header.VisiblePosition = 2;
            ultraGridColumn189.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn189.Width = 80;
            ultraGridColumn190.CellActivation = Activation.NoEdit;
            ultraGridColumn190.Header.Caption = "Số Kiện";
            ultraGridColumn190.Header.VisiblePosition = 3;
            ultraGridColumn190.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn190.Width = 70;
            ultraGridColumn191.CellActivation = Activation.NoEdit;
            ultraGridColumn191.Header.Caption = "Tổng cước";
            ultraGridColumn191.Header.VisiblePosition = 4;
            ultraGridColumn191.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn191.Width = 50;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn190,
            ultraGridColumn191});
            ultraGridBand9.GroupHeadersVisible = false;
            this.gr_header.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.gr_header.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_header.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_header.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_header.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_header.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_header.DisplayLayout.MaxRowScrollRegions = 1;
            this.gr_header.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_header.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_header.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_header.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_header.DisplayLayout.Override.CellPadding = 0;
            this.gr_header.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_header.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gr_header.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_header.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_header.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_header.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_header.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_header.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_header.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_header.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gr_header.Location = new System.Drawing.Point(1050, 35);
            this.gr_header.Name = "gr_header";
            this.gr_header.Size = new System.Drawing.Size(400, 318);
            this.gr_header.TabIndex = 58;
            this.gr_header.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_header_InitializeLayout);
            this.gr_header.AfterRowActivate += new System.EventHandler(this.gr_header_AfterRowActivate);
            this.gr_header.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_header_ClickCell);
            this.gr_header.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_header_KeyDown_1);
            this.gr_header.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_header_KeyUp);
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25});
            //
            // button1
            //
            this.button1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(1204, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(112, 22);
            this.button1.TabIndex = 55;
            this.button1.Text = "File điểm rớt";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // nut3
            //
            this.nut3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.nut3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.nut3.Location = new System.Drawing.Point(1058, 3);
            this.nut3.Name = "nut3";
            this.nut3.Size = new System.Drawing.Size(142, 25);
            this.nut3.TabIndex = 54;
            this.nut3.Text = "Nhập điểm rớt";
            this.nut3.Click += new System.EventHandler(this.nut3_Click);
            //
            // nut2
            //
            this.nut2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.nut2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.nut2.Location = new System.Drawing.Point(808, 4);
            this.nut2.Name = "nut2";
            this.nut2.Size = new System.Drawing.Size(135, 25);
            this.nut2.TabIndex = 52;
            this.nut2.Text = "Nhập excel";
            this.nut2.Click += new System.EventHandler(this.nut2_Click);
            //
            // nut1
            //
            this.nut1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.nut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.nut1.Location = new System.Drawing.Point(673, 3);
            this.nut1.Name = "nut1";
            this.nut1.Size = new System.Drawing.Size(129, 25);
            this.nut1.TabIndex = 51;
            this.nut1.Text = "Ghép chuyến";
            this.nut1.Click += new System.EventHandler(this.nut1_Click);
            //
            // btn_mau
            //
            this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_mau.Location = new System.Drawing.Point(949, 6);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new System.Drawing.Size(74, 21);
            this.btn_mau.TabIndex = 53;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += new System.EventHandler(this.btn_mau_Click);
            //
            // kem_nguoi
            //
            this.kem_nguoi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kem_nguoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem13.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem13.DataValue = "0";
            valueListItem13.DisplayText = "Không";
            valueListItem14.DataValue = "1";
            valueListItem14.DisplayText = "Có ";
            this.kem_nguoi.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            this.kem_nguoi.kieu = null;
            this.kem_nguoi.Location = new System.Drawing.Point(1123, 216);
            this.kem_nguoi.Name = "kem_nguoi";
            this.kem_nguoi.Size = new System.Drawing.Size(128, 25);
            this.kem_nguoi.TabIndex = 16;
            this.kem_nguoi.ten = "";
            this.kem_nguoi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kem_nguoi_KeyDown);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(898, 223);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 14);
            this.label12.TabIndex = 445;
            this.label12.Text = "Kỳ thuê";
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(1065, 221);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(59, 14);
            this.label34.TabIndex = 447;
            this.label34.Text = "Kèm người";
            this.label34.Click += new System.EventHandler(this.label34_Click);
            //
            // ky_thue
            //
            this.ky_thue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ky_thue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem15.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem15.DataValue = "0";
            valueListItem15.DisplayText = "Chuyến";
            valueListItem16.DataValue = "6";
            valueListItem16.DisplayText = "Chuyến chiều";
            valueListItem17.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem17.DataValue = "1";
            valueListItem17.DisplayText = "nửa ngày";
            valueListItem18.DataValue = "2";
            valueListItem18.DisplayText = "Cả ngày";
            valueListItem19.DataValue = "3";
            valueListItem19.DisplayText = "Tuần";
            valueListItem20.DataValue = "4";
            valueListItem20.DisplayText = "Tháng";
            valueListItem21.DataValue = "5";
            valueListItem21.DisplayText = "Năm";
            this.ky_thue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21});
            this.ky_thue.kieu = null;
            this.ky_thue.Location = new System.Drawing.Point(961, 218);
            this.ky_thue.Name = "ky_thue";
            this.ky_thue.Size = new System.Drawing.Size(95, 25);
            this.ky_thue.TabIndex = 15;
            this.ky_thue.ten = "";
            this.ky_thue.ValueChanged += new System.EventHandler(this.ky_thue_ValueChanged);
            this.ky_thue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ky_thue_KeyDown);
            //
            // bien_xe
            //
            this.bien_xe.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.bien_xe.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance142.BackColor = System.Drawing.SystemColors.Window;
            appearance142.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bien_xe.DisplayLayout.Appearance = appearance142;
            this.bien_xe.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bien_xe.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance143.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance143.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance143.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance143.BorderColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.GroupByBox.Appearance = appearance143;
            appearance144.ForeColor = System.Drawing.SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.BandLabelAppearance = appearance144;
            this.bien_xe.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance145.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance145.BackColor2 = System.Drawing.SystemColors.Control;
            appearance145.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance145.ForeColor = System.Drawing.SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.PromptAppearance = appearance145;
            this.bien_xe.DisplayLayout.MaxColScrollRegions = 1;
            this.bien_xe.DisplayLayout.MaxRowScrollRegions = 1;
            appearance146.BackColor = System.Drawing.SystemColors.Window;
            appearance146.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bien_xe.DisplayLayout.Override.ActiveCellAppearance = appearance146;
            appearance147.BackColor = System.Drawing.SystemColors.Highlight;
            appearance147.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bien_xe.DisplayLayout.Override.ActiveRowAppearance = appearance147;
            this.bien_xe.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bien_xe.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance148.BackColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.CardAreaAppearance = appearance148;
            appearance149.BorderColor = System.Drawing.Color.Silver;
            appearance149.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bien_xe.DisplayLayout.Override.CellAppearance = appearance149;
            this.bien_xe.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.bien_xe.DisplayLayout.Override.CellPadding = 0;
            appearance150.BackColor = System.Drawing.SystemColors.Control;
            appearance150.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance150.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance150.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance150.BorderColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.GroupByRowAppearance = appearance150;
            appearance151.TextHAlignAsString = "Left";
            this.bien_xe.DisplayLayout.Override.HeaderAppearance = appearance151;
            this.bien_xe.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bien_xe.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance152.BackColor = System.Drawing.SystemColors.Window;
            appearance152.BorderColor = System.Drawing.Color.Silver;
            this.bien_xe.DisplayLayout.Override.RowAppearance = appearance152;
            this.bien_xe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance153.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bien_xe.DisplayLayout.Override.TemplateAddRowAppearance = appearance153;
            this.bien_xe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bien_xe.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bien_xe.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.bien_xe.kieu = null;
            this.bien_xe.Location = new System.Drawing.Point(59, 149);
            this.bien_xe.Name = "bien_xe";
            this.bien_xe.Size = new System.Drawing.Size(94, 22);
            this.bien_xe.TabIndex = 12;
            this.bien_xe.ten = "";
            this.bien_xe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bien_xe_KeyDown);
            this.bien_xe.Leave += new System.EventHandler(this.bien_xe_Leave);
            //
            // ma1
            //
            appearance154.ForeColor = System.Drawing.Color.MediumBlue;
            appearance154.TextHAlignAsString = "Center";
            this.ma1.Appearance = appearance154;
            this.ma1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma1.f_sht_tkhao = "";
            this.ma1.f_tkhao = "";
            this.ma1.gchu = "";
            this.ma1.kt_loc = "/:";
            this.ma1.ktra = "";
            this.ma1.lke = "";
            this.ma1.Location = new System.Drawing.Point(659, 305);
            this.ma1.Name = "ma1";
            this.ma1.Size = new System.Drawing.Size(45, 21);
        }
    }
}
