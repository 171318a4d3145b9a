/*
 * Finishes the form's setup: defines and wires the gr_lke grid columns, adds controls, then ends
 * initialization.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : fnhap
    {
        /// <summary>
        /// Columns at visible position 24 and beyond are hidden, so they hold row data without
        /// being shown.
        /// </summary>
        private void InitializeComponentPart4() {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_stt;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_so_hieu;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_bill_dtac;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_loai_bp;
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ma_kh;
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_phong;
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_tinh;
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ten_kh;
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_dien_thoai;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_dchi_ct;
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_huyen;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_kluong;
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_vung;
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cod;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_chinh;
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_bs;
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ppnl;
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_tong_cuoc;
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_vat;
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_dthu;
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ghi_chu;
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_pt_tt;
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_kluong_td;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ng_nhan;
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ng_phat;
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ch_ct;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_so_id;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ma_dvi;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ma_dvi_htai;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ten_ctu;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_so_id_ctu;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ngay_ht;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_nsd;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_bang_cuoc;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_phat;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_phat_bs;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_c_k;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_ma_tinh;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_dthu_qd;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_hx;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_knoi;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_so_cod;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_tien_hd;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_so_hd;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_cod;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_ct;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_cod_dtac;
            Infragistics.Win.UltraWinGrid.UltraGridColumn gr_lke_cuoc_ct_dtac;
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            gr_lke_stt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            gr_lke_so_hieu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            gr_lke_bill_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            gr_lke_loai_bp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            gr_lke_ma_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            gr_lke_phong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            gr_lke_tinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            gr_lke_ten_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            gr_lke_dien_thoai = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            gr_lke_dchi_ct = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            gr_lke_huyen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            gr_lke_kluong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            gr_lke_vung = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            gr_lke_cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            gr_lke_cuoc_chinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            gr_lke_cuoc_bs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            gr_lke_ppnl = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            gr_lke_tong_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            gr_lke_vat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            gr_lke_dthu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            gr_lke_ghi_chu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            gr_lke_pt_tt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            gr_lke_kluong_td = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            gr_lke_ng_nhan = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            gr_lke_ng_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat");
            gr_lke_ch_ct = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            gr_lke_so_id = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            gr_lke_ma_dvi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            gr_lke_ma_dvi_htai = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            gr_lke_ten_ctu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            gr_lke_so_id_ctu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            gr_lke_ngay_ht = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            gr_lke_nsd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            gr_lke_bang_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            gr_lke_cuoc_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            gr_lke_cuoc_phat_bs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            gr_lke_c_k = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            gr_lke_ma_tinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            gr_lke_dthu_qd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            gr_lke_cuoc_hx = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            gr_lke_knoi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
            gr_lke_so_cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            gr_lke_tien_hd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            gr_lke_so_hd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            gr_lke_cuoc_cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            gr_lke_cuoc_ct = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            gr_lke_cuoc_cod_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            gr_lke_cuoc_ct_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            // 
            // gr_lke_stt
            // 
            gr_lke_stt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_stt.Header.VisiblePosition = 0;
            gr_lke_stt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_stt.Width = 28;
            // 
            // gr_lke_so_hieu
            // 
            gr_lke_so_hieu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance14.TextHAlignAsString = "Center";
            gr_lke_so_hieu.CellAppearance = appearance14;
            appearance15.TextHAlignAsString = "Center";
            gr_lke_so_hieu.Header.Appearance = appearance15;
            gr_lke_so_hieu.Header.Caption = "Bill";
            gr_lke_so_hieu.Header.VisiblePosition = 1;
            gr_lke_so_hieu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_so_hieu.Width = 80;
            // 
            // gr_lke_bill_dtac
            // 
            appearance16.TextHAlignAsString = "Center";
            gr_lke_bill_dtac.Header.Appearance = appearance16;
            gr_lke_bill_dtac.Header.Caption = "Bill Đtác";
            gr_lke_bill_dtac.Header.VisiblePosition = 2;
            gr_lke_bill_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_bill_dtac.Width = 80;
            // 
            // gr_lke_loai_bp
            // 
            gr_lke_loai_bp.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance17.TextHAlignAsString = "Center";
            gr_lke_loai_bp.Header.Appearance = appearance17;
            gr_lke_loai_bp.Header.Caption = "Bp";
            gr_lke_loai_bp.Header.VisiblePosition = 3;
            gr_lke_loai_bp.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_loai_bp.Width = 35;
            // 
            // gr_lke_ma_kh
            // 
            gr_lke_ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance18.TextHAlignAsString = "Center";
            gr_lke_ma_kh.CellAppearance = appearance18;
            gr_lke_ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            gr_lke_ma_kh.EditorComponent = this.dr_kh;
            appearance28.TextHAlignAsString = "Center";
            gr_lke_ma_kh.Header.Appearance = appearance28;
            gr_lke_ma_kh.Header.Caption = "Mã kh";
            gr_lke_ma_kh.Header.VisiblePosition = 4;
            gr_lke_ma_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_ma_kh.Width = 50;
            // 
            // gr_lke_phong
            // 
            appearance29.TextHAlignAsString = "Center";
            gr_lke_phong.Header.Appearance = appearance29;
            gr_lke_phong.Header.Caption = "Phòng";
            gr_lke_phong.Header.VisiblePosition = 5;
            gr_lke_phong.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            gr_lke_phong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_phong.Width = 50;
            // 
            // gr_lke_tinh
            // 
            gr_lke_tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance30.TextHAlignAsString = "Center";
            gr_lke_tinh.Header.Appearance = appearance30;
            gr_lke_tinh.Header.Caption = "Đến";
            gr_lke_tinh.Header.VisiblePosition = 6;
            gr_lke_tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_tinh.Width = 42;
            // 
            // gr_lke_ten_kh
            // 
            gr_lke_ten_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            gr_lke_ten_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke_ten_kh.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            gr_lke_ten_kh.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance31.TextHAlignAsString = "Center";
            gr_lke_ten_kh.CellAppearance = appearance31;
            gr_lke_ten_kh.EditorComponent = this.dr_ten_nhan;
            appearance32.TextHAlignAsString = "Center";
            gr_lke_ten_kh.Header.Appearance = appearance32;
            gr_lke_ten_kh.Header.Caption = "Tên ";
            gr_lke_ten_kh.Header.VisiblePosition = 7;
            gr_lke_ten_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_ten_kh.Width = 50;
            // 
            // gr_lke_dien_thoai
            // 
            gr_lke_dien_thoai.Header.Caption = "ĐT";
            gr_lke_dien_thoai.Header.VisiblePosition = 8;
            gr_lke_dien_thoai.Width = 50;
            // 
            // gr_lke_dchi_ct
            // 
            gr_lke_dchi_ct.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            gr_lke_dchi_ct.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            gr_lke_dchi_ct.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            gr_lke_dchi_ct.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance33.TextHAlignAsString = "Center";
            gr_lke_dchi_ct.CellAppearance = appearance33;
            gr_lke_dchi_ct.EditorComponent = this.dr_dchi_ct;
            appearance34.TextHAlignAsString = "Center";
            gr_lke_dchi_ct.Header.Appearance = appearance34;
            gr_lke_dchi_ct.Header.Caption = "Địa chỉ";
            gr_lke_dchi_ct.Header.VisiblePosition = 9;
            gr_lke_dchi_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_dchi_ct.Width = 72;
            // 
            // gr_lke_huyen
            // 
            gr_lke_huyen.Header.Caption = "H/X";
            gr_lke_huyen.Header.VisiblePosition = 10;
            gr_lke_huyen.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_huyen.Width = 34;
            // 
            // gr_lke_kluong
            // 
            gr_lke_kluong.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_kluong.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance35.TextHAlignAsString = "Center";
            gr_lke_kluong.CellAppearance = appearance35;
            gr_lke_kluong.Header.Caption = "K.L";
            gr_lke_kluong.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            gr_lke_kluong.Header.VisiblePosition = 11;
            gr_lke_kluong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_lke_kluong.MaskInput = "{LOC}nnn,nnn,nnn";
            gr_lke_kluong.PromptChar = ' ';
            gr_lke_kluong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_kluong.Width = 36;
            // 
            // gr_lke_vung
            // 
            gr_lke_vung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_vung.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance36.TextHAlignAsString = "Center";
            gr_lke_vung.CellAppearance = appearance36;
            appearance37.TextHAlignAsString = "Center";
            gr_lke_vung.Header.Appearance = appearance37;
            gr_lke_vung.Header.Caption = "DV";
            gr_lke_vung.Header.VisiblePosition = 12;
            gr_lke_vung.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_vung.Width = 35;
            // 
            // gr_lke_cod
            // 
            gr_lke_cod.Header.Caption = "COD";
            gr_lke_cod.Header.VisiblePosition = 13;
            gr_lke_cod.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_lke_cod.MaskInput = "{LOC}nnn,nnn,nnn";
            gr_lke_cod.PromptChar = ' ';
            gr_lke_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_cod.Width = 43;
            // 
            // gr_lke_cuoc_chinh
            // 
            gr_lke_cuoc_chinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance38.TextHAlignAsString = "Right";
            gr_lke_cuoc_chinh.CellAppearance = appearance38;
            appearance39.BackColor = System.Drawing.Color.White;
            gr_lke_cuoc_chinh.FilterCellAppearance = appearance39;
            gr_lke_cuoc_chinh.Format = "###,###,###";
            appearance40.TextHAlignAsString = "Center";
            gr_lke_cuoc_chinh.Header.Appearance = appearance40;
            gr_lke_cuoc_chinh.Header.Caption = "Cước sp";
            gr_lke_cuoc_chinh.Header.VisiblePosition = 14;
            gr_lke_cuoc_chinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_cuoc_chinh.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            gr_lke_cuoc_chinh.Width = 56;
            // 
            // gr_lke_cuoc_bs
            // 
            gr_lke_cuoc_bs.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance41.TextHAlignAsString = "Right";
            gr_lke_cuoc_bs.CellAppearance = appearance41;
            appearance42.TextHAlignAsString = "Right";
            gr_lke_cuoc_bs.CellButtonAppearance = appearance42;
            gr_lke_cuoc_bs.Format = "###,###,###";
            appearance43.TextHAlignAsString = "Center";
            gr_lke_cuoc_bs.Header.Appearance = appearance43;
            gr_lke_cuoc_bs.Header.Caption = "Cước dv";
            gr_lke_cuoc_bs.Header.VisiblePosition = 15;
            gr_lke_cuoc_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_cuoc_bs.Width = 61;
            // 
            // gr_lke_ppnl
            // 
            gr_lke_ppnl.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance44.TextHAlignAsString = "Right";
            gr_lke_ppnl.CellAppearance = appearance44;
            appearance45.TextHAlignAsString = "Right";
            gr_lke_ppnl.CellButtonAppearance = appearance45;
            gr_lke_ppnl.Format = "###,###,###";
            appearance46.TextHAlignAsString = "Center";
            gr_lke_ppnl.Header.Appearance = appearance46;
            gr_lke_ppnl.Header.Caption = "PPNL";
            gr_lke_ppnl.Header.VisiblePosition = 16;
            gr_lke_ppnl.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_ppnl.Width = 45;
            // 
            // gr_lke_tong_cuoc
            // 
            gr_lke_tong_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_tong_cuoc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance47.TextHAlignAsString = "Right";
            gr_lke_tong_cuoc.CellAppearance = appearance47;
            appearance48.TextHAlignAsString = "Right";
            gr_lke_tong_cuoc.CellButtonAppearance = appearance48;
            gr_lke_tong_cuoc.Format = "###,###,###";
            appearance49.TextHAlignAsString = "Center";
            gr_lke_tong_cuoc.Header.Appearance = appearance49;
            gr_lke_tong_cuoc.Header.Caption = "Tổng ";
            gr_lke_tong_cuoc.Header.VisiblePosition = 17;
            gr_lke_tong_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_tong_cuoc.Width = 44;
            // 
            // gr_lke_vat
            // 
            appearance50.TextHAlignAsString = "Right";
            gr_lke_vat.CellAppearance = appearance50;
            gr_lke_vat.Format = "###,###,###";
            appearance51.TextHAlignAsString = "Center";
            gr_lke_vat.Header.Appearance = appearance51;
            gr_lke_vat.Header.Caption = "VAT";
            gr_lke_vat.Header.VisiblePosition = 18;
            gr_lke_vat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_vat.Width = 40;
            // 
            // gr_lke_dthu
            // 
            appearance52.TextHAlignAsString = "Right";
            gr_lke_dthu.CellAppearance = appearance52;
            gr_lke_dthu.Format = "###,###,###";
            appearance53.TextHAlignAsString = "Center";
            gr_lke_dthu.Header.Appearance = appearance53;
            gr_lke_dthu.Header.Caption = "D.Thu";
            gr_lke_dthu.Header.VisiblePosition = 19;
            gr_lke_dthu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_dthu.Width = 57;
            // 
            // gr_lke_ghi_chu
            // 
            appearance54.TextHAlignAsString = "Center";
            gr_lke_ghi_chu.Header.Appearance = appearance54;
            gr_lke_ghi_chu.Header.Caption = "Ghi chú";
            gr_lke_ghi_chu.Header.VisiblePosition = 20;
            gr_lke_ghi_chu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_ghi_chu.Width = 61;
            // 
            // gr_lke_pt_tt
            // 
            appearance55.TextHAlignAsString = "Center";
            gr_lke_pt_tt.CellAppearance = appearance55;
            gr_lke_pt_tt.Header.Caption = "TT";
            gr_lke_pt_tt.Header.VisiblePosition = 21;
            gr_lke_pt_tt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_pt_tt.Width = 32;
            // 
            // gr_lke_kluong_td
            // 
            gr_lke_kluong_td.Header.Caption = "Klqd";
            gr_lke_kluong_td.Header.VisiblePosition = 22;
            gr_lke_kluong_td.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            gr_lke_kluong_td.MaskInput = "{LOC}nnn,nnn,nnn";
            gr_lke_kluong_td.PromptChar = ' ';
            gr_lke_kluong_td.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_kluong_td.Width = 40;
            // 
            // gr_lke_ng_nhan
            // 
            gr_lke_ng_nhan.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            gr_lke_ng_nhan.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance56.FontData.SizeInPoints = 7F;
            gr_lke_ng_nhan.CellAppearance = appearance56;
            gr_lke_ng_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            gr_lke_ng_nhan.EditorComponent = this.dr_nvgn;
            gr_lke_ng_nhan.Header.Caption = "NVGN";
            gr_lke_ng_nhan.Header.VisiblePosition = 23;
            gr_lke_ng_nhan.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_ng_nhan.Width = 50;
            // 
            // gr_lke_ng_phat
            // 
            appearance57.FontData.SizeInPoints = 7F;
            gr_lke_ng_phat.CellAppearance = appearance57;
            gr_lke_ng_phat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            gr_lke_ng_phat.Header.Caption = "NVP";
            gr_lke_ng_phat.Header.VisiblePosition = 24;
            gr_lke_ng_phat.Hidden = true;
            gr_lke_ng_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_ng_phat.Width = 42;
            // 
            // gr_lke_ch_ct
            // 
            gr_lke_ch_ct.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_ch_ct.Header.VisiblePosition = 30;
            gr_lke_ch_ct.Hidden = true;
            gr_lke_ch_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_so_id
            // 
            gr_lke_so_id.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_so_id.Header.VisiblePosition = 25;
            gr_lke_so_id.Hidden = true;
            gr_lke_so_id.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_ma_dvi
            // 
            gr_lke_ma_dvi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_ma_dvi.Header.VisiblePosition = 26;
            gr_lke_ma_dvi.Hidden = true;
            gr_lke_ma_dvi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_ma_dvi_htai
            // 
            gr_lke_ma_dvi_htai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_ma_dvi_htai.Header.Caption = "Từ";
            gr_lke_ma_dvi_htai.Header.VisiblePosition = 27;
            gr_lke_ma_dvi_htai.Hidden = true;
            gr_lke_ma_dvi_htai.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_ma_dvi_htai.Width = 30;
            // 
            // gr_lke_ten_ctu
            // 
            gr_lke_ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_ten_ctu.Header.VisiblePosition = 28;
            gr_lke_ten_ctu.Hidden = true;
            gr_lke_ten_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_so_id_ctu
            // 
            gr_lke_so_id_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_so_id_ctu.Header.VisiblePosition = 29;
            gr_lke_so_id_ctu.Hidden = true;
            gr_lke_so_id_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_ngay_ht
            // 
            gr_lke_ngay_ht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_ngay_ht.Header.VisiblePosition = 31;
            gr_lke_ngay_ht.Hidden = true;
            gr_lke_ngay_ht.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_nsd
            // 
            gr_lke_nsd.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_nsd.Header.VisiblePosition = 32;
            gr_lke_nsd.Hidden = true;
            gr_lke_nsd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_bang_cuoc
            // 
            gr_lke_bang_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            gr_lke_bang_cuoc.Header.VisiblePosition = 33;
            gr_lke_bang_cuoc.Hidden = true;
            gr_lke_bang_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_cuoc_phat
            // 
            gr_lke_cuoc_phat.Header.Caption = "C.phát";
            gr_lke_cuoc_phat.Header.VisiblePosition = 34;
            gr_lke_cuoc_phat.Hidden = true;
            gr_lke_cuoc_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            gr_lke_cuoc_phat.Width = 50;
            // 
            // gr_lke_cuoc_phat_bs
            // 
            gr_lke_cuoc_phat_bs.Header.VisiblePosition = 36;
            gr_lke_cuoc_phat_bs.Hidden = true;
            gr_lke_cuoc_phat_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_c_k
            // 
            gr_lke_c_k.Header.VisiblePosition = 35;
            gr_lke_c_k.Hidden = true;
            gr_lke_c_k.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_ma_tinh
            // 
            gr_lke_ma_tinh.Header.VisiblePosition = 37;
            gr_lke_ma_tinh.Hidden = true;
            gr_lke_ma_tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_dthu_qd
            // 
            gr_lke_dthu_qd.Header.VisiblePosition = 38;
            gr_lke_dthu_qd.Hidden = true;
            gr_lke_dthu_qd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_cuoc_hx
            // 
            gr_lke_cuoc_hx.Header.VisiblePosition = 39;
            gr_lke_cuoc_hx.Hidden = true;
            gr_lke_cuoc_hx.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_knoi
            // 
            gr_lke_knoi.Header.VisiblePosition = 40;
            gr_lke_knoi.Hidden = true;
            gr_lke_knoi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_so_cod
            // 
            gr_lke_so_cod.Header.VisiblePosition = 41;
            gr_lke_so_cod.Hidden = true;
            gr_lke_so_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_tien_hd
            // 
            gr_lke_tien_hd.Header.VisiblePosition = 42;
            gr_lke_tien_hd.Hidden = true;
            gr_lke_tien_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_so_hd
            // 
            gr_lke_so_hd.Header.VisiblePosition = 43;
            gr_lke_so_hd.Hidden = true;
            gr_lke_so_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_cuoc_cod
            // 
            gr_lke_cuoc_cod.Header.VisiblePosition = 44;
            gr_lke_cuoc_cod.Hidden = true;
            gr_lke_cuoc_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_cuoc_ct
            // 
            gr_lke_cuoc_ct.Header.VisiblePosition = 45;
            gr_lke_cuoc_ct.Hidden = true;
            gr_lke_cuoc_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_cuoc_cod_dtac
            // 
            gr_lke_cuoc_cod_dtac.Header.VisiblePosition = 46;
            gr_lke_cuoc_cod_dtac.Hidden = true;
            gr_lke_cuoc_cod_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke_cuoc_ct_dtac
            // 
            gr_lke_cuoc_ct_dtac.Header.VisiblePosition = 47;
            gr_lke_cuoc_ct_dtac.Hidden = true;
            gr_lke_cuoc_ct_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            // 
            // gr_lke
            // 
            this.gr_lke.AfterCellActivate += new System.EventHandler(this.gr_lke_AfterCellActivate);
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gr_lke_BeforeCellActivate);
            this.gr_lke.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gr_lke_BeforeCellDeactivate);
            this.gr_lke.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_lke_BeforeRowsDeleted);
            this.gr_lke.BeforePerformAction += new Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventHandler(this.gr_lke_BeforePerformAction);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.gr_lke_MouseEnterElement);
            this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.Leave += new System.EventHandler(this.gr_lke_Leave);
            // 
            // ultraGridBand1
            // 
            ultraGridBand1.Columns.AddRange(new object[] {
            gr_lke_stt,
            gr_lke_so_hieu,
            gr_lke_bill_dtac,
            gr_lke_loai_bp,
            gr_lke_ma_kh,
            gr_lke_phong,
            gr_lke_tinh,
            gr_lke_ten_kh,
            gr_lke_dien_thoai,
            gr_lke_dchi_ct,
            gr_lke_huyen,
            gr_lke_kluong,
            gr_lke_vung,
            gr_lke_cod,
            gr_lke_cuoc_chinh,
            gr_lke_cuoc_bs,
            gr_lke_ppnl,
            gr_lke_tong_cuoc,
            gr_lke_vat,
            gr_lke_dthu,
            gr_lke_ghi_chu,
            gr_lke_pt_tt,
            gr_lke_kluong_td,
            gr_lke_ng_nhan,
            gr_lke_ng_phat,
            gr_lke_ch_ct,
            gr_lke_so_id,
            gr_lke_ma_dvi,
            gr_lke_ma_dvi_htai,
            gr_lke_ten_ctu,
            gr_lke_so_id_ctu,
            gr_lke_ngay_ht,
            gr_lke_nsd,
            gr_lke_bang_cuoc,
            gr_lke_cuoc_phat,
            gr_lke_cuoc_phat_bs,
            gr_lke_c_k,
            gr_lke_ma_tinh,
            gr_lke_dthu_qd,
            gr_lke_cuoc_hx,
            gr_lke_knoi,
            gr_lke_so_cod,
            gr_lke_tien_hd,
            gr_lke_so_hd,
            gr_lke_cuoc_cod,
            gr_lke_cuoc_ct,
            gr_lke_cuoc_cod_dtac,
            gr_lke_cuoc_ct_dtac});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance58.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance58;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance60.BackColor2 = System.Drawing.SystemColors.Control;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance64;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance65.BackColor = System.Drawing.SystemColors.Control;
            appearance65.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance65.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance65;
            appearance66.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance66;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            appearance67.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance67;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.gr_lke.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(2, 106);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1231, 386);
            this.gr_lke.TabIndex = 9;
            this.gr_lke.TabStop = false;
            this.gr_lke.Text = "l";
            this.gr_lke.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // giao_dich_ad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(1301, 590);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dr_nvgn);
            this.Controls.Add(this.ten);
            this.Controls.Add(this.dien_thoai);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gio_nh);
            this.Controls.Add(this.dr_ten_nhan);
            this.Controls.Add(this.thong_tin_chung);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.tn_qt);
            this.Controls.Add(this.lbl_den);
            this.Controls.Add(this.dr_kh);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.dr_dchi_ct);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.dr_dchi);
            this.Controls.Add(this.ma_bcuoc);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.chk_dtac);
            this.Controls.Add(this.knoi);
            this.Controls.Add(this.lbl_knoi);
            this.Controls.Add(this.tinh_gui);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.ng_phat);
            this.Controls.Add(this.ng_nhan);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.btn_ktra_bill);
            this.Controls.Add(this.dr_den);
            this.Controls.Add(this.chk_bill_td);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.huyen);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.dr_ttoan);
            this.Controls.Add(this.pt_tt);
            this.Controls.Add(this.tu_dvi);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.dthu);
            this.Controls.Add(this.lbl_nte);
            this.Controls.Add(this.ty_gia);
            this.Controls.Add(this.lbl_tg);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.phong);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.nguoi_nhan);
            this.Controls.Add(this.lbl_gnhan);
            this.Controls.Add(this.lbl_nsd);
            this.Controls.Add(this.ret_cod);
            this.Controls.Add(this.cuoc_tong);
            this.Controls.Add(this.bs_tong);
            this.Controls.Add(this.cc_tong);
            this.Controls.Add(this.kl_tong);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.dr_tinh);
            this.Controls.Add(this.chk_nt);
            this.Controls.Add(this.dr_phong);
            this.Controls.Add(this.dr_kh_cu);
            this.Controls.Add(this.ten_huyen);
            this.Controls.Add(this.lbl_cso);
            this.Controls.Add(this.ret_tinh);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.ngay_nh);
            this.Controls.Add(this.loai_bp);
            this.Controls.Add(this.ten_kh);
            this.Controls.Add(this.lbl_tp);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.cuoc_bs);
            this.Controls.Add(this.cuoc_chinh);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.vung_sau);
            this.DoubleBuffered = true;
            this.esc = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "giao_dich_ad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nhận bưu phẩm";
            this.Load += new System.EventHandler(this.giao_dich_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giao_dich_KeyDown);
            this.Resize += new System.EventHandler(this.giao_dich_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_nvgn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vung_sau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).EndInit();
            this.thong_tin_chung.ResumeLayout(false);
            this.thong_tin_chung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dien_thoai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
