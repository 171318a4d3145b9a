/*
 * Lays out a report-viewing form: InitializeComponent creates date-range boxes, fixed-choice
 * dropdowns, lookup combos, checkboxes, buttons and a result grid, then sets their positions and
 * styles. It hooks their Click, Leave, CheckedChanged, ValueChanged and TextChanged events to
 * handlers of the same form. Many filter controls start hidden and stay out of view until
 * something sets Visible. The form's Load event goes to xem_bao_cao_Load, wired at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Cthuvien;
using System.ComponentModel;
using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// Holds nine columns whose keys match the nine columns of gr_xem's band, plus one empty
        /// row added at design time.
        /// </summary>
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.Misc.UltraLabel lbl7;
        private CheckBox chk_tg;
        private CheckBox chk_tt;
        private Infragistics.Win.Misc.UltraLabel lbl_mau;
        private Infragistics.Win.Misc.UltraButton btn_excel;
        private TextBox ret_tinh;
        private TextBox ret_ma_kh;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton tt_ct;
        private Infragistics.Win.Misc.UltraLabel lbl5;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private MaskedTextBox ngay_c;
        /// <summary>
        /// Both date boxes use the mask 00/00/0000 with ValidatingType DateTime, so their text is
        /// checked as a DateTime only once the digits form a valid date.
        /// </summary>
        private MaskedTextBox ngay_d;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private DR_nhapE gio;
        private DR_nhapE kvuc;
        private DR_nhapE dr_mau;
        private ma tui_so;
        private Infragistics.Win.Misc.UltraLabel lbl8;
        private DR_nhapE dich_vu;
        private Infragistics.Win.Misc.UltraLabel lbl9;
        private DR_nhapE loai_bp;
        private Infragistics.Win.Misc.UltraLabel lbl10;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private ma tinh;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        /// <summary>
        /// Accepts one of the codes in lke (K;C;D), starts at K, and shows the meaning of each code
        /// in a tooltip.
        /// </summary>
        private kieu loai_dt;
        private DR_nhapE giao_hang;
        private DR_nhapW ma_kh;
        private DR_nhapW ma_dtac;
        private Infragistics.Win.Misc.UltraLabel lbl11;
        private DR_nhapW ma_dt;
        private Label lbl13;
        private Infragistics.Win.Misc.UltraLabel lbl15;
        private DR_nhapW ma_cbo;
        private Infragistics.Win.Misc.UltraLabel lbl16;
        private ma noi_den;
        private Infragistics.Win.Misc.UltraLabel lbl17;
        private ma so_bke;
        private ma ma_nv;
        private Infragistics.Win.Misc.UltraLabel lbl18;
        private Infragistics.Win.Misc.UltraLabel lbl19;
        private Infragistics.Win.Misc.UltraLabel lbl20;
        private ma dvu;
        private CheckBox chk_khtong;
        private Infragistics.Win.Misc.UltraLabel lbl21;
        private DR_nhapE trang_thai;
        private Infragistics.Win.Misc.UltraLabel lbl22;
        private DR_nhapE l_bc;
        private CheckBox chk_kh_moi;
        private CheckBox chk_tct;
        private DR_nhapW tinh_den;
        private DR_nhapW ma_kh_moi;
        private Infragistics.Win.Misc.UltraLabel lbl23;
        private DR_nhapW dr_doitac;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_xem;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _xem_bao_cao_gridUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _xem_bao_cao_gridUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _xem_bao_cao_gridUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _xem_bao_cao_gridUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _xem_bao_cao_gridAutoHideControl;

        /// <summary>
        /// BeginInit and SuspendLayout run before any property is set, and EndInit and ResumeLayout
        /// run after the form's own settings, so each control takes its whole configuration as one
        /// batch.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuyen_thu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_f");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("K-Khách hàng;C-Cán bộ;D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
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
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuyen_thu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_f");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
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
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            lbl7 = new Infragistics.Win.Misc.UltraLabel();
            chk_tg = new CheckBox();
            chk_tt = new CheckBox();
            lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            btn_excel = new Infragistics.Win.Misc.UltraButton();
            ret_tinh = new TextBox();
            ret_ma_kh = new TextBox();
            ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            tt_ct = new Infragistics.Win.Misc.UltraButton();
            lbl5 = new Infragistics.Win.Misc.UltraLabel();
            lbl4 = new Infragistics.Win.Misc.UltraLabel();
            ngay_c = new MaskedTextBox();
            ngay_d = new MaskedTextBox();
            lbl3 = new Infragistics.Win.Misc.UltraLabel();
            lbl2 = new Infragistics.Win.Misc.UltraLabel();
            ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            lbl1 = new Infragistics.Win.Misc.UltraLabel();
            gio = new DR_nhapE();
            kvuc = new DR_nhapE();
            dr_mau = new DR_nhapE();
            tui_so = new ma();
            lbl8 = new Infragistics.Win.Misc.UltraLabel();
            dich_vu = new DR_nhapE();
            lbl9 = new Infragistics.Win.Misc.UltraLabel();
            loai_bp = new DR_nhapE();
            lbl10 = new Infragistics.Win.Misc.UltraLabel();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            tinh = new ma();
            ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            loai_dt = new kieu();
            giao_hang = new DR_nhapE();
            ma_kh = new DR_nhapW();
            ma_dtac = new DR_nhapW();
            lbl11 = new Infragistics.Win.Misc.UltraLabel();
            ma_dt = new DR_nhapW();
            lbl13 = new Label();
            lbl15 = new Infragistics.Win.Misc.UltraLabel();
            ma_cbo = new DR_nhapW();
            lbl16 = new Infragistics.Win.Misc.UltraLabel();
            noi_den = new ma();
            lbl17 = new Infragistics.Win.Misc.UltraLabel();
            so_bke = new ma();
            ma_nv = new ma();
            lbl18 = new Infragistics.Win.Misc.UltraLabel();
            lbl19 = new Infragistics.Win.Misc.UltraLabel();
            lbl20 = new Infragistics.Win.Misc.UltraLabel();
            dvu = new ma();
            chk_khtong = new CheckBox();
            lbl21 = new Infragistics.Win.Misc.UltraLabel();
            trang_thai = new DR_nhapE();
            lbl22 = new Infragistics.Win.Misc.UltraLabel();
            l_bc = new DR_nhapE();
            chk_kh_moi = new CheckBox();
            chk_tct = new CheckBox();
            tinh_den = new DR_nhapW();
            ma_kh_moi = new DR_nhapW();
            lbl23 = new Infragistics.Win.Misc.UltraLabel();
            dr_doitac = new DR_nhapW();
            gr_xem = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(components);
            _xem_bao_cao_gridUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _xem_bao_cao_gridUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _xem_bao_cao_gridUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _xem_bao_cao_gridUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _xem_bao_cao_gridAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            ((ISupportInitialize)ultraDataSource1).BeginInit();
            ((ISupportInitialize)gio).BeginInit();
            ((ISupportInitialize)kvuc).BeginInit();
            ((ISupportInitialize)dr_mau).BeginInit();
            ((ISupportInitialize)tui_so).BeginInit();
            ((ISupportInitialize)dich_vu).BeginInit();
            ((ISupportInitialize)loai_bp).BeginInit();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ((ISupportInitialize)tinh).BeginInit();
            ((ISupportInitialize)loai_dt).BeginInit();
            ((ISupportInitialize)giao_hang).BeginInit();
            ((ISupportInitialize)ma_kh).BeginInit();
            ((ISupportInitialize)ma_dtac).BeginInit();
            ((ISupportInitialize)ma_dt).BeginInit();
            ((ISupportInitialize)ma_cbo).BeginInit();
            ((ISupportInitialize)noi_den).BeginInit();
            ((ISupportInitialize)so_bke).BeginInit();
            ((ISupportInitialize)ma_nv).BeginInit();
            ((ISupportInitialize)dvu).BeginInit();
            ((ISupportInitialize)trang_thai).BeginInit();
            ((ISupportInitialize)l_bc).BeginInit();
            ((ISupportInitialize)tinh_den).BeginInit();
            ((ISupportInitialize)ma_kh_moi).BeginInit();
            ((ISupportInitialize)dr_doitac).BeginInit();
            ((ISupportInitialize)gr_xem).BeginInit();
            ((ISupportInitialize)ultraDockManager1).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            ultraDataSource1.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2, ultraDataColumn3, ultraDataColumn4, ultraDataColumn5, ultraDataColumn6, ultraDataColumn7, ultraDataColumn8, ultraDataColumn9 });
            ultraDataSource1.Rows.AddRange(new object[] { new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0]) });
            // 
            // lbl7
            // 
            lbl7.Location = new Point(8, 32);
            lbl7.Name = "lbl7";
            lbl7.Size = new Size(83, 23);
            lbl7.TabIndex = 152;
            lbl7.Text = "Giờ bay";
            lbl7.Visible = false;
            // 
            // chk_tg
            // 
            chk_tg.AutoSize = true;
            chk_tg.Location = new Point(734, 307);
            chk_tg.Name = "chk_tg";
            chk_tg.Size = new Size(92, 17);
            chk_tg.TabIndex = 11;
            chk_tg.Text = "Tỷ giá hiện tại";
            chk_tg.UseVisualStyleBackColor = true;
            chk_tg.Visible = false;
            // 
            // chk_tt
            // 
            chk_tt.AutoSize = true;
            chk_tt.Location = new Point(958, 46);
            chk_tt.Name = "chk_tt";
            chk_tt.Size = new Size(120, 17);
            chk_tt.TabIndex = 10;
            chk_tt.Text = "Bill chưa thanh toán";
            chk_tt.UseVisualStyleBackColor = true;
            chk_tt.Visible = false;
            chk_tt.CheckedChanged += new EventHandler(chk_tt_CheckedChanged);
            // 
            // lbl_mau
            // 
            lbl_mau.Location = new Point(593, 80);
            lbl_mau.Name = "lbl_mau";
            lbl_mau.Size = new Size(60, 23);
            lbl_mau.TabIndex = 150;
            lbl_mau.Text = "Mẫu";
            lbl_mau.Visible = false;
            // 
            // btn_excel
            // 
            btn_excel.Location = new Point(570, 114);
            btn_excel.Name = "btn_excel";
            btn_excel.Size = new Size(70, 23);
            btn_excel.TabIndex = 13;
            btn_excel.Text = "Excel";
            btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            btn_excel.Visible = false;
            btn_excel.Click += new EventHandler(btn_excel_Click);
            // 
            // ret_tinh
            // 
            ret_tinh.Location = new Point(458, 330);
            ret_tinh.Name = "ret_tinh";
            ret_tinh.Size = new Size(100, 20);
            ret_tinh.TabIndex = 147;
            ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            ret_ma_kh.Location = new Point(458, 356);
            ret_ma_kh.Name = "ret_ma_kh";
            ret_ma_kh.Size = new Size(100, 20);
            ret_ma_kh.TabIndex = 146;
            ret_ma_kh.Visible = false;
            ret_ma_kh.TextChanged += new EventHandler(ret_ma_kh_TextChanged);
            // 
            // ultraButton2
            // 
            ultraButton2.Location = new Point(12, 350);
            ultraButton2.Name = "ultraButton2";
            ultraButton2.Size = new Size(64, 23);
            ultraButton2.TabIndex = 78;
            ultraButton2.Text = "Lưu";
            ultraButton2.Visible = false;
            ultraButton2.Click += new EventHandler(ultraButton2_Click);
            // 
            // tt_ct
            // 
            tt_ct.Location = new Point(81, 350);
            tt_ct.Name = "tt_ct";
            tt_ct.Size = new Size(48, 23);
            tt_ct.TabIndex = 77;
            tt_ct.Text = "Thông tin";
            tt_ct.Visible = false;
            tt_ct.Click += new EventHandler(tt_ct_Click);
            // 
            // lbl5
            // 
            lbl5.Location = new Point(593, 48);
            lbl5.Name = "lbl5";
            lbl5.Size = new Size(83, 23);
            lbl5.TabIndex = 74;
            lbl5.Text = "Mã đối tác";
            // 
            // lbl4
            // 
            lbl4.Location = new Point(396, 49);
            lbl4.Name = "lbl4";
            lbl4.Size = new Size(39, 24);
            lbl4.TabIndex = 72;
            lbl4.Text = "Mã KH";
            // 
            // ngay_c
            // 
            ngay_c.Location = new Point(266, 46);
            ngay_c.Mask = "00/00/0000";
            ngay_c.Name = "ngay_c";
            ngay_c.Size = new Size(98, 20);
            ngay_c.TabIndex = 2;
            ngay_c.TextAlign = HorizontalAlignment.Center;
            ngay_c.ValidatingType = typeof(DateTime);
            // 
            // ngay_d
            // 
            ngay_d.Location = new Point(56, 46);
            ngay_d.Mask = "00/00/0000";
            ngay_d.Name = "ngay_d";
            ngay_d.Size = new Size(107, 20);
            ngay_d.TabIndex = 1;
            ngay_d.TextAlign = HorizontalAlignment.Center;
            ngay_d.ValidatingType = typeof(DateTime);
            // 
            // lbl3
            // 
            lbl3.Location = new Point(207, 46);
            lbl3.Name = "lbl3";
            lbl3.Size = new Size(72, 23);
            lbl3.TabIndex = 67;
            lbl3.Text = "Đến ngày";
            // 
            // lbl2
            // 
            lbl2.Location = new Point(9, 46);
            lbl2.Name = "lbl2";
            lbl2.Size = new Size(89, 23);
            lbl2.TabIndex = 65;
            lbl2.Text = "Từ ngày";
            // 
            // ultraButton1
            // 
            ultraButton1.Location = new Point(493, 114);
            ultraButton1.Name = "ultraButton1";
            ultraButton1.Size = new Size(70, 23);
            ultraButton1.TabIndex = 12;
            ultraButton1.Text = "Xem ";
            ultraButton1.Click += new EventHandler(ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance1.TextHAlignAsString = "Center";
            lbl1.Appearance = appearance1;
            lbl1.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lbl1.Location = new Point(403, 1);
            lbl1.Name = "lbl1";
            lbl1.Size = new Size(354, 23);
            lbl1.TabIndex = 53;
            lbl1.Text = "Xem báo cáo";
            lbl1.Click += new EventHandler(lbl1_Click);
            // 
            // gio
            // 
            gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            gio.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem1.CheckState = CheckState.Checked;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Toàn bộ";
            valueListItem2.CheckState = CheckState.Checked;
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "16h";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "18h";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "21h";
            gio.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2, valueListItem3, valueListItem4 });
            gio.kieu = null;
            gio.Location = new Point(57, 31);
            gio.Name = "gio";
            gio.Size = new Size(107, 25);
            gio.TabIndex = 3;
            gio.ten = "";
            gio.Visible = false;
            // 
            // kvuc
            // 
            kvuc.DisplayMember = "";
            kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            kvuc.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem5.CheckState = CheckState.Checked;
            valueListItem5.DataValue = "1";
            valueListItem5.DisplayText = "Toàn bộ";
            valueListItem6.DataValue = "2";
            valueListItem6.DisplayText = "Trong nước";
            valueListItem7.DataValue = "3";
            valueListItem7.DisplayText = "Quốc tế";
            kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem5, valueListItem6, valueListItem7 });
            kvuc.kieu = null;
            kvuc.Location = new Point(628, 302);
            kvuc.Name = "kvuc";
            kvuc.Size = new Size(100, 25);
            kvuc.TabIndex = 4;
            kvuc.ten = "";
            // 
            // dr_mau
            // 
            dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            dr_mau.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem8.CheckState = CheckState.Checked;
            valueListItem8.DataValue = "";
            valueListItem8.DisplayText = "Bản kê";
            valueListItem9.DataValue = "1";
            valueListItem9.DisplayText = "Bản kê người nhận, COD";
            valueListItem10.DataValue = "2";
            valueListItem10.DisplayText = "Bản kê quận/huyện";
            dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem8, valueListItem9, valueListItem10 });
            dr_mau.kieu = null;
            dr_mau.Location = new Point(651, 78);
            dr_mau.Name = "dr_mau";
            dr_mau.Size = new Size(292, 25);
            dr_mau.TabIndex = 9;
            dr_mau.ten = "";
            dr_mau.Visible = false;
            // 
            // tui_so
            // 
            appearance2.ForeColor = Color.MediumBlue;
            appearance2.TextHAlignAsString = "Center";
            tui_so.Appearance = appearance2;
            tui_so.CharacterCasing = CharacterCasing.Upper;
            tui_so.f_sht_tkhao = "";
            tui_so.f_tkhao = "";
            tui_so.gchu = "";
            tui_so.kt_loc = "/:";
            tui_so.ktra = "";
            tui_so.lke = "";
            tui_so.Location = new Point(773, 281);
            tui_so.Name = "tui_so";
            tui_so.Size = new Size(98, 21);
            tui_so.TabIndex = 4;
            tui_so.ten = "";
            // 
            // lbl8
            // 
            lbl8.Location = new Point(9, 7);
            lbl8.Name = "lbl8";
            lbl8.Size = new Size(83, 23);
            lbl8.TabIndex = 154;
            lbl8.Text = "Nơi đến";
            lbl8.Visible = false;
            // 
            // dich_vu
            // 
            dich_vu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            dich_vu.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem11.CheckState = CheckState.Checked;
            valueListItem11.DataValue = "";
            valueListItem11.DisplayText = "Toàn bộ";
            valueListItem12.CheckState = CheckState.Checked;
            valueListItem12.DataValue = "1";
            valueListItem12.DisplayText = "Bay nhanh";
            valueListItem13.DataValue = "2";
            valueListItem13.DisplayText = "Bay đảm bảo";
            valueListItem14.DataValue = "3";
            valueListItem14.DisplayText = "Bay thường";
            dich_vu.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem11, valueListItem12, valueListItem13, valueListItem14 });
            dich_vu.kieu = null;
            dich_vu.Location = new Point(267, 2);
            dich_vu.Name = "dich_vu";
            dich_vu.Size = new Size(100, 25);
            dich_vu.TabIndex = 2;
            dich_vu.ten = "";
            dich_vu.Visible = false;
            // 
            // lbl9
            // 
            lbl9.Location = new Point(207, 9);
            lbl9.Name = "lbl9";
            lbl9.Size = new Size(83, 23);
            lbl9.TabIndex = 156;
            lbl9.Text = "Dịch vụ";
            lbl9.Visible = false;
            // 
            // loai_bp
            // 
            loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            loai_bp.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            loai_bp.kieu = null;
            loai_bp.Location = new Point(267, 32);
            loai_bp.Name = "loai_bp";
            loai_bp.Size = new Size(98, 25);
            loai_bp.TabIndex = 4;
            loai_bp.ten = "";
            loai_bp.Visible = false;
            // 
            // lbl10
            // 
            lbl10.Location = new Point(207, 32);
            lbl10.Name = "lbl10";
            lbl10.Size = new Size(83, 23);
            lbl10.TabIndex = 158;
            lbl10.Text = "Sản phẩm";
            lbl10.Visible = false;
            // 
            // ultraPanel1
            // 
            ultraPanel1.ClientArea.Controls.Add(tinh);
            ultraPanel1.ClientArea.Controls.Add(lbl8);
            ultraPanel1.ClientArea.Controls.Add(gio);
            ultraPanel1.ClientArea.Controls.Add(dich_vu);
            ultraPanel1.ClientArea.Controls.Add(lbl9);
            ultraPanel1.ClientArea.Controls.Add(loai_bp);
            ultraPanel1.ClientArea.Controls.Add(lbl10);
            ultraPanel1.ClientArea.Controls.Add(lbl7);
            ultraPanel1.Location = new Point(646, 187);
            ultraPanel1.Name = "ultraPanel1";
            ultraPanel1.Size = new Size(367, 59);
            ultraPanel1.TabIndex = 8;
            // 
            // tinh
            // 
            appearance3.ForeColor = Color.MediumBlue;
            appearance3.TextHAlignAsString = "Center";
            tinh.Appearance = appearance3;
            tinh.CharacterCasing = CharacterCasing.Upper;
            tinh.f_sht_tkhao = "";
            tinh.f_tkhao = "";
            tinh.gchu = "";
            tinh.kt_loc = "/:";
            tinh.ktra = "";
            tinh.lke = "";
            tinh.Location = new Point(58, 5);
            tinh.Name = "tinh";
            tinh.Size = new Size(106, 21);
            tinh.TabIndex = 1;
            tinh.ten = "";
            tinh.Visible = false;
            // 
            // ultraToolTipManager1
            // 
            ultraToolTipManager1.ContainingControl = this;
            // 
            // loai_dt
            // 
            appearance4.TextHAlignAsString = "Center";
            loai_dt.Appearance = appearance4;
            loai_dt.lke = "K;C;D";
            loai_dt.Location = new Point(622, 281);
            loai_dt.Name = "loai_dt";
            loai_dt.Size = new Size(22, 21);
            loai_dt.TabIndex = 5;
            loai_dt.Tag = 0;
            loai_dt.ten = "";
            loai_dt.Text = "K";
            ultraToolTipInfo1.ToolTipText = "K-Khách hàng;C-Cán bộ;D-Đơn vị";
            ultraToolTipManager1.SetUltraToolTip(loai_dt, ultraToolTipInfo1);
            loai_dt.ValueChanged += new EventHandler(loai_dt_ValueChanged);
            // 
            // giao_hang
            // 
            giao_hang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            giao_hang.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem15.CheckState = CheckState.Checked;
            valueListItem15.DataValue = "1";
            valueListItem15.DisplayText = "Văn phòng";
            valueListItem16.DataValue = "2";
            valueListItem16.DisplayText = "Sân bay";
            valueListItem17.DataValue = "3";
            valueListItem17.DisplayText = "Địa chỉ kh";
            giao_hang.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem15, valueListItem16, valueListItem17 });
            giao_hang.kieu = null;
            giao_hang.Location = new Point(899, 282);
            giao_hang.Name = "giao_hang";
            giao_hang.Size = new Size(100, 25);
            giao_hang.TabIndex = 7;
            giao_hang.ten = "";
            giao_hang.Visible = false;
            // 
            // ma_kh
            // 
            ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance5.BackColor = SystemColors.Window;
            appearance5.BorderColor = SystemColors.InactiveCaption;
            ma_kh.DisplayLayout.Appearance = appearance5;
            ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = SystemColors.ActiveBorder;
            appearance6.BackColor2 = SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = SystemColors.Window;
            ma_kh.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = SystemColors.GrayText;
            ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = SystemColors.ControlLightLight;
            appearance8.BackColor2 = SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = SystemColors.GrayText;
            ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = SystemColors.Window;
            appearance9.ForeColor = SystemColors.ControlText;
            ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = SystemColors.Highlight;
            appearance10.ForeColor = SystemColors.HighlightText;
            ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = SystemColors.Window;
            ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ma_kh.DisplayLayout.Override.CellAppearance = appearance12;
            ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = SystemColors.Control;
            appearance13.BackColor2 = SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = SystemColors.Window;
            ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            ma_kh.DisplayLayout.Override.HeaderAppearance = appearance14;
            ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = SystemColors.Window;
            appearance15.BorderColor = Color.Silver;
            ma_kh.DisplayLayout.Override.RowAppearance = appearance15;
            ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = SystemColors.ControlLight;
            ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ma_kh.kieu = null;
            ma_kh.Location = new Point(441, 46);
            ma_kh.Name = "ma_kh";
            ma_kh.Size = new Size(106, 22);
            ma_kh.TabIndex = 3;
            ma_kh.ten = "";
            ma_kh.Leave += new EventHandler(ma_kh_Leave);
            // 
            // ma_dtac
            // 
            ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance17.BackColor = SystemColors.Window;
            appearance17.BorderColor = SystemColors.InactiveCaption;
            ma_dtac.DisplayLayout.Appearance = appearance17;
            ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = SystemColors.ActiveBorder;
            appearance18.BackColor2 = SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = SystemColors.Window;
            ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = SystemColors.GrayText;
            ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = SystemColors.ControlLightLight;
            appearance20.BackColor2 = SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = SystemColors.GrayText;
            ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = SystemColors.Window;
            appearance21.ForeColor = SystemColors.ControlText;
            ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = SystemColors.Highlight;
            appearance22.ForeColor = SystemColors.HighlightText;
            ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = SystemColors.Window;
            ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ma_dtac.DisplayLayout.Override.CellAppearance = appearance24;
            ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = SystemColors.Control;
            appearance25.BackColor2 = SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = SystemColors.Window;
            ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.TextHAlignAsString = "Left";
            ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance26;
            ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance27.BackColor = SystemColors.Window;
            appearance27.BorderColor = Color.Silver;
            ma_dtac.DisplayLayout.Override.RowAppearance = appearance27;
            ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = SystemColors.ControlLight;
            ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ma_dtac.kieu = null;
            ma_dtac.Location = new Point(651, 44);
            ma_dtac.Name = "ma_dtac";
            ma_dtac.Size = new Size(106, 22);
            ma_dtac.TabIndex = 5;
            ma_dtac.ten = "";
            ma_dtac.Visible = false;
            ma_dtac.Leave += new EventHandler(ma_dtac_Leave);
            // 
            // lbl11
            // 
            lbl11.Location = new Point(579, 253);
            lbl11.Name = "lbl11";
            lbl11.Size = new Size(43, 19);
            lbl11.TabIndex = 152;
            lbl11.Text = "Mã đt";
            lbl11.Visible = false;
            // 
            // ma_dt
            // 
            ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance29.BackColor = SystemColors.Window;
            appearance29.BorderColor = SystemColors.InactiveCaption;
            ma_dt.DisplayLayout.Appearance = appearance29;
            ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = SystemColors.ActiveBorder;
            appearance30.BackColor2 = SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = SystemColors.Window;
            ma_dt.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = SystemColors.GrayText;
            ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance32.BackColor = SystemColors.ControlLightLight;
            appearance32.BackColor2 = SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = SystemColors.GrayText;
            ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            ma_dt.DisplayLayout.MaxColScrollRegions = 1;
            ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance33.BackColor = SystemColors.Window;
            appearance33.ForeColor = SystemColors.ControlText;
            ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = SystemColors.Highlight;
            appearance34.ForeColor = SystemColors.HighlightText;
            ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = SystemColors.Window;
            ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ma_dt.DisplayLayout.Override.CellAppearance = appearance36;
            ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ma_dt.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = SystemColors.Control;
            appearance37.BackColor2 = SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = SystemColors.Window;
            ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            ma_dt.DisplayLayout.Override.HeaderAppearance = appearance38;
            ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = SystemColors.Window;
            appearance39.BorderColor = Color.Silver;
            ma_dt.DisplayLayout.Override.RowAppearance = appearance39;
            ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = SystemColors.ControlLight;
            ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ma_dt.kieu = null;
            ma_dt.Location = new Point(773, 253);
            ma_dt.Name = "ma_dt";
            ma_dt.Size = new Size(84, 22);
            ma_dt.TabIndex = 6;
            ma_dt.ten = "";
            ma_dt.Visible = false;
            ma_dt.Leave += new EventHandler(ma_dt_Leave);
            // 
            // lbl13
            // 
            lbl13.AutoSize = true;
            lbl13.Location = new Point(57, 91);
            lbl13.Name = "lbl13";
            lbl13.Size = new Size(0, 13);
            lbl13.TabIndex = 156;
            // 
            // lbl15
            // 
            lbl15.Location = new Point(411, 254);
            lbl15.Name = "lbl15";
            lbl15.Size = new Size(43, 19);
            lbl15.TabIndex = 158;
            lbl15.Text = "Mã CN";
            lbl15.Visible = false;
            // 
            // ma_cbo
            // 
            ma_cbo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ma_cbo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance41.BackColor = SystemColors.Window;
            appearance41.BorderColor = SystemColors.InactiveCaption;
            ma_cbo.DisplayLayout.Appearance = appearance41;
            ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = SystemColors.ActiveBorder;
            appearance42.BackColor2 = SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = SystemColors.Window;
            ma_cbo.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance43.ForeColor = SystemColors.GrayText;
            ma_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
            ma_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance44.BackColor = SystemColors.ControlLightLight;
            appearance44.BackColor2 = SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.ForeColor = SystemColors.GrayText;
            ma_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
            ma_cbo.DisplayLayout.MaxColScrollRegions = 1;
            ma_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance45.BackColor = SystemColors.Window;
            appearance45.ForeColor = SystemColors.ControlText;
            ma_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance45;
            appearance46.BackColor = SystemColors.Highlight;
            appearance46.ForeColor = SystemColors.HighlightText;
            ma_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance46;
            ma_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ma_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = SystemColors.Window;
            ma_cbo.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance48.BorderColor = Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ma_cbo.DisplayLayout.Override.CellAppearance = appearance48;
            ma_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ma_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance49.BackColor = SystemColors.Control;
            appearance49.BackColor2 = SystemColors.ControlDark;
            appearance49.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance49.BorderColor = SystemColors.Window;
            ma_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance49;
            appearance50.TextHAlignAsString = "Left";
            ma_cbo.DisplayLayout.Override.HeaderAppearance = appearance50;
            ma_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ma_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance51.BackColor = SystemColors.Window;
            appearance51.BorderColor = Color.Silver;
            ma_cbo.DisplayLayout.Override.RowAppearance = appearance51;
            ma_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance52.BackColor = SystemColors.ControlLight;
            ma_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance52;
            ma_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ma_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ma_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ma_cbo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ma_cbo.kieu = null;
            ma_cbo.Location = new Point(837, 44);
            ma_cbo.Name = "ma_cbo";
            ma_cbo.Size = new Size(106, 22);
            ma_cbo.TabIndex = 159;
            ma_cbo.ten = "";
            ma_cbo.Visible = false;
            ma_cbo.Leave += new EventHandler(ma_cbo_Leave);
            // 
            // lbl16
            // 
            lbl16.Location = new Point(788, 46);
            lbl16.Name = "lbl16";
            lbl16.Size = new Size(47, 20);
            lbl16.TabIndex = 160;
            lbl16.Text = "Mã CBO";
            lbl16.Visible = false;
            lbl16.Click += new EventHandler(lbl16_Click);
            // 
            // noi_den
            // 
            appearance53.ForeColor = Color.MediumBlue;
            appearance53.TextHAlignAsString = "Center";
            noi_den.Appearance = appearance53;
            noi_den.CharacterCasing = CharacterCasing.Upper;
            noi_den.f_sht_tkhao = "";
            noi_den.f_tkhao = "";
            noi_den.gchu = "";
            noi_den.kt_loc = "/:";
            noi_den.ktra = "";
            noi_den.lke = "";
            noi_den.Location = new Point(622, 254);
            noi_den.Name = "noi_den";
            noi_den.Size = new Size(106, 21);
            noi_den.TabIndex = 161;
            noi_den.ten = "";
            noi_den.Visible = false;
            // 
            // lbl17
            // 
            lbl17.Location = new Point(155, 354);
            lbl17.Name = "lbl17";
            lbl17.Size = new Size(47, 20);
            lbl17.TabIndex = 162;
            lbl17.Text = "Số BKE";
            lbl17.Visible = false;
            // 
            // so_bke
            // 
            appearance54.ForeColor = Color.MediumBlue;
            appearance54.TextHAlignAsString = "Center";
            so_bke.Appearance = appearance54;
            so_bke.CharacterCasing = CharacterCasing.Upper;
            so_bke.f_sht_tkhao = "";
            so_bke.f_tkhao = "";
            so_bke.gchu = "";
            so_bke.kt_loc = "/:";
            so_bke.ktra = "";
            so_bke.lke = "";
            so_bke.Location = new Point(208, 350);
            so_bke.Name = "so_bke";
            so_bke.Size = new Size(158, 21);
            so_bke.TabIndex = 163;
            so_bke.ten = "";
            so_bke.Visible = false;
            // 
            // ma_nv
            // 
            appearance55.ForeColor = Color.MediumBlue;
            appearance55.TextHAlignAsString = "Center";
            ma_nv.Appearance = appearance55;
            ma_nv.CharacterCasing = CharacterCasing.Upper;
            ma_nv.f_sht_tkhao = "";
            ma_nv.f_tkhao = "";
            ma_nv.gchu = "";
            ma_nv.kt_loc = "/:";
            ma_nv.ktra = "";
            ma_nv.lke = "";
            ma_nv.Location = new Point(458, 225);
            ma_nv.Name = "ma_nv";
            ma_nv.Size = new Size(106, 21);
            ma_nv.TabIndex = 164;
            ma_nv.ten = "";
            ma_nv.Visible = false;
            // 
            // lbl18
            // 
            lbl18.AccessibleDescription = "";
            lbl18.Location = new Point(593, 229);
            lbl18.Name = "lbl18";
            lbl18.Size = new Size(47, 20);
            lbl18.TabIndex = 165;
            lbl18.Text = "N.viên";
            lbl18.Visible = false;
            // 
            // lbl19
            // 
            lbl19.AccessibleDescription = "";
            lbl19.Location = new Point(573, 304);
            lbl19.Name = "lbl19";
            lbl19.Size = new Size(47, 20);
            lbl19.TabIndex = 166;
            lbl19.Text = "Khu vực";
            // 
            // lbl20
            // 
            lbl20.AccessibleDescription = "";
            lbl20.Location = new Point(210, 76);
            lbl20.Name = "lbl20";
            lbl20.Size = new Size(47, 20);
            lbl20.TabIndex = 168;
            lbl20.Text = "D.Vụ";
            lbl20.Visible = false;
            // 
            // dvu
            // 
            appearance56.ForeColor = Color.MediumBlue;
            appearance56.TextHAlignAsString = "Center";
            dvu.Appearance = appearance56;
            dvu.CharacterCasing = CharacterCasing.Upper;
            dvu.f_sht_tkhao = "";
            dvu.f_tkhao = "";
            dvu.gchu = "";
            dvu.kt_loc = "/:";
            dvu.ktra = "";
            dvu.lke = "";
            dvu.Location = new Point(266, 76);
            dvu.Name = "dvu";
            dvu.Size = new Size(97, 21);
            dvu.TabIndex = 167;
            dvu.ten = "";
            dvu.Visible = false;
            // 
            // chk_khtong
            // 
            chk_khtong.AutoSize = true;
            chk_khtong.Location = new Point(958, 79);
            chk_khtong.Name = "chk_khtong";
            chk_khtong.Size = new Size(134, 17);
            chk_khtong.TabIndex = 169;
            chk_khtong.Text = "Tổng hợp KH cấp dưới";
            chk_khtong.UseVisualStyleBackColor = true;
            chk_khtong.Visible = false;
            // 
            // lbl21
            // 
            lbl21.AccessibleDescription = "";
            lbl21.Location = new Point(1, 75);
            lbl21.Name = "lbl21";
            lbl21.Size = new Size(61, 20);
            lbl21.TabIndex = 171;
            lbl21.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            trang_thai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            trang_thai.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem18.CheckState = CheckState.Checked;
            valueListItem18.DataValue = "0";
            valueListItem18.DisplayText = "Toàn bộ";
            valueListItem19.DataValue = "2";
            valueListItem19.DisplayText = "Đang đi phát";
            valueListItem20.DataValue = "3";
            valueListItem20.DisplayText = "Phát thành công";
            valueListItem21.DataValue = "4";
            valueListItem21.DisplayText = "Chuyển hoàn";
            trang_thai.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem18, valueListItem19, valueListItem20, valueListItem21 });
            trang_thai.kieu = null;
            trang_thai.Location = new Point(56, 72);
            trang_thai.Name = "trang_thai";
            trang_thai.Size = new Size(107, 25);
            trang_thai.TabIndex = 170;
            trang_thai.ten = "";
            // 
            // lbl22
            // 
            lbl22.AccessibleDescription = "";
            lbl22.Location = new Point(410, 228);
            lbl22.Name = "lbl22";
            lbl22.Size = new Size(47, 20);
            lbl22.TabIndex = 172;
            lbl22.Text = "Nhóm";
            lbl22.Visible = false;
            // 
            // l_bc
            // 
            l_bc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            l_bc.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            valueListItem22.CheckState = CheckState.Checked;
            valueListItem22.DataValue = "0";
            valueListItem22.DisplayText = "Theo ngày";
            valueListItem23.DataValue = "1";
            valueListItem23.DisplayText = "Theo tháng";
            l_bc.Items.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem22, valueListItem23 });
            l_bc.kieu = null;
            l_bc.Location = new Point(599, 329);
            l_bc.Name = "l_bc";
            l_bc.Size = new Size(105, 25);
            l_bc.TabIndex = 173;
            l_bc.ten = "";
            // 
            // chk_kh_moi
            // 
            chk_kh_moi.AutoSize = true;
            chk_kh_moi.Location = new Point(1124, 43);
            chk_kh_moi.Name = "chk_kh_moi";
            chk_kh_moi.Size = new Size(155, 17);
            chk_kh_moi.TabIndex = 174;
            chk_kh_moi.Text = "Doanh thu khách hàng mới";
            chk_kh_moi.UseVisualStyleBackColor = true;
            chk_kh_moi.Visible = false;
            // 
            // chk_tct
            // 
            chk_tct.AutoSize = true;
            chk_tct.Location = new Point(1124, 75);
            chk_tct.Name = "chk_tct";
            chk_tct.Size = new Size(116, 17);
            chk_tct.TabIndex = 175;
            chk_tct.Text = "Xem toàn hệ thống";
            chk_tct.UseVisualStyleBackColor = true;
            chk_tct.Visible = false;
            // 
            // tinh_den
            // 
            tinh_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            tinh_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance57.BackColor = SystemColors.Window;
            appearance57.BorderColor = SystemColors.InactiveCaption;
            tinh_den.DisplayLayout.Appearance = appearance57;
            tinh_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            tinh_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = SystemColors.ActiveBorder;
            appearance58.BackColor2 = SystemColors.ControlDark;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance58.BorderColor = SystemColors.Window;
            tinh_den.DisplayLayout.GroupByBox.Appearance = appearance58;
            appearance59.ForeColor = SystemColors.GrayText;
            tinh_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            tinh_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance60.BackColor = SystemColors.ControlLightLight;
            appearance60.BackColor2 = SystemColors.Control;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.ForeColor = SystemColors.GrayText;
            tinh_den.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
            tinh_den.DisplayLayout.MaxColScrollRegions = 1;
            tinh_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = SystemColors.Window;
            appearance61.ForeColor = SystemColors.ControlText;
            tinh_den.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance62.BackColor = SystemColors.Highlight;
            appearance62.ForeColor = SystemColors.HighlightText;
            tinh_den.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            tinh_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            tinh_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance63.BackColor = SystemColors.Window;
            tinh_den.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance64.BorderColor = Color.Silver;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            tinh_den.DisplayLayout.Override.CellAppearance = appearance64;
            tinh_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            tinh_den.DisplayLayout.Override.CellPadding = 0;
            appearance65.BackColor = SystemColors.Control;
            appearance65.BackColor2 = SystemColors.ControlDark;
            appearance65.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance65.BorderColor = SystemColors.Window;
            tinh_den.DisplayLayout.Override.GroupByRowAppearance = appearance65;
            appearance66.TextHAlignAsString = "Left";
            tinh_den.DisplayLayout.Override.HeaderAppearance = appearance66;
            tinh_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            tinh_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance67.BackColor = SystemColors.Window;
            appearance67.BorderColor = Color.Silver;
            tinh_den.DisplayLayout.Override.RowAppearance = appearance67;
            tinh_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = SystemColors.ControlLight;
            tinh_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
            tinh_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            tinh_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            tinh_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            tinh_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            tinh_den.kieu = null;
            tinh_den.Location = new Point(451, 252);
            tinh_den.Name = "tinh_den";
            tinh_den.Size = new Size(107, 22);
            tinh_den.TabIndex = 176;
            tinh_den.ten = "";
            tinh_den.Visible = false;
            // 
            // ma_kh_moi
            // 
            ma_kh_moi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ma_kh_moi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance69.BackColor = SystemColors.Window;
            appearance69.BorderColor = SystemColors.InactiveCaption;
            ma_kh_moi.DisplayLayout.Appearance = appearance69;
            ma_kh_moi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ma_kh_moi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = SystemColors.ActiveBorder;
            appearance70.BackColor2 = SystemColors.ControlDark;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance70.BorderColor = SystemColors.Window;
            ma_kh_moi.DisplayLayout.GroupByBox.Appearance = appearance70;
            appearance71.ForeColor = SystemColors.GrayText;
            ma_kh_moi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance71;
            ma_kh_moi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance72.BackColor = SystemColors.ControlLightLight;
            appearance72.BackColor2 = SystemColors.Control;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance72.ForeColor = SystemColors.GrayText;
            ma_kh_moi.DisplayLayout.GroupByBox.PromptAppearance = appearance72;
            ma_kh_moi.DisplayLayout.MaxColScrollRegions = 1;
            ma_kh_moi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance73.BackColor = SystemColors.Window;
            appearance73.ForeColor = SystemColors.ControlText;
            ma_kh_moi.DisplayLayout.Override.ActiveCellAppearance = appearance73;
            appearance74.BackColor = SystemColors.Highlight;
            appearance74.ForeColor = SystemColors.HighlightText;
            ma_kh_moi.DisplayLayout.Override.ActiveRowAppearance = appearance74;
            ma_kh_moi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ma_kh_moi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance75.BackColor = SystemColors.Window;
            ma_kh_moi.DisplayLayout.Override.CardAreaAppearance = appearance75;
            appearance76.BorderColor = Color.Silver;
            appearance76.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ma_kh_moi.DisplayLayout.Override.CellAppearance = appearance76;
            ma_kh_moi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ma_kh_moi.DisplayLayout.Override.CellPadding = 0;
            appearance77.BackColor = SystemColors.Control;
            appearance77.BackColor2 = SystemColors.ControlDark;
            appearance77.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance77.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance77.BorderColor = SystemColors.Window;
            ma_kh_moi.DisplayLayout.Override.GroupByRowAppearance = appearance77;
            appearance78.TextHAlignAsString = "Left";
            ma_kh_moi.DisplayLayout.Override.HeaderAppearance = appearance78;
            ma_kh_moi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ma_kh_moi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance79.BackColor = SystemColors.Window;
            appearance79.BorderColor = Color.Silver;
            ma_kh_moi.DisplayLayout.Override.RowAppearance = appearance79;
            ma_kh_moi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance80.BackColor = SystemColors.ControlLight;
            ma_kh_moi.DisplayLayout.Override.TemplateAddRowAppearance = appearance80;
            ma_kh_moi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ma_kh_moi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ma_kh_moi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ma_kh_moi.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ma_kh_moi.kieu = null;
            ma_kh_moi.Location = new Point(893, 335);
            ma_kh_moi.Name = "ma_kh_moi";
            ma_kh_moi.Size = new Size(106, 22);
            ma_kh_moi.TabIndex = 177;
            ma_kh_moi.ten = "";
            ma_kh_moi.Leave += new EventHandler(ma_kh_moi_Leave);
            // 
            // lbl23
            // 
            lbl23.AccessibleDescription = "";
            lbl23.Location = new Point(773, 339);
            lbl23.Name = "lbl23";
            lbl23.Size = new Size(61, 20);
            lbl23.TabIndex = 178;
            lbl23.Text = "Ma KH";
            lbl23.Visible = false;
            // 
            // dr_doitac
            // 
            appearance81.BackColor = SystemColors.Window;
            appearance81.BorderColor = SystemColors.InactiveCaption;
            dr_doitac.DisplayLayout.Appearance = appearance81;
            dr_doitac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_doitac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance82.BackColor = SystemColors.ActiveBorder;
            appearance82.BackColor2 = SystemColors.ControlDark;
            appearance82.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance82.BorderColor = SystemColors.Window;
            dr_doitac.DisplayLayout.GroupByBox.Appearance = appearance82;
            appearance83.ForeColor = SystemColors.GrayText;
            dr_doitac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance83;
            dr_doitac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance84.BackColor = SystemColors.ControlLightLight;
            appearance84.BackColor2 = SystemColors.Control;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance84.ForeColor = SystemColors.GrayText;
            dr_doitac.DisplayLayout.GroupByBox.PromptAppearance = appearance84;
            dr_doitac.DisplayLayout.MaxColScrollRegions = 1;
            dr_doitac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance85.BackColor = SystemColors.Window;
            appearance85.ForeColor = SystemColors.ControlText;
            dr_doitac.DisplayLayout.Override.ActiveCellAppearance = appearance85;
            appearance86.BackColor = SystemColors.Highlight;
            appearance86.ForeColor = SystemColors.HighlightText;
            dr_doitac.DisplayLayout.Override.ActiveRowAppearance = appearance86;
            dr_doitac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_doitac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance87.BackColor = SystemColors.Window;
            dr_doitac.DisplayLayout.Override.CardAreaAppearance = appearance87;
            appearance88.BorderColor = Color.Silver;
            appearance88.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_doitac.DisplayLayout.Override.CellAppearance = appearance88;
            dr_doitac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_doitac.DisplayLayout.Override.CellPadding = 0;
            appearance89.BackColor = SystemColors.Control;
            appearance89.BackColor2 = SystemColors.ControlDark;
            appearance89.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance89.BorderColor = SystemColors.Window;
            dr_doitac.DisplayLayout.Override.GroupByRowAppearance = appearance89;
            appearance90.TextHAlignAsString = "Left";
            dr_doitac.DisplayLayout.Override.HeaderAppearance = appearance90;
            dr_doitac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_doitac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance91.BackColor = SystemColors.Window;
            appearance91.BorderColor = Color.Silver;
            dr_doitac.DisplayLayout.Override.RowAppearance = appearance91;
            dr_doitac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance92.BackColor = SystemColors.ControlLight;
            dr_doitac.DisplayLayout.Override.TemplateAddRowAppearance = appearance92;
            dr_doitac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_doitac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_doitac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_doitac.kieu = null;
            dr_doitac.Location = new Point(335, 276);
            dr_doitac.Name = "dr_doitac";
            dr_doitac.Size = new Size(100, 22);
            dr_doitac.TabIndex = 179;
            dr_doitac.ten = "";
            dr_doitac.Visible = false;
            // 
            // gr_xem
            // 
            appearance93.BackColor = SystemColors.Window;
            appearance93.BorderColor = SystemColors.InactiveCaption;
            gr_xem.DisplayLayout.Appearance = appearance93;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn7, ultraGridColumn8, ultraGridColumn9 });
            gr_xem.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            gr_xem.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_xem.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_xem.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance94.BackColor = SystemColors.ActiveBorder;
            appearance94.BackColor2 = SystemColors.ControlDark;
            appearance94.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance94.BorderColor = SystemColors.Window;
            gr_xem.DisplayLayout.GroupByBox.Appearance = appearance94;
            appearance95.ForeColor = SystemColors.GrayText;
            gr_xem.DisplayLayout.GroupByBox.BandLabelAppearance = appearance95;
            gr_xem.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance96.BackColor = SystemColors.ControlLightLight;
            appearance96.BackColor2 = SystemColors.Control;
            appearance96.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance96.ForeColor = SystemColors.GrayText;
            gr_xem.DisplayLayout.GroupByBox.PromptAppearance = appearance96;
            appearance97.BackColor = SystemColors.Window;
            appearance97.ForeColor = SystemColors.ControlText;
            gr_xem.DisplayLayout.Override.ActiveCellAppearance = appearance97;
            appearance98.BackColor = SystemColors.Highlight;
            appearance98.ForeColor = SystemColors.HighlightText;
            gr_xem.DisplayLayout.Override.ActiveRowAppearance = appearance98;
            gr_xem.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_xem.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance99.BackColor = SystemColors.Window;
            gr_xem.DisplayLayout.Override.CardAreaAppearance = appearance99;
            appearance100.BorderColor = Color.Silver;
            appearance100.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_xem.DisplayLayout.Override.CellAppearance = appearance100;
            gr_xem.DisplayLayout.Override.CellPadding = 0;
            appearance101.BackColor = SystemColors.Control;
            appearance101.BackColor2 = SystemColors.ControlDark;
            appearance101.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance101.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance101.BorderColor = SystemColors.Window;
            gr_xem.DisplayLayout.Override.GroupByRowAppearance = appearance101;
            appearance102.TextHAlignAsString = "Left";
            gr_xem.DisplayLayout.Override.HeaderAppearance = appearance102;
            gr_xem.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance103.BackColor = SystemColors.Window;
            appearance103.BorderColor = Color.Silver;
            gr_xem.DisplayLayout.Override.RowAppearance = appearance103;
            appearance104.BackColor = SystemColors.ControlLight;
            gr_xem.DisplayLayout.Override.TemplateAddRowAppearance = appearance104;
            gr_xem.Location = new Point(12, 143);
            gr_xem.Name = "gr_xem";
            gr_xem.Size = new Size(1320, 581);
            gr_xem.TabIndex = 180;
            gr_xem.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            gr_xem.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            gr_xem.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(gr_xem_InitializeLayout);
            // 
            // ultraDockManager1
            // 
            ultraDockManager1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            ultraDockManager1.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.Office2007;
            ultraDockManager1.DefaultGroupSettings.SlidingGroupButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            ultraDockManager1.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Left;
            ultraDockManager1.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            ultraDockManager1.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowDragging = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowMaximize = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowMinimize = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DefaultPaneSettings.AllowResize = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.DragIndicatorStyle = Infragistics.Win.UltraWinDock.DragIndicatorStyle.VisualStudio2008;
            ultraDockManager1.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindow;
            ultraDockManager1.HideFloatingPanesWhenDeactivated = true;
            ultraDockManager1.HostControl = this;
            ultraDockManager1.ShowMaximizeButton = true;
            ultraDockManager1.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.ShowMinimizeButton = true;
            ultraDockManager1.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.Office2007;
            ultraDockManager1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2007;
            // 
            // _xem_bao_cao_gridUnpinnedTabAreaLeft
            // 
            _xem_bao_cao_gridUnpinnedTabAreaLeft.Dock = DockStyle.Left;
            _xem_bao_cao_gridUnpinnedTabAreaLeft.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _xem_bao_cao_gridUnpinnedTabAreaLeft.Location = new Point(0, 0);
            _xem_bao_cao_gridUnpinnedTabAreaLeft.Name = "_xem_bao_cao_gridUnpinnedTabAreaLeft";
            _xem_bao_cao_gridUnpinnedTabAreaLeft.Owner = ultraDockManager1;
            _xem_bao_cao_gridUnpinnedTabAreaLeft.Size = new Size(0, 736);
            _xem_bao_cao_gridUnpinnedTabAreaLeft.TabIndex = 181;
            // 
            // _xem_bao_cao_gridUnpinnedTabAreaRight
            // 
            _xem_bao_cao_gridUnpinnedTabAreaRight.Dock = DockStyle.Right;
            _xem_bao_cao_gridUnpinnedTabAreaRight.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _xem_bao_cao_gridUnpinnedTabAreaRight.Location = new Point(1344, 0);
            _xem_bao_cao_gridUnpinnedTabAreaRight.Name = "_xem_bao_cao_gridUnpinnedTabAreaRight";
            _xem_bao_cao_gridUnpinnedTabAreaRight.Owner = ultraDockManager1;
            _xem_bao_cao_gridUnpinnedTabAreaRight.Size = new Size(0, 736);
            _xem_bao_cao_gridUnpinnedTabAreaRight.TabIndex = 182;
            // 
            // _xem_bao_cao_gridUnpinnedTabAreaTop
            // 
            _xem_bao_cao_gridUnpinnedTabAreaTop.Dock = DockStyle.Top;
            _xem_bao_cao_gridUnpinnedTabAreaTop.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _xem_bao_cao_gridUnpinnedTabAreaTop.Location = new Point(0, 0);
            _xem_bao_cao_gridUnpinnedTabAreaTop.Name = "_xem_bao_cao_gridUnpinnedTabAreaTop";
            _xem_bao_cao_gridUnpinnedTabAreaTop.Owner = ultraDockManager1;
            _xem_bao_cao_gridUnpinnedTabAreaTop.Size = new Size(1344, 0);
            _xem_bao_cao_gridUnpinnedTabAreaTop.TabIndex = 183;
            // 
            // _xem_bao_cao_gridUnpinnedTabAreaBottom
            // 
            _xem_bao_cao_gridUnpinnedTabAreaBottom.Dock = DockStyle.Bottom;
            _xem_bao_cao_gridUnpinnedTabAreaBottom.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _xem_bao_cao_gridUnpinnedTabAreaBottom.Location = new Point(0, 736);
            _xem_bao_cao_gridUnpinnedTabAreaBottom.Name = "_xem_bao_cao_gridUnpinnedTabAreaBottom";
            _xem_bao_cao_gridUnpinnedTabAreaBottom.Owner = ultraDockManager1;
            _xem_bao_cao_gridUnpinnedTabAreaBottom.Size = new Size(1344, 0);
            _xem_bao_cao_gridUnpinnedTabAreaBottom.TabIndex = 184;
            // 
            // _xem_bao_cao_gridAutoHideControl
            // 
            _xem_bao_cao_gridAutoHideControl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _xem_bao_cao_gridAutoHideControl.Location = new Point(0, 0);
            _xem_bao_cao_gridAutoHideControl.Name = "_xem_bao_cao_gridAutoHideControl";
            _xem_bao_cao_gridAutoHideControl.Owner = ultraDockManager1;
            _xem_bao_cao_gridAutoHideControl.Size = new Size(0, 0);
            _xem_bao_cao_gridAutoHideControl.TabIndex = 185;
            // 
            // xem_bao_cao_grid
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(194, 217, 247);
            this.ClientSize = new Size(1344, 736);
            this.Controls.Add(_xem_bao_cao_gridAutoHideControl);
            this.Controls.Add(gr_xem);
            this.Controls.Add(dr_doitac);
            this.Controls.Add(lbl23);
            this.Controls.Add(ma_kh_moi);
            this.Controls.Add(tinh_den);
            this.Controls.Add(chk_tct);
            this.Controls.Add(chk_kh_moi);
            this.Controls.Add(l_bc);
            this.Controls.Add(lbl22);
            this.Controls.Add(trang_thai);
            this.Controls.Add(lbl21);
            this.Controls.Add(chk_khtong);
            this.Controls.Add(lbl20);
            this.Controls.Add(dvu);
            this.Controls.Add(lbl19);
            this.Controls.Add(tui_so);
            this.Controls.Add(lbl18);
            this.Controls.Add(ma_nv);
            this.Controls.Add(so_bke);
            this.Controls.Add(lbl17);
            this.Controls.Add(noi_den);
            this.Controls.Add(lbl16);
            this.Controls.Add(loai_dt);
            this.Controls.Add(ma_dt);
            this.Controls.Add(ma_cbo);
            this.Controls.Add(lbl15);
            this.Controls.Add(lbl13);
            this.Controls.Add(lbl11);
            this.Controls.Add(ma_dtac);
            this.Controls.Add(ma_kh);
            this.Controls.Add(giao_hang);
            this.Controls.Add(dr_mau);
            this.Controls.Add(ultraPanel1);
            this.Controls.Add(ngay_d);
            this.Controls.Add(kvuc);
            this.Controls.Add(chk_tg);
            this.Controls.Add(chk_tt);
            this.Controls.Add(lbl_mau);
            this.Controls.Add(btn_excel);
            this.Controls.Add(ret_tinh);
            this.Controls.Add(ret_ma_kh);
            this.Controls.Add(ultraButton2);
            this.Controls.Add(tt_ct);
            this.Controls.Add(lbl5);
            this.Controls.Add(lbl4);
            this.Controls.Add(ngay_c);
            this.Controls.Add(lbl3);
            this.Controls.Add(lbl2);
            this.Controls.Add(ultraButton1);
            this.Controls.Add(lbl1);
            this.Controls.Add(_xem_bao_cao_gridUnpinnedTabAreaTop);
            this.Controls.Add(_xem_bao_cao_gridUnpinnedTabAreaBottom);
            this.Controls.Add(_xem_bao_cao_gridUnpinnedTabAreaLeft);
            this.Controls.Add(_xem_bao_cao_gridUnpinnedTabAreaRight);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "xem_bao_cao_grid";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "xem_bao_cao";
            this.Load += new EventHandler(xem_bao_cao_Load);
            ((ISupportInitialize)ultraDataSource1).EndInit();
            ((ISupportInitialize)gio).EndInit();
            ((ISupportInitialize)kvuc).EndInit();
            ((ISupportInitialize)dr_mau).EndInit();
            ((ISupportInitialize)tui_so).EndInit();
            ((ISupportInitialize)dich_vu).EndInit();
            ((ISupportInitialize)loai_bp).EndInit();
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ClientArea.PerformLayout();
            ultraPanel1.ResumeLayout(false);
            ((ISupportInitialize)tinh).EndInit();
            ((ISupportInitialize)loai_dt).EndInit();
            ((ISupportInitialize)giao_hang).EndInit();
            ((ISupportInitialize)ma_kh).EndInit();
            ((ISupportInitialize)ma_dtac).EndInit();
            ((ISupportInitialize)ma_dt).EndInit();
            ((ISupportInitialize)ma_cbo).EndInit();
            ((ISupportInitialize)noi_den).EndInit();
            ((ISupportInitialize)so_bke).EndInit();
            ((ISupportInitialize)ma_nv).EndInit();
            ((ISupportInitialize)dvu).EndInit();
            ((ISupportInitialize)trang_thai).EndInit();
            ((ISupportInitialize)l_bc).EndInit();
            ((ISupportInitialize)tinh_den).EndInit();
            ((ISupportInitialize)ma_kh_moi).EndInit();
            ((ISupportInitialize)dr_doitac).EndInit();
            ((ISupportInitialize)gr_xem).EndInit();
            ((ISupportInitialize)ultraDockManager1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
