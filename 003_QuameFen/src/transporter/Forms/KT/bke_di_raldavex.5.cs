/*
 * Lays out the dispatch form's waybill grid, manifest-list grid, header fields, column-toggle
 * checkboxes and buttons, and binds each one to its event handler.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OracleClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_di_raldavex : Cthuvien.fnhap
    {
        /// <summary>
        /// Each control is wrapped in BeginInit and EndInit, so its grid bands and data-source
        /// columns are applied together; timer1 ticks every 300000 ms, which is five minutes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand1 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("stt");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("ma_dvi");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("so_id");
            UltraGridColumn ultraGridColumn5 = new UltraGridColumn("ngay_ht");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn6 = new UltraGridColumn("so_hieu");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn("loai_bp");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn9 = new UltraGridColumn("ma_kh");
            UltraGridColumn ultraGridColumn10 = new UltraGridColumn("ten_kh");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn11 = new UltraGridColumn("kluong");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn12 = new UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn13 = new UltraGridColumn("huyen");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn14 = new UltraGridColumn("vung_sau");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn15 = new UltraGridColumn("cod");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn16 = new UltraGridColumn("kluong_phat");
            UltraGridColumn ultraGridColumn17 = new UltraGridColumn("xac_nhan");
            UltraGridColumn ultraGridColumn18 = new UltraGridColumn("loai_bp_phat");
            UltraGridColumn ultraGridColumn22 = new UltraGridColumn("dv_bs");
            UltraGridColumn ultraGridColumn25 = new UltraGridColumn("ma_nt");
            UltraGridColumn ultraGridColumn26 = new UltraGridColumn("cuoc_phat");
            UltraGridColumn ultraGridColumn27 = new UltraGridColumn("cuoc_bs");
            UltraGridColumn ultraGridColumn28 = new UltraGridColumn("ppnl");
            UltraGridColumn ultraGridColumn29 = new UltraGridColumn("vat");
            UltraGridColumn ultraGridColumn30 = new UltraGridColumn("tong");
            UltraGridColumn ultraGridColumn31 = new UltraGridColumn("bill_dtac");
            UltraGridColumn ultraGridColumn32 = new UltraGridColumn("dchi");
            UltraGridColumn ultraGridColumn34 = new UltraGridColumn("ghi_chu");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dv_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ppnl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand2 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn36 = new UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn37 = new UltraGridColumn("sluong", -1, null, 0, SortIndicator.Ascending, false);
            UltraGridColumn ultraGridColumn38 = new UltraGridColumn("xac_nhan");
            UltraGridColumn ultraGridColumn41 = new UltraGridColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xac_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            UltraGridBand ultraGridBand3 = new UltraGridBand("Band 0", -1);
            UltraGridColumn ultraGridColumn50 = new UltraGridColumn("so_id_ctu");
            UltraGridColumn ultraGridColumn57 = new UltraGridColumn("ten_ctu");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            UltraGridColumn ultraGridColumn58 = new UltraGridColumn("ngay_ht");
            UltraGridColumn ultraGridColumn59 = new UltraGridColumn("ma_dtac");
            UltraGridColumn ultraGridColumn60 = new UltraGridColumn("tui_so");
            UltraGridColumn ultraGridColumn61 = new UltraGridColumn("gio");
            UltraGridColumn ultraGridColumn62 = new UltraGridColumn("ngay_dk_den");
            UltraGridColumn ultraGridColumn63 = new UltraGridColumn("kluong_bke");
            UltraGridColumn ultraGridColumn64 = new UltraGridColumn("knoi");
            UltraGridColumn ultraGridColumn65 = new UltraGridColumn("phi_kn");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_dk_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_bke");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("knoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_kn");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bke_di_raldavex));
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            dr_kh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            btn_xn = new Infragistics.Win.Misc.UltraButton();
            lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            btn_moi = new Infragistics.Win.Misc.UltraButton();
            ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            tui_so = new Cthuvien.so();
            gr_ctu_xn = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            ngay_ht = new Cthuvien.ngay();
            btnchon = new Cthuvien.nut();
            btn_bo = new Cthuvien.nut();
            so_hieu = new System.Windows.Forms.TextBox();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            ten_ctu = new Cthuvien.nd();
            btn_ton = new Infragistics.Win.Misc.UltraButton();
            chk_lactuyen = new System.Windows.Forms.CheckBox();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            gio = new Cthuvien.nd();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            so_id_ctu = new Cthuvien.ma();
            btn_excel = new Infragistics.Win.Misc.UltraButton();
            ngay_dk_den = new Cthuvien.ngay();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            dr_mau = new Cthuvien.DR_nhapE();
            lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            chk_tn = new System.Windows.Forms.CheckBox();
            dr_den = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            btn_nh_excel = new Infragistics.Win.Misc.UltraButton();
            ma_dtac = new Cthuvien.DR_nhapW();
            kluong_bke = new Cthuvien.so();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            kluong_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cuoc_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dv_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            loai_bp_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dR_nhapW1 = new Cthuvien.DR_nhapW();
            tong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            knoi = new System.Windows.Forms.ComboBox();
            lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            phi_kn = new Cthuvien.so();
            lbl_phi_kn = new Infragistics.Win.Misc.UltraLabel();
            chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            timer1 = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)dr_kh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_dchi_ct).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_lke).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_ctu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tui_so).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_ctu_xn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ten_ctu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gio).BeginInit();
            ((System.ComponentModel.ISupportInitialize)so_id_ctu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_mau).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_den).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma_dtac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kluong_bke).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kluong_phat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tinh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)huyen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ghi_chu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_phat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dv_bs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_bs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)loai_bp_phat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bill_dtac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dchi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma_kh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dR_nhapW1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)phi_kn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chk_vat).BeginInit();
            SuspendLayout();
            // 
            // dr_kh
            // 
            dr_kh.DropDownListWidth = 300;
            dr_kh.Location = new System.Drawing.Point(887, 702);
            dr_kh.Name = "dr_kh";
            dr_kh.Size = new System.Drawing.Size(91, 24);
            dr_kh.TabIndex = 205;
            dr_kh.Visible = false;
            // 
            // dr_dchi_ct
            // 
            dr_dchi_ct.DropDownListWidth = 300;
            dr_dchi_ct.Location = new System.Drawing.Point(3, 614);
            dr_dchi_ct.Name = "dr_dchi_ct";
            dr_dchi_ct.Size = new System.Drawing.Size(91, 24);
            dr_dchi_ct.TabIndex = 223;
            dr_dchi_ct.Visible = false;
            // 
            // gr_lke
            // 
            gr_lke.AccessibleRole = AccessibleRole.None;
            gr_lke.DataSource = ultraDataSource1;
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            gr_lke.DisplayLayout.Appearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            ultraGridColumn1.CellAppearance = appearance2;
            appearance3.BackColor = Color.PaleTurquoise;
            appearance3.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance3;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn1.Width = 30;
            ultraGridColumn2.Header.Caption = "Đơn vị";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn4.Header.VisiblePosition = 11;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn5.CellActivation = Activation.NoEdit;
            appearance4.BackColor = Color.PaleTurquoise;
            appearance4.ForeColor = Color.Black;
            ultraGridColumn5.Header.Appearance = appearance4;
            ultraGridColumn5.Header.Caption = "Ngày đến";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn5.Width = 88;
            ultraGridColumn6.CellActivation = Activation.NoEdit;
            appearance5.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance5;
            appearance6.BackColor = Color.PaleTurquoise;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance6;
            ultraGridColumn6.Header.Caption = "Số bill";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn6.Width = 119;
            ultraGridColumn8.CellActivation = Activation.NoEdit;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn8.CellAppearance = appearance7;
            appearance8.BackColor = Color.PaleTurquoise;
            appearance8.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance8;
            ultraGridColumn8.Header.Caption = "BP";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn8.Width = 35;
            ultraGridColumn9.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn9.AutoSuggestFilterMode = AutoSuggestFilterMode.StartsWith;
            ultraGridColumn9.EditorComponent = dr_kh;
            ultraGridColumn9.Header.Caption = "Mã KH";
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn9.Width = 110;
            ultraGridColumn10.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn10.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            ultraGridColumn10.CellActivation = Activation.NoEdit;
            appearance9.TextHAlignAsString = "Left";
            ultraGridColumn10.CellAppearance = appearance9;
            appearance10.BackColor = Color.PaleTurquoise;
            ultraGridColumn10.Header.Appearance = appearance10;
            ultraGridColumn10.Header.Caption = "Tên KH";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn10.Width = 205;
            ultraGridColumn11.CellActivation = Activation.NoEdit;
            appearance11.BackColor = Color.PaleTurquoise;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance11;
            ultraGridColumn11.Header.Caption = "KL";
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn11.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn11.PromptChar = ' ';
            ultraGridColumn11.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn11.Width = 40;
            ultraGridColumn12.CellActivation = Activation.NoEdit;
            ultraGridColumn12.CharacterCasing = CharacterCasing.Upper;
            appearance12.BackColor = Color.White;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance12;
            ultraGridColumn12.Header.Caption = "Đến";
            ultraGridColumn12.Header.VisiblePosition = 9;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn12.Width = 40;
            ultraGridColumn13.CellActivation = Activation.NoEdit;
            appearance13.BackColor = Color.White;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn13.Header.Appearance = appearance13;
            ultraGridColumn13.Header.Caption = "H/X";
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn13.Width = 35;
            ultraGridColumn14.CellActivation = Activation.NoEdit;
            appearance14.BackColor = Color.PaleTurquoise;
            appearance14.TextHAlignAsString = "Center";
            ultraGridColumn14.Header.Appearance = appearance14;
            ultraGridColumn14.Header.Caption = "DV";
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn14.Width = 30;
            appearance15.BackColor = Color.White;
            ultraGridColumn15.Header.Appearance = appearance15;
            ultraGridColumn15.Header.Caption = "COD";
            ultraGridColumn15.Header.VisiblePosition = 12;
            ultraGridColumn15.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn15.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn15.PromptChar = ' ';
            ultraGridColumn15.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn15.Width = 145;
            ultraGridColumn16.Header.Caption = "K.L";
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn16.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn16.MaskInput = "nn,nnn,nnn";
            ultraGridColumn16.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn16.Width = 154;
            ultraGridColumn17.CellActivation = Activation.NoEdit;
            ultraGridColumn17.DefaultCellValue = "False";
            ultraGridColumn17.Header.Caption = "Chọn";
            ultraGridColumn17.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
            ultraGridColumn17.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.None;
            ultraGridColumn17.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Never;
            ultraGridColumn17.Header.VisiblePosition = 25;
            ultraGridColumn17.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn17.Width = 40;
            ultraGridColumn18.CellActivation = Activation.NoEdit;
            ultraGridColumn18.Header.Caption = "B.P";
            ultraGridColumn18.Header.VisiblePosition = 14;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn18.Width = 35;
            ultraGridColumn22.Header.Caption = "D.V ";
            ultraGridColumn22.Header.VisiblePosition = 15;
            ultraGridColumn22.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn22.Width = 185;
            ultraGridColumn25.CellActivation = Activation.NoEdit;
            ultraGridColumn25.Header.Caption = "N.tệ";
            ultraGridColumn25.Header.VisiblePosition = 16;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn25.Width = 40;
            ultraGridColumn26.CellActivation = Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "Cước";
            ultraGridColumn26.Header.VisiblePosition = 17;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn26.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn26.PromptChar = ' ';
            ultraGridColumn26.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn26.Width = 60;
            ultraGridColumn27.CellActivation = Activation.NoEdit;
            ultraGridColumn27.Header.Caption = "Cước dv";
            ultraGridColumn27.Header.VisiblePosition = 18;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn27.MaskInput = "{LOC}nn,nnn,nnn";
            ultraGridColumn27.PromptChar = ' ';
            ultraGridColumn27.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn27.Width = 65;
            ultraGridColumn28.CellActivation = Activation.NoEdit;
            ultraGridColumn28.Header.Caption = "PPNL";
            ultraGridColumn28.Header.VisiblePosition = 19;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn28.Width = 55;
            ultraGridColumn29.CellActivation = Activation.NoEdit;
            ultraGridColumn29.Header.Caption = "VAT";
            ultraGridColumn29.Header.VisiblePosition = 20;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 46;
            ultraGridColumn30.CellActivation = Activation.NoEdit;
            ultraGridColumn30.Header.Caption = "Tổng chi";
            ultraGridColumn30.Header.VisiblePosition = 21;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn30.Width = 61;
            ultraGridColumn31.CellActivation = Activation.NoEdit;
            ultraGridColumn31.Header.Caption = "Bill Đ.tác";
            ultraGridColumn31.Header.VisiblePosition = 22;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn31.Width = 72;
            ultraGridColumn32.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn32.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            ultraGridColumn32.CellActivation = Activation.NoEdit;
            ultraGridColumn32.EditorComponent = dr_dchi_ct;
            ultraGridColumn32.Header.Caption = "Địa chỉ";
            ultraGridColumn32.Header.VisiblePosition = 23;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn32.Width = 103;
            appearance16.BackColor = Color.White;
            appearance16.TextHAlignAsString = "Center";
            ultraGridColumn34.Header.Appearance = appearance16;
            ultraGridColumn34.Header.Caption = "Ghi chú";
            ultraGridColumn34.Header.VisiblePosition = 24;
            ultraGridColumn34.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn34.Width = 136;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12, ultraGridColumn13, ultraGridColumn14, ultraGridColumn15, ultraGridColumn16, ultraGridColumn17, ultraGridColumn18, ultraGridColumn22, ultraGridColumn25, ultraGridColumn26, ultraGridColumn27, ultraGridColumn28, ultraGridColumn29, ultraGridColumn30, ultraGridColumn31, ultraGridColumn32, ultraGridColumn34 });
            gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            gr_lke.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            gr_lke.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance17.BackColor = SystemColors.ActiveBorder;
            appearance17.BackColor2 = SystemColors.ControlDark;
            appearance17.BackGradientStyle = GradientStyle.Vertical;
            appearance17.BorderColor = SystemColors.Window;
            gr_lke.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = SystemColors.GrayText;
            gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            gr_lke.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance19.BackColor = SystemColors.ControlLightLight;
            appearance19.BackColor2 = SystemColors.Control;
            appearance19.BackGradientStyle = GradientStyle.Elliptical;
            appearance19.ForeColor = SystemColors.GrayText;
            gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            gr_lke.DisplayLayout.MaxColScrollRegions = 1;
            gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = SystemColors.Window;
            appearance20.ForeColor = SystemColors.ControlText;
            gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = SystemColors.Highlight;
            appearance21.ForeColor = SystemColors.HighlightText;
            gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            gr_lke.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            gr_lke.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance22.BackColor = SystemColors.Window;
            gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = Color.Silver;
            appearance23.TextTrimming = TextTrimming.EllipsisCharacter;
            gr_lke.DisplayLayout.Override.CellAppearance = appearance23;
            gr_lke.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = SystemColors.Control;
            appearance24.BackColor2 = SystemColors.ControlDark;
            appearance24.BackGradientAlignment = GradientAlignment.Element;
            appearance24.BackGradientStyle = GradientStyle.Elliptical;
            appearance24.BorderColor = SystemColors.Window;
            gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            gr_lke.DisplayLayout.Override.HeaderAppearance = appearance25;
            gr_lke.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            gr_lke.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = SystemColors.Window;
            appearance26.BorderColor = Color.Silver;
            gr_lke.DisplayLayout.Override.RowAppearance = appearance26;
            gr_lke.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance27.BackColor = SystemColors.ControlLight;
            gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            gr_lke.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            gr_lke.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            gr_lke.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            gr_lke.Location = new System.Drawing.Point(-1, 84);
            gr_lke.Name = "gr_lke";
            gr_lke.RowUpdateCancelAction = RowUpdateCancelAction.RetainDataAndActivation;
            gr_lke.Size = new System.Drawing.Size(1234, 477);
            gr_lke.TabIndex = 16;
            gr_lke.AfterCellActivate += gr_lke_AfterCellActivate;
            gr_lke.InitializeLayout += gr_lke_InitializeLayout;
            gr_lke.BeforeCellActivate += gr_lke_BeforeCellActivate;
            gr_lke.ClickCell += gr_lke_ClickCell;
            gr_lke.Click += gr_lke_Click;
            gr_lke.KeyDown += gr_lke_KeyDown;
            // 
            // ultraDataSource1
            // 
            ultraDataSource1.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2, ultraDataColumn3, ultraDataColumn4, ultraDataColumn5, ultraDataColumn6, ultraDataColumn7, ultraDataColumn8, ultraDataColumn9, ultraDataColumn10, ultraDataColumn11, ultraDataColumn12, ultraDataColumn13, ultraDataColumn14, ultraDataColumn15, ultraDataColumn16, ultraDataColumn17, ultraDataColumn18, ultraDataColumn19, ultraDataColumn20, ultraDataColumn21, ultraDataColumn22, ultraDataColumn23, ultraDataColumn24, ultraDataColumn25, ultraDataColumn26 });
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = ultraDataSource2;
            appearance28.BackColor = SystemColors.Window;
            appearance28.BorderColor = SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance28;
            ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            appearance29.TextHAlignAsString = "Center";
            ultraGridColumn36.Header.Appearance = appearance29;
            ultraGridColumn36.Header.Caption = "Bản kê đến";
            ultraGridColumn36.Header.VisiblePosition = 0;
            ultraGridColumn36.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn36.Width = 114;
            ultraGridColumn37.CellActivation = Activation.NoEdit;
            ultraGridColumn37.Header.Caption = "SL";
            ultraGridColumn37.Header.VisiblePosition = 2;
            ultraGridColumn37.Width = 50;
            ultraGridColumn38.CellActivation = Activation.NoEdit;
            ultraGridColumn38.Header.Caption = "XN";
            ultraGridColumn38.Header.VisiblePosition = 3;
            ultraGridColumn38.Width = 50;
            ultraGridColumn41.CellActivation = Activation.NoEdit;
            ultraGridColumn41.Header.VisiblePosition = 1;
            ultraGridColumn41.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn36, ultraGridColumn37, ultraGridColumn38, ultraGridColumn41 });
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_ctu.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance30.BackColor = SystemColors.ActiveBorder;
            appearance30.BackColor2 = SystemColors.ControlDark;
            appearance30.BackGradientStyle = GradientStyle.Vertical;
            appearance30.BorderColor = SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance32.BackColor = SystemColors.ControlLightLight;
            appearance32.BackColor2 = SystemColors.Control;
            appearance32.BackGradientStyle = GradientStyle.Elliptical;
            appearance32.ForeColor = SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = SystemColors.Window;
            appearance33.ForeColor = SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = SystemColors.Highlight;
            appearance34.ForeColor = SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance35.BackColor = SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = Color.Silver;
            appearance36.TextTrimming = TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance36;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = SystemColors.Control;
            appearance37.BackColor2 = SystemColors.ControlDark;
            appearance37.BackGradientAlignment = GradientAlignment.Element;
            appearance37.BackGradientStyle = GradientStyle.Elliptical;
            appearance37.BorderColor = SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = SystemColors.Window;
            appearance39.BorderColor = Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance39;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance40.BackColor = SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.gr_ctu.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.gr_ctu.Font = new Font("Times New Roman", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.gr_ctu.Location = new System.Drawing.Point(822, 100);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(246, 195);
            this.gr_ctu.TabIndex = 132;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.Visible = false;
            this.gr_ctu.ClickCell += gr_ctu_ClickCell;
            // 
            // ultraDataSource2
            // 
            ultraDataSource2.Band.Columns.AddRange(new object[] { ultraDataColumn27, ultraDataColumn28, ultraDataColumn29, ultraDataColumn30 });
            // 
            // ultraLabel1
            // 
            ultraLabel1.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel1.Location = new System.Drawing.Point(13, 6);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(55, 25);
            ultraLabel1.TabIndex = 138;
            ultraLabel1.Text = "Ngày đi";
            // 
            // btn_xn
            // 
            btn_xn.Location = new System.Drawing.Point(333, 570);
            btn_xn.Name = "btn_xn";
            btn_xn.Size = new System.Drawing.Size(58, 25);
            btn_xn.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_xn.TabIndex = 12;
            btn_xn.Text = "Lưu";
            btn_xn.Click += btn_xn_Click;
            // 
            // lbl_ct
            // 
            lbl_ct.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            lbl_ct.Location = new System.Drawing.Point(410, 8);
            lbl_ct.Name = "lbl_ct";
            lbl_ct.Size = new System.Drawing.Size(94, 25);
            lbl_ct.TabIndex = 157;
            lbl_ct.Text = "Tên BKE";
            // 
            // btn_moi
            // 
            btn_moi.Location = new System.Drawing.Point(396, 570);
            btn_moi.Name = "btn_moi";
            btn_moi.Size = new System.Drawing.Size(58, 25);
            btn_moi.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_moi.TabIndex = 13;
            btn_moi.Text = "Mới";
            btn_moi.Click += btn_moi_Click;
            // 
            // ultraButton3
            // 
            ultraButton3.Location = new System.Drawing.Point(767, 570);
            ultraButton3.Name = "ultraButton3";
            ultraButton3.Size = new System.Drawing.Size(112, 25);
            ultraButton3.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            ultraButton3.TabIndex = 16;
            ultraButton3.Text = "Xóa bảng kê đi";
            ultraButton3.Click += ultraButton3_Click;
            // 
            // ultraLabel5
            // 
            ultraLabel5.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel5.Location = new System.Drawing.Point(987, 11);
            ultraLabel5.Name = "ultraLabel5";
            ultraLabel5.Size = new System.Drawing.Size(69, 25);
            ultraLabel5.TabIndex = 161;
            ultraLabel5.Text = "Chuyến thư";
            ultraLabel5.Visible = false;
            // 
            // tui_so
            // 
            appearance41.TextHAlignAsString = "Right";
            tui_so.Appearance = appearance41;
            tui_so.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tui_so.gchu = "";
            tui_so.Location = new System.Drawing.Point(1052, 7);
            tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            tui_so.Name = "tui_so";
            tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tui_so.PromptChar = ' ';
            tui_so.Size = new System.Drawing.Size(33, 29);
            tui_so.so_nguyen = 13;
            tui_so.TabIndex = 8;
            tui_so.Visible = false;
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.DataSource = ultraDataSource3;
            appearance42.BackColor = SystemColors.Window;
            appearance42.BorderColor = SystemColors.InactiveCaption;
            this.gr_ctu_xn.DisplayLayout.Appearance = appearance42;
            ultraGridColumn50.CellActivation = Activation.NoEdit;
            ultraGridColumn50.Header.VisiblePosition = 1;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn57.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn57.CellActivation = Activation.NoEdit;
            appearance43.TextHAlignAsString = "Center";
            ultraGridColumn57.Header.Appearance = appearance43;
            ultraGridColumn57.Header.Caption = "Tên bảng kê";
            ultraGridColumn57.Header.VisiblePosition = 0;
            ultraGridColumn57.SortIndicator = SortIndicator.Disabled;
            ultraGridColumn57.Width = 86;
            ultraGridColumn58.CellActivation = Activation.NoEdit;
            ultraGridColumn58.Header.Caption = "Ngày KT";
            ultraGridColumn58.Header.VisiblePosition = 2;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn58.Width = 80;
            ultraGridColumn59.Header.VisiblePosition = 3;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.Header.VisiblePosition = 4;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn61.Header.VisiblePosition = 5;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn62.Header.VisiblePosition = 6;
            ultraGridColumn62.Hidden = true;
            ultraGridColumn63.Header.VisiblePosition = 7;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.Header.VisiblePosition = 8;
            ultraGridColumn64.Hidden = true;
            ultraGridColumn65.Header.VisiblePosition = 9;
            ultraGridColumn65.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn50, ultraGridColumn57, ultraGridColumn58, ultraGridColumn59, ultraGridColumn60, ultraGridColumn61, ultraGridColumn62, ultraGridColumn63, ultraGridColumn64, ultraGridColumn65 });
            this.gr_ctu_xn.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_ctu_xn.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.gr_ctu_xn.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance44.BackColor = SystemColors.ActiveBorder;
            appearance44.BackColor2 = SystemColors.ControlDark;
            appearance44.BackGradientStyle = GradientStyle.Vertical;
            appearance44.BorderColor = SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.Appearance = appearance44;
            appearance45.ForeColor = SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance45;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance46.BackColor = SystemColors.ControlLightLight;
            appearance46.BackColor2 = SystemColors.Control;
            appearance46.BackGradientStyle = GradientStyle.Elliptical;
            appearance46.ForeColor = SystemColors.GrayText;
            this.gr_ctu_xn.DisplayLayout.GroupByBox.PromptAppearance = appearance46;
            this.gr_ctu_xn.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu_xn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance47.BackColor = SystemColors.Window;
            appearance47.ForeColor = SystemColors.ControlText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveCellAppearance = appearance47;
            appearance48.BackColor = SystemColors.Highlight;
            appearance48.ForeColor = SystemColors.HighlightText;
            this.gr_ctu_xn.DisplayLayout.Override.ActiveRowAppearance = appearance48;
            this.gr_ctu_xn.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.gr_ctu_xn.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance49.BackColor = SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.CardAreaAppearance = appearance49;
            appearance50.BorderColor = Color.Silver;
            appearance50.TextTrimming = TextTrimming.EllipsisCharacter;
            this.gr_ctu_xn.DisplayLayout.Override.CellAppearance = appearance50;
            this.gr_ctu_xn.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.gr_ctu_xn.DisplayLayout.Override.CellPadding = 0;
            appearance51.BackColor = SystemColors.Control;
            appearance51.BackColor2 = SystemColors.ControlDark;
            appearance51.BackGradientAlignment = GradientAlignment.Element;
            appearance51.BackGradientStyle = GradientStyle.Elliptical;
            appearance51.BorderColor = SystemColors.Window;
            this.gr_ctu_xn.DisplayLayout.Override.GroupByRowAppearance = appearance51;
            appearance52.TextHAlignAsString = "Left";
            this.gr_ctu_xn.DisplayLayout.Override.HeaderAppearance = appearance52;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.gr_ctu_xn.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance53.BackColor = SystemColors.Window;
            appearance53.BorderColor = Color.Silver;
            this.gr_ctu_xn.DisplayLayout.Override.RowAppearance = appearance53;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu_xn.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
            this.gr_ctu_xn.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            appearance54.BackColor = SystemColors.ControlLight;
            this.gr_ctu_xn.DisplayLayout.Override.TemplateAddRowAppearance = appearance54;
            this.gr_ctu_xn.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.gr_ctu_xn.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gr_ctu_xn.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.gr_ctu_xn.Font = new Font("Times New Roman", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.gr_ctu_xn.Location = new System.Drawing.Point(1233, 84);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(108, 477);
            this.gr_ctu_xn.TabIndex = 14;
            this.gr_ctu_xn.Text = "gr_bp";
            this.gr_ctu_xn.ClickCell += gr_ctu_xn_ClickCell;
            // 
            // ultraDataSource3
            // 
            ultraDataSource3.Band.Columns.AddRange(new object[] { ultraDataColumn31, ultraDataColumn32, ultraDataColumn33, ultraDataColumn34, ultraDataColumn35, ultraDataColumn36, ultraDataColumn37, ultraDataColumn38, ultraDataColumn39, ultraDataColumn40 });
            // 
            // ngay_ht
            // 
            appearance55.TextHAlignAsString = "Center";
            ngay_ht.Appearance = appearance55;
            ngay_ht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_ht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            ngay_ht.f_sht_tkhao = "";
            ngay_ht.f_tkhao = "";
            ngay_ht.InputMask = "{LOC}dd/mm/yyyy";
            ngay_ht.kieu_date = false;
            ngay_ht.ktra = false;
            ngay_ht.Location = new System.Drawing.Point(62, 5);
            ngay_ht.Name = "ngay_ht";
            ngay_ht.PromptChar = ' ';
            ngay_ht.Size = new System.Drawing.Size(89, 23);
            ngay_ht.TabIndex = 1;
            ngay_ht.ten = "";
            ngay_ht.Text = "16/10/2023";
            ngay_ht.TextChanged += ngay_ht_TextChanged;
            ngay_ht.Leave += ngay_ht_Leave;
            // 
            // btnchon
            // 
            appearance56.Image = resources.GetObject("appearance24.Image");
            btnchon.Appearance = appearance56;
            btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            btnchon.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            appearance57.Image = resources.GetObject("appearance25.Image");
            btnchon.HotTrackAppearance = appearance57;
            btnchon.ImageSize = new System.Drawing.Size(14, 12);
            btnchon.Location = new System.Drawing.Point(1136, 562);
            btnchon.Margin = new Padding(0);
            btnchon.Name = "btnchon";
            btnchon.ShowOutline = false;
            btnchon.Size = new System.Drawing.Size(21, 25);
            btnchon.TabIndex = 18;
            btnchon.Click += btnchon_Click;
            // 
            // btn_bo
            // 
            appearance58.BackColor = SystemColors.ButtonFace;
            appearance58.Image = resources.GetObject("appearance23.Image");
            btn_bo.Appearance = appearance58;
            btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            btn_bo.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            appearance59.Image = resources.GetObject("appearance22.Image");
            btn_bo.HotTrackAppearance = appearance59;
            btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            btn_bo.Location = new System.Drawing.Point(1160, 562);
            btn_bo.Margin = new Padding(0);
            btn_bo.Name = "btn_bo";
            btn_bo.ShowOutline = false;
            btn_bo.Size = new System.Drawing.Size(20, 25);
            btn_bo.TabIndex = 19;
            btn_bo.Click += btn_bo_Click;
            // 
            // so_hieu
            // 
            so_hieu.CharacterCasing = CharacterCasing.Upper;
            so_hieu.Font = new Font("Times New Roman", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            so_hieu.Location = new System.Drawing.Point(301, 32);
            so_hieu.Name = "so_hieu";
            so_hieu.Size = new System.Drawing.Size(107, 23);
            so_hieu.TabIndex = 11;
            so_hieu.TextChanged += so_hieu_TextChanged;
            so_hieu.KeyDown += so_hieu_KeyDown;
            so_hieu.Leave += so_hieu_Leave;
            // 
            // ultraLabel3
            // 
            ultraLabel3.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel3.Location = new System.Drawing.Point(237, 8);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new System.Drawing.Size(75, 25);
            ultraLabel3.TabIndex = 189;
            ultraLabel3.Text = "Tuyến phát";
            // 
            // ultraLabel7
            // 
            ultraLabel7.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel7.Location = new System.Drawing.Point(244, 36);
            ultraLabel7.Name = "ultraLabel7";
            ultraLabel7.Size = new System.Drawing.Size(59, 25);
            ultraLabel7.TabIndex = 190;
            ultraLabel7.Text = "Bill tồn";
            // 
            // ten_ctu
            // 
            ten_ctu.f_sht_tkhao = "";
            ten_ctu.f_tkhao = "";
            ten_ctu.ktc = "C";
            ten_ctu.Location = new System.Drawing.Point(464, 5);
            ten_ctu.Name = "ten_ctu";
            ten_ctu.Size = new System.Drawing.Size(100, 24);
            ten_ctu.TabIndex = 4;
            ten_ctu.Leave += ten_ctu_Leave;
            // 
            // btn_ton
            // 
            btn_ton.Location = new System.Drawing.Point(158, 31);
            btn_ton.Name = "btn_ton";
            btn_ton.Size = new System.Drawing.Size(75, 25);
            btn_ton.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_ton.TabIndex = 191;
            btn_ton.Text = "Lấy bill tồn";
            btn_ton.Visible = false;
            btn_ton.Click += btn_ton_Click;
            // 
            // chk_lactuyen
            // 
            chk_lactuyen.AutoSize = true;
            chk_lactuyen.Location = new System.Drawing.Point(13, 34);
            chk_lactuyen.Name = "chk_lactuyen";
            chk_lactuyen.Size = new System.Drawing.Size(109, 20);
            chk_lactuyen.TabIndex = 192;
            chk_lactuyen.Text = "Tìm lạc tuyến";
            chk_lactuyen.UseVisualStyleBackColor = true;
            // 
            // ultraLabel2
            // 
            ultraLabel2.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel2.Location = new System.Drawing.Point(156, 6);
            ultraLabel2.Name = "ultraLabel2";
            ultraLabel2.Size = new System.Drawing.Size(29, 25);
            ultraLabel2.TabIndex = 193;
            ultraLabel2.Text = "Giờ";
            // 
            // gio
            // 
            gio.f_sht_tkhao = "";
            gio.f_tkhao = "";
            gio.ktc = "C";
            gio.Location = new System.Drawing.Point(179, 4);
            gio.Name = "gio";
            gio.Size = new System.Drawing.Size(48, 24);
            gio.TabIndex = 2;
            // 
            // ultraLabel4
            // 
            ultraLabel4.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel4.Location = new System.Drawing.Point(567, 8);
            ultraLabel4.Name = "ultraLabel4";
            ultraLabel4.Size = new System.Drawing.Size(99, 25);
            ultraLabel4.TabIndex = 195;
            ultraLabel4.Text = "Mã BKE";
            ultraLabel4.Visible = false;
            // 
            // so_id_ctu
            // 
            appearance60.ForeColor = Color.MediumBlue;
            appearance60.TextHAlignAsString = "Center";
            so_id_ctu.Appearance = appearance60;
            so_id_ctu.CharacterCasing = CharacterCasing.Upper;
            so_id_ctu.f_sht_tkhao = "";
            so_id_ctu.f_tkhao = "";
            so_id_ctu.gchu = "";
            so_id_ctu.kt_loc = "/:";
            so_id_ctu.ktra = "";
            so_id_ctu.lke = "";
            so_id_ctu.Location = new System.Drawing.Point(615, 6);
            so_id_ctu.Name = "so_id_ctu";
            so_id_ctu.ReadOnly = true;
            so_id_ctu.Size = new System.Drawing.Size(69, 24);
            so_id_ctu.TabIndex = 5;
            so_id_ctu.ten = "";
            so_id_ctu.Visible = false;
            // 
            // btn_excel
            // 
            btn_excel.Location = new System.Drawing.Point(550, 570);
            btn_excel.Name = "btn_excel";
            btn_excel.Size = new System.Drawing.Size(79, 25);
            btn_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_excel.TabIndex = 14;
            btn_excel.Text = "Excel";
            btn_excel.Click += btn_excel_Click;
            // 
            // ngay_dk_den
            // 
            appearance61.TextHAlignAsString = "Center";
            ngay_dk_den.Appearance = appearance61;
            ngay_dk_den.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ngay_dk_den.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            ngay_dk_den.f_sht_tkhao = "";
            ngay_dk_den.f_tkhao = "";
            ngay_dk_den.InputMask = "{LOC}dd/mm/yyyy";
            ngay_dk_den.kieu_date = false;
            ngay_dk_den.ktra = false;
            ngay_dk_den.Location = new System.Drawing.Point(751, 7);
            ngay_dk_den.Name = "ngay_dk_den";
            ngay_dk_den.PromptChar = ' ';
            ngay_dk_den.Size = new System.Drawing.Size(68, 23);
            ngay_dk_den.TabIndex = 6;
            ngay_dk_den.ten = "";
            ngay_dk_den.Text = "16/10/2023";
            ngay_dk_den.Visible = false;
            // 
            // ultraLabel6
            // 
            ultraLabel6.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel6.Location = new System.Drawing.Point(686, 8);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(68, 25);
            ultraLabel6.TabIndex = 199;
            ultraLabel6.Text = "Dự kiến đến";
            ultraLabel6.Visible = false;
            // 
            // dr_mau
            // 
            dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            dr_mau.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            valueListItem1.CheckState = CheckState.Checked;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Bản kê";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Bản kê người nhận, COD";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Bản kê quận/huyện";
            dr_mau.Items.AddRange(new ValueListItem[] { valueListItem1, valueListItem2, valueListItem3 });
            dr_mau.kieu = null;
            dr_mau.Location = new System.Drawing.Point(82, 570);
            dr_mau.Name = "dr_mau";
            dr_mau.Size = new System.Drawing.Size(233, 29);
            dr_mau.TabIndex = 200;
            dr_mau.ten = "";
            dr_mau.Visible = false;
            // 
            // lbl_mau
            // 
            lbl_mau.Location = new System.Drawing.Point(33, 601);
            lbl_mau.Name = "lbl_mau";
            lbl_mau.Size = new System.Drawing.Size(43, 23);
            lbl_mau.TabIndex = 201;
            lbl_mau.Text = "Mẫu";
            lbl_mau.Visible = false;
            // 
            // chk_tn
            // 
            chk_tn.AutoSize = true;
            chk_tn.Checked = true;
            chk_tn.CheckState = CheckState.Checked;
            chk_tn.Location = new System.Drawing.Point(107, 34);
            chk_tn.Name = "chk_tn";
            chk_tn.Size = new System.Drawing.Size(70, 20);
            chk_tn.TabIndex = 203;
            chk_tn.Text = "Nội địa";
            chk_tn.UseVisualStyleBackColor = true;
            chk_tn.Visible = false;
            chk_tn.CheckedChanged += chk_tn_CheckedChanged;
            // 
            // dr_den
            // 
            appearance62.BackColor = SystemColors.Window;
            appearance62.BorderColor = SystemColors.InactiveCaption;
            dr_den.DisplayLayout.Appearance = appearance62;
            dr_den.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            dr_den.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance63.BackColor = SystemColors.ActiveBorder;
            appearance63.BackColor2 = SystemColors.ControlDark;
            appearance63.BackGradientStyle = GradientStyle.Vertical;
            appearance63.BorderColor = SystemColors.Window;
            dr_den.DisplayLayout.GroupByBox.Appearance = appearance63;
            appearance64.ForeColor = SystemColors.GrayText;
            dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance64;
            dr_den.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance65.BackColor = SystemColors.ControlLightLight;
            appearance65.BackColor2 = SystemColors.Control;
            appearance65.BackGradientStyle = GradientStyle.Elliptical;
            appearance65.ForeColor = SystemColors.GrayText;
            dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance65;
            dr_den.DisplayLayout.MaxColScrollRegions = 1;
            dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance66.BackColor = SystemColors.Window;
            appearance66.ForeColor = SystemColors.ControlText;
            dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance66;
            appearance67.BackColor = SystemColors.Highlight;
            appearance67.ForeColor = SystemColors.HighlightText;
            dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance67;
            dr_den.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            dr_den.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance68.BackColor = SystemColors.Window;
            dr_den.DisplayLayout.Override.CardAreaAppearance = appearance68;
            appearance69.BorderColor = Color.Silver;
            appearance69.TextTrimming = TextTrimming.EllipsisCharacter;
            dr_den.DisplayLayout.Override.CellAppearance = appearance69;
            dr_den.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance70.BackColor = SystemColors.Control;
            appearance70.BackColor2 = SystemColors.ControlDark;
            appearance70.BackGradientAlignment = GradientAlignment.Element;
            appearance70.BackGradientStyle = GradientStyle.Elliptical;
            appearance70.BorderColor = SystemColors.Window;
            dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance70;
            appearance71.TextHAlignAsString = "Left";
            dr_den.DisplayLayout.Override.HeaderAppearance = appearance71;
            dr_den.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            dr_den.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance72.BackColor = SystemColors.Window;
            appearance72.BorderColor = Color.Silver;
            dr_den.DisplayLayout.Override.RowAppearance = appearance72;
            dr_den.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance73.BackColor = SystemColors.ControlLight;
            dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance73;
            dr_den.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            dr_den.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            dr_den.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            dr_den.DisplayMember = "ma";
            dr_den.Location = new System.Drawing.Point(854, 692);
            dr_den.Name = "dr_den";
            dr_den.Size = new System.Drawing.Size(16, 32);
            dr_den.TabIndex = 204;
            dr_den.ValueMember = "ma";
            dr_den.Visible = false;
            // 
            // ultraDataSource4
            // 
            ultraDataSource4.Band.Columns.AddRange(new object[] { ultraDataColumn41, ultraDataColumn42 });
            // 
            // btn_nh_excel
            // 
            btn_nh_excel.Location = new System.Drawing.Point(637, 570);
            btn_nh_excel.Name = "btn_nh_excel";
            btn_nh_excel.Size = new System.Drawing.Size(118, 25);
            btn_nh_excel.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            btn_nh_excel.TabIndex = 15;
            btn_nh_excel.Text = "Nhập từ Excel";
            btn_nh_excel.Click += btn_nh_excel_Click;
            // 
            // ma_dtac
            // 
            ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ma_dtac.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            appearance74.BackColor = SystemColors.Window;
            appearance74.BorderColor = SystemColors.InactiveCaption;
            ma_dtac.DisplayLayout.Appearance = appearance74;
            ma_dtac.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            ma_dtac.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance75.BackColor = SystemColors.ActiveBorder;
            appearance75.BackColor2 = SystemColors.ControlDark;
            appearance75.BackGradientStyle = GradientStyle.Vertical;
            appearance75.BorderColor = SystemColors.Window;
            ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance75;
            appearance76.ForeColor = SystemColors.GrayText;
            ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance76;
            ma_dtac.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance77.BackColor = SystemColors.ControlLightLight;
            appearance77.BackColor2 = SystemColors.Control;
            appearance77.BackGradientStyle = GradientStyle.Elliptical;
            appearance77.ForeColor = SystemColors.GrayText;
            ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance77;
            ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = SystemColors.Window;
            appearance78.ForeColor = SystemColors.ControlText;
            ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance79.BackColor = SystemColors.Highlight;
            appearance79.ForeColor = SystemColors.HighlightText;
            ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance79;
            ma_dtac.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            ma_dtac.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance80.BackColor = SystemColors.Window;
            ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance80;
            appearance81.BorderColor = Color.Silver;
            appearance81.TextTrimming = TextTrimming.EllipsisCharacter;
            ma_dtac.DisplayLayout.Override.CellAppearance = appearance81;
            ma_dtac.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance82.BackColor = SystemColors.Control;
            appearance82.BackColor2 = SystemColors.ControlDark;
            appearance82.BackGradientAlignment = GradientAlignment.Element;
            appearance82.BackGradientStyle = GradientStyle.Elliptical;
            appearance82.BorderColor = SystemColors.Window;
            ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance82;
            appearance83.TextHAlignAsString = "Left";
            ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance83;
            ma_dtac.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            ma_dtac.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance84.BackColor = SystemColors.Window;
            appearance84.BorderColor = Color.Silver;
            ma_dtac.DisplayLayout.Override.RowAppearance = appearance84;
            ma_dtac.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance85.BackColor = SystemColors.ControlLight;
            ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance85;
            ma_dtac.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            ma_dtac.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            ma_dtac.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            ma_dtac.kieu = null;
            ma_dtac.Location = new System.Drawing.Point(301, 5);
            ma_dtac.Name = "ma_dtac";
            ma_dtac.Size = new System.Drawing.Size(107, 25);
            ma_dtac.TabIndex = 3;
            ma_dtac.ten = "";
            ma_dtac.ValueChanged += ma_dtac_ValueChanged;
            ma_dtac.Leave += ma_dtac_Leave;
            // 
            // kluong_bke
            // 
            appearance86.TextHAlignAsString = "Right";
            kluong_bke.Appearance = appearance86;
            kluong_bke.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            kluong_bke.gchu = "";
            kluong_bke.Location = new System.Drawing.Point(931, 5);
            kluong_bke.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            kluong_bke.MaskInput = "{LOC}nnn,nnn,nnn";
            kluong_bke.Name = "kluong_bke";
            kluong_bke.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            kluong_bke.PromptChar = ' ';
            kluong_bke.Size = new System.Drawing.Size(53, 29);
            kluong_bke.so_nguyen = 9;
            kluong_bke.TabIndex = 7;
            kluong_bke.Visible = false;
            // 
            // ultraLabel8
            // 
            ultraLabel8.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ultraLabel8.Location = new System.Drawing.Point(882, 9);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(78, 25);
            ultraLabel8.TabIndex = 207;
            ultraLabel8.Text = "K.L BK";
            ultraLabel8.Visible = false;
            ultraLabel8.Click += ultraLabel8_Click;
            // 
            // kluong_phat
            // 
            appearance87.FontData.UnderlineAsString = "True";
            kluong_phat.Appearance = appearance87;
            kluong_phat.Checked = true;
            kluong_phat.CheckState = CheckState.Checked;
            kluong_phat.Location = new System.Drawing.Point(697, 65);
            kluong_phat.Name = "kluong_phat";
            kluong_phat.Size = new System.Drawing.Size(35, 19);
            kluong_phat.TabIndex = 208;
            kluong_phat.Text = "2";
            kluong_phat.CheckedChanged += kluong_phat_CheckedChanged;
            // 
            // tinh
            // 
            appearance88.FontData.UnderlineAsString = "True";
            tinh.Appearance = appearance88;
            tinh.Location = new System.Drawing.Point(282, 65);
            tinh.Name = "tinh";
            tinh.Size = new System.Drawing.Size(35, 19);
            tinh.TabIndex = 209;
            tinh.Text = "1";
            tinh.Visible = false;
            tinh.CheckedChanged += tinh_CheckedChanged;
            // 
            // huyen
            // 
            appearance89.FontData.UnderlineAsString = "True";
            huyen.Appearance = appearance89;
            huyen.Location = new System.Drawing.Point(310, 65);
            huyen.Name = "huyen";
            huyen.Size = new System.Drawing.Size(35, 19);
            huyen.TabIndex = 210;
            huyen.Text = "2";
            huyen.Visible = false;
            huyen.CheckedChanged += huyen_CheckedChanged;
            // 
            // cod
            // 
            appearance90.FontData.UnderlineAsString = "True";
            cod.Appearance = appearance90;
            cod.Checked = true;
            cod.CheckState = CheckState.Checked;
            cod.Location = new System.Drawing.Point(552, 67);
            cod.Name = "cod";
            cod.Size = new System.Drawing.Size(35, 19);
            cod.TabIndex = 211;
            cod.Text = "1";
            cod.CheckedChanged += cod_CheckedChanged;
            // 
            // ghi_chu
            // 
            appearance91.FontData.UnderlineAsString = "True";
            ghi_chu.Appearance = appearance91;
            ghi_chu.Checked = true;
            ghi_chu.CheckState = CheckState.Checked;
            ghi_chu.Location = new System.Drawing.Point(1035, 65);
            ghi_chu.Name = "ghi_chu";
            ghi_chu.Size = new System.Drawing.Size(35, 19);
            ghi_chu.TabIndex = 212;
            ghi_chu.Text = "4";
            ghi_chu.CheckedChanged += ghi_chu_CheckedChanged;
            // 
            // cuoc_phat
            // 
            appearance92.FontData.UnderlineAsString = "True";
            cuoc_phat.Appearance = appearance92;
            cuoc_phat.Location = new System.Drawing.Point(392, 65);
            cuoc_phat.Name = "cuoc_phat";
            cuoc_phat.Size = new System.Drawing.Size(35, 19);
            cuoc_phat.TabIndex = 213;
            cuoc_phat.Text = "7";
            cuoc_phat.Visible = false;
            cuoc_phat.CheckedChanged += cuoc_phat_CheckedChanged;
            // 
            // dv_bs
            // 
            appearance93.FontData.UnderlineAsString = "True";
            dv_bs.Appearance = appearance93;
            dv_bs.Checked = true;
            dv_bs.CheckState = CheckState.Checked;
            dv_bs.Location = new System.Drawing.Point(848, 69);
            dv_bs.Name = "dv_bs";
            dv_bs.Size = new System.Drawing.Size(35, 19);
            dv_bs.TabIndex = 214;
            dv_bs.Text = "3";
            dv_bs.CheckedChanged += dv_bs_CheckedChanged;
            // 
            // cuoc_bs
            // 
            appearance94.FontData.UnderlineAsString = "True";
            cuoc_bs.Appearance = appearance94;
            cuoc_bs.Location = new System.Drawing.Point(351, 65);
            cuoc_bs.Name = "cuoc_bs";
            cuoc_bs.TabStop = false;
            cuoc_bs.Size = new System.Drawing.Size(35, 19);
            cuoc_bs.TabIndex = 215;
            cuoc_bs.Text = "8";
            cuoc_bs.Visible = false;
            cuoc_bs.CheckedChanged += cuoc_bs_CheckedChanged;
            // 
            // loai_bp_phat
            // 
            appearance95.FontData.UnderlineAsString = "True";
            loai_bp_phat.Appearance = appearance95;
            loai_bp_phat.Location = new System.Drawing.Point(422, 65);
            loai_bp_phat.Name = "loai_bp_phat";
            loai_bp_phat.Size = new System.Drawing.Size(35, 19);
            loai_bp_phat.TabIndex = 216;
            loai_bp_phat.Text = "5";
            loai_bp_phat.Visible = false;
            loai_bp_phat.CheckedChanged += loai_bp_phat_CheckedChanged;
            // 
            // ten_huyen
            // 
            ten_huyen.Font = new Font("Times New Roman", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            ten_huyen.Location = new System.Drawing.Point(446, 22);
            ten_huyen.Name = "ten_huyen";
            ten_huyen.Size = new System.Drawing.Size(879, 30);
            ten_huyen.TabIndex = 217;
            ten_huyen.Text = "bưu phẩm:";
            ten_huyen.Visible = false;
            ten_huyen.Click += ten_huyen_Click;
            // 
            // bill_dtac
            // 
            appearance96.FontData.UnderlineAsString = "True";
            bill_dtac.Appearance = appearance96;
            bill_dtac.Location = new System.Drawing.Point(446, 65);
            bill_dtac.Name = "bill_dtac";
            bill_dtac.Size = new System.Drawing.Size(35, 19);
            bill_dtac.TabIndex = 218;
            bill_dtac.Text = "10";
            bill_dtac.Visible = false;
            bill_dtac.CheckedChanged += bill_dtac_CheckedChanged;
            // 
            // dchi
            // 
            appearance97.FontData.UnderlineAsString = "True";
            dchi.Appearance = appearance97;
            dchi.Location = new System.Drawing.Point(514, 65);
            dchi.Name = "dchi";
            dchi.Size = new System.Drawing.Size(35, 19);
            dchi.TabIndex = 219;
            dchi.Text = "11";
            dchi.Visible = false;
            dchi.CheckedChanged += dchi_CheckedChanged;
            // 
            // ma_kh
            // 
            appearance98.FontData.UnderlineAsString = "True";
            ma_kh.Appearance = appearance98;
            ma_kh.Checked = true;
            ma_kh.CheckState = CheckState.Checked;
            ma_kh.Location = new System.Drawing.Point(239, 65);
            ma_kh.Name = "ma_kh";
            ma_kh.Size = new System.Drawing.Size(35, 19);
            ma_kh.TabIndex = 220;
            ma_kh.Text = "0";
            ma_kh.CheckedChanged += ma_kh_CheckedChanged;
            // 
            // dR_nhapW1
            // 
            dR_nhapW1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            dR_nhapW1.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
            appearance99.BackColor = SystemColors.Window;
            appearance99.BorderColor = SystemColors.InactiveCaption;
            dR_nhapW1.DisplayLayout.Appearance = appearance99;
            dR_nhapW1.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            dR_nhapW1.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance100.BackColor = SystemColors.ActiveBorder;
            appearance100.BackColor2 = SystemColors.ControlDark;
            appearance100.BackGradientStyle = GradientStyle.Vertical;
            appearance100.BorderColor = SystemColors.Window;
            dR_nhapW1.DisplayLayout.GroupByBox.Appearance = appearance100;
            appearance101.ForeColor = SystemColors.GrayText;
            dR_nhapW1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance101;
            dR_nhapW1.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance102.BackColor = SystemColors.ControlLightLight;
            appearance102.BackColor2 = SystemColors.Control;
            appearance102.BackGradientStyle = GradientStyle.Elliptical;
            appearance102.ForeColor = SystemColors.GrayText;
            dR_nhapW1.DisplayLayout.GroupByBox.PromptAppearance = appearance102;
            dR_nhapW1.DisplayLayout.MaxColScrollRegions = 1;
            dR_nhapW1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance103.BackColor = SystemColors.Window;
            appearance103.ForeColor = SystemColors.ControlText;
            dR_nhapW1.DisplayLayout.Override.ActiveCellAppearance = appearance103;
            appearance104.BackColor = SystemColors.Highlight;
            appearance104.ForeColor = SystemColors.HighlightText;
            dR_nhapW1.DisplayLayout.Override.ActiveRowAppearance = appearance104;
            dR_nhapW1.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            dR_nhapW1.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance105.BackColor = SystemColors.Window;
            dR_nhapW1.DisplayLayout.Override.CardAreaAppearance = appearance105;
            appearance106.BorderColor = Color.Silver;
            appearance106.TextTrimming = TextTrimming.EllipsisCharacter;
            dR_nhapW1.DisplayLayout.Override.CellAppearance = appearance106;
            dR_nhapW1.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            dR_nhapW1.DisplayLayout.Override.CellPadding = 0;
            appearance107.BackColor = SystemColors.Control;
            appearance107.BackColor2 = SystemColors.ControlDark;
            appearance107.BackGradientAlignment = GradientAlignment.Element;
            appearance107.BackGradientStyle = GradientStyle.Elliptical;
            appearance107.BorderColor = SystemColors.Window;
            dR_nhapW1.DisplayLayout.Override.GroupByRowAppearance = appearance107;
            appearance108.TextHAlignAsString = "Left";
            dR_nhapW1.DisplayLayout.Override.HeaderAppearance = appearance108;
            dR_nhapW1.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            dR_nhapW1.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance109.BackColor = SystemColors.Window;
            appearance109.BorderColor = Color.Silver;
            dR_nhapW1.DisplayLayout.Override.RowAppearance = appearance109;
            dR_nhapW1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance110.BackColor = SystemColors.ControlLight;
            dR_nhapW1.DisplayLayout.Override.TemplateAddRowAppearance = appearance110;
            dR_nhapW1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            dR_nhapW1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            dR_nhapW1.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            dR_nhapW1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            dR_nhapW1.kieu = null;
            dR_nhapW1.Location = new System.Drawing.Point(885, 570);
            dR_nhapW1.Name = "dR_nhapW1";
            dR_nhapW1.Size = new System.Drawing.Size(105, 25);
            dR_nhapW1.TabIndex = 17;
            dR_nhapW1.ten = "";
            dR_nhapW1.Visible = false;
            // 
            // tong
            // 
            appearance111.FontData.UnderlineAsString = "True";
            tong.Appearance = appearance111;
            tong.Location = new System.Drawing.Point(487, 65);
            tong.Name = "tong";
            tong.TabStop = false;
            tong.Size = new System.Drawing.Size(35, 19);
            tong.TabIndex = 222;
            tong.Text = "9";
            tong.Visible = false;
            tong.CheckedChanged += tong_CheckedChanged;
            // 
            // knoi
            // 
            knoi.DisplayMember = "ten";
            knoi.FormattingEnabled = true;
            knoi.Location = new System.Drawing.Point(1136, 6);
            knoi.Name = "knoi";
            knoi.Size = new System.Drawing.Size(79, 24);
            knoi.TabIndex = 9;
            knoi.ValueMember = "ma";
            knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            lbl_knoi.Font = new Font("Times New Roman", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl_knoi.Location = new System.Drawing.Point(1086, 9);
            lbl_knoi.Name = "lbl_knoi";
            lbl_knoi.Size = new System.Drawing.Size(59, 21);
            lbl_knoi.TabIndex = 225;
            lbl_knoi.Text = "Kết nối";
            lbl_knoi.Visible = false;
            // 
            // phi_kn
            // 
            appearance112.TextHAlignAsString = "Right";
            phi_kn.Appearance = appearance112;
            phi_kn.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            phi_kn.gchu = "";
            phi_kn.Location = new System.Drawing.Point(1265, 3);
            phi_kn.MaskInput = "{LOC}n,nnn,nnn,nnn";
            phi_kn.Name = "phi_kn";
            phi_kn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            phi_kn.PromptChar = ' ';
            phi_kn.Size = new System.Drawing.Size(76, 29);
            phi_kn.so_nguyen = 10;
            phi_kn.TabIndex = 10;
            phi_kn.Visible = false;
            // 
            // lbl_phi_kn
            // 
            lbl_phi_kn.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            lbl_phi_kn.Location = new System.Drawing.Point(1218, 7);
            lbl_phi_kn.Name = "lbl_phi_kn";
            lbl_phi_kn.Size = new System.Drawing.Size(50, 25);
            lbl_phi_kn.TabIndex = 227;
            lbl_phi_kn.Text = "Phí KN";
            lbl_phi_kn.Visible = false;
            // 
            // chk_vat
            // 
            appearance113.FontData.UnderlineAsString = "True";
            chk_vat.Appearance = appearance113;
            chk_vat.Checked = true;
            chk_vat.CheckState = CheckState.Checked;
            chk_vat.Location = new System.Drawing.Point(830, 8);
            chk_vat.Name = "chk_vat";
            chk_vat.Size = new System.Drawing.Size(53, 19);
            chk_vat.TabIndex = 228;
            chk_vat.Text = "VAT";
            chk_vat.Visible = false;
            // 
            // ultraButton1
            // 
            ultraButton1.Location = new System.Drawing.Point(460, 570);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Size = new System.Drawing.Size(79, 25);
            ultraButton1.StyleLibraryName = "if(@so_id_ctu = 0)\r\nbegin\r\nexec PHT_ID_CPN_MOI @ma_dvi, @so_id_ctu out\r\nend";
            ultraButton1.TabIndex = 229;
            ultraButton1.Text = "In";
            ultraButton1.Click += ultraButton1_Click_1;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 300000;
            timer1.Tick += timer1_Tick;
            // 
            // bke_di_raldavex
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(1342, 608);
            Controls.Add(ultraButton1);
            Controls.Add(chk_vat);
            Controls.Add(phi_kn);
            Controls.Add(knoi);
            Controls.Add(ten_huyen);
            Controls.Add(lbl_knoi);
            Controls.Add(dr_dchi_ct);
            Controls.Add(tong);
            Controls.Add(dv_bs);
            Controls.Add(dR_nhapW1);
            Controls.Add(ma_kh);
            Controls.Add(dchi);
            Controls.Add(bill_dtac);
            Controls.Add(loai_bp_phat);
            Controls.Add(cuoc_bs);
            Controls.Add(cuoc_phat);
            Controls.Add(ghi_chu);
            Controls.Add(cod);
            Controls.Add(huyen);
            Controls.Add(tinh);
            Controls.Add(kluong_phat);
            Controls.Add(kluong_bke);
            Controls.Add(ultraLabel8);
            Controls.Add(so_hieu);
            Controls.Add(ma_dtac);
            Controls.Add(btn_nh_excel);
            Controls.Add(dr_kh);
            Controls.Add(dr_den);
            Controls.Add(chk_tn);
            Controls.Add(dr_mau);
            Controls.Add(lbl_mau);
            Controls.Add(ngay_dk_den);
            Controls.Add(ultraLabel6);
            Controls.Add(btn_excel);
            Controls.Add(so_id_ctu);
            Controls.Add(ultraLabel4);
            Controls.Add(gio);
            Controls.Add(ultraLabel2);
            Controls.Add(chk_lactuyen);
            Controls.Add(btn_ton);
            Controls.Add(gr_lke);
            Controls.Add(ultraLabel7);
            Controls.Add(ultraLabel3);
            Controls.Add(btn_bo);
            Controls.Add(btnchon);
            Controls.Add(ngay_ht);
            Controls.Add(ten_ctu);
            Controls.Add(gr_ctu_xn);
            Controls.Add(tui_so);
            Controls.Add(ultraLabel5);
            Controls.Add(ultraButton3);
            Controls.Add(btn_moi);
            Controls.Add(lbl_ct);
            Controls.Add(ultraLabel1);
            Controls.Add(gr_ctu);
            Controls.Add(btn_xn);
            Controls.Add(lbl_phi_kn);
            DoubleBuffered = true;
            Font = new Font("Times New Roman", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "bke_di_raldavex";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Lập bảng kê đi";
            Load += nhan_bke_Load;
            ((System.ComponentModel.ISupportInitialize)dr_kh).EndInit();
            ((System.ComponentModel.ISupportInitialize)dr_dchi_ct).EndInit();
            ((System.ComponentModel.ISupportInitialize)gr_lke).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gr_ctu).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource2).EndInit();
            ((System.ComponentModel.ISupportInitialize)tui_so).EndInit();
            ((System.ComponentModel.ISupportInitialize)gr_ctu_xn).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource3).EndInit();
            ((System.ComponentModel.ISupportInitialize)ten_ctu).EndInit();
            ((System.ComponentModel.ISupportInitialize)gio).EndInit();
            ((System.ComponentModel.ISupportInitialize)so_id_ctu).EndInit();
            ((System.ComponentModel.ISupportInitialize)dr_mau).EndInit();
            ((System.ComponentModel.ISupportInitialize)dr_den).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource4).EndInit();
            ((System.ComponentModel.ISupportInitialize)ma_dtac).EndInit();
            ((System.ComponentModel.ISupportInitialize)kluong_bke).EndInit();
            ((System.ComponentModel.ISupportInitialize)kluong_phat).EndInit();
            ((System.ComponentModel.ISupportInitialize)tinh).EndInit();
            ((System.ComponentModel.ISupportInitialize)huyen).EndInit();
            ((System.ComponentModel.ISupportInitialize)cod).EndInit();
            ((System.ComponentModel.ISupportInitialize)ghi_chu).EndInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_phat).EndInit();
            ((System.ComponentModel.ISupportInitialize)dv_bs).EndInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_bs).EndInit();
            ((System.ComponentModel.ISupportInitialize)loai_bp_phat).EndInit();
            ((System.ComponentModel.ISupportInitialize)bill_dtac).EndInit();
            ((System.ComponentModel.ISupportInitialize)dchi).EndInit();
            ((System.ComponentModel.ISupportInitialize)ma_kh).EndInit();
            ((System.ComponentModel.ISupportInitialize)dR_nhapW1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tong).EndInit();
            ((System.ComponentModel.ISupportInitialize)phi_kn).EndInit();
            ((System.ComponentModel.ISupportInitialize)chk_vat).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
