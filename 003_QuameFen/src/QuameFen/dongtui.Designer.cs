using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;

namespace QuameFen
{
    partial class dongtui
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_kt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.lb_tuiso = new Infragistics.Win.Misc.UltraLabel();
            this.lb_toso = new Infragistics.Win.Misc.UltraLabel();
            this.tui_so = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.to_so = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.gr_tui = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bt_dongto = new Infragistics.Win.Misc.UltraButton();
            this.bt_dongtui = new Infragistics.Win.Misc.UltraButton();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gr_bp = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource3 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.tui_F = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ct_so = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ma_dt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lb_kl = new Infragistics.Win.Misc.UltraLabel();
            this.Kl_tui = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.so_id_cth = new Infragistics.Win.Misc.UltraLabel();
            this.so_id_tui = new Infragistics.Win.Misc.UltraLabel();
            this.so_id_to = new Infragistics.Win.Misc.UltraLabel();
            this.to_moi = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ca_kt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bt_tui_moi = new Infragistics.Win.Misc.UltraButton();
            this.bt_in = new Infragistics.Win.Misc.UltraButton();
            this.btn_suato = new Infragistics.Win.Misc.UltraButton();
            this.to_f = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bt_suatui = new Infragistics.Win.Misc.UltraButton();
            this.ct_dd = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bt_dongct = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_klt = new Infragistics.Win.Misc.UltraLabel();
            this.kl_bpt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bt_ktl = new Infragistics.Win.Misc.UltraButton();
            this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ch_ct = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bc_ph = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.khai_gia = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ct_khac = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ten_bc = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bt_dongca = new Infragistics.Win.Misc.UltraButton();
            this.ngay_ct = new System.Windows.Forms.MaskedTextBox();
            this.ptien = new System.Windows.Forms.ComboBox();
            this.mo_ct = new System.Windows.Forms.Button();
            this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.chuyen_thu_so = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chuyen_thu = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pre = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bt_xem = new Infragistics.Win.Misc.UltraButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_in_bc34 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tui)).BeginInit();
            this.SuspendLayout();
            // ultraDataSource1: the item rows of the open bundle, in the column order chon_bp walks
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            new UltraDataColumn("so_id"),
            new UltraDataColumn("so_hieu"),
            new UltraDataColumn("bc_goc"),
            new UltraDataColumn("bc_ph"),
            new UltraDataColumn("kluong"),
            new UltraDataColumn("khai_gia"),
            new UltraDataColumn("loai_bp"),
            new UltraDataColumn("ch_ct"),
            new UltraDataColumn("ghi_chu")});
            // panel1: session, destination and dispatch fields
            // ultraLabel2
            this.ultraLabel2.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel2.Text = "Ngày KT";
            this.panel1.Controls.Add(this.ultraLabel2);
            // ngay_kt
            this.ngay_kt.Location = new System.Drawing.Point(118, 8);
            this.ngay_kt.Name = "ngay_kt";
            this.ngay_kt.Size = new System.Drawing.Size(100, 23);
            this.ngay_kt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_kt_KeyDown);
            this.panel1.Controls.Add(this.ngay_kt);
            // ultraLabel6
            this.ultraLabel6.Location = new System.Drawing.Point(228, 8);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel6.Text = "Mã ĐT";
            this.panel1.Controls.Add(this.ultraLabel6);
            // ultraLabel7
            this.ultraLabel7.Location = new System.Drawing.Point(338, 8);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel7.Text = "Chuyến thư";
            this.panel1.Controls.Add(this.ultraLabel7);
            // ct_so
            this.ct_so.Location = new System.Drawing.Point(448, 8);
            this.ct_so.Name = "ct_so";
            this.ct_so.Size = new System.Drawing.Size(100, 23);
            this.panel1.Controls.Add(this.ct_so);
            // ma_dt
            this.ma_dt.Location = new System.Drawing.Point(558, 8);
            this.ma_dt.Name = "ma_dt";
            this.ma_dt.Size = new System.Drawing.Size(100, 23);
            this.ma_dt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_dt_KeyDown);
            this.panel1.Controls.Add(this.ma_dt);
            // ultraLabel3
            this.ultraLabel3.Location = new System.Drawing.Point(8, 36);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel3.Text = "Ca KT";
            this.panel1.Controls.Add(this.ultraLabel3);
            // ca_kt
            this.ca_kt.Location = new System.Drawing.Point(118, 36);
            this.ca_kt.Name = "ca_kt";
            this.ca_kt.Size = new System.Drawing.Size(100, 23);
            this.panel1.Controls.Add(this.ca_kt);
            // ten_bc
            this.ten_bc.Location = new System.Drawing.Point(228, 36);
            this.ten_bc.Name = "ten_bc";
            this.ten_bc.Size = new System.Drawing.Size(80, 23);
            this.panel1.Controls.Add(this.ten_bc);
            // ngay_ct
            this.ngay_ct.Location = new System.Drawing.Point(338, 36);
            this.ngay_ct.Name = "ngay_ct";
            this.ngay_ct.Size = new System.Drawing.Size(100, 23);
            this.ngay_ct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_ct_KeyDown);
            this.panel1.Controls.Add(this.ngay_ct);
            // ptien
            this.ptien.Location = new System.Drawing.Point(448, 36);
            this.ptien.Name = "ptien";
            this.ptien.Size = new System.Drawing.Size(100, 23);
            this.ptien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loai_ct_KeyDown);
            this.panel1.Controls.Add(this.ptien);
            // mo_ct
            this.mo_ct.Location = new System.Drawing.Point(558, 36);
            this.mo_ct.Name = "mo_ct";
            this.mo_ct.Size = new System.Drawing.Size(100, 23);
            this.mo_ct.Text = "Mở CT";
            this.mo_ct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mo_ct_KeyDown);
            this.mo_ct.Click += new System.EventHandler(this.mo_ct_Click);
            this.panel1.Controls.Add(this.mo_ct);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 72);
            // lb_tuiso
            this.lb_tuiso.Location = new System.Drawing.Point(8, 8);
            this.lb_tuiso.Name = "lb_tuiso";
            this.lb_tuiso.Size = new System.Drawing.Size(80, 23);
            this.lb_tuiso.Text = "Túi số";
            this.tabPage1.Controls.Add(this.lb_tuiso);
            // tui_so
            this.tui_so.Location = new System.Drawing.Point(118, 8);
            this.tui_so.Name = "tui_so";
            this.tui_so.Size = new System.Drawing.Size(100, 23);
            this.tabPage1.Controls.Add(this.tui_so);
            // lb_toso
            this.lb_toso.Location = new System.Drawing.Point(228, 8);
            this.lb_toso.Name = "lb_toso";
            this.lb_toso.Size = new System.Drawing.Size(80, 23);
            this.lb_toso.Text = "Tờ số";
            this.tabPage1.Controls.Add(this.lb_toso);
            // to_so
            this.to_so.Location = new System.Drawing.Point(338, 8);
            this.to_so.Name = "to_so";
            this.to_so.Size = new System.Drawing.Size(100, 23);
            this.tabPage1.Controls.Add(this.to_so);
            // tui_F
            this.tui_F.Location = new System.Drawing.Point(448, 8);
            this.tui_F.Name = "tui_F";
            this.tui_F.Size = new System.Drawing.Size(100, 23);
            this.tui_F.Text = "Túi F";
            this.tabPage1.Controls.Add(this.tui_F);
            // to_f
            this.to_f.Location = new System.Drawing.Point(558, 8);
            this.to_f.Name = "to_f";
            this.to_f.Size = new System.Drawing.Size(100, 23);
            this.to_f.Text = "Tờ F";
            this.tabPage1.Controls.Add(this.to_f);
            // lb_kl
            this.lb_kl.Location = new System.Drawing.Point(668, 8);
            this.lb_kl.Name = "lb_kl";
            this.lb_kl.Size = new System.Drawing.Size(80, 23);
            this.lb_kl.Text = "KL túi";
            this.tabPage1.Controls.Add(this.lb_kl);
            // Kl_tui
            this.Kl_tui.Location = new System.Drawing.Point(778, 8);
            this.Kl_tui.Name = "Kl_tui";
            this.Kl_tui.Size = new System.Drawing.Size(100, 23);
            this.tabPage1.Controls.Add(this.Kl_tui);
            // ultraLabel4
            this.ultraLabel4.Location = new System.Drawing.Point(8, 36);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel4.Text = "KL BP";
            this.tabPage1.Controls.Add(this.ultraLabel4);
            // lbl_klt
            this.lbl_klt.Location = new System.Drawing.Point(118, 36);
            this.lbl_klt.Name = "lbl_klt";
            this.lbl_klt.Size = new System.Drawing.Size(80, 23);
            this.lbl_klt.Text = "";
            this.tabPage1.Controls.Add(this.lbl_klt);
            // kl_bpt
            this.kl_bpt.Location = new System.Drawing.Point(228, 36);
            this.kl_bpt.Name = "kl_bpt";
            this.kl_bpt.Size = new System.Drawing.Size(100, 23);
            this.tabPage1.Controls.Add(this.kl_bpt);
            // so_id_cth
            this.so_id_cth.Location = new System.Drawing.Point(338, 36);
            this.so_id_cth.Name = "so_id_cth";
            this.so_id_cth.Size = new System.Drawing.Size(80, 23);
            this.tabPage1.Controls.Add(this.so_id_cth);
            // so_id_tui
            this.so_id_tui.Location = new System.Drawing.Point(448, 36);
            this.so_id_tui.Name = "so_id_tui";
            this.so_id_tui.Size = new System.Drawing.Size(80, 23);
            this.tabPage1.Controls.Add(this.so_id_tui);
            // so_id_to
            this.so_id_to.Location = new System.Drawing.Point(558, 36);
            this.so_id_to.Name = "so_id_to";
            this.so_id_to.Size = new System.Drawing.Size(80, 23);
            this.tabPage1.Controls.Add(this.so_id_to);
            // bt_tui_moi
            this.bt_tui_moi.Location = new System.Drawing.Point(668, 36);
            this.bt_tui_moi.Name = "bt_tui_moi";
            this.bt_tui_moi.Size = new System.Drawing.Size(100, 23);
            this.bt_tui_moi.Text = "Túi mới";
            this.bt_tui_moi.Click += new System.EventHandler(this.bt_tui_moi_Click);
            this.tabPage1.Controls.Add(this.bt_tui_moi);
            // to_moi
            this.to_moi.Location = new System.Drawing.Point(778, 36);
            this.to_moi.Name = "to_moi";
            this.to_moi.Size = new System.Drawing.Size(100, 23);
            this.to_moi.Text = "Tờ mới";
            this.to_moi.Click += new System.EventHandler(this.to_moi_Click);
            this.tabPage1.Controls.Add(this.to_moi);
            // bt_dongto
            this.bt_dongto.Location = new System.Drawing.Point(8, 64);
            this.bt_dongto.Name = "bt_dongto";
            this.bt_dongto.Size = new System.Drawing.Size(100, 23);
            this.bt_dongto.Text = "Đóng tờ";
            this.bt_dongto.Click += new System.EventHandler(this.ultraButton2_Click);
            this.tabPage1.Controls.Add(this.bt_dongto);
            // bt_dongtui
            this.bt_dongtui.Location = new System.Drawing.Point(118, 64);
            this.bt_dongtui.Name = "bt_dongtui";
            this.bt_dongtui.Size = new System.Drawing.Size(100, 23);
            this.bt_dongtui.Text = "Đóng túi";
            this.bt_dongtui.Click += new System.EventHandler(this.ultraButton3_Click);
            this.tabPage1.Controls.Add(this.bt_dongtui);
            // btn_suato
            this.btn_suato.Location = new System.Drawing.Point(228, 64);
            this.btn_suato.Name = "btn_suato";
            this.btn_suato.Size = new System.Drawing.Size(100, 23);
            this.btn_suato.Text = "Sửa tờ";
            this.btn_suato.Click += new System.EventHandler(this.ultraButton1_Click);
            this.tabPage1.Controls.Add(this.btn_suato);
            // bt_suatui
            this.bt_suatui.Location = new System.Drawing.Point(338, 64);
            this.bt_suatui.Name = "bt_suatui";
            this.bt_suatui.Size = new System.Drawing.Size(100, 23);
            this.bt_suatui.Text = "Sửa túi";
            this.bt_suatui.Click += new System.EventHandler(this.bt_suatui_Click);
            this.tabPage1.Controls.Add(this.bt_suatui);
            // bt_ktl
            this.bt_ktl.Location = new System.Drawing.Point(448, 64);
            this.bt_ktl.Name = "bt_ktl";
            this.bt_ktl.Size = new System.Drawing.Size(100, 23);
            this.bt_ktl.Text = "KL túi";
            this.tabPage1.Controls.Add(this.bt_ktl);
            // bt_in
            this.bt_in.Location = new System.Drawing.Point(558, 64);
            this.bt_in.Name = "bt_in";
            this.bt_in.Size = new System.Drawing.Size(100, 23);
            this.bt_in.Text = "In";
            this.bt_in.Click += new System.EventHandler(this.bt_in_Click);
            this.tabPage1.Controls.Add(this.bt_in);
            // pre
            this.pre.Location = new System.Drawing.Point(668, 64);
            this.pre.Name = "pre";
            this.pre.Size = new System.Drawing.Size(100, 23);
            this.pre.Text = "Xem trước";
            this.tabPage1.Controls.Add(this.pre);
            // btn_in_bc34
            this.btn_in_bc34.Location = new System.Drawing.Point(778, 64);
            this.btn_in_bc34.Name = "btn_in_bc34";
            this.btn_in_bc34.Size = new System.Drawing.Size(100, 23);
            this.btn_in_bc34.Text = "In BC34";
            this.tabPage1.Controls.Add(this.btn_in_bc34);
            // ultraLabel10
            this.ultraLabel10.Location = new System.Drawing.Point(8, 92);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel10.Text = "Cột nhập";
            this.tabPage1.Controls.Add(this.ultraLabel10);
            // bc_ph
            this.bc_ph.Location = new System.Drawing.Point(118, 92);
            this.bc_ph.Name = "bc_ph";
            this.bc_ph.Size = new System.Drawing.Size(100, 23);
            this.bc_ph.Text = "BC phát";
            this.tabPage1.Controls.Add(this.bc_ph);
            // kluong
            this.kluong.Location = new System.Drawing.Point(228, 92);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(100, 23);
            this.kluong.Text = "KL";
            this.tabPage1.Controls.Add(this.kluong);
            // khai_gia
            this.khai_gia.Location = new System.Drawing.Point(338, 92);
            this.khai_gia.Name = "khai_gia";
            this.khai_gia.Size = new System.Drawing.Size(100, 23);
            this.khai_gia.Text = "Khai giá";
            this.tabPage1.Controls.Add(this.khai_gia);
            // loai_bp
            this.loai_bp.Location = new System.Drawing.Point(448, 92);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(100, 23);
            this.loai_bp.Text = "Loại";
            this.tabPage1.Controls.Add(this.loai_bp);
            // ch_ct
            this.ch_ct.Location = new System.Drawing.Point(558, 92);
            this.ch_ct.Name = "ch_ct";
            this.ch_ct.Size = new System.Drawing.Size(100, 23);
            this.ch_ct.Text = "CT";
            this.tabPage1.Controls.Add(this.ch_ct);
            // ghi_chu
            this.ghi_chu.Location = new System.Drawing.Point(668, 92);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(100, 23);
            this.ghi_chu.Text = "Ghi chú";
            this.tabPage1.Controls.Add(this.ghi_chu);
            // gr_tui
            this.gr_tui.Location = new System.Drawing.Point(8, 124);
            this.gr_tui.Name = "gr_tui";
            this.gr_tui.Size = new System.Drawing.Size(300, 360);
            this.gr_tui.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_tui_ClickCell);
            this.gr_tui.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_tui_BeforeRowsDeleted);
            this.gr_tui.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gr_tui_AfterSelectChange);
            this.tabPage1.Controls.Add(this.gr_tui);
            // gr_bp
            this.gr_bp.DataSource = this.ultraDataSource1;
            this.gr_bp.Location = new System.Drawing.Point(316, 124);
            this.gr_bp.Name = "gr_bp";
            this.gr_bp.Size = new System.Drawing.Size(570, 360);
            this.gr_bp.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gr_bp_AfterCellUpdate);
            this.gr_bp.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_bp_BeforeRowsDeleted);
            this.gr_bp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_bp_KeyDown);
            this.tabPage1.Controls.Add(this.gr_bp);
            // ultraLabel5
            this.ultraLabel5.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel5.Text = "Chuyến thư đã đóng";
            this.tabPage2.Controls.Add(this.ultraLabel5);
            // bt_dongct
            this.bt_dongct.Location = new System.Drawing.Point(118, 8);
            this.bt_dongct.Name = "bt_dongct";
            this.bt_dongct.Size = new System.Drawing.Size(100, 23);
            this.bt_dongct.Text = "Đóng CT";
            this.bt_dongct.Click += new System.EventHandler(this.bt_dongct_Click);
            this.tabPage2.Controls.Add(this.bt_dongct);
            // bt_dongca
            this.bt_dongca.Location = new System.Drawing.Point(228, 8);
            this.bt_dongca.Name = "bt_dongca";
            this.bt_dongca.Size = new System.Drawing.Size(100, 23);
            this.bt_dongca.Text = "Đóng ca";
            this.tabPage2.Controls.Add(this.bt_dongca);
            // bt_xem
            this.bt_xem.Location = new System.Drawing.Point(338, 8);
            this.bt_xem.Name = "bt_xem";
            this.bt_xem.Size = new System.Drawing.Size(100, 23);
            this.bt_xem.Text = "Xem";
            this.tabPage2.Controls.Add(this.bt_xem);
            // button1
            this.button1.Location = new System.Drawing.Point(448, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 23);
            this.button1.Text = "...";
            this.tabPage2.Controls.Add(this.button1);
            // ct_dd
            this.ct_dd.Location = new System.Drawing.Point(8, 40);
            this.ct_dd.Name = "ct_dd";
            this.ct_dd.Size = new System.Drawing.Size(878, 360);
            this.tabPage2.Controls.Add(this.ct_dd);
            // ultraLabel12
            this.ultraLabel12.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel12.Text = "Chuyến thư khác";
            this.tabPage3.Controls.Add(this.ultraLabel12);
            // chuyen_thu
            this.chuyen_thu.Location = new System.Drawing.Point(118, 8);
            this.chuyen_thu.Name = "chuyen_thu";
            this.chuyen_thu.Size = new System.Drawing.Size(100, 23);
            this.chuyen_thu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chuyen_thu_KeyDown);
            this.tabPage3.Controls.Add(this.chuyen_thu);
            // ultraLabel13
            this.ultraLabel13.Location = new System.Drawing.Point(228, 8);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(80, 23);
            this.ultraLabel13.Text = "Số";
            this.tabPage3.Controls.Add(this.ultraLabel13);
            // chuyen_thu_so
            this.chuyen_thu_so.Location = new System.Drawing.Point(338, 8);
            this.chuyen_thu_so.Name = "chuyen_thu_so";
            this.chuyen_thu_so.Size = new System.Drawing.Size(100, 23);
            this.chuyen_thu_so.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chuyen_thu_so_KeyDown);
            this.tabPage3.Controls.Add(this.chuyen_thu_so);
            // ct_khac
            this.ct_khac.Location = new System.Drawing.Point(8, 40);
            this.ct_khac.Name = "ct_khac";
            this.ct_khac.Size = new System.Drawing.Size(878, 360);
            this.tabPage3.Controls.Add(this.ct_khac);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Đóng túi";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Chuyến thư";
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Khác";
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // dongtui
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "dongtui";
            this.Text = "Đóng túi";
            this.Load += new System.EventHandler(this.dongtui_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dongtui_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tui)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
