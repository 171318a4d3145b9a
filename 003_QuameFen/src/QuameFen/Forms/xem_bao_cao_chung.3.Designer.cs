using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Cthuvien;
using System.Data.OleDb;
using System.Data.OracleClient;

namespace QuameFen.Forms
{
	/// <summary>
	/// Summary description for xem_bao_cao_chung.
	/// </summary>
	public partial class xem_bao_cao_chung : fnhap
	{
        #region Windows Form Designer generated code

        // NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		
		private void InitializeComponentPart4()
		{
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bcuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("l_sp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nvn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuc_vu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bo_sung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuc_vu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bo_sung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dvu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bo_sung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tt_phat");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bo_sung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tt_phat");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nguoi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nguoi_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("gio_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            // 
            // gr_dthu
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dthu.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dthu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.gr_dthu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dthu.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dthu.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dthu.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.gr_dthu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_dthu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dthu.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dthu.DisplayLayout.Override.CellAppearance = appearance7;
            this.gr_dthu.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dthu.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance9.TextHAlignAsString = "Left";
            this.gr_dthu.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.gr_dthu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.gr_dthu.DisplayLayout.Override.RowAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dthu.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.gr_dthu.Location = new System.Drawing.Point(9, 134);
            this.gr_dthu.Name = "gr_dthu";
            this.gr_dthu.Size = new System.Drawing.Size(1347, 444);
            this.gr_dthu.TabIndex = 182;
            this.gr_dthu.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dthu.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dthu.Visible = false;
            // 
            // ud_dthu
            // 
            ultraDataColumn1.DataType = typeof(short);
            ultraDataColumn2.DataType = typeof(System.DateTime);
            this.ud_dthu.Band.Columns.AddRange(new object[] {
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
                        ultraDataColumn13,
                        ultraDataColumn14,
                        ultraDataColumn15,
                        ultraDataColumn16,
                        ultraDataColumn17,
                        ultraDataColumn18,
                        ultraDataColumn19,
                        ultraDataColumn20,
                        ultraDataColumn21,
                        ultraDataColumn22,
                        ultraDataColumn23,
                        ultraDataColumn24,
                        ultraDataColumn25,
                        ultraDataColumn26});
            this.ud_dthu.Rows.AddRange(new object[] {
                        new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // lbltong
            // 
            this.lbltong.Location = new System.Drawing.Point(3, 114);
            this.lbltong.Name = "lbltong";
            this.lbltong.Size = new System.Drawing.Size(438, 23);
            this.lbltong.TabIndex = 183;
            this.lbltong.Text = "Tổng bill: ";
            this.lbltong.Visible = false;
            // 
            // ultraDataSource4
            // 
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
                        ultraDataColumn27,
                        ultraDataColumn28,
                        ultraDataColumn29,
                        ultraDataColumn30,
                        ultraDataColumn31,
                        ultraDataColumn32,
                        ultraDataColumn33,
                        ultraDataColumn34,
                        ultraDataColumn35,
                        ultraDataColumn36,
                        ultraDataColumn37,
                        ultraDataColumn38,
                        ultraDataColumn39,
                        ultraDataColumn40,
                        ultraDataColumn41});
            this.ultraDataSource4.Rows.AddRange(new object[] {
                        new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_bp_tinh_ctiet
            // 
            this.gr_bp_tinh_ctiet.DataSource = this.ultraDataSource4;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bp_tinh_ctiet.DisplayLayout.Appearance = appearance12;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 30;
            ultraGridColumn2.Header.Caption = "Ngày gửi";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 71;
            ultraGridColumn3.Header.Caption = "Mã KH";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 70;
            ultraGridColumn4.Header.Caption = "Số bill";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Width = 81;
            ultraGridColumn5.Header.Caption = "Địa chỉ";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 300;
            ultraGridColumn6.Header.Caption = "Đối tác";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 70;
            ultraGridColumn7.Header.Caption = "Người nhận";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 80;
            ultraGridColumn8.Header.Caption = "Ngày nhận";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 80;
            ultraGridColumn9.Header.Caption = "Giờ nhận";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 50;
            ultraGridColumn10.Header.Caption = "Chức vụ";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Width = 70;
            ultraGridColumn11.Header.Caption = "Tỉnh";
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Width = 70;
            ultraGridColumn12.Header.Caption = "Bổ sung";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Width = 100;
            ultraGridColumn13.Header.Caption = "Dịch vụ";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Width = 70;
            ultraGridColumn14.Header.Caption = "Khối lượng";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn14.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn14.Width = 65;
            ultraGridColumn15.Header.Caption = "COD";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn15.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn15.Width = 60;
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
                                                                  ultraGridColumn13,
                                                                  ultraGridColumn14,
                                                                  ultraGridColumn15});
            this.gr_bp_tinh_ctiet.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_bp_tinh_ctiet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bp_tinh_ctiet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bp_tinh_ctiet.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bp_tinh_ctiet.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.CellAppearance = appearance19;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            appearance21.TextHAlignAsString = "Left";
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.RowAppearance = appearance22;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bp_tinh_ctiet.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.gr_bp_tinh_ctiet.Location = new System.Drawing.Point(23, 130);
            this.gr_bp_tinh_ctiet.Name = "gr_bp_tinh_ctiet";
            this.gr_bp_tinh_ctiet.Size = new System.Drawing.Size(1325, 448);
            this.gr_bp_tinh_ctiet.TabIndex = 187;
            this.gr_bp_tinh_ctiet.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_bp_tinh_ctiet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_bp_tinh_ctiet.Visible = false;
            // 
            // ultraDataSource5
            // 
            this.ultraDataSource5.Band.Columns.AddRange(new object[] {
                        ultraDataColumn42,
                        ultraDataColumn43,
                        ultraDataColumn44,
                        ultraDataColumn45,
                        ultraDataColumn46,
                        ultraDataColumn47,
                        ultraDataColumn48,
                        ultraDataColumn49,
                        ultraDataColumn50,
                        ultraDataColumn51,
                        ultraDataColumn52,
                        ultraDataColumn53,
                        ultraDataColumn54,
                        ultraDataColumn55,
                        ultraDataColumn56,
                        ultraDataColumn57,
                        ultraDataColumn58});
            this.ultraDataSource5.Rows.AddRange(new object[] {
                        new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_kh_ctiet
            // 
            this.gr_kh_ctiet.DataSource = this.ultraDataSource5;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_kh_ctiet.DisplayLayout.Appearance = appearance24;
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Width = 30;
            ultraGridColumn17.Header.Caption = "Ngày gửi";
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.Width = 71;
            ultraGridColumn18.Header.Caption = "Mã KH";
            ultraGridColumn18.Header.VisiblePosition = 2;
            ultraGridColumn18.Width = 70;
            ultraGridColumn19.Header.Caption = "Phòng";
            ultraGridColumn19.Header.VisiblePosition = 3;
            ultraGridColumn20.Header.Caption = "Số bill";
            ultraGridColumn20.Header.VisiblePosition = 4;
            ultraGridColumn20.Width = 81;
            ultraGridColumn21.Header.Caption = "Bill đối tác";
            ultraGridColumn21.Header.VisiblePosition = 5;
            ultraGridColumn22.Header.Caption = "Tuyến phát";
            ultraGridColumn22.Header.VisiblePosition = 6;
            ultraGridColumn22.Width = 70;
            ultraGridColumn23.Header.Caption = "Tên nhận";
            ultraGridColumn23.Header.VisiblePosition = 7;
            ultraGridColumn24.Header.Caption = "Nơi đến";
            ultraGridColumn24.Header.VisiblePosition = 8;
            ultraGridColumn25.Header.Caption = "Địa chỉ";
            ultraGridColumn25.Header.VisiblePosition = 9;
            ultraGridColumn25.Width = 200;
            ultraGridColumn26.Header.Caption = "Ghi chú";
            ultraGridColumn26.Header.VisiblePosition = 10;
            ultraGridColumn27.Header.Caption = "COD";
            ultraGridColumn27.Header.VisiblePosition = 11;
            ultraGridColumn27.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn27.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn27.Width = 60;
            ultraGridColumn28.Header.Caption = "Người nhận";
            ultraGridColumn28.Header.VisiblePosition = 12;
            ultraGridColumn28.Width = 80;
            ultraGridColumn29.Header.Caption = "Giờ nhận";
            ultraGridColumn29.Header.VisiblePosition = 13;
            ultraGridColumn29.Width = 50;
            ultraGridColumn30.Header.Caption = "Ngày nhận";
            ultraGridColumn30.Header.VisiblePosition = 14;
            ultraGridColumn30.Width = 80;
            ultraGridColumn31.Header.Caption = "Ghi chú báo phát";
            ultraGridColumn31.Header.VisiblePosition = 15;
            ultraGridColumn31.Width = 100;
            ultraGridColumn32.Header.Caption = "Trạng thái";
            ultraGridColumn32.Header.VisiblePosition = 16;
            ultraGridBand2.Columns.AddRange(new object[] {
                                                                  ultraGridColumn16,
                                                                  ultraGridColumn17,
                                                                  ultraGridColumn18,
                                                                  ultraGridColumn19,
                                                                  ultraGridColumn20,
                                                                  ultraGridColumn21,
                                                                  ultraGridColumn22,
                                                                  ultraGridColumn23,
                                                                  ultraGridColumn24,
                                                                  ultraGridColumn25,
                                                                  ultraGridColumn26,
                                                                  ultraGridColumn27,
                                                                  ultraGridColumn28,
                                                                  ultraGridColumn29,
                                                                  ultraGridColumn30,
                                                                  ultraGridColumn31,
                                                                  ultraGridColumn32});
            this.gr_kh_ctiet.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_kh_ctiet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_kh_ctiet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_kh_ctiet.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance25.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kh_ctiet.DisplayLayout.GroupByBox.Appearance = appearance25;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kh_ctiet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            this.gr_kh_ctiet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_kh_ctiet.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_kh_ctiet.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_kh_ctiet.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            this.gr_kh_ctiet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_kh_ctiet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            this.gr_kh_ctiet.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_kh_ctiet.DisplayLayout.Override.CellAppearance = appearance31;
            this.gr_kh_ctiet.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_kh_ctiet.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.TextHAlignAsString = "Left";
            this.gr_kh_ctiet.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.gr_kh_ctiet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.gr_kh_ctiet.DisplayLayout.Override.RowAppearance = appearance34;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_kh_ctiet.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            this.gr_kh_ctiet.Location = new System.Drawing.Point(10, 130);
            this.gr_kh_ctiet.Name = "gr_kh_ctiet";
            this.gr_kh_ctiet.Size = new System.Drawing.Size(1346, 448);
            this.gr_kh_ctiet.TabIndex = 188;
            this.gr_kh_ctiet.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_kh_ctiet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_kh_ctiet.Visible = false;
            // 
            // ultraDataSource6
            // 
            this.ultraDataSource6.Band.Columns.AddRange(new object[] {
                        ultraDataColumn59,
                        ultraDataColumn60,
                        ultraDataColumn61,
                        ultraDataColumn62,
                        ultraDataColumn63,
                        ultraDataColumn64,
                        ultraDataColumn65,
                        ultraDataColumn66,
                        ultraDataColumn67,
                        ultraDataColumn68,
                        ultraDataColumn69});
            this.ultraDataSource6.Rows.AddRange(new object[] {
                        new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // gr_dtac_ctiet
            // 
            this.gr_dtac_ctiet.DataSource = this.ultraDataSource6;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dtac_ctiet.DisplayLayout.Appearance = appearance36;
            ultraGridColumn33.Header.VisiblePosition = 0;
            ultraGridColumn33.Width = 30;
            ultraGridColumn34.Header.Caption = "Ngày gửi";
            ultraGridColumn34.Header.VisiblePosition = 1;
            ultraGridColumn34.Width = 71;
            ultraGridColumn35.Header.Caption = "Mã KH";
            ultraGridColumn35.Header.VisiblePosition = 2;
            ultraGridColumn35.Width = 70;
            ultraGridColumn36.Header.Caption = "Số bill";
            ultraGridColumn36.Header.VisiblePosition = 3;
            ultraGridColumn36.Width = 81;
            ultraGridColumn37.Header.Caption = "Bill đối tác";
            ultraGridColumn37.Header.VisiblePosition = 4;
            ultraGridColumn38.Header.Caption = "Nơi đến";
            ultraGridColumn38.Header.VisiblePosition = 5;
            ultraGridColumn39.Header.Caption = "Địa chỉ";
            ultraGridColumn39.Header.VisiblePosition = 6;
            ultraGridColumn39.Width = 400;
            ultraGridColumn40.Header.Caption = "Người nhận";
            ultraGridColumn40.Header.VisiblePosition = 7;
            ultraGridColumn40.Width = 80;
            ultraGridColumn41.Header.Caption = "Giờ nhận";
            ultraGridColumn41.Header.VisiblePosition = 8;
            ultraGridColumn41.Width = 50;
            ultraGridColumn42.Header.Caption = "Ngày nhận";
            ultraGridColumn42.Header.VisiblePosition = 9;
            ultraGridColumn42.Width = 80;
            ultraGridColumn43.Header.Caption = "Ghi chú báo phát";
            ultraGridColumn43.Header.VisiblePosition = 10;
            ultraGridColumn43.Width = 200;
            ultraGridBand3.Columns.AddRange(new object[] {
                                                                  ultraGridColumn33,
                                                                  ultraGridColumn34,
                                                                  ultraGridColumn35,
                                                                  ultraGridColumn36,
                                                                  ultraGridColumn37,
                                                                  ultraGridColumn38,
                                                                  ultraGridColumn39,
                                                                  ultraGridColumn40,
                                                                  ultraGridColumn41,
                                                                  ultraGridColumn42,
                                                                  ultraGridColumn43});
            this.gr_dtac_ctiet.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_dtac_ctiet.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dtac_ctiet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dtac_ctiet.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dtac_ctiet.DisplayLayout.GroupByBox.Appearance = appearance37;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dtac_ctiet.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
            this.gr_dtac_ctiet.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance39.BackColor2 = System.Drawing.SystemColors.Control;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_dtac_ctiet.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_dtac_ctiet.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_dtac_ctiet.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.gr_dtac_ctiet.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_dtac_ctiet.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            this.gr_dtac_ctiet.DisplayLayout.Override.CardAreaAppearance = appearance42;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_dtac_ctiet.DisplayLayout.Override.CellAppearance = appearance43;
            this.gr_dtac_ctiet.DisplayLayout.Override.CellPadding = 0;
            appearance44.BackColor = System.Drawing.SystemColors.Control;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_dtac_ctiet.DisplayLayout.Override.GroupByRowAppearance = appearance44;
            appearance45.TextHAlignAsString = "Left";
            this.gr_dtac_ctiet.DisplayLayout.Override.HeaderAppearance = appearance45;
            this.gr_dtac_ctiet.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            this.gr_dtac_ctiet.DisplayLayout.Override.RowAppearance = appearance46;
            appearance47.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_dtac_ctiet.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
            this.gr_dtac_ctiet.Location = new System.Drawing.Point(8, 130);
            this.gr_dtac_ctiet.Name = "gr_dtac_ctiet";
            this.gr_dtac_ctiet.Size = new System.Drawing.Size(1222, 448);
            this.gr_dtac_ctiet.TabIndex = 189;
            this.gr_dtac_ctiet.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_dtac_ctiet.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dtac_ctiet.Visible = false;
            // 
            // ultraButton3
            // 
            this.ultraButton3.Location = new System.Drawing.Point(600, 95);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new System.Drawing.Size(70, 28);
            this.ultraButton3.TabIndex = 190;
            this.ultraButton3.Text = "Gửi mail";
            this.ultraButton3.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraButton3.Visible = false;
            this.ultraButton3.Click += new System.EventHandler(this.ultraButton3_Click);
        }
		#endregion
	}
}
