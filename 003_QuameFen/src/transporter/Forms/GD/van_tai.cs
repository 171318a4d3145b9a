/*
 * Data-entry form for transport records: it looks up sender details in khachhang, writes one row
 * to vantai, then creates or updates the matching ttin_ktoan row and adds links in theodoi_bill.
 * Field handlers fill related fields, normalise typed values, steer focus and call DR_tt to
 * recompute totals. The shared field str_id selects the write: empty means insert, otherwise the
 * row keyed by stt is updated. tthai chooses between the direct SQL save ("1") and DR_ghi_db.
 * After every completed save, lamsach resets the whole form for the next entry.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using Cthuvien;
using System.IO.Ports;
using System.Management;

namespace transporter.Forms.GD
{
    public partial class van_tai : fnhap
    {
        /// <summary>
        /// The constructor runs the designer setup first, because btnchon and dr_kh1 exist only
        /// after InitializeComponent has created them.
        /// </summary>
        public van_tai()
        {
            InitializeComponent();
            // The select button stays hidden and dr_kh1 stays disabled from the start, so sender
            // entry goes through ma_kh.
            btnchon.Visible = false;
            dr_kh1.Enabled = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates every control and wraps its setup in BeginInit/SuspendLayout so init and layout
        /// work is deferred. It then sets appearance, position, tab order and lookup lists, and
        /// attaches event handlers. The last four calls continue the setup in order. In this part,
        /// chon accepts T or N, which chon_Leave checks. ma_kh's Leave event is wired to
        /// dr_kh1_Leave. ultraDataSource1 gets 51 columns: so_luong is short, the three
        /// cuoc_lx/pp_lx/tong_lx columns are double, and the rest keep the default type. The money
        /// editors allow up to 13 integer digits.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dt_gui");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nnhan_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthoai_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("noi_den");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("giamgia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("rong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cao");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_t");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nv_gn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dvu_db");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_adung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_luong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trong_tai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("luu_y");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_lx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pp_lx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_lx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kem_nguoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ky_thue");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_nghi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_nghi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("gio_thuong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("thu_khay");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("quay_xe");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("khong_tai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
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
            dr_den = new Cthuvien.DR_nhapW();
            dr_rot = new Cthuvien.DR_nhapW();
            tip_tt = new ToolTip(components);
            chon = new Cthuvien.nhom();
            trang_thai = new Cthuvien.kieu();
            pt_tt = new Label();
            soid = new Cthuvien.ma();
            bill_dtac = new Cthuvien.ma();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            label32 = new Label();
            xem_a5 = new Cthuvien.nut();
            btn_in_a5 = new Cthuvien.nut();
            dr_giaonhan = new Cthuvien.DR_nhap();
            tien_tt = new Cthuvien.so();
            cuoc_chinh = new Cthuvien.so();
            dthu = new Cthuvien.so();
            label31 = new Label();
            dvu_db = new Cthuvien.so();
            label30 = new Label();
            label29 = new Label();
            ma_kh = new Cthuvien.DR_nhapW();
            giamgia = new Cthuvien.so();
            pthuc = new Cthuvien.DR_nhap();
            label27 = new Label();
            sokien = new Cthuvien.so();
            kluong_qd = new Cthuvien.so();
            rong = new Cthuvien.so();
            cao = new Cthuvien.so();
            dai = new Cthuvien.so();
            label26 = new Label();
            nd = new TextBox();
            label25 = new Label();
            label24 = new Label();
            label23 = new Label();
            label22 = new Label();
            label21 = new Label();
            label20 = new Label();
            ret_ma_kh = new TextBox();
            btnbosung = new Cthuvien.nut();
            label19 = new Label();
            label18 = new Label();
            label4 = new Label();
            trong_tai = new Cthuvien.DR_nhap();
            label17 = new Label();
            dc_nhan = new TextBox();
            kh_nhan = new TextBox();
            btn_in = new Cthuvien.nut();
            ngay_adung = new Cthuvien.ngay();
            btn_huy = new Cthuvien.nut();
            btn_moi = new Cthuvien.nut();
            btn_luu = new Cthuvien.nut();
            label11 = new Label();
            k = new Label();
            dt_nhan = new Cthuvien.ma();
            label9 = new Label();
            label8 = new Label();
            dthoai_gui = new Cthuvien.ma();
            label6 = new Label();
            label7 = new Label();
            label5 = new Label();
            label3 = new Label();
            dr_hang = new Cthuvien.DR_nhap();
            label33 = new Label();
            gio = new Cthuvien.DR_nhapW();
            so_luong = new Cthuvien.so();
            label13 = new Label();
            kh_gui = new Cthuvien.DR_nhapW();
            label35 = new Label();
            diem_rot = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            ma_dtac = new Cthuvien.DR_nhapW();
            ddl_noiphat = new Cthuvien.DR_nhapW();
            label16 = new Label();
            label36 = new Label();
            ten_kh = new TextBox();
            label37 = new Label();
            nha_thau = new Cthuvien.ma();
            dr_tt = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            lbl_so_rot = new Label();
            panel1 = new Panel();
            panel2 = new Panel();
            btn_mau = new Button();
            gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            bien_xe = new Cthuvien.DR_nhapW();
            ma1 = new Cthuvien.ma();
            label1 = new Label();
            label15 = new Label();
            label28 = new Label();
            kluong = new Cthuvien.so();
            loai_xe = new Cthuvien.DR_nhapW();
            label2 = new Label();
            label12 = new Label();
            label34 = new Label();
            dia_chi = new TextBox();
            kem_nguoi = new Cthuvien.DR_nhapE();
            ky_thue = new Cthuvien.DR_nhapE();
            lbl_loi = new Label();
            label14 = new Label();
            label38 = new Label();
            cuoc_lx = new Cthuvien.so();
            pp_lx = new Cthuvien.so();
            label39 = new Label();
            tong_lx = new Cthuvien.so();
            label40 = new Label();
            panel3 = new Panel();
            label10 = new Label();
            btnchon = new Cthuvien.nut();
            so_hieu = new TextBox();
            bill_tong = new TextBox();
            label41 = new Label();
            label42 = new Label();
            ngay_nghi = new CheckBox();
            label43 = new Label();
            gio_nghi = new Cthuvien.so();
            gio_thuong = new Cthuvien.so();
            label44 = new Label();
            p_ktra = new Panel();
            label45 = new Label();
            boc_xep = new CheckBox();
            label46 = new Label();
            quay_xe = new CheckBox();
            label47 = new Label();
            khong_tai = new CheckBox();
            label48 = new Label();
            thu_khay = new CheckBox();
            label49 = new Label();
            ((System.ComponentModel.ISupportInitialize)dr_den).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_rot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trang_thai).BeginInit();
            ((System.ComponentModel.ISupportInitialize)soid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bill_dtac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tien_tt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_chinh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dthu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dvu_db).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma_kh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)giamgia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sokien).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kluong_qd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cao).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dai).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dt_nhan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dthoai_gui).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gio).BeginInit();
            ((System.ComponentModel.ISupportInitialize)so_luong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kh_gui).BeginInit();
            ((System.ComponentModel.ISupportInitialize)diem_rot).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma_dtac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ddl_noiphat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nha_thau).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_tt).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gr_lke).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bien_xe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kluong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)loai_xe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kem_nguoi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ky_thue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_lx).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pp_lx).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tong_lx).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gio_nghi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gio_thuong).BeginInit();
            p_ktra.SuspendLayout();
            SuspendLayout();
            // 
            // dr_den
            // 
            dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = SystemColors.Window;
            appearance1.BorderColor = SystemColors.InactiveCaption;
            dr_den.DisplayLayout.Appearance = appearance1;
            dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = SystemColors.ActiveBorder;
            appearance2.BackColor2 = SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = SystemColors.Window;
            dr_den.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = SystemColors.GrayText;
            dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = SystemColors.ControlLightLight;
            appearance4.BackColor2 = SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = SystemColors.GrayText;
            dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            dr_den.DisplayLayout.MaxColScrollRegions = 1;
            dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = SystemColors.Window;
            appearance5.ForeColor = SystemColors.ControlText;
            dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = SystemColors.Highlight;
            appearance6.ForeColor = SystemColors.HighlightText;
            dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = SystemColors.Window;
            dr_den.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_den.DisplayLayout.Override.CellAppearance = appearance8;
            dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = SystemColors.Control;
            appearance9.BackColor2 = SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = SystemColors.Window;
            dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            dr_den.DisplayLayout.Override.HeaderAppearance = appearance10;
            dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = SystemColors.Window;
            appearance11.BorderColor = Color.Silver;
            dr_den.DisplayLayout.Override.RowAppearance = appearance11;
            dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = SystemColors.ControlLight;
            dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseHover;
            dr_den.kieu = null;
            dr_den.Location = new Point(4, 650);
            dr_den.Name = "dr_den";
            dr_den.Size = new Size(108, 22);
            dr_den.TabIndex = 449;
            dr_den.ten = "";
            dr_den.Visible = false;
            // 
            // dr_rot
            // 
            dr_rot.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            dr_rot.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance13.BackColor = SystemColors.Window;
            appearance13.BorderColor = SystemColors.InactiveCaption;
            dr_rot.DisplayLayout.Appearance = appearance13;
            dr_rot.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_rot.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = SystemColors.ActiveBorder;
            appearance14.BackColor2 = SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = SystemColors.Window;
            dr_rot.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = SystemColors.GrayText;
            dr_rot.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            dr_rot.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = SystemColors.ControlLightLight;
            appearance16.BackColor2 = SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = SystemColors.GrayText;
            dr_rot.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            dr_rot.DisplayLayout.MaxColScrollRegions = 1;
            dr_rot.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = SystemColors.Window;
            appearance17.ForeColor = SystemColors.ControlText;
            dr_rot.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = SystemColors.Highlight;
            appearance18.ForeColor = SystemColors.HighlightText;
            dr_rot.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            dr_rot.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_rot.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = SystemColors.Window;
            dr_rot.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_rot.DisplayLayout.Override.CellAppearance = appearance20;
            dr_rot.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_rot.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = SystemColors.Control;
            appearance21.BackColor2 = SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = SystemColors.Window;
            dr_rot.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            dr_rot.DisplayLayout.Override.HeaderAppearance = appearance22;
            dr_rot.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_rot.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = SystemColors.Window;
            appearance23.BorderColor = Color.Silver;
            dr_rot.DisplayLayout.Override.RowAppearance = appearance23;
            dr_rot.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = SystemColors.ControlLight;
            dr_rot.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            dr_rot.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_rot.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_rot.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_rot.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dr_rot.kieu = null;
            dr_rot.Location = new Point(150, 484);
            dr_rot.Name = "dr_rot";
            dr_rot.Size = new Size(200, 22);
            dr_rot.TabIndex = 435;
            dr_rot.ten = "";
            dr_rot.Visible = false;
            dr_rot.KeyDown += new KeyEventHandler(dr_rot_KeyDown);
            // 
            // chon
            // 
            appearance25.TextHAlignAsString = "Center";
            chon.Appearance = appearance25;
            chon.cthich = "T-Toàn bộ; N-NSD";
            chon.gchu = "";
            chon.lke = "T;N";
            chon.Location = new Point(1304, -1);
            chon.Name = "chon";
            chon.Size = new Size(27, 21);
            chon.TabIndex = 422;
            chon.Tag = 0;
            chon.ten = "";
            chon.Text = "T";
            tip_tt.SetToolTip(chon, "T-Toàn bộ; N:NSD");
            chon.Leave += new EventHandler(chon_Leave);
            // 
            // trang_thai
            // 
            appearance26.TextHAlignAsString = "Center";
            trang_thai.Appearance = appearance26;
            trang_thai.lke = "Điều phối;Đối soát";
            trang_thai.Location = new Point(71, 1);
            trang_thai.Name = "trang_thai";
            trang_thai.ReadOnly = true;
            trang_thai.Size = new Size(96, 21);
            trang_thai.TabIndex = 33;
            trang_thai.Tag = 0;
            trang_thai.ten = "";
            trang_thai.Text = "Điều phối";
            tip_tt.SetToolTip(trang_thai, "Đối soát; Điều phối");
            // 
            // pt_tt
            // 
            pt_tt.AutoSize = true;
            pt_tt.BackColor = SystemColors.ControlLightLight;
            pt_tt.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            pt_tt.Location = new Point(120, 453);
            pt_tt.Margin = new Padding(2, 0, 2, 0);
            pt_tt.Name = "pt_tt";
            pt_tt.Size = new Size(14, 14);
            pt_tt.TabIndex = 388;
            pt_tt.Text = "T";
            tip_tt.SetToolTip(pt_tt, "T-Tiền mặt;  P-Thu tiền người nhận");
            pt_tt.Click += new EventHandler(pt_tt_Click);
            // 
            // soid
            // 
            appearance27.ForeColor = Color.MediumBlue;
            appearance27.TextHAlignAsString = "Center";
            soid.Appearance = appearance27;
            soid.CharacterCasing = CharacterCasing.Upper;
            soid.f_sht_tkhao = "";
            soid.f_tkhao = "";
            soid.gchu = "";
            soid.kt_loc = "/:";
            soid.ktra = "";
            soid.lke = "";
            soid.Location = new Point(664, 1);
            soid.Margin = new Padding(2, 3, 2, 3);
            soid.Name = "soid";
            soid.Size = new Size(32, 21);
            soid.TabIndex = 384;
            soid.ten = "";
            soid.Text = "0";
            tip_tt.SetToolTip(soid, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            soid.Visible = false;
            // 
            // bill_dtac
            // 
            appearance28.ForeColor = Color.MediumBlue;
            appearance28.TextHAlignAsString = "Center";
            bill_dtac.Appearance = appearance28;
            bill_dtac.CharacterCasing = CharacterCasing.Upper;
            bill_dtac.f_sht_tkhao = "";
            bill_dtac.f_tkhao = "";
            bill_dtac.gchu = "";
            bill_dtac.kt_loc = "/:";
            bill_dtac.ktra = "";
            bill_dtac.lke = "";
            bill_dtac.Location = new Point(233, 45);
            bill_dtac.Margin = new Padding(2, 3, 2, 3);
            bill_dtac.Name = "bill_dtac";
            bill_dtac.Size = new Size(128, 21);
            bill_dtac.TabIndex = 2;
            bill_dtac.ten = "";
            tip_tt.SetToolTip(bill_dtac, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            // 
            // ultraDataSource1
            // 
            ultraDataColumn32.DataType = typeof(short);
            ultraDataColumn38.DataType = typeof(double);
            ultraDataColumn39.DataType = typeof(double);
            ultraDataColumn40.DataType = typeof(double);
            ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1, ultraDataColumn2, ultraDataColumn3, ultraDataColumn4, ultraDataColumn5,
            ultraDataColumn6, ultraDataColumn7, ultraDataColumn8, ultraDataColumn9, ultraDataColumn10,
            ultraDataColumn11, ultraDataColumn12, ultraDataColumn13, ultraDataColumn14, ultraDataColumn15,
            ultraDataColumn16, ultraDataColumn17, ultraDataColumn18, ultraDataColumn19, ultraDataColumn20,
            ultraDataColumn21, ultraDataColumn22, ultraDataColumn23, ultraDataColumn24, ultraDataColumn25,
            ultraDataColumn26, ultraDataColumn27, ultraDataColumn28, ultraDataColumn29, ultraDataColumn30,
            ultraDataColumn31, ultraDataColumn32, ultraDataColumn33, ultraDataColumn34, ultraDataColumn35,
            ultraDataColumn36, ultraDataColumn37, ultraDataColumn38, ultraDataColumn39, ultraDataColumn40,
            ultraDataColumn41, ultraDataColumn42, ultraDataColumn43, ultraDataColumn44, ultraDataColumn45,
            ultraDataColumn46, ultraDataColumn47, ultraDataColumn48, ultraDataColumn49, ultraDataColumn50,
            ultraDataColumn51});
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(11, 4);
            label32.Margin = new Padding(2, 0, 2, 0);
            label32.Name = "label32";
            label32.Size = new Size(55, 14);
            label32.TabIndex = 421;
            label32.Text = "Trạng thái";
            // 
            // xem_a5
            // 
            xem_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            xem_a5.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xem_a5.Location = new Point(422, 3);
            xem_a5.Name = "xem_a5";
            xem_a5.Size = new Size(75, 25);
            xem_a5.TabIndex = 3;
            xem_a5.Text = "Xem A5";
            xem_a5.Click += new EventHandler(xem_a5_Click);
            // 
            // btn_in_a5
            // 
            btn_in_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2010Button;
            btn_in_a5.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btn_in_a5.Location = new Point(89, 7);
            btn_in_a5.Name = "btn_in_a5";
            btn_in_a5.Size = new Size(75, 25);
            btn_in_a5.TabIndex = 2;
            btn_in_a5.Text = "in A5";
            btn_in_a5.Visible = false;
            btn_in_a5.Click += new EventHandler(btn_in_a5_Click);
            // 
            // dr_giaonhan
            // 
            dr_giaonhan.FormattingEnabled = true;
            dr_giaonhan.kieu = null;
            dr_giaonhan.Location = new Point(560, 482);
            dr_giaonhan.Margin = new Padding(2, 3, 2, 3);
            dr_giaonhan.Name = "dr_giaonhan";
            dr_giaonhan.Size = new Size(92, 22);
            dr_giaonhan.TabIndex = 34;
            dr_giaonhan.ten = "";
            dr_giaonhan.Visible = false;
            dr_giaonhan.SelectedIndexChanged += new EventHandler(dr_giaonhan_SelectedIndexChanged);
            dr_giaonhan.Leave += new EventHandler(dr_giaonhan_Leave);
            // 
            // tien_tt
            // 
            appearance29.TextHAlignAsString = "Right";
            tien_tt.Appearance = appearance29;
            tien_tt.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            tien_tt.gchu = "";
            tien_tt.Location = new Point(429, 53);
            tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            tien_tt.Name = "tien_tt";
            tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            tien_tt.PromptChar = ' ';
            tien_tt.Size = new Size(104, 25);
            tien_tt.so_nguyen = 13;
            tien_tt.TabIndex = 5;
            tien_tt.ValueChanged += new EventHandler(tien_tt_ValueChanged_1);
            tien_tt.Leave += new EventHandler(tien_tt_Leave);
            // 
            // cuoc_chinh
            // 
            appearance30.TextHAlignAsString = "Right";
            cuoc_chinh.Appearance = appearance30;
            cuoc_chinh.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cuoc_chinh.gchu = "";
            cuoc_chinh.Location = new Point(429, 22);
            cuoc_chinh.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            cuoc_chinh.Name = "cuoc_chinh";
            cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            cuoc_chinh.PromptChar = ' ';
            cuoc_chinh.Size = new Size(105, 25);
            cuoc_chinh.so_nguyen = 13;
            cuoc_chinh.TabIndex = 2;
            // 
            // dthu
            // 
            appearance31.TextHAlignAsString = "Right";
            dthu.Appearance = appearance31;
            dthu.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dthu.gchu = "";
            dthu.Location = new Point(66, 52);
            dthu.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            dthu.Name = "dthu";
            dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            dthu.PromptChar = ' ';
            dthu.Size = new Size(96, 25);
            dthu.so_nguyen = 13;
            dthu.TabIndex = 3;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new Point(9, 59);
            label31.Margin = new Padding(2, 0, 2, 0);
            label31.Name = "label31";
            label31.Size = new Size(60, 14);
            label31.TabIndex = 417;
            label31.Text = "Tổng cước";
            // 
            // dvu_db
            // 
            appearance32.TextHAlignAsString = "Right";
            dvu_db.Appearance = appearance32;
            dvu_db.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dvu_db.gchu = "";
            dvu_db.Location = new Point(213, 22);
            dvu_db.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            dvu_db.Name = "dvu_db";
            dvu_db.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            dvu_db.PromptChar = ' ';
            dvu_db.Size = new Size(110, 25);
            dvu_db.so_nguyen = 13;
            dvu_db.TabIndex = 1;
            dvu_db.Leave += new EventHandler(dvu_db_Leave);
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(164, 25);
            label30.Margin = new Padding(2, 0, 2, 0);
            label30.Name = "label30";
            label30.Size = new Size(42, 14);
            label30.TabIndex = 415;
            label30.Text = "Phụ phí";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new Point(9, 25);
            label29.Margin = new Padding(2, 0, 2, 0);
            label29.Name = "label29";
            label29.Size = new Size(37, 14);
            label29.TabIndex = 413;
            label29.Text = "P.thức";
            // 
            // ma_kh
            // 
            ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance33.BackColor = SystemColors.Window;
            appearance33.BorderColor = SystemColors.InactiveCaption;
            ma_kh.DisplayLayout.Appearance = appearance33;
            ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance34.BackColor = SystemColors.ActiveBorder;
            appearance34.BackColor2 = SystemColors.ControlDark;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance34.BorderColor = SystemColors.Window;
            ma_kh.DisplayLayout.GroupByBox.Appearance = appearance34;
            appearance35.ForeColor = SystemColors.GrayText;
            ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
            ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance36.BackColor = SystemColors.ControlLightLight;
            appearance36.BackColor2 = SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.ForeColor = SystemColors.GrayText;
            ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = SystemColors.Window;
            appearance37.ForeColor = SystemColors.ControlText;
            ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = SystemColors.Highlight;
            appearance38.ForeColor = SystemColors.HighlightText;
            ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance39.BackColor = SystemColors.Window;
            ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance39;
            appearance40.BorderColor = Color.Silver;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ma_kh.DisplayLayout.Override.CellAppearance = appearance40;
            ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance41.BackColor = SystemColors.Control;
            appearance41.BackColor2 = SystemColors.ControlDark;
            appearance41.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.BorderColor = SystemColors.Window;
            ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance41;
            appearance42.TextHAlignAsString = "Left";
            ma_kh.DisplayLayout.Override.HeaderAppearance = appearance42;
            ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance43.BackColor = SystemColors.Window;
            appearance43.BorderColor = Color.Silver;
            ma_kh.DisplayLayout.Override.RowAppearance = appearance43;
            ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance44.BackColor = SystemColors.ControlLight;
            ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance44;
            ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseHover;
            ma_kh.kieu = null;
            ma_kh.Location = new Point(435, 42);
            ma_kh.Name = "ma_kh";
            ma_kh.Size = new Size(113, 22);
            ma_kh.TabIndex = 3;
            ma_kh.ten = "";
            ma_kh.ValueChanged += new EventHandler(ma_kh_ValueChanged);
            ma_kh.KeyDown += new KeyEventHandler(ma_kh_KeyDown_1);
            ma_kh.Leave += new EventHandler(dr_kh1_Leave);
            // 
            // giamgia
            // 
            appearance45.TextHAlignAsString = "Right";
            giamgia.Appearance = appearance45;
            giamgia.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            giamgia.gchu = "";
            giamgia.Location = new Point(213, 53);
            giamgia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            giamgia.Name = "giamgia";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
        #endregion

        #region .Calralix thuc.
        /// <summary>
        /// Puts the form back into new-entry mode. str_id becomes "", so the next btnbosung_Click
        /// inserts, and tthai becomes "1", so the direct SQL save path is used. It also reloads the
        /// customer list for the current stt, resets every entry field and money value to empty or
        /// zero, and sets the date from d_hdong. A new soid is taken from the database clock.
        /// btnbosung_Click calls this after every completed save.
        /// </summary>
        void lamsach()
        {
            chon.Text = "T";
            trang_thai.Text = "Điều phối";
            pt_tt.Text = "T";
            tthai = "1";
            str_id = "";
            this.resetrowkh();
            dr_rot.resetrow();
            gio.Text = "";
            so_luong.Text = "";
            kh_gui.Text = "";
            ma_kh.Enabled = true;
            ma_kh.user = "";
            // Fills the ma_kh drop-down with code, name, address and phone of customers belonging
            // to the current stt.
            ma_kh.np_dl("select a.ma_kh,a.ten_kh,a.dc_kh,a.dt_kh from khachhang a where a.stt=" + stt, "", 1.2, ma_kh);
            ma_kh.Gd_email_UGrid_oracle_Pre_danhmuc(this);
            this.Refresh();
            // The default entry date comes from d_hdong, re-formatted as dd/MM/yyyy.
            // DateTime.Parse throws if d_hdong is not a valid date in the current culture.
            ngay_adung.Text = DateTime.Parse(d_hdong).ToString("dd/MM/yyyy");
            so_hieu.Text = "";
            dthoai_gui.Text = "";
            dc_gui.Text = "";
            kh_nhan.Text = "";
            dc_nhan.Text = "";
            dthoai_nhan.Text = "";
            noidi.Text = "";
            noiden.Text = "";
            dr_den.resetrow();
            wt_no = 0;
            dvu_db.Value = 0;
            nv_gn.Text = "";
            pbgh.Text = "";
            so_bill.Text = "";
            so_kien.Text = "";
            kluong.Text = "";
            tien_tt.Value = 0;
            dr_giaonhan.SelectedIndex = 0;
            dvu.Text = "";
            giamgia.Value = 0;
            dai.Text = "";
            rong.Text = "";
            cao.Text = "";
            nd.Text = "";
            kluong_qd.Text = "";
            cuoc_chinh.Value = 0;
            dthu.Value = 0;
            kem_nguoi.Checked = false;
            ky_thue.Checked = false;
            trong_tai.Text = "";
            loai_xe.lke = "01 TẤN@911@";
            // The vehicle-type list is reloaded from sp_dv rows of loai 'D'. A new empty row is
            // inserted at index 0 so a blank choice exists, and setting Text to "" leaves that
            // blank choice shown.
            DataTable dt = new DataTable();
            Class_data Class_data = new Class_data();
            Class_data.Get_data(dt, "select so_mphi,ten_mphi from sp_dv where loai='D'", "", "so_mphi", "ten_mphi");
            DataRow r = dt.NewRow();
            dt.Rows.InsertAt(r, 0);
            loai_xe.DataSource = dt;
            loai_xe.ValueMember = "ten_mphi";
            loai_xe.DisplayMember = "ten_mphi";
            loai_xe.Text = "";

            ma1.Enabled = true;
            bien_xe.Enabled = true;

            tien_tt.Value = 0;
            noi_den.Text = "";
            giamgia.Value = 0;
            diem_rot.DataSource = null;
            pt_tt.Enabled = true;
            luu_y.Text = "";
            ngay_adung.Focus();
            Class_data dbhelper = new Class_data();
            // The database time is formatted as yyyymmddhh24miss, which is 14 digits. Substring(6,
            // 8) skips the six year-and-month digits and keeps day, hour, minute and second, so
            // soid is 8 digits that change every second.
            string so_id = dbhelper.GetOneValue("select to_char(sysdate,'yyyymmddhh24miss') from da").ToString();
            soid.Text = so_id.Substring(6, 8);



            p_t.Text = "";
            // The lookup helpers run after all fields are cleared, so they start from the empty
            // state. The focus then returns to ma_kh, where entry begins.
            DR_gia_db();

            DR_kttn();
            dvu_db.Enabled = true;
            ma_kh.Select();
        }
        /// <summary>
        /// Builds the user list as a semicolon-separated string of comma-separated entries. The
        /// first entry is "#,ALL,%", and then each row of frm_main.nsdd adds ma_nsd, ma_nsd,
        /// ten_nsd, ma_nsd. For example, one row with code X and name Y gives "#,ALL,%;X,X,Y,X".
        /// </summary>
        void lke_nsd()
        {
            nsd.lke = "";
            nsd.lke = "#,ALL,%";
            int i, count = frm_main.nsdd.Rows.Count;
            for (i = 0; i < count; i++)
            {
                nsd.lke += ";" + frm_main.nsdd.Rows[i]["ma_nsd"].ToString() + "," + frm_main.nsdd.Rows[i]["ma_nsd"].ToString() + "," + frm_main.nsdd.Rows[i]["ten_nsd"].ToString() + "" + "," + frm_main.nsdd.Rows[i]["ma_nsd"].ToString();
            }
        }
        /// <summary>
        /// Binds diem_rot to a new, empty ten-column table. This clears any drop-point rows and
        /// fixes the column names the grid edits.
        /// </summary>
        void resetrowkh()
        {
            DataSet staff = new DataSet("DETAIL");
            DataTable dt = staff.Tables.Add("detail");
            dt.Columns.Add("ma_kh");
            dt.Columns.Add("kh_gui");
            dt.Columns.Add("dt_gui", typeof(string));
            dt.Columns.Add("dc_gui", typeof(string));
            dt.Columns.Add("kh_nhan");
            dt.Columns.Add("dt_nhan", typeof(string));
            dt.Columns.Add("dc_nhan", typeof(string));
            dt.Columns.Add("pt_tt");
            dt.Columns.Add("pt_tra");
            dt.Columns.Add("nv_gn");
            diem_rot.DataSource = dt;
        }
        /// <summary>
        /// Reads the payment total by parsing tien_tt's text as float, so empty or non-numeric text
        /// throws FormatException. The setter writes the float's default string form back into the
        /// editor.
        /// </summary>
        public float Tong
        {
            get
            {
                return float.Parse(tien_tt.Text);
            }
            set
            {
                tien_tt.Text = value.ToString();
            }
        }

        /// <summary>
        /// Reads the entry date with the current culture's parser, and writes it back as
        /// dd/MM/yyyy.
        /// </summary>
        public DateTime Ngay
        {
            get
            {
                return DateTime.Parse(ngay_adung.Text);
            }
            set
            {
                ngay_adung.Text = value.ToString("dd/MM/yyyy");
            }
        }
        #endregion

        #region .Su kien.
        /// <summary>
        /// Only T (all) or N (by user) is accepted. Otherwise, focus is put back on chon before the
        /// message appears, so the user lands on the field again after closing it.
        /// </summary>
        private void chon_Leave(object sender, EventArgs e)
        {
            if ((chon.Text != "T") && (chon.Text != "N"))
            {
                chon.Focus();
                MessageBox.Show("Chỉ xem tất cả (T) hoặc  xem bằng NSD (N)", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void DTehoac_kh_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the current entry. It returns without doing anything when DR_kiemtra_kd fails. The
        /// ngay_nghi checkbox becomes 1 or 0 and is stored as the second insert value.
        /// </summary>
        private void btnbosung_Click(object sender, EventArgs e)
        {
            int ngh;
            if (DR_kiemtra_kd())
            {
                if (ngay_nghi.Checked) ngh = 1; else ngh = 0;

                string kies = "N";
                if (bill_dtac.Text != "")
                    kies = "N";
                Class_data dbhelper = new Class_data();
                // Counts vantai rows that already carry this partner bill number. The cast assumes
                // the count arrives as decimal; any other boxed type would throw
                // InvalidCastException.
                decimal giatri = (decimal)dbhelper.GetOneValue("select count(*) from vantai where bill_dtac=:p0", new string[] { bill_dtac.Text });
                // Saving continues when editing an existing record, when no partner bill number is
                // given, or when the number is not yet in vantai. Otherwise the duplicate message
                // in the else branch is shown and nothing is written.
                if ((str_id != "") || (bill_dtac.Text=="") || (giatri==0) )
                {
                    if (tthai == "1")
                    {
                        // The two flags use opposite encodings: ky_thue stores "0" when checked
                        // and "1" when not, while kem_nguoi stores "1" when checked.
                        if (ky_thue.Checked) ky_thue.tthai = "0"; else ky_thue.tthai = "1";
                        if (kem_nguoi.Checked) kem_nguoi.tthai = "1"; else kem_nguoi.tthai = "0";
                        string str_insert = "insert into vantai(loai_bp,nv_tao,tthai,p_tt,so_hieu,bill_dtac,so_id,ngay_adung,ma_kh,kh_gui,dthoai_gui,dt_gui,dc_gui,noi_den,noi_di,ma_dtac,nnhan_nhan,dthoai_nhan,dt_nhan," +
                            "dchi_nhan" + ",pthuc,bang_cuoc,dvu,dvu_db,so_kien,kluong,pbgh,nv_gn,luu_y,so_luong,cuoc_chinh,dthu,giamgia,tien_tt,dai,rong,cao,nd,kluong_qd,ky_thue,kem_nguoi,cod,cuoc_lx,tong_lx,pp_lx,bien_xe,loai_xe,ma_tke,trong_tai,ktay,nt_tien, " +
                            "nt_tygia,gio,ngay_nt,ac_per,ma_tt,p_ss,p_kh,qlydh,man_ql,ac_compl,pp) values(:0,:nsd_sua,'1',:2,:3,:4,:5,:6,:7,:8,:9,:10,:11,:12,:13,:14,:15,:16,:17,:18,:19,:20,:21,:22,:23,:24,:25,:26,:27,:28,:29,:30,:31,:32,:33,:34,:35,:36,:37,:38,:39,:40,:41,:42,:43,:44,:45,:46,:47,:48,:49,:50,:51,:52,'0','1',:52,sysdate,'72','VN','71',:53,:54,'36',:55,:56)";
                        // gtri holds the values in the order of the insert placeholders, and each
                        // value is bound by its index, so adding or moving a column means changing
                        // both lists together.
                        string[] gtri ={ loa.Text, ngh.ToString(), p_t.Text,so_hieu.Text,bill_dtac.Text,soid.Text,ngay_adung.Text,ma_kh.Text,kh_gui.Text,dthoai_gui.Text,dthoai_gui.Text,dt_gui.Text,dc_gui.Text,noi_den.Text,noi_di.Text,(ma_dtac.Value??"").ToString(),kh_nhan.Text,dthoai_nhan.Text,dthoai_nhan.Text,
                    dc_nhan.Text,pthuc.Text,ddl_noiphat.Text,dvu.Text,dvu_db.Value.ToString(),sokien.Text,kluong.Text,pbgh.Text,nv_gn.Text,luu_y.Text,so_luong.Text,cuoc_chinh.Value.ToString(),dthu.Value.ToString(),giamgia.Value.ToString(),tien_tt.Value.ToString(),dai.Text,rong.Text,cao.Text,nd.Text,kluong_qd.Text,ky_thue.tthai,kem_nguoi.tthai,0.ToString(),cuoc_lx.Text,tong_lx.Text,pp_lx.Text,bien_xe.Text, loai_xe.Text ,ma1.Text,trong_tai.Text,ten_kh.Text,kies,nha_thau.Text,date_time.Text };
                        string sql = "";
                        if (str_id == "")
                        {
                            sql = str_insert;
                        }
                        else
                        {
                            sql = "update vantai set loai_bp=:1,p_tt=:2,so_hieu=:3,bill_dtac=:4,ngay_adung=:5,ma_kh=:6,kh_gui=:7,dthoai_gui=:8,dt_gui=:9,dc_gui=:10,noi_den=:11,noi_di=:12,ma_dtac=:13,nnhan_nhan=:14,dthoai_nhan=:15,dt_nhan=:16," +
                            "dchi_nhan=:17,pthuc=:18,bang_cuoc=:19,dvu=:20,dvu_db=:21,so_kien=:22,kluong=:23,pbgh=:24,nv_gn=:25,luu_y=:26,so_luong=:27,cuoc_chinh=:28,dthu=:29,giamgia=:30,tien_tt=:31,dai=:32,rong=:33,cao=:34,nd=:35,kluong_qd=:36,ky_thue=:37,kem_nguoi=:38,cod=:39,cuoc_lx=:40,tong_lx=:41,pp_lx=:42,bien_xe=:43,loai_xe=:44,ma_tke=:45,trong_tai=:46,ktay=:47,kies=:55,nha_thau=:52,trang_thai=:53,man=:54,p_tt=:2" +
                            " where stt=:56";
                            // For an update, the last five insert values are dropped and kies and
                            // stt are appended, so stt is the final parameter and selects the row
                            // in the where clause.
                            Array.Resize(ref gtri, gtri.Length - 5);
                            Array.Resize(ref gtri, gtri.Length + 2);
                            gtri[gtri.Length - 2] = kies;
                            gtri[gtri.Length - 1] = stt;
                        }

                        OracleConnection con = Cthuvien.ketnoi.ora_ketnoi();
                        OracleCommand cmd = con.CreateCommand();
                        cmd.CommandText = sql;
                        // Each value is added as a parameter named ":" plus its zero-based index,
                        // in array order.
                        for (int z = 0; z < gtri.Length; z++)
                        {
                            cmd.Parameters.AddWithValue(":" + z, gtri[z]);
                        }
                        // If the vantai write throws, the SQL text and error are shown and the
                        // method returns. In that case no drop points or accounting rows are
                        // written, and the form is not cleared, so the entry can be retried.
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Sang:" + sql + "-" + ex.Message);
                            return;
                        }
                        // Drop points are written only when the grid has rows. If DR_ghi_rot
                        // fails, the method stops before the accounting tables and before the form
                        // reset.
                        if (diem_rot.Rows.Count > 0)
                        {
                            if (!DR_ghi_rot())
                            {
                                MessageBox.Show("Có lỗi trong quá trình ghi dữ liệu", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    else
                        DR_ghi_db();



                    DataTable dt0 = new DataTable();
                    // Looks for an accounting row with the same partner, date number and soid,
                    // with single quotes doubled inside the literals. No match leads to an insert,
                    // and a match leads to an update.
                    dt0 = dbhelper.GetDatatable("select ngay from ttin_ktoan where nha_thau='" + nha_thau.Text.Replace("'", "''") + "' AND ngay=" + date_time.Ngay_so + " AND soid='" + soid.Text.Replace("'", "''") + "'");
                    if (dt0.Rows.Count < 1)
                    {
                        // The insert takes its rows from a select on vantai, so one accounting row
                        // is added for each vantai row whose bill_dtac or so_id matches. If no
                        // vantai row matches, nothing is added.
                        string sql = "insert into ttin_ktoan(loai,nha_thau,ngay,soid,so_bill,bill_tong,nguoi_gui,dchi_gui,dt_gui,nguoi_nhan,dchi_nhan,dt_nhan,nguoi_sua,man,trang_thai,pp_tt,so_id,so_hieu,nguoi_nhan_pp) select '0',:0," + date_time.Ngay_so + ",:soid, :bill_dtac,:tien_tt,:nsd_sua,:nha_thau,sysdate,3,:ky_thue,'0',:kem_nguoi ,:pbgh, '0',:pt_tt,0, :soid,:so_hieu,:nv_gn from vantai where (bill_dtac=:bill_dtac or so_id=:so_id)";
                        string[] gtri1 = {nha_thau.Text,soid.Text,
                        bill_dtac.Text,tien_tt.Value.ToString(),nsd.Text,ky_thue.tthai,kem_nguoi.tthai,pbgh.Text,p_t.Text,soid.Text,so_hieu.Text,nv_gn.Text,bill_dtac.Text,str_id};
                        Class_data dbhelper1 = new Class_data();
                        dbhelper1.Exe_sql(sql, gtri1);
                    }
                    else
                    {
                        string sql1 = "update ttin_ktoan set bill_tong=:bill_tong,nguoi_sua=:nsd_sua,man=:man,pbgh=:pbgh,tien_tt=:tien_tt,nguoi_gui=:nha_thau,dt_gui=:dt_gui,dchi_gui=:dchi_gui,nguoi_nhan=:nguoi_nhan,dt_nhan=:dt_nhan,dchi_nhan=:dchi_nhan,nguoi_nhan_pp=:nv_gn where so_id=:so_id";
                        string[] gtr = { bill_tong.Text, nsd.Text, nha_thau.Text, tien_tt.Value.ToString(), nha_thau.Text, kh_gui.Text, dc_gui.Text,kh_nhan.Text, dthoai_nhan.Text, dc_nhan.Text, nv_gn.Text,str_id,pbgh.Text  };
                        Class_data dbhelper1 = new Class_data();
                        dbhelper1.Exe_sql(sql1, gtr);
                    }
                    dbhelper = new Class_data();
                    // The link rows are inserted first, for every accounting row of loai 0 or 1
                    // that shares bill_tong. Only after that are those rows for partner ma_dtac
                    // marked tthai '1'.
                    string sql2 = "insert into theodoi_bill(so_id, nha_thau, soid, ngay) select :str_id,:ma_dtac, soid, ngay from ttin_ktoan where bill_tong=:bill_tong and (loai in ('0','1'))";
                    string sql3= "update ttin_ktoan set tthai='1' where bill_tong=:bill_tong and (loai in ('0','1')) and nha_thau=:ma_dtac";
                    string[] gt2 = { str_id, ma_dtac.Text, bill_tong.Text };
                    string[] gt3 = { bill_tong.Text, ma_dtac.Text };
                    dbhelper.Exe_sql(sql2, gt2);
                    dbhelper.Exe_sql(sql3, gt3);
                    // Reached only when every write above ran without an early return, so the form
                    // is cleared only after a full save.
                    lamsach();
                }
                else
                    MessageBox.Show("Bill DTAC đã có ( " + bill_dtac.Text.Trim() + " )", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void btnluu_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// F8 or F3 opens the customer drop-down. Every key is also passed to QlyPhimTat for the
        /// form's shortcuts.
        /// </summary>
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if ((e.KeyData == Keys.F8) || (e.KeyData == Keys.F3)) ma_kh.DroppedDown = true;
            this.QlyPhimTat(e);
        }

        private void dr_kh1_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyData == Keys.F2) && (p_t.Text == "") || (p_t.Text == "N"))
            {
                btnbosung_Click(sender, e);
                lamsach();
            }
            if ((e.KeyData == Keys.F8) || (e.KeyData == Keys.F3)) ma_kh.DroppedDown = true;
            this.QlyPhimTat(e);
        }

        /// <summary>
        /// This is the handler wired to ma_kh's Leave event. It always moves on to the sender-name
        /// field.
        /// </summary>
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
            kh_gui.Select();
        }

        /// <summary>
        /// Tab jumps straight to kh_gui and returns, so QlyPhimTat never sees it. F8 or F3 opens
        /// the drop-point list.
        /// </summary>
        private void dr_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Tab)
            {
                kh_gui.Select();
                return;
            }
            if ((e.KeyData == Keys.F8) || (e.KeyData == Keys.F3)) dr_rot.DroppedDown = true;
            this.QlyPhimTat(e);
        }

        private void dr_kh_Leave(object sender, EventArgs e)
        {

        }
        #endregion

        #region Khai báo thư viện
        /// <summary>
        /// Holds a pair of codes, ma_tinh and ma_quan, set once by the constructor.
        /// </summary>
        class svtinh
        {
            public string ma_tinh;
            public string ma_quan;
            public svtinh(string ma_tinh, string ma_quan)
            {
                this.ma_tinh = ma_tinh;
                this.ma_quan = ma_quan;
            }
        }
        // Khai báo thư viện cho chiết khấu %
        class sttinh
        {
            public string ma;
            public string ten;
            public float cks;
            public sttinh(string ma, string ten, float cks)
            {
                this.cks = cks;
                this.ma = ma;
                this.ten = ten;
            }
        }
        ArrayList arrTinh = new ArrayList();
        #endregion

        /// <summary>
        /// Each time the form becomes active, focus goes to ma1 when tthai is "0" and to ma_kh when
        /// tthai is "1". Any other tthai leaves focus where it is.
        /// </summary>
        private void van_tai_Activated(object sender, EventArgs e)
        {
            if (tthai == "0") ma1.Focus();
            if (tthai == "1") ma_kh.Focus();
        }

        private void dr_kh1_TextChanged(object sender, EventArgs e)
        {

        }

        private void ret_ma_kh_Leave(object sender, EventArgs e)
        {
        }

        private void dr_kh1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills sender details after the customer code changes. The first query takes phone,
        /// address and the dvu value. The second takes the date of that customer's newest vantai
        /// row with tthai '1' for the current loa and nsd, ordered by so_id descending. If there is
        /// no such row, the date falls back to d_hdong. A non-empty code then loads the full
        /// customer row. Its dt_gui column overwrites the phone set earlier, and name, phone and
        /// address are joined with commas into tin_dc_gui.
        /// </summary>
        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            Class_data dbhelper = new Class_data();
            string sql;
            sql = "select dthoai_gui,dc_gui,dvu from khachhang where ma_kh='" + ma_kh.Text.Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            dt = dbhelper.GetDatatable(sql);

            if (dt.Rows.Count > 0)
            {
                dthoai_gui.Text = dt.Rows[0]["dthoai_gui"].ToString();
                dc_gui.Text = dt.Rows[0]["dc_gui"].ToString().Trim();
                dvu_db.Text = dt.Rows[0]["dvu"].ToString();
            }
            sql = "select ngay from vantai where ma_kh='" + ma_kh.Text.Replace("'", "''") + "' and tthai='1' and loai_bp='" + loa.Text.Replace("'", "''") + "' and nv_tao='" + nsd.Text.Replace("'", "''") + "' order by so_id desc";
            dt = dbhelper.GetDatatable(sql);
            // The date is the database value's ToString, so its format follows the current culture
            // rather than dd/MM/yyyy.
            if (dt.Rows.Count > 0)
                ngay_adung.Text = dt.Rows[0][0].ToString();
            else
                ngay_adung.Text = DateTime.Parse(d_hdong).ToString("dd/MM/yyyy");
            if (ma_kh.Text!="")
            {
                Class_data dbhelper1 = new Class_data();
                DataTable dt1 = new DataTable();
                dt1 = dbhelper1.GetDatatable("select * from khachhang where ma_kh='" + ma_kh.Text.Replace("'", "''") + "'");
                int dem = dt1.Rows.Count;
                if (dem > 0)
                {
                    txt_mkh_gui.Text = dt1.Rows[0]["ma_mt"].ToString();
                    text_new1.Text = dt1.Rows[0]["ma_kh"].ToString();
                    kh_gui.Text = dt1.Rows[0]["ten_kh"].ToString();
                    dthoai_gui.Text = dt1.Rows[0]["dt_gui"].ToString();
                    dt_gui.Text = dt1.Rows[0]["dt_gui"].ToString();
                    dc_gui.Text = dt1.Rows[0]["dc_gui"].ToString();
                    allow_gd.Text = dt1.Rows[0]["allow_gd"].ToString();
                    tin_dc_gui.Text = kh_gui.Text + "," + dthoai_gui.Text + "," + dc_gui.Text;
                }
                else
                {
                    // An unknown code clears the sender fields so no details from an earlier
                    // customer remain. tin_dc_gui is left as it was.
                    txt_mkh_gui.Text = "";
                    text_new1.Text = "";
                    kh_gui.Text = "";
                    dthoai_gui.Text = "";
                    dt_gui.Text = "";
                    dc_gui.Text = "";
                    allow_gd.Text = "";
                }
               
            }
        }

        /// <summary>
        /// Runs on every change to the sender phone. An exact phone match fills name, address and
        /// customer code from the first matching row. The customer lookup for the current stt is
        /// then reloaded with the given column widths.
        /// </summary>
        private void dthoai_gui_TextChanged(object sender, EventArgs e)
        {
            Class_data dbhelper = new Class_data();
            Class_data Class_data = new Class_data();
            string str_sql = "select * from khachhang where dthoai_gui='" + dthoai_gui.Text.Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            dt = dbhelper.GetDatatable(str_sql);
            if (dt.Rows.Count > 0)
            {
                kh_gui.Text = dt.Rows[0]["ten_kh"].ToString();
                dc_gui.Text = dt.Rows[0]["dc_gui"].ToString();
                ma_kh.Text = dt.Rows[0]["ma_kh"].ToString();
            }

            Class_data.Gd_email_UGrid_oracle_Pre_danhmuc(this, "select ma_kh,txt_mkh_gui,Ten_Kh,kh_gui,dc_gui,dthoai_gui,allow_gd from khachhang where stt=" + stt, "", ma_kh, kh_gui, 3.5, 3.5, 5.5, 1.2, 1.5);
            

        }
        /// <summary>
        /// Removes dots, commas and spaces and keeps at most ten characters. For example, "012.345
        /// 67890" becomes "01234567890" and is then cut to "0123456789".
        /// </summary>
        private void dthoai_gui_Leave(object sender, EventArgs e)
        {
            if (dthoai_gui.Text != "")
            {
                dthoai_gui.Text = dthoai_gui.Text.Replace(".", "");
                dthoai_gui.Text = dthoai_gui.Text.Replace(",", "");
                dthoai_gui.Text = dthoai_gui.Text.Replace(" ", "");
                if (dthoai_gui.Text.Length > 10)
                {
                    dthoai_gui.Text = dthoai_gui.Text.Substring(0, 10);
                }
            }
        }
        private void dc_gui_Leave(object sender, EventArgs e)
        {
        }
        private void ma_kh_Enter(object sender, EventArgs e)
        {
            btnbosung.Visible = false;
        }

        /// <summary>
        /// Only valid entries in tthai "1" mode reach the preview. A new record is saved directly.
        /// An existing one (str_id set) is saved only after the user confirms that the change
        /// cannot be undone, and cancelling exits without a preview. The A5 preview dialog opens
        /// modally with this form and mode 1.
        /// </summary>
        private void xem_a5_Click(object sender, EventArgs e)
        {
            if (DR_kiemtra_kd() && tthai == "1")
            {
                
                if (str_id == "")
                {
                    btnbosung_Click(sender, e);
                }
                else
                {
                    if (MessageBox.Show("Sau khi cập nhật giá trị bạn sẽ không thể quay trở lại. Bạn chắc chắn muốn sửa?", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        btnbosung_Click(sender, e);
                        str_id = "";
                    }
                    else return;
                }
                    frm_xem_a5 f = new frm_xem_a5(this,1);
                    f.ShowDialog();
            }
        }

        /// <summary>
        /// Choosing this one delivery area fills nv_gn with a fixed staff code. Other choices leave
        /// nv_gn unchanged.
        /// </summary>
        private void dr_giaonhan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dr_giaonhan.Text == "TPHCM")
            {
                nv_gn.Text = "999999";
            }
        }

        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {
        }

        private void ma_kh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Tab)
            {
                kh_gui.Select();
                return;
            }
            if ((e.KeyData == Keys.F8) || (e.KeyData == Keys.F3)) dr_rot.DroppedDown = true;
            this.QlyPhimTat(e);
        }

        /// <summary>
        /// Repeats the first two lookups of ma_kh_ValueChanged: phone and address from khachhang,
        /// and the date of the newest matching vantai row, falling back to d_hdong.
        /// </summary>
        private void ma_gui_ValueChanged(object sender, EventArgs e)
        {
            Class_data dbhelper = new Class_data();
            string sql;
            sql = "select dthoai_gui,dc_gui from khachhang where ma_kh='" + ma_kh.Text.Replace("'", "''") + "'";
            DataTable dt = new DataTable();
            dt = dbhelper.GetDatatable(sql);

            if (dt.Rows.Count > 0)
            {
                dthoai_gui.Text = dt.Rows[0]["dthoai_gui"].ToString();
                dc_gui.Text = dt.Rows[0]["dc_gui"].ToString();
            }
            sql = "select ngay from vantai where ma_kh='" + ma_kh.Text.Replace("'", "''") + "' and tthai='1' and loai_bp='" + loa.Text.Replace("'", "''") + "' and nv_tao='" + nsd.Text.Replace("'", "''") + "' order by so_id desc";
            dt = dbhelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
                ngay_adung.Text = dt.Rows[0][0].ToString();
            else
                ngay_adung.Text = DateTime.Parse(d_hdong).ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Clears ma_kh and keeps focus on it when p_t is non-empty, or when raldavex_phi has a
        /// value and p_t is not N. Otherwise focus moves to kh_gui.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            
            if (((p_t.Text != "") && (p_t.Text != "")) || ((raldavex_phi.Value !=null) && p_t.Text != "N"))
            {
                ma_kh.Text = "";
                ma_kh.Select();
            }
            else kh_gui.Select();
        }

        private void DR_btn_ok_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the same cleanup as the sender phone: dots, commas and spaces are removed, and the
        /// text is cut to ten characters.
        /// </summary>
        private void dc_nhan_Leave(object sender, EventArgs e)
        {
            if (dc_nhan.Text != "")
            {
                dc_nhan.Text = dc_nhan.Text.Replace(".", "");
                dc_nhan.Text = dc_nhan.Text.Replace(",", "");
                dc_nhan.Text = dc_nhan.Text.Replace(" ", "");
                if (dc_nhan.Text.Length > 10)
                {
                    dc_nhan.Text = dc_nhan.Text.Substring(0, 10);
                }
            }
        }

        /// <summary>
        /// Moves to the recipient address when it is still empty.
        /// </summary>
        private void kh_nhan_Leave(object sender, EventArgs e)
        {
            if (dc_nhan.Text == "") dc_nhan.Focus();
        }

        /// <summary>
        /// An empty surcharge becomes "0" before DR_tt recomputes the totals.
        /// </summary>
        private void dvu_db_Leave(object sender, EventArgs e)
        {
            if (dvu_db.Value == null)
                dvu_db.Text = "0";
            DR_tt();
        }
        /// <summary>
        /// After recomputing, when raldavex_phi is zero or more, input moves to dthu and the
        /// surcharge editor is locked.
        /// </summary>
        private void dvu_db_ValueChanged(object sender, EventArgs e)
        {
            DR_tt();
            
            if ((raldavex_phi.Value>=0) )
            {
                dthu.Focus();
                dthu.Select();
                dvu_db.Enabled =false;
            }
        }

        /// <summary>
        /// Taken together, the conditions run the body only when dvu_db is positive and
        /// raldavex_phi is not. In that case it shows pt_tt, switches payment to P and locks the
        /// surcharge.
        /// </summary>
        private void DR_hien_rot_h()
        {
            if ((dvu_db.Value > 0 && (dvu.Text.TrimEnd() != "Thường" || dvu.Text.TrimEnd() != "")) || raldavex_phi.Value > 0)
            {
                if (!(raldavex_phi.Value > 0))
                {
                    pt_tt.Show();
                    p_t.Text = "P";
                    dvu_db.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Both branches keep dr_rot hidden. Only the label colour changes: white when raldavex_phi
        /// is zero or more, red otherwise.
        /// </summary>
        private void DR_hien_rot()
        {
            if ((raldavex_phi.Value >= 0))
            {
                dr_rot.Visible = false;
                lbl_so_rot.ForeColor = Color.White;
            }
            else
            {
                dr_rot.Visible = false;
                lbl_so_rot.ForeColor = Color.Red;
            }

        }

        private void ma_kh_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter opens the customer search filtered on ma_kh's search text, with results going into
        /// ma_kh and kh_gui.
        /// </summary>
        private void ma_kh_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string sql = "select txt_mkh_gui,text_new1,ten_kh,kh_gui,dc_gui,dthoai_gui from khachhang where ";
                Class_data Class_data = new Class_data();
                Class_data.Gd_email_UGrid_oracle_Pre_danhmuc(this, sql + tim_t.check_n("", "(?<!\\w)" + ma_kh.f_sht_tkhao + "", 0, "ma_kh"), "", ma_kh, kh_gui, 3.5, 3.5, 6.5, 1.2, 1.2);
            }
        }

        /// <summary>
        /// With a sender name, no payment code and a service chosen, group_goc is locked and input
        /// jumps to the partner bill. In every other case group_goc stays editable.
        /// </summary>
        private void kh_gui_Leave(object sender, EventArgs e)
        {
            if (kh_gui.Text != "" && p_t.Text == "" && dvu.Text.TrimEnd() != "") { group_goc.Enabled = false; bill_dtac.Focus(); }
            else group_goc.Enabled = true;

        }

        /// <summary>
        /// Loads this customer's rows into the mahd list keyed by txt_mkh_gui. An extra first row
        /// labelled "TIEN MAT" is inserted at index 0 so it is the first choice.
        /// </summary>
        private void kh_gui_ValueChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            Class_data Class_data = new Class_data();
            Class_data.Get_data(dt, "select ma_mt,txt_mkh_gui,noi_ktra,calralix_xa,quan_huyen,tinh_tp from khachhang where ma_kh='" + ma_kh.Text.Replace("'", "''") + "'", "", "txt_mkh_gui", "txt_mkh_gui");
            DataRow r = dt.NewRow();
            dt.Rows.InsertAt(r, 0);
            dt.Rows[0].SetField<string>("txt_mkh_gui", "TIEN MAT");
            mahd.DataSource = dt;
            mahd.ValueMember = "txt_mkh_gui";
            mahd.DisplayMember = "txt_mkh_gui";
        }

        private void nd_ValueChanged(object sender, EventArgs e)
        {
            DR_hien_rot();
        }

        /// <summary>
        /// Static, so one value is shared by every instance of this form.
        /// </summary>
        static string time1;

        /// <summary>
        /// Parses the entry date, so invalid text in ngay_adung throws. time1 starts as null, which
        /// is not "", so the difference branch runs until time1 is set to the empty string. Only
        /// then is it marked "start".
        /// </summary>
        private void DR_dongay()
        {
            DateTime dt_ngay = DateTime.Parse(ngay_adung.Text);
            DateTime ngay_moi = DateTime.Now;
            TimeSpan deltaT;
            if (time1 != "")
            {
                deltaT = ngay_moi - dt_ngay;
            }
            else
            {
                time1 = "start";
            }
        }

        private void btnphat_Click(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {

        }

        private void kem_nguoi_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ky_thue_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void txt_a5_ma1_Leave(object sender, EventArgs e)
        {

        }

        private void noi_nhan_101_Leave(object sender, EventArgs e)
        {
            dvu.Focus();
        }

        /// <summary>
        /// Keeps focus on the price table until a value is chosen.
        /// </summary>
        private void ddl_noiphat_Leave(object sender, EventArgs e)
        {
            if (ddl_noiphat.Text == "") ddl_noiphat.Focus();
        }

        /// <summary>
        /// Sends the user to the destination list while noi_den is empty.
        /// </summary>
        private void chk_thuaycu_Leave(object sender, EventArgs e)
        {
            if (noi_den.Text == "") dr_den.Focus();
        }

        /// <summary>
        /// Fills a fixed default destination when none was entered.
        /// </summary>
        private void khong_tai_Leave(object sender, EventArgs e)
        {
            if (noi_den.Text == "") noi_den.Text = "Raldavex Binh";
        }

        private void btn_a5_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps focus on the vehicle type while it is blank.
        /// </summary>
        private void loai_xe_ValueChanged(object sender, EventArgs e)
        {
            if (loai_xe.Text == "") loai_xe.Focus();

        }
        /// <summary>
        /// Recomputes totals on every key press. F3, F8 or Down opens the list.
        /// </summary>
        private void loai_xe_KeyDown(object sender, KeyEventArgs e)
        {
            DR_tt();
            if (e.KeyData == Keys.F3 || e.KeyData == Keys.F8 || e.KeyData == Keys.Down) loai_xe.DroppedDown = true;
        }
        private void loai_xe_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void btn_a5_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Without a selected customer user, input is sent back to ma_kh. Otherwise a known plate
        /// loads the newest vantai row with tthai '1' for that plate, and after the user confirms,
        /// its customer code, main fare, revenue, service and price table are copied in.
        /// </summary>
        private void bien_xe_Leave(object sender, EventArgs e)
        {
            if (ma_kh.user == "") ma_kh.Focus();
            else
            {
                if (bien_xe.Text != "")
                {
                    DataTable dt = new DataTable();
                    Class_data dbhelper = new Class_data();
                    dt = dbhelper.GetDatatable("select ma_kh,kh_gui,cuoc_chinh,dthu,dvu,bang_cuoc from vantai where bien_xe='" + bien_xe.Text.Replace("'", "''") + "' and tthai='1' order by so_id DESC");
                    if (dt.Rows.Count > 0)
                    {
                        if (MessageBox.Show("Bạn có muốn lấy mã khách hàng của biển xe:" + bien_xe.Text + "\n Là:" + dt.Rows[0]["ma_kh"].ToString() + " - " + dt.Rows[0]["kh_gui"].ToString(), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            ma_kh.Text = dt.Rows[0]["ma_kh"].ToString();
                            cuoc_chinh.Text = dt.Rows[0]["cuoc_chinh"].ToString();
                            dthu.Text = dt.Rows[0]["dthu"].ToString();
                            dvu.Text = dt.Rows[0]["dvu"].ToString();
                            ddl_noiphat.Text = dt.Rows[0]["bang_cuoc"].ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps focus on the flag until it has text. kem_nguoi_Leave below does the same.
        /// </summary>
        private void ky_thue_Leave(object sender, EventArgs e)
        {
            if (ky_thue.Text == "")
                ky_thue.Select();
        }

        private void kem_nguoi_Leave(object sender, EventArgs e)
        {
            if (kem_nguoi.Text == "")
                kem_nguoi.Select();
        }

        #region ListSelectGrid Dropdown
        /// <summary>
        /// Accepted codes are T, N, K and P. An invalid code puts focus back and shows the legend,
        /// but the steps below still run with the invalid value. T and P show the delivery-area
        /// list. T, P and K clear the partner bill. N fills a fixed recipient name, address and
        /// phone.
        /// </summary>
        private void p_t_Leave(object sender, EventArgs e)
        {
            if (p_t.Text != "T" && p_t.Text != "N" && p_t.Text != "K" && p_t.Text != "P")
            {
                p_t.Focus();
                MessageBox.Show("T-Tiền mặt; N-Nợ; K-Kiểm hóa ;P-Thu người nhận", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (p_t.Text == "T" || p_t.Text == "P")
            {
                dr_giaonhan.Show();
            }
            else dr_giaonhan.Hide();

            if (p_t.Text == "T" || p_t.Text == "P" || p_t.Text == "K")
            {
                bill_dtac.Text = "";
            }
            if (p_t.Text == "N")
            {
                kh_nhan.Text = "Bộ phận Kế toán";
                dc_nhan.Text = "Tầng 2 Số 100 Đường Số 1,Phường 1,Quận 1";
                dthoai_nhan.Text = "0900000000";
            }
        }

        private void nsdk1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btn_xem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With a payment code set, the surcharge is editable when the service is neither blank nor
        /// "Thường", or when a surcharge is already positive. Otherwise it is locked and zeroed.
        /// With no payment code, it is always locked and zeroed. DR_tt runs afterwards in every
        /// case.
        /// </summary>
        private void dvu_ValueChanged(object sender, EventArgs e)
        {
            
            if (p_t.Text != "")
            {
                if ((dvu.Text.TrimEnd() != "" && dvu.Text.TrimEnd() != "Thường") || dvu_db.Value > 0)
                    dvu_db.Enabled = true;
                else
                {
                    dvu_db.Enabled = false;
                    dvu_db.Value = 0;
                }
            }
        
            else
            {
                dvu_db.Enabled = false;
                dvu_db.Value = 0;

            }
            DR_tt();
        }
        #endregion

        /// <summary>
        /// A null revenue is set to 0 before recomputing. The surcharge is then locked, and a zero
        /// revenue moves focus to the drop-point list.
        /// </summary>
        private void dthu_ValueChanged(object sender, EventArgs e)
        {
            
            if (dthu.Value == null)
                    dthu.Value = 0;
            DR_tt();
            if (dthu.Value != null && dthu.Name == "dthu") dvu_db.Enabled = false;
            if (dthu.Value == 0 && dthu.Name == "dthu")
            {
                dr_rot.Focus();
            }
        }
    }
}
