using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuameFen;

public partial class Timkiem_751
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_sua");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phu_phi");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dtac");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_cod");
        Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_sua");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dtac");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_cod");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
        Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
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
        label5 = new System.Windows.Forms.Label();
        ngay_gui_den = new System.Windows.Forms.MaskedTextBox();
        ngay_gui_tu = new System.Windows.Forms.MaskedTextBox();
        label14 = new System.Windows.Forms.Label();
        label10 = new System.Windows.Forms.Label();
        label11 = new System.Windows.Forms.Label();
        ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
        gr_bp = new Infragistics.Win.UltraWinGrid.UltraGrid();
        tim = new System.Windows.Forms.Button();
        button1 = new System.Windows.Forms.Button();
        ret_so_ctu = new System.Windows.Forms.TextBox();
        ma_kh = new Cthuvien.DR_nhapW();
        ((System.ComponentModel.ISupportInitialize)ultraDataSource1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gr_bp).BeginInit();
        ((System.ComponentModel.ISupportInitialize)ma_kh).BeginInit();
        SuspendLayout();
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Font = new System.Drawing.Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label5.Location = new System.Drawing.Point(305, 22);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(72, 15);
        label5.TabIndex = 342;
        label5.Text = "Khách hàng";
        // 
        // ngay_gui_den
        // 
        ngay_gui_den.Location = new System.Drawing.Point(218, 20);
        ngay_gui_den.Mask = "00/00/0000";
        ngay_gui_den.Name = "ngay_gui_den";
        ngay_gui_den.Size = new System.Drawing.Size(68, 20);
        ngay_gui_den.TabIndex = 328;
        ngay_gui_den.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        ngay_gui_den.ValidatingType = typeof(System.DateTime);
        // 
        // ngay_gui_tu
        // 
        ngay_gui_tu.Location = new System.Drawing.Point(88, 20);
        ngay_gui_tu.Mask = "00/00/0000";
        ngay_gui_tu.Name = "ngay_gui_tu";
        ngay_gui_tu.Size = new System.Drawing.Size(68, 20);
        ngay_gui_tu.TabIndex = 327;
        ngay_gui_tu.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        ngay_gui_tu.ValidatingType = typeof(System.DateTime);
        // 
        // label14
        // 
        label14.AutoSize = true;
        label14.Font = new System.Drawing.Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label14.Location = new System.Drawing.Point(18, 68);
        label14.Name = "label14";
        label14.Size = new System.Drawing.Size(132, 15);
        label14.TabIndex = 341;
        label14.Text = "Các bưu phẩm tìm được";
        // 
        // label10
        // 
        label10.AutoSize = true;
        label10.Font = new System.Drawing.Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label10.Location = new System.Drawing.Point(158, 23);
        label10.Name = "label10";
        label10.Size = new System.Drawing.Size(59, 15);
        label10.TabIndex = 340;
        label10.Text = "Đến ngày";
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Font = new System.Drawing.Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        label11.Location = new System.Drawing.Point(31, 22);
        label11.Name = "label11";
        label11.Size = new System.Drawing.Size(52, 15);
        label11.TabIndex = 339;
        label11.Text = "Từ ngày";
        // 
        // ultraDataSource1
        // 
        ultraDataSource1.Band.Columns.AddRange(new object[] { ultraDataColumn, ultraDataColumn2, ultraDataColumn3, ultraDataColumn4, ultraDataColumn5, ultraDataColumn6, ultraDataColumn7, ultraDataColumn8, ultraDataColumn9, ultraDataColumn10, ultraDataColumn11, ultraDataColumn12, ultraDataColumn13, ultraDataColumn14, ultraDataColumn15 });
        gr_bp.DataSource = ultraDataSource1;
        // 
        // gr_bp
        // 
        appearance.BackColor = System.Drawing.SystemColors.Window;
        appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        gr_bp.DisplayLayout.Appearance = appearance;
        ultraGridColumn.Header.VisiblePosition = 1;
        ultraGridColumn.Hidden = true;
        ultraGridColumn2.Header.Caption = "Ngày";
        ultraGridColumn2.Header.VisiblePosition = 2;
        ultraGridColumn3.Header.Caption = "Ngày Sửa";
        ultraGridColumn3.Header.VisiblePosition = 3;
        ultraGridColumn4.Header.Caption = "Số Bill";
        ultraGridColumn4.Header.VisiblePosition = 4;
        ultraGridColumn5.Header.Caption = "Nơi Đến";
        ultraGridColumn5.Header.VisiblePosition = 5;
        ultraGridColumn6.Format = "";
        ultraGridColumn6.Header.Caption = "Trọng Lượng";
        ultraGridColumn6.Header.VisiblePosition = 6;
        ultraGridColumn6.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
        ultraGridColumn6.MaskInput = "{LOC}nnn,nnn,nnn";
        ultraGridColumn7.Header.Caption = "Cước Chính";
        ultraGridColumn7.Header.VisiblePosition = 7;
        ultraGridColumn7.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
        ultraGridColumn7.MaskInput = "{LOC}nnn,nnn,nnn";
        ultraGridColumn8.Header.Caption = "Phí Khác";
        ultraGridColumn8.Header.VisiblePosition = 8;
        ultraGridColumn8.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
        ultraGridColumn8.MaskInput = "{LOC}nnn,nnn,nnn";
        ultraGridColumn9.Header.Caption = "Tổng Tiền";
        ultraGridColumn9.Header.VisiblePosition = 9;
        ultraGridColumn9.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
        ultraGridColumn9.MaskInput = "{LOC}nnn,nnn,nnn";
        ultraGridColumn10.Header.Caption = "Đối Tác";
        ultraGridColumn10.Header.VisiblePosition = 10;
        ultraGridColumn11.Header.Caption = "Người Nhận TT";
        ultraGridColumn11.Header.VisiblePosition = 11;
        ultraGridColumn11.Width = 130;
        ultraGridColumn12.Header.Caption = "Ghi Chú";
        ultraGridColumn12.Header.VisiblePosition = 12;
        ultraGridColumn12.Width = 120;
        ultraGridColumn13.Header.VisiblePosition = 13;
        ultraGridColumn13.Hidden = true;
        ultraGridColumn14.Header.VisiblePosition = 14;
        ultraGridColumn14.Hidden = true;
        ultraGridColumn15.Header.VisiblePosition = 0;
        ultraGridColumn15.Width = 42;
        ultraGridBand.Columns.AddRange(new object[] { ultraGridColumn, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4, ultraGridColumn5, ultraGridColumn6, ultraGridColumn7, ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12, ultraGridColumn13, ultraGridColumn14, ultraGridColumn15 });
        gr_bp.DisplayLayout.BandsSerializer.Add(ultraGridBand);
        gr_bp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        gr_bp.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        gr_bp.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
        appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance2.BorderColor = System.Drawing.SystemColors.Window;
        gr_bp.DisplayLayout.GroupByBox.Appearance = appearance2;
        appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
        gr_bp.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
        gr_bp.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance4.BackColor2 = System.Drawing.SystemColors.Control;
        appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
        gr_bp.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
        gr_bp.DisplayLayout.MaxColScrollRegions = 1;
        gr_bp.DisplayLayout.MaxRowScrollRegions = 1;
        appearance5.BackColor = System.Drawing.SystemColors.Window;
        appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
        gr_bp.DisplayLayout.Override.ActiveCellAppearance = appearance5;
        appearance6.BackColor = System.Drawing.SystemColors.Highlight;
        appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
        gr_bp.DisplayLayout.Override.ActiveRowAppearance = appearance6;
        gr_bp.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
        gr_bp.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        gr_bp.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance7.BackColor = System.Drawing.SystemColors.Window;
        gr_bp.DisplayLayout.Override.CardAreaAppearance = appearance7;
        appearance8.BorderColor = System.Drawing.Color.Silver;
        appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        gr_bp.DisplayLayout.Override.CellAppearance = appearance8;
        gr_bp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        gr_bp.DisplayLayout.Override.CellPadding = 0;
        appearance9.BackColor = System.Drawing.SystemColors.Control;
        appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance9.BorderColor = System.Drawing.SystemColors.Window;
        gr_bp.DisplayLayout.Override.GroupByRowAppearance = appearance9;
        appearance10.TextHAlignAsString = "Left";
        gr_bp.DisplayLayout.Override.HeaderAppearance = appearance10;
        gr_bp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        gr_bp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
        appearance11.BackColor = System.Drawing.SystemColors.Window;
        appearance11.BorderColor = System.Drawing.Color.Silver;
        gr_bp.DisplayLayout.Override.RowAppearance = appearance11;
        gr_bp.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
        gr_bp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
        gr_bp.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
        gr_bp.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
        appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
        gr_bp.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
        gr_bp.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        gr_bp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        gr_bp.Font = new System.Drawing.Font("Times New Roman", 14F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
        gr_bp.Location = new System.Drawing.Point(10, 85);
        gr_bp.Name = "gr_bp";
        gr_bp.Size = new System.Drawing.Size(1328, 557);
        gr_bp.TabIndex = 335;
        gr_bp.Text = "gr_bp";
        gr_bp.KeyDown += gr_bp_KeyDown;
        // 
        // tim
        // 
        tim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        tim.Location = new System.Drawing.Point(608, 18);
        tim.Name = "tim";
        tim.Size = new System.Drawing.Size(95, 25);
        tim.TabIndex = 331;
        tim.Text = "Tìm Kiếm";
        tim.UseVisualStyleBackColor = true;
        tim.Click += tim_Click;
        // 
        // button1
        // 
        button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        button1.Location = new System.Drawing.Point(717, 18);
        button1.Name = "button1";
        button1.Size = new System.Drawing.Size(95, 25);
        button1.TabIndex = 343;
        button1.Text = "Xuất Excel";
        button1.UseVisualStyleBackColor = true;
        button1.Click += button1_Click;
        // 
        // ret_so_ctu
        // 
        ret_so_ctu.Location = new System.Drawing.Point(850, 18);
        ret_so_ctu.Name = "ret_so_ctu";
        ret_so_ctu.Size = new System.Drawing.Size(117, 20);
        ret_so_ctu.TabIndex = 344;
        ret_so_ctu.Visible = false;
        ret_so_ctu.TextChanged += ret_so_ctu_TextChanged;
        // 
        // ma_kh
        // 
        ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
        ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
        appearance13.BackColor = System.Drawing.SystemColors.Window;
        appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        ma_kh.DisplayLayout.Appearance = appearance13;
        ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        appearance14.BorderColor = System.Drawing.SystemColors.Window;
        ma_kh.DisplayLayout.GroupByBox.Appearance = appearance14;
        appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
        ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
        ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance16.BackColor2 = System.Drawing.SystemColors.Control;
        appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
        ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
        ma_kh.DisplayLayout.MaxColScrollRegions = 1;
        ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
        appearance17.BackColor = System.Drawing.SystemColors.Window;
        appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
        ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance17;
        appearance18.BackColor = System.Drawing.SystemColors.Highlight;
        appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
        ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance18;
        ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance19.BackColor = System.Drawing.SystemColors.Window;
        ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance19;
        appearance20.BorderColor = System.Drawing.Color.Silver;
        appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        ma_kh.DisplayLayout.Override.CellAppearance = appearance20;
        ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        ma_kh.DisplayLayout.Override.CellPadding = 0;
        appearance21.BackColor = System.Drawing.SystemColors.Control;
        appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance21.BorderColor = System.Drawing.SystemColors.Window;
        ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance21;
        appearance22.TextHAlignAsString = "Left";
        ma_kh.DisplayLayout.Override.HeaderAppearance = appearance22;
        ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
        appearance23.BackColor = System.Drawing.SystemColors.Window;
        appearance23.BorderColor = System.Drawing.Color.Silver;
        ma_kh.DisplayLayout.Override.RowAppearance = appearance23;
        ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
        ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
        ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
        ma_kh.kieu = null;
        ma_kh.Location = new System.Drawing.Point(383, 20);
        ma_kh.Name = "ma_kh";
        ma_kh.Size = new System.Drawing.Size(219, 22);
        ma_kh.TabIndex = 345;
        ma_kh.ten = "";
        ma_kh.Leave += ma_kh_Leave;
        // 
        // Timkiem_751
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1344, 654);
        Controls.Add(ma_kh);
        Controls.Add(ret_so_ctu);
        Controls.Add(button1);
        Controls.Add(label5);
        Controls.Add(ngay_gui_den);
        Controls.Add(ngay_gui_tu);
        Controls.Add(label14);
        Controls.Add(label10);
        Controls.Add(label11);
        Controls.Add(gr_bp);
        Controls.Add(tim);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        KeyPreview = true;
        Margin = new System.Windows.Forms.Padding(2);
        MaximizeBox = false;
        Name = "Timkiem_751";
        Text = "Tìm kiếm";
        Load += Timkiem_751_Load;
        KeyDown += Timkiem_751_KeyDown;
        ((System.ComponentModel.ISupportInitialize)ultraDataSource1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gr_bp).EndInit();
        ((System.ComponentModel.ISupportInitialize)ma_kh).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
