using Cthuvien;
using Infragistics.Win.Misc;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich : fnhap
    {
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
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
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(giao_dich));
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 28;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn2.CellAppearance = appearance7;
            appearance8.TextHAlignAsString = "Center";
            ultraGridColumn2.Header.Appearance = appearance8;
            ultraGridColumn2.Header.Caption = "Bill";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 80;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn3.Header.Appearance = appearance9;
            ultraGridColumn3.Header.Caption = "Bill Đtác";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 80;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn4.Header.Appearance = appearance2;
            ultraGridColumn4.Header.Caption = "Bp";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 35;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn5.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance1.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance1;
            ultraGridColumn5.CharacterCasing = CharacterCasing.Upper;
            ultraGridColumn5.EditorComponent = dr_kh;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance3;
            ultraGridColumn5.Header.Caption = "Mã kh";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 50;
            appearance4.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance4;
            ultraGridColumn6.Header.Caption = "Phòng";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 50;
            ultraGridColumn7.CharacterCasing = CharacterCasing.Upper;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn7.Header.Appearance = appearance6;
            ultraGridColumn7.Header.Caption = "Đến";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 50;
            ultraGridColumn8.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn8.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn8.CellAppearance = appearance10;
            ultraGridColumn8.EditorComponent = dr_ten_nhan;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance11;
            ultraGridColumn8.Header.Caption = "Tên kh";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 50;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn9.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn9.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn9.CellAppearance = appearance12;
            ultraGridColumn9.EditorComponent = dr_dchi_ct;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance13;
            ultraGridColumn9.Header.Caption = "Địa chỉ";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.Header.Caption = "H/X";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 34;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance14.TextHAlignAsString = "Center";
            ultraGridColumn11.CellAppearance = appearance14;
            ultraGridColumn11.Header.Caption = "K.L";
            ultraGridColumn11.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn11.MaskInput = "{LOC}nnn,nnn,nnn,nnn";
            ultraGridColumn11.PromptChar = ' ';
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 36;
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance15.TextHAlignAsString = "Center";
            ultraGridColumn12.CellAppearance = appearance15;
            appearance16.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance16;
            ultraGridColumn12.Header.Caption = "DV";
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 35;
            ultraGridColumn13.Header.Caption = "COD";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn13.MaskInput = "{LOC}nnn,nnn,nnn";
            ultraGridColumn13.PromptChar = ' ';
            ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn13.Width = 43;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance17;
            appearance18.BackColor = Color.White;
            ultraGridColumn14.FilterCellAppearance = appearance18;
            ultraGridColumn14.Format = "###,###,###";
            appearance19.TextHAlignAsString = "Center";
            ultraGridColumn14.Header.Appearance = appearance19;
            ultraGridColumn14.Header.Caption = "Cước sp";
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
            ultraGridColumn14.Width = 56;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance20.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance20;
            appearance21.TextHAlignAsString = "Right";
            ultraGridColumn15.CellButtonAppearance = appearance21;
            ultraGridColumn15.Format = "###,###,###";
            appearance22.TextHAlignAsString = "Center";
            ultraGridColumn15.Header.Appearance = appearance22;
            ultraGridColumn15.Header.Caption = "Cước dv";
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn15.Width = 61;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance23.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance23;
            appearance24.TextHAlignAsString = "Right";
            ultraGridColumn16.CellButtonAppearance = appearance24;
            ultraGridColumn16.Format = "###,###,###";
            appearance25.TextHAlignAsString = "Center";
            ultraGridColumn16.Header.Appearance = appearance25;
            ultraGridColumn16.Header.Caption = "PPNL";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn16.Width = 45;
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance26.TextHAlignAsString = "Right";
            ultraGridColumn17.CellAppearance = appearance26;
            appearance27.TextHAlignAsString = "Right";
            ultraGridColumn17.CellButtonAppearance = appearance27;
            ultraGridColumn17.Format = "###,###,###";
            appearance28.TextHAlignAsString = "Center";
            ultraGridColumn17.Header.Appearance = appearance28;
            ultraGridColumn17.Header.Caption = "Tổng ";
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn17.Width = 44;
            appearance29.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance29;
            ultraGridColumn18.Format = "###,###,###";
            appearance30.TextHAlignAsString = "Center";
            ultraGridColumn18.Header.Appearance = appearance30;
            ultraGridColumn18.Header.Caption = "VAT";
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn18.Width = 40;
            appearance31.TextHAlignAsString = "Right";
            ultraGridColumn19.CellAppearance = appearance31;
            ultraGridColumn19.Format = "###,###,###";
            appearance32.TextHAlignAsString = "Center";
            ultraGridColumn19.Header.Appearance = appearance32;
            ultraGridColumn19.Header.Caption = "D.Thu";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn19.Width = 54;
            appearance33.TextHAlignAsString = "Center";
            ultraGridColumn20.Header.Appearance = appearance33;
            ultraGridColumn20.Header.Caption = "Ghi chú";
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn20.Width = 60;
            appearance34.TextHAlignAsString = "Center";
            ultraGridColumn21.CellAppearance = appearance34;
            ultraGridColumn21.Header.Caption = "T.toán";
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn21.Width = 45;
            ultraGridColumn22.Header.Caption = "Klqd";
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn22.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn22.MaskInput = "{LOC}nnn,nnn,nnn,nnn";
            ultraGridColumn22.PromptChar = ' ';
            ultraGridColumn22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn22.Width = 40;
            appearance35.FontData.SizeInPoints = 7F;
            ultraGridColumn23.CellAppearance = appearance35;
            ultraGridColumn23.CharacterCasing = CharacterCasing.Upper;
            ultraGridColumn23.EditorComponent = dr_nvgn;
            ultraGridColumn23.Header.Caption = "NVGN";
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn23.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn23.Width = 50;
            appearance36.FontData.SizeInPoints = 7F;
            ultraGridColumn24.CellAppearance = appearance36;
            ultraGridColumn24.CharacterCasing = CharacterCasing.Upper;
            ultraGridColumn24.Header.Caption = "NVP";
            ultraGridColumn24.Header.VisiblePosition = 23;
            ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn24.Width = 42;
            ultraGridColumn25.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn25.Header.VisiblePosition = 29;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn26.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn26.Header.VisiblePosition = 24;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn27.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn27.Header.VisiblePosition = 25;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn28.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn28.Header.Caption = "Từ";
            ultraGridColumn28.Header.VisiblePosition = 26;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn28.Width = 30;
            ultraGridColumn29.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn29.Header.VisiblePosition = 27;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.Header.VisiblePosition = 28;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn31.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn31.Header.VisiblePosition = 30;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn32.Header.VisiblePosition = 31;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn33.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn33.Header.VisiblePosition = 32;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn34.Header.Caption = "C.phát";
            ultraGridColumn34.Header.VisiblePosition = 33;
            ultraGridColumn34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn34.Width = 50;
            ultraGridColumn35.Header.VisiblePosition = 35;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn36.Header.VisiblePosition = 34;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn37.Header.VisiblePosition = 36;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn38.Header.VisiblePosition = 37;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn39.Header.VisiblePosition = 38;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn40.Header.VisiblePosition = 39;
            ultraGridColumn40.Hidden = true;
            ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn41.Header.VisiblePosition = 40;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn42.Header.VisiblePosition = 41;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn43.Header.VisiblePosition = 42;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn44.Header.VisiblePosition = 43;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn45.Header.VisiblePosition = 44;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn46.Header.VisiblePosition = 45;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn47.Header.VisiblePosition = 46;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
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
            ultraGridColumn15,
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
            ultraGridColumn32,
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
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47});
            gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance37.BackColor = SystemColors.ActiveBorder;
            appearance37.BackColor2 = SystemColors.ControlDark;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = SystemColors.Window;
            gr_lke.DisplayLayout.GroupByBox.Appearance = appearance37;
            appearance38.ForeColor = SystemColors.GrayText;
            gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
            gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance39.BackColor = SystemColors.ControlLightLight;
            appearance39.BackColor2 = SystemColors.Control;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance39.ForeColor = SystemColors.GrayText;
            gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
            gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = SystemColors.Window;
            appearance40.ForeColor = SystemColors.ControlText;
            gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = SystemColors.Highlight;
            appearance41.ForeColor = SystemColors.HighlightText;
            gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance42.BackColor = SystemColors.Window;
            gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance42;
            appearance43.BorderColor = Color.Silver;
            appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_lke.DisplayLayout.Override.CellAppearance = appearance43;
            gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance44.BackColor = SystemColors.Control;
            appearance44.BackColor2 = SystemColors.ControlDark;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance44.BorderColor = SystemColors.Window;
            gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance44;
            appearance45.TextHAlignAsString = "Left";
            gr_lke.DisplayLayout.Override.HeaderAppearance = appearance45;
            gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance46.BackColor = SystemColors.Window;
            appearance46.BorderColor = Color.Silver;
            gr_lke.DisplayLayout.Override.RowAppearance = appearance46;
            gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance47.BackColor = SystemColors.ControlLight;
            gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
            gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            gr_lke.Enabled = false;
            gr_lke.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            gr_lke.Location = new Point(2, 106);
            gr_lke.Name = "gr_lke";
            gr_lke.Size = new Size(1231, 361);
            gr_lke.TabIndex = 9;
            gr_lke.Text = "l";
            gr_lke.AfterCellActivate += new EventHandler(gr_lke_AfterCellActivate);
            gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(gr_lke_InitializeLayout);
            gr_lke.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(gr_lke_BeforeCellActivate);
            gr_lke.BeforeCellDeactivate += new CancelEventHandler(gr_lke_BeforeCellDeactivate);
            gr_lke.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(gr_lke_BeforeRowsDeleted);
            gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(gr_lke_ClickCell);
            gr_lke.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(gr_lke_MouseEnterElement);
            gr_lke.Click += new EventHandler(gr_lke_Click);
            gr_lke.KeyDown += new KeyEventHandler(gr_lke_KeyDown);
            gr_lke.Leave += new EventHandler(gr_lke_Leave);
            // 
            // button2
            // 
            this.button2.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.button2.Location = new Point(6, 32);
            this.button2.Name = "button2";
            this.button2.Size = new Size(48, 21);
            this.button2.TabIndex = 11;
            this.button2.Text = "&Lưu ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // btn_in
            // 
            this.btn_in.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_in.Location = new Point(107, 32);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new Size(53, 21);
            this.btn_in.TabIndex = 13;
            this.btn_in.Text = "&Xem";
            this.btn_in.UseVisualStyleBackColor = true;
            this.btn_in.Click += new EventHandler(this.btn_in_ClickAsync);
            // 
            // btn_nhap_file
            // 
            this.btn_nhap_file.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btn_nhap_file.Location = new Point(261, 32);
            this.btn_nhap_file.Name = "btn_nhap_file";
            this.btn_nhap_file.Size = new Size(76, 21);
            this.btn_nhap_file.TabIndex = 15;
            this.btn_nhap_file.Text = "Nhập &File bill";
            this.btn_nhap_file.UseVisualStyleBackColor = true;
            this.btn_nhap_file.Click += new EventHandler(this.btn_nhap_file_Click);
            // 
            // button5
            // 
            this.button5.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.button5.Location = new Point(57, 32);
            this.button5.Name = "button5";
            this.button5.Size = new Size(47, 21);
            this.button5.TabIndex = 12;
            this.button5.Text = "&Mới";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // chk_ngay
            // 
            appearance48.FontData.UnderlineAsString = "True";
            this.chk_ngay.Appearance = appearance48;
            this.chk_ngay.Location = new Point(5, 5);
            this.chk_ngay.Name = "chk_ngay";
            this.chk_ngay.Size = new Size(109, 19);
            this.chk_ngay.TabIndex = 216;
            this.chk_ngay.Text = "Lưu cùng ngày";
            this.chk_ngay.Visible = false;
            // 
            // button6
            // 
            this.button6.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.button6.Location = new Point(340, 32);
            this.button6.Name = "button6";
            this.button6.Size = new Size(77, 21);
            this.button6.TabIndex = 16;
            this.button6.Text = "&Xóa C.Từ";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // btn_bstt
            // 
            this.btn_bstt.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btn_bstt.Location = new Point(840, 33);
            this.btn_bstt.Name = "btn_bstt";
            this.btn_bstt.Size = new Size(95, 21);
            this.btn_bstt.TabIndex = 215;
            this.btn_bstt.Text = "Lưu BSTT";
            this.btn_bstt.UseVisualStyleBackColor = true;
            this.btn_bstt.Click += new EventHandler(this.btn_bstt_Click);
            // 
            // btn_in_nhieu
            // 
            this.btn_in_nhieu.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btn_in_nhieu.Location = new Point(210, 32);
            this.btn_in_nhieu.Name = "btn_in_nhieu";
            this.btn_in_nhieu.Size = new Size(48, 21);
            this.btn_in_nhieu.TabIndex = 14;
            this.btn_in_nhieu.Text = "IN";
            this.btn_in_nhieu.UseVisualStyleBackColor = true;
            this.btn_in_nhieu.Click += new EventHandler(this.btn_in_nhieu_Click);
            // 
            // button4
            // 
            this.button4.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.button4.Location = new Point(770, 32);
            this.button4.Name = "button4";
            this.button4.Size = new Size(67, 21);
            this.button4.TabIndex = 212;
            this.button4.Text = "BSTT";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // btn_mau
            // 
            this.btn_mau.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btn_mau.Location = new Point(481, 32);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new Size(74, 21);
            this.btn_mau.TabIndex = 195;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += new EventHandler(this.btn_mau_Click);
            // 
            // mau_in
            // 
            this.mau_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.mau_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.mau_in.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Ánh sáng";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "TDT";
            valueListItem3.DataValue = "2";
            this.mau_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.mau_in.kieu = null;
            this.mau_in.Location = new Point(163, 3);
            this.mau_in.Name = "mau_in";
            this.mau_in.Size = new Size(96, 25);
            this.mau_in.TabIndex = 211;
            this.mau_in.ten = "";
            this.mau_in.Visible = false;
            this.mau_in.ValueChanged += new EventHandler(this.mau_in_ValueChanged);
            // 
            // button1
            // 
            this.button1.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.button1.Location = new Point(558, 33);
            this.button1.Name = "button1";
            this.button1.Size = new Size(103, 21);
            this.button1.TabIndex = 201;
            this.button1.Text = "Nhập bill Đ.tác";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.button3.Location = new Point(1013, 31);
            this.button3.Name = "button3";
            this.button3.Size = new Size(89, 21);
            this.button3.TabIndex = 210;
            this.button3.Text = "Phân tích";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // btnchon
            // 
            appearance49.Image = resources.GetObject("appearance24.Image");
            appearance49.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance49.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance49;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnchon.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            appearance50.Image = resources.GetObject("appearance25.Image");
            this.btnchon.HotTrackAppearance = appearance50;
            this.btnchon.ImageSize = new Size(14, 12);
            this.btnchon.ImageTransparentColor = Color.White;
            this.btnchon.Location = new Point(1184, 3);
            this.btnchon.Margin = new Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new Size(27, 25);
            this.btnchon.TabIndex = 209;
            this.btnchon.Visible = false;
            this.btnchon.Click += new EventHandler(this.btnchon_Click);
            // 
            // so_in
            // 
            this.so_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.so_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.so_in.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            valueListItem4.DataValue = "1";
            valueListItem4.DisplayText = "1 liên";
            valueListItem5.DataValue = "2";
            valueListItem5.DisplayText = "2 liên";
            valueListItem6.DataValue = "3";
            valueListItem6.DisplayText = "3 liên";
            valueListItem7.DataValue = "4";
            valueListItem7.DisplayText = "4 liên";
            this.so_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.so_in.kieu = null;
            this.so_in.Location = new Point(163, 33);
            this.so_in.Name = "so_in";
            this.so_in.Size = new Size(44, 25);
            this.so_in.TabIndex = 208;
            this.so_in.ten = "";
            // 
            // btn_excel
            // 
            this.btn_excel.Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_excel.Location = new Point(938, 32);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new Size(72, 21);
            this.btn_excel.TabIndex = 206;
            this.btn_excel.Text = "Xuất Excel";
            this.btn_excel.UseVisualStyleBackColor = true;
            this.btn_excel.Click += new EventHandler(this.btn_excel_Click);
            // 
            // btn_ngay_bke
            // 
            this.btn_ngay_bke.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btn_ngay_bke.Location = new Point(664, 33);
            this.btn_ngay_bke.Name = "btn_ngay_bke";
            this.btn_ngay_bke.Size = new Size(100, 21);
            this.btn_ngay_bke.TabIndex = 204;
            this.btn_ngay_bke.Text = "Lưu sửa C.Từ";
            this.btn_ngay_bke.UseVisualStyleBackColor = true;
            this.btn_ngay_bke.Click += new EventHandler(this.btn_ngay_bke_Click);
            // 
            // btn_xoa_bill
            // 
            this.btn_xoa_bill.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.btn_xoa_bill.Location = new Point(420, 32);
            this.btn_xoa_bill.Name = "btn_xoa_bill";
            this.btn_xoa_bill.Size = new Size(58, 21);
            this.btn_xoa_bill.TabIndex = 207;
            this.btn_xoa_bill.Text = "Xóa bill";
            this.btn_xoa_bill.UseVisualStyleBackColor = true;
            this.btn_xoa_bill.Click += new EventHandler(this.btn_xoa_bill_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_xoa_bill);
            this.panel1.Controls.Add(this.btn_ngay_bke);
            this.panel1.Controls.Add(this.btn_excel);
            this.panel1.Controls.Add(this.so_in);
            this.panel1.Controls.Add(this.btnchon);
        }
    }
}
