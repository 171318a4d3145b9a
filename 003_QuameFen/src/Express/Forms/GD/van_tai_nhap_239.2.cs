/*
 * Designer-style setup that adds 67 columns to the data source band and wires layout, input masks
 * and event handlers onto the form's controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using Task = System.Threading.Tasks.Task;
using System.Threading.Tasks;
using DevComponents.DotNetBar.Rendering;
using Infragistics.Win.UltraWinDataSource;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239 : Cthuvien.fnhap
    {
        /// <summary>
        /// Columns are added in declaration order, and only so_luong and the three lx columns get
        /// explicit numeric types.
        /// </summary>
        private void InitializeComponentPart2()
        {
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("loai_bp");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("so_id");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("so_hieu");
            UltraDataColumn ultraDataColumn4 = new UltraDataColumn("ma_kh");
            UltraDataColumn ultraDataColumn5 = new UltraDataColumn("kh_gui");
            UltraDataColumn ultraDataColumn6 = new UltraDataColumn("dchi_gui");
            UltraDataColumn ultraDataColumn7 = new UltraDataColumn("dt_gui");
            UltraDataColumn ultraDataColumn8 = new UltraDataColumn("nnhan_nhan");
            UltraDataColumn ultraDataColumn9 = new UltraDataColumn("dchi_nhan");
            UltraDataColumn ultraDataColumn10 = new UltraDataColumn("dthoai_nhan");
            UltraDataColumn ultraDataColumn11 = new UltraDataColumn("so_kien");
            UltraDataColumn ultraDataColumn12 = new UltraDataColumn("kluong");
            UltraDataColumn ultraDataColumn13 = new UltraDataColumn("tinh");
            UltraDataColumn ultraDataColumn14 = new UltraDataColumn("noi_den");
            UltraDataColumn ultraDataColumn15 = new UltraDataColumn("bang_cuoc");
            UltraDataColumn ultraDataColumn16 = new UltraDataColumn("dvu");
            UltraDataColumn ultraDataColumn17 = new UltraDataColumn("dthu");
            UltraDataColumn ultraDataColumn18 = new UltraDataColumn("giamgia");
            UltraDataColumn ultraDataColumn19 = new UltraDataColumn("tien_tt");
            UltraDataColumn ultraDataColumn20 = new UltraDataColumn("nd");
            UltraDataColumn ultraDataColumn21 = new UltraDataColumn("dai");
            UltraDataColumn ultraDataColumn22 = new UltraDataColumn("rong");
            UltraDataColumn ultraDataColumn23 = new UltraDataColumn("cao");
            UltraDataColumn ultraDataColumn24 = new UltraDataColumn("kluong_qd");
            UltraDataColumn ultraDataColumn25 = new UltraDataColumn("p_t");
            UltraDataColumn ultraDataColumn26 = new UltraDataColumn("gio");
            UltraDataColumn ultraDataColumn27 = new UltraDataColumn("nv_gn");
            UltraDataColumn ultraDataColumn28 = new UltraDataColumn("dvu_db");
            UltraDataColumn ultraDataColumn29 = new UltraDataColumn("cuoc_chinh");
            UltraDataColumn ultraDataColumn30 = new UltraDataColumn("ma_tke");
            UltraDataColumn ultraDataColumn31 = new UltraDataColumn("ngay_adung");
            UltraDataColumn ultraDataColumn32 = new UltraDataColumn("so_luong");
            UltraDataColumn ultraDataColumn33 = new UltraDataColumn("ten_bp");
            UltraDataColumn ultraDataColumn34 = new UltraDataColumn("trong_tai");
            UltraDataColumn ultraDataColumn35 = new UltraDataColumn("luu_y");
            UltraDataColumn ultraDataColumn36 = new UltraDataColumn("nsd");
            UltraDataColumn ultraDataColumn37 = new UltraDataColumn("bill_dtac");
            UltraDataColumn ultraDataColumn38 = new UltraDataColumn("cuoc_lx");
            UltraDataColumn ultraDataColumn39 = new UltraDataColumn("pp_lx");
            UltraDataColumn ultraDataColumn40 = new UltraDataColumn("tong_lx");
            UltraDataColumn ultraDataColumn41 = new UltraDataColumn("kem_nguoi");
            UltraDataColumn ultraDataColumn42 = new UltraDataColumn("ky_thue");
            UltraDataColumn ultraDataColumn43 = new UltraDataColumn("ten_ctu");
            UltraDataColumn ultraDataColumn44 = new UltraDataColumn("ngay_nghi");
            UltraDataColumn ultraDataColumn45 = new UltraDataColumn("gio_nghi");
            UltraDataColumn ultraDataColumn46 = new UltraDataColumn("gio_thuong");
            UltraDataColumn ultraDataColumn47 = new UltraDataColumn("boc_xep");
            UltraDataColumn ultraDataColumn48 = new UltraDataColumn("thu_khay");
            UltraDataColumn ultraDataColumn49 = new UltraDataColumn("quay_xe");
            UltraDataColumn ultraDataColumn50 = new UltraDataColumn("khong_tai");
            UltraDataColumn ultraDataColumn51 = new UltraDataColumn("chu_nhat");
            UltraDataColumn ultraDataColumn52 = new UltraDataColumn("phi_khac");
            UltraDataColumn ultraDataColumn53 = new UltraDataColumn("trongtai");
            UltraDataColumn ultraDataColumn54 = new UltraDataColumn("phi_xdau");
            UltraDataColumn ultraDataColumn55 = new UltraDataColumn("km_psinh");
            UltraDataColumn ultraDataColumn56 = new UltraDataColumn("he_so");
            UltraDataColumn ultraDataColumn57 = new UltraDataColumn("don_gia");
            UltraDataColumn ultraDataColumn58 = new UltraDataColumn("pho_cam");
            UltraDataColumn ultraDataColumn59 = new UltraDataColumn("cuoc_bx");
            UltraDataColumn ultraDataColumn60 = new UltraDataColumn("diem_rot_tp");
            UltraDataColumn ultraDataColumn61 = new UltraDataColumn("boc_xep_tp");
            UltraDataColumn ultraDataColumn62 = new UltraDataColumn("quay_xe_tp");
            UltraDataColumn ultraDataColumn63 = new UltraDataColumn("km_tp");
            UltraDataColumn ultraDataColumn64 = new UltraDataColumn("pho_cam_tp");
            UltraDataColumn ultraDataColumn65 = new UltraDataColumn("phi_khac_tp");
            UltraDataColumn ultraDataColumn66 = new UltraDataColumn("kenh");
            UltraDataColumn ultraDataColumn67 = new UltraDataColumn("trang_thai");
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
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
            tip_tt.SetToolTip(this.bill_dtac, "T-Tiền mặt; C-Công nợ; P-Thu tiền người nhận");
            ultraDataColumn32.DataType = typeof(System.Int16);
            ultraDataColumn38.DataType = typeof(System.Double);
            ultraDataColumn39.DataType = typeof(System.Double);
            ultraDataColumn40.DataType = typeof(System.Double);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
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
                    ultraDataColumn26,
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
                    ultraDataColumn41,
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
                    ultraDataColumn58,
                    ultraDataColumn59,
                    ultraDataColumn60,
                    ultraDataColumn61,
                    ultraDataColumn62,
                    ultraDataColumn63,
                    ultraDataColumn64,
                    ultraDataColumn65,
                    ultraDataColumn66,
                    ultraDataColumn67});
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(4, 30);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(55, 14);
            this.label32.TabIndex = 421;
            this.label32.Text = "Trạng thái";
            this.xem_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7Button;
            this.xem_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xem_a5.Location = new System.Drawing.Point(318, 3);
            this.xem_a5.Name = "xem_a5";
            this.xem_a5.Size = new System.Drawing.Size(75, 25);
            this.xem_a5.TabIndex = 47;
            this.xem_a5.Text = "Xem A5";
            this.xem_a5.Click += new System.EventHandler(this.xem_a5_Click);
            this.btn_in_a5.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7Button;
            this.btn_in_a5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in_a5.Location = new System.Drawing.Point(62, 3);
            this.btn_in_a5.Name = "btn_in_a5";
            this.btn_in_a5.Size = new System.Drawing.Size(75, 25);
            this.btn_in_a5.TabIndex = 39;
            this.btn_in_a5.Text = "in A5";
            this.btn_in_a5.Visible = false;
            this.btn_in_a5.Click += new System.EventHandler(this.btn_in_a5_Click);
            this.dr_giaonhan.FormattingEnabled = true;
            this.dr_giaonhan.kieu = null;
            this.dr_giaonhan.Location = new System.Drawing.Point(560, 482);
            this.dr_giaonhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_giaonhan.Name = "dr_giaonhan";
            this.dr_giaonhan.Size = new System.Drawing.Size(92, 22);
            this.dr_giaonhan.TabIndex = 34;
            this.dr_giaonhan.ten = "";
            this.dr_giaonhan.Visible = false;
            this.dr_giaonhan.SelectedIndexChanged += new System.EventHandler(this.dr_giaonhan_SelectedIndexChanged);
            this.dr_giaonhan.Leave += new System.EventHandler(this.dr_giaonhan_Leave);
            appearance.TextHAlignAsString = "Right";
            this.tien_tt.Appearance = appearance;
            this.tien_tt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tien_tt.gchu = "";
            this.tien_tt.Location = new System.Drawing.Point(1207, 22);
            this.tien_tt.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.tien_tt.Name = "tien_tt";
            this.tien_tt.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tien_tt.PromptChar = ' ';
            this.tien_tt.Size = new System.Drawing.Size(106, 25);
            this.tien_tt.so_nguyen = 10;
            this.tien_tt.TabIndex = 37;
            this.tien_tt.ValueChanged += new System.EventHandler(this.tien_tt_ValueChanged_1);
            this.tien_tt.Leave += new System.EventHandler(this.tien_tt_Leave);
            appearance2.TextHAlignAsString = "Right";
            this.cuoc_chinh.Appearance = appearance2;
            this.cuoc_chinh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_chinh.gchu = "";
            this.cuoc_chinh.Location = new System.Drawing.Point(770, 22);
            this.cuoc_chinh.MaskInput = "{LOC}nnn,nnn,nnn";
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_chinh.PromptChar = ' ';
            this.cuoc_chinh.Size = new System.Drawing.Size(96, 25);
            this.cuoc_chinh.so_nguyen = 9;
            this.cuoc_chinh.TabIndex = 33;
            this.cuoc_chinh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cuoc_chinh_KeyDown);
            appearance3.TextHAlignAsString = "Right";
            this.dthu.Appearance = appearance3;
            this.dthu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dthu.gchu = "";
            this.dthu.Location = new System.Drawing.Point(998, 22);
            this.dthu.MaskInput = "{LOC}nnn,nnn,nnn";
            this.dthu.Name = "dthu";
            this.dthu.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dthu.PromptChar = ' ';
            this.dthu.Size = new System.Drawing.Size(86, 25);
            this.dthu.so_nguyen = 9;
            this.dthu.TabIndex = 35;
            this.dthu.ValueChanged += new System.EventHandler(this.dthu_ValueChanged);
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(998, 3);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(31, 14);
            this.label31.TabIndex = 417;
            this.label31.Text = "Tổng";
            appearance4.TextHAlignAsString = "Right";
            this.dvu_db.Appearance = appearance4;
            this.dvu_db.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dvu_db.gchu = "";
            this.dvu_db.Location = new System.Drawing.Point(886, 22);
            this.dvu_db.MaskInput = "{LOC}n,nnn,nnn,nnn";
            this.dvu_db.Name = "dvu_db";
            this.dvu_db.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dvu_db.PromptChar = ' ';
            this.dvu_db.Size = new System.Drawing.Size(92, 25);
            this.dvu_db.so_nguyen = 10;
            this.dvu_db.TabIndex = 34;
            this.dvu_db.ValueChanged += new System.EventHandler(this.dvu_db_ValueChanged);
            this.dvu_db.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dvu_db_KeyDown);
            this.dvu_db.Leave += new System.EventHandler(this.dvu_db_Leave);
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(883, 3);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(42, 14);
            this.label30.TabIndex = 415;
            this.label30.Text = "Phụ phí";
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(655, 0);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 14);
            this.label29.TabIndex = 413;
            this.label29.Text = "P.thức";
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance5;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance12;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance15;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(207, 56);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(94, 22);
            this.ma_kh.TabIndex = 4;
            this.ma_kh.ten = "";
            this.ma_kh.ValueChanged += new System.EventHandler(this.ma_kh_ValueChanged);
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown_1);
            this.ma_kh.Leave += new System.EventHandler(this.dr_kh1_Leave);
            appearance17.TextHAlignAsString = "Right";
            this.giamgia.Appearance = appearance17;
            this.giamgia.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.giamgia.gchu = "";
            this.giamgia.Location = new System.Drawing.Point(1104, 22);
            this.giamgia.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.giamgia.Name = "giamgia";
            this.giamgia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.giamgia.PromptChar = ' ';
            this.giamgia.Size = new System.Drawing.Size(83, 25);
            this.giamgia.so_nguyen = 13;
            this.giamgia.TabIndex = 36;
            this.giamgia.ValueChanged += new System.EventHandler(this.giamgia_ValueChanged);
            this.giamgia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giamgia_KeyDown);
            this.giamgia.Leave += new System.EventHandler(this.giamgia_Leave);
            this.pthuc.FormattingEnabled = true;
            this.pthuc.kieu = null;
            this.pthuc.Location = new System.Drawing.Point(654, 24);
            this.pthuc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pthuc.Name = "pthuc";
            this.pthuc.Size = new System.Drawing.Size(96, 22);
            this.pthuc.TabIndex = 32;
            this.pthuc.ten = "";
            this.pthuc.SelectedIndexChanged += new System.EventHandler(this.pthuc_SelectedIndexChanged);
            this.pthuc.Leave += new System.EventHandler(this.pthuc_Leave);
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(1226, 3);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(38, 14);
            this.label27.TabIndex = 408;
            this.label27.Text = "T.Toán";
            appearance18.TextHAlignAsString = "Right";
            this.sokien.Appearance = appearance18;
            this.sokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sokien.gchu = "";
            this.sokien.Location = new System.Drawing.Point(1038, 390);
            this.sokien.MaskInput = "{LOC}nnn";
            this.sokien.Name = "sokien";
            this.sokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sokien.PromptChar = ' ';
            this.sokien.Size = new System.Drawing.Size(29, 25);
            this.sokien.so_nguyen = 3;
            this.sokien.TabIndex = 12;
            this.sokien.Visible = false;
            this.sokien.ValueChanged += new System.EventHandler(this.sokien_ValueChanged);
            this.sokien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokien_KeyDown);
            this.sokien.Leave += new System.EventHandler(this.sokien_Leave);
            appearance19.TextHAlignAsString = "Right";
            this.kluong_qd.Appearance = appearance19;
            this.kluong_qd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong_qd.gchu = "";
            this.kluong_qd.Location = new System.Drawing.Point(1264, 679);
            this.kluong_qd.MaskInput = "{LOC}n,nnn.n";
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_qd.PromptChar = ' ';
            this.kluong_qd.Size = new System.Drawing.Size(63, 25);
            this.kluong_qd.so_nguyen = 4;
            this.kluong_qd.so_tp = 1;
            this.kluong_qd.TabIndex = 1;
            this.kluong_qd.Visible = false;
            this.kluong_qd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_qd_KeyDown);
            this.kluong_qd.Leave += new System.EventHandler(this.kluong_qd_Leave);
            appearance20.TextHAlignAsString = "Right";
            this.rong.Appearance = appearance20;
            this.rong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rong.gchu = "";
            this.rong.Location = new System.Drawing.Point(872, 447);
            this.rong.MaskInput = "{LOC}nnn";
            this.rong.Name = "rong";
            this.rong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.rong.PromptChar = ' ';
            this.rong.Size = new System.Drawing.Size(40, 25);
            this.rong.so_nguyen = 3;
            this.rong.TabIndex = 29;
            this.rong.Visible = false;
            this.rong.ValueChanged += new System.EventHandler(this.rong_ValueChanged);
            this.rong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rong_KeyDown);
            appearance21.TextHAlignAsString = "Right";
            this.cao.Appearance = appearance21;
            this.cao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cao.gchu = "";
            this.cao.Location = new System.Drawing.Point(945, 448);
            this.cao.MaskInput = "{LOC}nnn";
            this.cao.Name = "cao";
            this.cao.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cao.PromptChar = ' ';
            this.cao.Size = new System.Drawing.Size(40, 25);
            this.cao.so_nguyen = 3;
            this.cao.TabIndex = 30;
            this.cao.Visible = false;
            this.cao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cao_KeyDown);
            appearance22.TextHAlignAsString = "Right";
            this.dai.Appearance = appearance22;
            this.dai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dai.gchu = "";
            this.dai.Location = new System.Drawing.Point(802, 447);
            this.dai.MaskInput = "{LOC}nnn";
            this.dai.Name = "dai";
            this.dai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dai.PromptChar = ' ';
            this.dai.Size = new System.Drawing.Size(40, 25);
            this.dai.so_nguyen = 3;
            this.dai.TabIndex = 35;
            this.dai.Visible = false;
            this.dai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dai_KeyDown);
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(742, 453);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(46, 14);
            this.label26.TabIndex = 403;
            this.label26.Text = "K.thước";
            this.label26.Visible = false;
            this.nd.Location = new System.Drawing.Point(56, 220);
            this.nd.Name = "nd";
            this.nd.Size = new System.Drawing.Size(435, 20);
            this.nd.TabIndex = 17;
            this.nd.TextChanged += new System.EventHandler(this.nd_TextChanged);
            this.nd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nd_KeyDown);
            this.nd.Leave += new System.EventHandler(this.nd_Leave);
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(4, 222);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 14);
            this.label25.TabIndex = 402;
            this.label25.Text = "Ghi chú";
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 422);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 14);
            this.label24.TabIndex = 399;
            this.label24.Text = "KL QĐ";
            this.label24.Visible = false;
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(928, 453);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(14, 14);
            this.label23.TabIndex = 397;
            this.label23.Text = "C";
            this.label23.Visible = false;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(853, 453);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 14);
            this.label22.TabIndex = 395;
            this.label22.Text = "R";
            this.label22.Visible = false;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(788, 453);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(14, 14);
            this.label21.TabIndex = 393;
            this.label21.Text = "D";
            this.label21.Visible = false;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(309, 32);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 14);
            this.label20.TabIndex = 392;
            this.label20.Text = "Số Bill";
            this.ret_ma_kh.Location = new System.Drawing.Point(6, 514);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 391;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            this.btnbosung.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7Button;
            this.btnbosung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnbosung.Location = new System.Drawing.Point(571, 3);
            this.btnbosung.Name = "btnbosung";
            this.btnbosung.Size = new System.Drawing.Size(95, 25);
            this.btnbosung.TabIndex = 50;
            this.btnbosung.Text = "Xuất excel";
            this.btnbosung.Click += new System.EventHandler(this.btnbosung_Click);
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1104, 3);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 14);
            this.label19.TabIndex = 390;
            this.label19.Text = "Giảm giá";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(4, 126);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.TabIndex = 387;
            this.label18.Text = "Loại hàng";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(159, 59);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 14);
            this.label4.TabIndex = 385;
            this.label4.Text = "Mã CH";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(309, 122);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 14);
            this.label17.TabIndex = 382;
            this.label17.Text = "Trọng tải";
            this.dc_nhan.Location = new System.Drawing.Point(929, 682);
            this.dc_nhan.Name = "dc_nhan";
            this.dc_nhan.Size = new System.Drawing.Size(113, 20);
            this.dc_nhan.TabIndex = 24;
            this.dc_nhan.Visible = false;
            this.dc_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dc_nhan_KeyDown);
            this.kh_nhan.Location = new System.Drawing.Point(281, 476);
            this.kh_nhan.Name = "kh_nhan";
            this.kh_nhan.Size = new System.Drawing.Size(157, 20);
            this.kh_nhan.TabIndex = 24;
            this.kh_nhan.Visible = false;
            this.btn_in.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7Button;
            this.btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in.Location = new System.Drawing.Point(399, 3);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(75, 25);
            this.btn_in.TabIndex = 48;
            this.btn_in.Text = "in";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            appearance23.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance23;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DateTime;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(1235, 1);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(63, 20);
            this.ngay_adung.TabIndex = 21;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "18/10/2023";
            this.ngay_adung.MaskChanged += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskChangedEventHandler(this.ngay_adung_MaskChanged);
            this.ngay_adung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_adung_KeyDown_1);
            this.ngay_adung.Leave += new System.EventHandler(this.ngay_adung_Leave);
            this.btn_huy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7Button;
            this.btn_huy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_huy.Location = new System.Drawing.Point(484, 3);
            this.btn_huy.Name = "btn_huy";
            this.btn_huy.Size = new System.Drawing.Size(75, 25);
            this.btn_huy.TabIndex = 49;
            this.btn_huy.Text = "Xóa";
            this.btn_huy.Click += new System.EventHandler(this.btn_huy_Click);
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7Button;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_moi.Location = new System.Drawing.Point(237, 3);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(75, 25);
            this.btn_moi.TabIndex = 46;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Windows7Button;
            this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_luu.Location = new System.Drawing.Point(156, 3);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(75, 25);
            this.btn_luu.TabIndex = 45;
            this.btn_luu.Text = "Nhập";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(766, 3);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 14);
            this.label11.TabIndex = 37;
            this.label11.Text = "Cước";
            this.label11.Click += new System.EventHandler(this.cu);
            this.k.AutoSize = true;
            this.k.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.k.Location = new System.Drawing.Point(2, 29);
            this.k.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.k.Name = "k";
            this.k.Size = new System.Drawing.Size(70, 15);
            this.k.TabIndex = 2;
            this.k.Text = "Khách hàng";
            appearance24.ForeColor = System.Drawing.Color.MediumBlue;
            appearance24.TextHAlignAsString = "Center";
            this.dt_nhan.Appearance = appearance24;
            this.dt_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dt_nhan.f_sht_tkhao = "";
            this.dt_nhan.f_tkhao = "";
            this.dt_nhan.gchu = "";
            this.dt_nhan.kt_loc = "/:";
            this.dt_nhan.ktra = "";
            this.dt_nhan.lke = "";
            this.dt_nhan.Location = new System.Drawing.Point(482, 449);
            this.dt_nhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dt_nhan.Name = "dt_nhan";
            this.dt_nhan.Size = new System.Drawing.Size(144, 21);
            this.dt_nhan.TabIndex = 33;
            this.dt_nhan.ten = "";
            this.dt_nhan.Visible = false;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(408, 447);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 14);
            this.label9.TabIndex = 33;
            this.label9.Text = "Đ/thoại";
            this.label9.Visible = false;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(223, 479);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 14);
            this.label8.TabIndex = 31;
            this.label8.Text = "địa chỉ";
            this.label8.Visible = false;
            appearance25.ForeColor = System.Drawing.Color.MediumBlue;
            appearance25.TextHAlignAsString = "Center";
            this.dthoai_gui.Appearance = appearance25;
            this.dthoai_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dthoai_gui.f_sht_tkhao = "";
            this.dthoai_gui.f_tkhao = "";
            this.dthoai_gui.gchu = "";
            this.dthoai_gui.kt_loc = "/:";
            this.dthoai_gui.ktra = "";
            this.dthoai_gui.lke = "";
            this.dthoai_gui.Location = new System.Drawing.Point(216, 446);
            this.dthoai_gui.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dthoai_gui.Name = "dthoai_gui";
            this.dthoai_gui.Size = new System.Drawing.Size(144, 21);
            this.dthoai_gui.TabIndex = 31;
            this.dthoai_gui.ten = "";
            this.dthoai_gui.Visible = false;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 94);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 14);
            this.label6.TabIndex = 32;
            this.label6.Text = "Nơi đóng";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(168, 450);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 14);
            this.label7.TabIndex = 32;
            this.label7.Text = "Đ/thoại";
            this.label7.Visible = false;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(506, 486);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.TabIndex = 33;
            this.label5.Text = "Giao hàng";
            this.label5.Visible = false;
            this.label5.Click += new System.EventHandler(this.label5_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(977, 397);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 35;
            this.label3.Text = "Số kiện";
            this.label3.Visible = false;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            this.dr_hang.FormattingEnabled = true;
            this.dr_hang.kieu = null;
            this.dr_hang.Location = new System.Drawing.Point(59, 118);
            this.dr_hang.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_hang.Name = "dr_hang";
            this.dr_hang.Size = new System.Drawing.Size(94, 22);
            this.dr_hang.TabIndex = 9;
            this.dr_hang.ten = "";
            this.dr_hang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_hang_KeyDown);
            this.dr_hang.Leave += new System.EventHandler(this.dr_hang_Leave);
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(454, 682);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(47, 14);
            this.label33.TabIndex = 423;
            this.label33.Text = "Bổ sung";
            this.label33.Visible = false;
            this.gio.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.gio.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gio.DisplayLayout.Appearance = appearance26;
            this.gio.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gio.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.GroupByBox.Appearance = appearance27;
        }
    }
}
