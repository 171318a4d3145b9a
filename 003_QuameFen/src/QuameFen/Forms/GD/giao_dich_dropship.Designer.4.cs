using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using System.Data.OracleClient;
using Cthuvien;
using QuameFen.Class;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using ClosedXML.Excel;
using Infragistics.Win;
using app_gardenix.Class.utility;

namespace QuameFen.Forms.GD
{
    partial class giao_dich_dropship
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn stt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_hieu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn bill_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn bang_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn loai_bp = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn kluong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn sets = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sets");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_kien = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_kien");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ten_kh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dien_thoai = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn phong = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn huyen_xa = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen_xa");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dchi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn zipcode = new Infragistics.Win.UltraWinGrid.UltraGridColumn("zipcode");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn dthu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ghi_chu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn huyen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn vung_sau = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_chinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_bs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15599 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn p_phi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1600 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn tong_cuoc = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16102 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn vat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.Appearance appearance16103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16104 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn pt_tt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn kluong_qd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_nhan = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ng_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ch_ct = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_id = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_dvi = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_dvi_htai = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ten_ctu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_id_ctu = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ngay_ht = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn nsd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_phat = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_phat_bs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn c_k = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_tinh = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_nt = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn dthu_qd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_hx = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ma_tke = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn tien_hd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn so_hd = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_cod = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_ct = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_cod_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn cuoc_ct_dtac = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn var_id = new Infragistics.Win.UltraWinGrid.UltraGridColumn("var_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn trans_id = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trans_id");
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11599 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.gr_lke.AfterCellActivate += new System.EventHandler(this.gr_lke_AfterCellActivate);
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gr_lke_BeforeCellActivate);
            this.gr_lke.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gr_lke_BeforeCellDeactivate);
            this.gr_lke.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_lke_BeforeRowsDeleted);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.gr_lke_MouseEnterElement);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.Leave += new System.EventHandler(this.gr_lke_Leave);
            //
            // stt
            //
            stt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance22.TextHAlign = Infragistics.Win.HAlign.Center;
            stt.Header.Appearance = appearance22;
            stt.Header.VisiblePosition = 0;
            stt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            stt.Width = 28;
            //
            // so_hieu
            //
            so_hieu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance24.TextHAlign = Infragistics.Win.HAlign.Center;
            so_hieu.CellAppearance = appearance24;
            appearance123.TextHAlign = Infragistics.Win.HAlign.Center;
            so_hieu.Header.Appearance = appearance123;
            so_hieu.Header.Caption = "Bill";
            so_hieu.Header.VisiblePosition = 1;
            so_hieu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            so_hieu.Width = 80;
            //
            // bill_dtac
            //
            appearance18.TextHAlign = Infragistics.Win.HAlign.Center;
            bill_dtac.Header.Appearance = appearance18;
            bill_dtac.Header.Caption = "Bill Đtác";
            bill_dtac.Header.VisiblePosition = 2;
            bill_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bill_dtac.Width = 80;
            //
            // bang_cuoc
            //
            bang_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            bang_cuoc.Header.Caption = "Mã Đtác";
            bang_cuoc.Header.VisiblePosition = 3;
            bang_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            bang_cuoc.Width = 60;
            //
            // loai_bp
            //
            loai_bp.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance29.TextHAlign = Infragistics.Win.HAlign.Center;
            loai_bp.Header.Appearance = appearance29;
            loai_bp.Header.Caption = "SKU";
            loai_bp.Header.VisiblePosition = 4;
            loai_bp.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            loai_bp.Width = 50;
            //
            // ma_kh
            //
            ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
            ma_kh.CellAppearance = appearance11;
            ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ma_kh.EditorComponent = this.dr_kh;
            appearance125.TextHAlign = Infragistics.Win.HAlign.Center;
            ma_kh.Header.Appearance = appearance125;
            ma_kh.Header.Caption = "Mã kh";
            ma_kh.Header.VisiblePosition = 5;
            ma_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_kh.Width = 67;
            //
            // kluong
            //
            kluong.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            kluong.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance15.TextHAlign = Infragistics.Win.HAlign.Center;
            kluong.CellAppearance = appearance15;
            kluong.Header.Caption = "K.L";
            kluong.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            kluong.Header.VisiblePosition = 6;
            kluong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            kluong.MaskInput = "{LOC}nnn,nnn,nnn";
            kluong.PromptChar = ' ';
            kluong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            kluong.Width = 40;
            //
            // sets
            //
            sets.Header.Caption = "SET";
            sets.Header.VisiblePosition = 7;
            sets.Width = 35;
            //
            // so_kien
            //
            so_kien.Header.Caption = "SL";
            so_kien.Header.VisiblePosition = 8;
            so_kien.Width = 30;
            //
            // ten_kh
            //
            ten_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ten_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ten_kh.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            ten_kh.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
            ten_kh.CellAppearance = appearance10;
            ten_kh.EditorComponent = this.dr_ten_nhan;
            appearance126.TextHAlign = Infragistics.Win.HAlign.Center;
            ten_kh.Header.Appearance = appearance126;
            ten_kh.Header.Caption = "Người nhận";
            ten_kh.Header.VisiblePosition = 9;
            ten_kh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ten_kh.Width = 80;
            //
            // dien_thoai
            //
            appearance20.TextHAlign = Infragistics.Win.HAlign.Center;
            dien_thoai.Header.Appearance = appearance20;
            dien_thoai.Header.Caption = "Điện thoại";
            dien_thoai.Header.VisiblePosition = 10;
            dien_thoai.Width = 80;
            //
            // tinh
            //
            tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
            tinh.Header.Appearance = appearance12;
            tinh.Header.Caption = "Nước";
            tinh.Header.VisiblePosition = 11;
            tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tinh.Width = 50;
            //
            // phong
            //
            appearance30.TextHAlign = Infragistics.Win.HAlign.Center;
            phong.Header.Appearance = appearance30;
            phong.Header.Caption = "Tỉnh ";
            phong.Header.VisiblePosition = 12;
            phong.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
            phong.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            phong.Width = 70;
            //
            // huyen_xa
            //
            appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
            huyen_xa.Header.Appearance = appearance13;
            huyen_xa.Header.Caption = "Huyện";
            huyen_xa.Header.VisiblePosition = 13;
            huyen_xa.Width = 70;
            //
            // dchi
            //
            dchi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            dchi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            dchi.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
            dchi.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance14.TextHAlign = Infragistics.Win.HAlign.Center;
            dchi.CellAppearance = appearance14;
            dchi.EditorComponent = this.dr_dchi_ct;
            appearance127.TextHAlign = Infragistics.Win.HAlign.Center;
            dchi.Header.Appearance = appearance127;
            dchi.Header.Caption = "Địa chỉ";
            dchi.Header.VisiblePosition = 14;
            dchi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dchi.Width = 70;
            //
            // zipcode
            //
            appearance19.TextHAlign = Infragistics.Win.HAlign.Center;
            zipcode.Header.Appearance = appearance19;
            zipcode.Header.Caption = "Zipcode";
            zipcode.Header.VisiblePosition = 15;
            zipcode.Width = 60;
            //
            // dthu
            //
            appearance21.TextHAlign = Infragistics.Win.HAlign.Right;
            dthu.CellAppearance = appearance21;
            dthu.Format = "###,###.###";
            appearance128.TextHAlign = Infragistics.Win.HAlign.Center;
            dthu.Header.Appearance = appearance128;
            dthu.Header.Caption = "D.thu";
            dthu.Header.VisiblePosition = 24;
            dthu.MaskInput = "{LOC}nnn,nnn,nnn";
            dthu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            dthu.SupportDataErrorInfo = Infragistics.Win.DefaultableBoolean.True;
            dthu.Width = 50;
            //
            // ghi_chu
            //
            appearance16.TextHAlign = Infragistics.Win.HAlign.Center;
            ghi_chu.Header.Appearance = appearance16;
            ghi_chu.Header.Caption = "Ghi chú";
            ghi_chu.Header.VisiblePosition = 26;
            ghi_chu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ghi_chu.Width = 80;
            //
            // huyen
            //
            huyen.Header.Caption = "H/X";
            huyen.Header.VisiblePosition = 16;
            huyen.Hidden = true;
            huyen.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            huyen.Width = 34;
            //
            // vung_sau
            //
            vung_sau.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            vung_sau.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance31.TextHAlign = Infragistics.Win.HAlign.Center;
            vung_sau.CellAppearance = appearance31;
            appearance129.TextHAlign = Infragistics.Win.HAlign.Center;
            vung_sau.Header.Appearance = appearance129;
            vung_sau.Header.Caption = "DV";
            vung_sau.Header.VisiblePosition = 17;
            vung_sau.Hidden = true;
            vung_sau.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            vung_sau.Width = 35;
            //
            // cod
            //
            cod.Header.Caption = "COD";
            cod.Header.VisiblePosition = 18;
            cod.Hidden = true;
            cod.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            cod.MaskInput = "{LOC}nnn,nnn,nnn";
            cod.PromptChar = ' ';
            cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cod.Width = 43;
            //
            // cuoc_chinh
            //
            cuoc_chinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance28.TextHAlign = Infragistics.Win.HAlign.Right;
            cuoc_chinh.CellAppearance = appearance28;
            appearance130.BackColor = System.Drawing.Color.White;
            cuoc_chinh.FilterCellAppearance = appearance130;
            cuoc_chinh.Format = "###,###,###";
            appearance17.TextHAlign = Infragistics.Win.HAlign.Center;
            cuoc_chinh.Header.Appearance = appearance17;
            cuoc_chinh.Header.Caption = "Cước sp";
            cuoc_chinh.Header.VisiblePosition = 19;
            cuoc_chinh.Hidden = true;
            cuoc_chinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_chinh.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            cuoc_chinh.Width = 56;
            //
            // cuoc_bs
            //
            cuoc_bs.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            appearance134.TextHAlign = Infragistics.Win.HAlign.Right;
            cuoc_bs.CellAppearance = appearance134;
            appearance27.TextHAlign = Infragistics.Win.HAlign.Right;
            cuoc_bs.CellButtonAppearance = appearance27;
            cuoc_bs.Format = "###,###,###";
            appearance15599.TextHAlign = Infragistics.Win.HAlign.Center;
            cuoc_bs.Header.Appearance = appearance15599;
            cuoc_bs.Header.Caption = "Cước dv";
            cuoc_bs.Header.VisiblePosition = 20;
            cuoc_bs.Hidden = true;
            cuoc_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_bs.Width = 61;
            //
            // p_phi
            //
            p_phi.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance135.TextHAlign = Infragistics.Win.HAlign.Right;
            p_phi.CellAppearance = appearance135;
            appearance25.TextHAlign = Infragistics.Win.HAlign.Right;
            p_phi.CellButtonAppearance = appearance25;
            p_phi.Format = "###,###,###";
            appearance1600.TextHAlign = Infragistics.Win.HAlign.Center;
            p_phi.Header.Appearance = appearance1600;
            p_phi.Header.Caption = "PPNL";
            p_phi.Header.VisiblePosition = 21;
            p_phi.Hidden = true;
            p_phi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            p_phi.Width = 45;
            //
            // tong_cuoc
            //
            tong_cuoc.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            tong_cuoc.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
            tong_cuoc.CellAppearance = appearance26;
            appearance16101.TextHAlign = Infragistics.Win.HAlign.Right;
            tong_cuoc.CellButtonAppearance = appearance16101;
            tong_cuoc.Format = "###,###,###";
            appearance16102.TextHAlign = Infragistics.Win.HAlign.Center;
            tong_cuoc.Header.Appearance = appearance16102;
            tong_cuoc.Header.Caption = "Tổng ";
            tong_cuoc.Header.VisiblePosition = 22;
            tong_cuoc.Hidden = true;
            tong_cuoc.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            tong_cuoc.Width = 44;
            //
            // vat
            //
            appearance16103.TextHAlign = Infragistics.Win.HAlign.Right;
            vat.CellAppearance = appearance16103;
            vat.Format = "###,###,###";
            appearance16104.TextHAlign = Infragistics.Win.HAlign.Center;
            vat.Header.Appearance = appearance16104;
            vat.Header.Caption = "VAT";
            vat.Header.VisiblePosition = 23;
            vat.Hidden = true;
            vat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            vat.Width = 40;
            //
            // pt_tt
            //
            appearance119.TextHAlign = Infragistics.Win.HAlign.Center;
            pt_tt.CellAppearance = appearance119;
            pt_tt.Header.Caption = "T.toán";
            pt_tt.Header.VisiblePosition = 25;
            pt_tt.Hidden = true;
            pt_tt.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            pt_tt.Width = 55;
            //
            // kluong_qd
            //
            kluong_qd.Header.Caption = "Klqd";
            kluong_qd.Header.VisiblePosition = 27;
            kluong_qd.Hidden = true;
            kluong_qd.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            kluong_qd.MaskInput = "{LOC}nnn,nnn,nnn";
            kluong_qd.PromptChar = ' ';
            kluong_qd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            kluong_qd.Width = 40;
            //
            // ng_nhan
            //
            appearance23.FontData.SizeInPoints = 7F;
            ng_nhan.CellAppearance = appearance23;
            ng_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ng_nhan.Header.Caption = "NVGN";
            ng_nhan.Header.VisiblePosition = 28;
            ng_nhan.Hidden = true;
            ng_nhan.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_nhan.Width = 50;
            //
            // ng_phat
            //
            appearance32.FontData.SizeInPoints = 7F;
            ng_phat.CellAppearance = appearance32;
            ng_phat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ng_phat.Header.Caption = "NVP";
            ng_phat.Header.VisiblePosition = 29;
            ng_phat.Hidden = true;
            ng_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ng_phat.Width = 42;
            //
            // ch_ct
            //
            ch_ct.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ch_ct.Header.VisiblePosition = 35;
            ch_ct.Hidden = true;
            ch_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // so_id
            //
            so_id.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            so_id.Header.VisiblePosition = 30;
            so_id.Hidden = true;
            so_id.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // ma_dvi
            //
            ma_dvi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dvi.Header.VisiblePosition = 31;
            ma_dvi.Hidden = true;
            ma_dvi.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // ma_dvi_htai
            //
            ma_dvi_htai.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dvi_htai.Header.Caption = "Từ";
            ma_dvi_htai.Header.VisiblePosition = 32;
            ma_dvi_htai.Hidden = true;
            ma_dvi_htai.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ma_dvi_htai.Width = 30;
            //
            // ten_ctu
            //
            ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ten_ctu.Header.VisiblePosition = 33;
            ten_ctu.Hidden = true;
            ten_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // so_id_ctu
            //
            so_id_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            so_id_ctu.Header.VisiblePosition = 34;
            so_id_ctu.Hidden = true;
            so_id_ctu.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // ngay_ht
            //
            ngay_ht.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ngay_ht.Header.VisiblePosition = 36;
            ngay_ht.Hidden = true;
            ngay_ht.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // nsd
            //
            nsd.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            nsd.Header.VisiblePosition = 37;
            nsd.Hidden = true;
            nsd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // cuoc_phat
            //
            cuoc_phat.Header.Caption = "C.phát";
            cuoc_phat.Header.VisiblePosition = 38;
            cuoc_phat.Hidden = true;
            cuoc_phat.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            cuoc_phat.Width = 50;
            //
            // cuoc_phat_bs
            //
            cuoc_phat_bs.Header.VisiblePosition = 40;
            cuoc_phat_bs.Hidden = true;
            cuoc_phat_bs.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // c_k
            //
            c_k.Header.VisiblePosition = 39;
            c_k.Hidden = true;
            c_k.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // ma_tinh
            //
            ma_tinh.Header.VisiblePosition = 41;
            ma_tinh.Hidden = true;
            ma_tinh.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // ma_nt
            //
            ma_nt.Header.VisiblePosition = 51;
            ma_nt.Hidden = true;
            //
            // dthu_qd
            //
            dthu_qd.Header.VisiblePosition = 42;
            dthu_qd.Hidden = true;
            dthu_qd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // cuoc_hx
            //
            cuoc_hx.Header.VisiblePosition = 43;
            cuoc_hx.Hidden = true;
            cuoc_hx.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // ma_tke
            //
            ma_tke.Header.VisiblePosition = 52;
            ma_tke.Hidden = true;
            //
            // so_cod
            //
            so_cod.Header.VisiblePosition = 44;
            so_cod.Hidden = true;
            so_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // tien_hd
            //
            tien_hd.Header.VisiblePosition = 45;
            tien_hd.Hidden = true;
            tien_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // so_hd
            //
            so_hd.Header.VisiblePosition = 46;
            so_hd.Hidden = true;
            so_hd.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // cuoc_cod
            //
            cuoc_cod.Header.VisiblePosition = 47;
            cuoc_cod.Hidden = true;
            cuoc_cod.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // cuoc_ct
            //
            cuoc_ct.Header.VisiblePosition = 48;
            cuoc_ct.Hidden = true;
            cuoc_ct.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // cuoc_cod_dtac
            //
            cuoc_cod_dtac.Header.VisiblePosition = 49;
            cuoc_cod_dtac.Hidden = true;
            cuoc_cod_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // cuoc_ct_dtac
            //
            cuoc_ct_dtac.Header.VisiblePosition = 50;
            cuoc_ct_dtac.Hidden = true;
            cuoc_ct_dtac.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            //
            // var_id
            //
            var_id.Header.VisiblePosition = 53;
            var_id.Width = 50;
            //
            // trans_id
            //
            trans_id.Header.Caption = "tran_id";
            trans_id.Header.VisiblePosition = 54;
            trans_id.Width = 50;
            //
            // gr_lke
            //
            ultraGridBand1.Columns.AddRange(new object[] {
            stt,
            so_hieu,
            bill_dtac,
            bang_cuoc,
            loai_bp,
            ma_kh,
            kluong,
            sets,
            so_kien,
            ten_kh,
            dien_thoai,
            tinh,
            phong,
            huyen_xa,
            dchi,
            zipcode,
            dthu,
            ghi_chu,
            huyen,
            vung_sau,
            cod,
            cuoc_chinh,
            cuoc_bs,
            p_phi,
            tong_cuoc,
            vat,
            pt_tt,
            kluong_qd,
            ng_nhan,
            ng_phat,
            ch_ct,
            so_id,
            ma_dvi,
            ma_dvi_htai,
            ten_ctu,
            so_id_ctu,
            ngay_ht,
            nsd,
            cuoc_phat,
            cuoc_phat_bs,
            c_k,
            ma_tinh,
            ma_nt,
            dthu_qd,
            cuoc_hx,
            ma_tke,
            so_cod,
            tien_hd,
            so_hd,
            cuoc_cod,
            cuoc_ct,
            cuoc_cod_dtac,
            cuoc_ct_dtac,
            var_id,
            trans_id});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_lke.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance131.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance131.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance131.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance131.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance131;
            appearance132.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance132;
            this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance133.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance133.BackColor2 = System.Drawing.SystemColors.Control;
            appearance133.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance133.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance133;
            this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance1;
            appearance11599.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11599.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance11599;
            this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_lke.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance2;
            appearance3.BorderColor = System.Drawing.Color.Silver;
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance3;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance4;
            appearance16139.TextHAlign = Infragistics.Win.HAlign.Left;
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance16139;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance5;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(3, 111);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1231, 370);
            this.gr_lke.TabIndex = 219;
            this.gr_lke.Text = "l";
            //
            // giao_dich_dropship
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1344, 565);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.dr_quan_huyen);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.vung_sau);
            this.Controls.Add(this.gio_nh);
            this.Controls.Add(this.thong_tin_chung);
            this.Controls.Add(this.tn_qt);
            this.Controls.Add(this.lbl_den);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.dr_kh);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.dr_ten_nhan);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.dr_dchi_ct);
            this.Controls.Add(this.dr_dchi);
            this.Controls.Add(this.ma_bcuoc);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.chk_dtac);
            this.Controls.Add(this.knoi);
            this.Controls.Add(this.dthu);
            this.Controls.Add(this.lbl_knoi);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.tinh_gui);
            this.Controls.Add(this.loai_bp);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.phong);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.ng_phat);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.ng_nhan);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.btn_ktra_bill);
            this.Controls.Add(this.dr_den);
            this.Controls.Add(this.chk_bill_td);
            this.Controls.Add(this.huyen);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.dr_ttoan);
            this.Controls.Add(this.pt_tt);
            this.Controls.Add(this.tu_dvi);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.lbl_nte);
            this.Controls.Add(this.ty_gia);
            this.Controls.Add(this.lbl_tg);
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
            this.Controls.Add(this.ten_kh);
            this.Controls.Add(this.lbl_tp);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.cuoc_bs);
            this.Controls.Add(this.cuoc_chinh);
            this.esc = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "giao_dich_dropship";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Nhận bưu phẩm";
            this.Load += new System.EventHandler(this.giao_dich_sgp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giao_dich_KeyDown);
            this.Resize += new System.EventHandler(this.giao_dich_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_quan_huyen)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
