using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dha : Cthuvien.fnhap
    {
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance901 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance902 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance903 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance904 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance905 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance906 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance907 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance908 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance909 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance910 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance911 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance912 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance913 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance914 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance915 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand916 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn917 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn918 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn919 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.Appearance appearance920 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance921 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance922 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance923 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance924 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance925 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance926 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance927 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance928 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance929 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance930 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance931 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance932 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance933 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance934 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance935 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance936 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance937 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance938 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance939 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance940 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance941 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance942 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance943 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance944 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance945 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance946 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance947 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance948 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance949 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance950 = new Infragistics.Win.Appearance();
            // 
            // vung_sau
            // 
            appearance901.FontData.UnderlineAsString = "True";
            this.vung_sau.Appearance = appearance901;
            this.vung_sau.Checked = true;
            this.vung_sau.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vung_sau.Enabled = false;
            this.vung_sau.Location = new System.Drawing.Point(547, 89);
            this.vung_sau.Name = "vung_sau";
            this.vung_sau.Size = new System.Drawing.Size(35, 19);
            this.vung_sau.TabIndex = 21;
            this.vung_sau.Text = "8";
            this.vung_sau.CheckedChanged += new System.EventHandler(this.vung_sau_CheckedChanged);
            // 
            // dchi
            // 
            appearance902.FontData.UnderlineAsString = "True";
            this.dchi.Appearance = appearance902;
            this.dchi.Checked = true;
            this.dchi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dchi.Enabled = false;
            this.dchi.Location = new System.Drawing.Point(396, 89);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(35, 19);
            this.dchi.TabIndex = 19;
            this.dchi.Text = "5";
            this.dchi.CheckedChanged += new System.EventHandler(this.dchi_CheckedChanged);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel6.Location = new System.Drawing.Point(145, 17);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(96, 21);
            this.ultraLabel6.TabIndex = 120;
            this.ultraLabel6.Text = "Ngày nhận";
            // 
            // ma_bcuoc
            // 
            this.ma_bcuoc.DisplayMember = "ten";
            this.ma_bcuoc.FormattingEnabled = true;
            this.ma_bcuoc.Location = new System.Drawing.Point(452, 17);
            this.ma_bcuoc.Name = "ma_bcuoc";
            this.ma_bcuoc.Size = new System.Drawing.Size(123, 21);
            this.ma_bcuoc.TabIndex = 3;
            this.ma_bcuoc.ValueMember = "ma";
            this.ma_bcuoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_bcuoc_KeyDown);
            // 
            // lbl_tp
            // 
            this.lbl_tp.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_tp.Location = new System.Drawing.Point(376, 17);
            this.lbl_tp.Name = "lbl_tp";
            this.lbl_tp.Size = new System.Drawing.Size(77, 21);
            this.lbl_tp.TabIndex = 122;
            this.lbl_tp.Text = "Tuyến phát";
            // 
            // lbl_ct
            // 
            this.lbl_ct.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ct.Location = new System.Drawing.Point(1087, 18);
            this.lbl_ct.Name = "lbl_ct";
            this.lbl_ct.Size = new System.Drawing.Size(101, 21);
            this.lbl_ct.TabIndex = 124;
            this.lbl_ct.Text = "Chứng từ";
            // 
            // ten_kh
            // 
            appearance903.FontData.UnderlineAsString = "True";
            this.ten_kh.Appearance = appearance903;
            this.ten_kh.Enabled = false;
            this.ten_kh.Location = new System.Drawing.Point(75, 65);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(35, 19);
            this.ten_kh.TabIndex = 16;
            this.ten_kh.Text = "3";
            this.ten_kh.Visible = false;
            this.ten_kh.CheckedChanged += new System.EventHandler(this.ten_kh_CheckedChanged);
            // 
            // gr_ctu
            // 
            this.gr_ctu.DataSource = this.ultraDataSource2;
            appearance909.BackColor = System.Drawing.SystemColors.Window;
            appearance909.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance909;
            ultraGridColumn917.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn917.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn917.Header.Caption = "Tên chứng từ";
            ultraGridColumn917.Header.VisiblePosition = 0;
            ultraGridColumn917.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn917.Width = 100;
            ultraGridColumn918.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn918.Header.VisiblePosition = 1;
            ultraGridColumn918.Hidden = true;
            ultraGridColumn919.Header.VisiblePosition = 2;
            ultraGridColumn919.Hidden = true;
            ultraGridBand916.Columns.AddRange(new object[] {
            ultraGridColumn917,
            ultraGridColumn918,
            ultraGridColumn919});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand916);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance910.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance910.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance910.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance910.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance910;
            appearance911.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance911;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance912.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance912.BackColor2 = System.Drawing.SystemColors.Control;
            appearance912.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance912.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance912;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance913.BackColor = System.Drawing.SystemColors.Window;
            appearance913.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance913;
            appearance914.BackColor = System.Drawing.SystemColors.Highlight;
            appearance914.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance914;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance915.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance915;
            appearance904.BorderColor = System.Drawing.Color.Silver;
            appearance904.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance904;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance905.BackColor = System.Drawing.SystemColors.Control;
            appearance905.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance905.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance905.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance905.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance905;
            appearance906.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance906;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance907.BackColor = System.Drawing.SystemColors.Window;
            appearance907.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance907;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance908.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance908;
            this.gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_ctu.Location = new System.Drawing.Point(1233, 105);
            this.gr_ctu.Name = "gr_ctu";
            this.gr_ctu.Size = new System.Drawing.Size(120, 362);
            this.gr_ctu.TabIndex = 131;
            this.gr_ctu.Text = "gr_bp";
            this.gr_ctu.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_ctu_BeforeRowsDeleted);
            this.gr_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_ctu_KeyDown);
            // 
            // ma_kh
            // 
            appearance920.FontData.UnderlineAsString = "True";
            this.ma_kh.Appearance = appearance920;
            this.ma_kh.Checked = true;
            this.ma_kh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ma_kh.Enabled = false;
            this.ma_kh.Location = new System.Drawing.Point(243, 89);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(35, 19);
            this.ma_kh.TabIndex = 9;
            this.ma_kh.Text = "2";
            this.ma_kh.CheckedChanged += new System.EventHandler(this.ma_kh_CheckedChanged);
            // 
            // loai_bp
            // 
            appearance921.FontData.UnderlineAsString = "True";
            this.loai_bp.Appearance = appearance921;
            this.loai_bp.Checked = true;
            this.loai_bp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.loai_bp.Enabled = false;
            this.loai_bp.Location = new System.Drawing.Point(207, 89);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(35, 19);
            this.loai_bp.TabIndex = 14;
            this.loai_bp.Text = "1";
            this.loai_bp.CheckedChanged += new System.EventHandler(this.loai_bp_CheckedChanged);
            // 
            // ngay_nh
            // 
            this.ngay_nh.Location = new System.Drawing.Point(218, 17);
            this.ngay_nh.Mask = "00/00/0000";
            this.ngay_nh.Name = "ngay_nh";
            this.ngay_nh.Size = new System.Drawing.Size(68, 20);
            this.ngay_nh.TabIndex = 1;
            this.ngay_nh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_nh.ValidatingType = typeof(System.DateTime);
            this.ngay_nh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_nh_KeyDown);
            this.ngay_nh.Leave += new System.EventHandler(this.ngay_nh_Leave);
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(412, 533);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 145;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(1077, 520);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 146;
            this.ret_tinh.Visible = false;
            this.ret_tinh.TextChanged += new System.EventHandler(this.ret_tinh_TextChanged);
            // 
            // lbl_cso
            // 
            this.lbl_cso.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_cso.Location = new System.Drawing.Point(747, 17);
            this.lbl_cso.Name = "lbl_cso";
            this.lbl_cso.Size = new System.Drawing.Size(66, 21);
            this.lbl_cso.TabIndex = 148;
            this.lbl_cso.Text = "Chuyến số";
            // 
            // ten_huyen
            // 
            this.ten_huyen.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ten_huyen.Location = new System.Drawing.Point(3, 45);
            this.ten_huyen.Name = "ten_huyen";
            this.ten_huyen.Size = new System.Drawing.Size(1177, 38);
            this.ten_huyen.TabIndex = 5;
            this.ten_huyen.Text = "Thông tin:";
            // 
            // dr_kh_cu
            // 
            appearance922.BackColor = System.Drawing.SystemColors.Window;
            appearance922.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh_cu.DisplayLayout.Appearance = appearance922;
            this.dr_kh_cu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh_cu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance923.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance923.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance923.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance923.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.GroupByBox.Appearance = appearance923;
            appearance924.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance924;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance925.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance925.BackColor2 = System.Drawing.SystemColors.Control;
            appearance925.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance925.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.PromptAppearance = appearance925;
            this.dr_kh_cu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh_cu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance926.BackColor = System.Drawing.SystemColors.Window;
            appearance926.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveCellAppearance = appearance926;
            appearance927.BackColor = System.Drawing.SystemColors.Highlight;
            appearance927.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveRowAppearance = appearance927;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance928.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.CardAreaAppearance = appearance928;
            appearance929.BorderColor = System.Drawing.Color.Silver;
            appearance929.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh_cu.DisplayLayout.Override.CellAppearance = appearance929;
            this.dr_kh_cu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh_cu.DisplayLayout.Override.CellPadding = 0;
            appearance930.BackColor = System.Drawing.SystemColors.Control;
            appearance930.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance930.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance930.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance930.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.GroupByRowAppearance = appearance930;
            appearance931.TextHAlignAsString = "Left";
            this.dr_kh_cu.DisplayLayout.Override.HeaderAppearance = appearance931;
            this.dr_kh_cu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh_cu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance932.BackColor = System.Drawing.SystemColors.Window;
            appearance932.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh_cu.DisplayLayout.Override.RowAppearance = appearance932;
            this.dr_kh_cu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance933.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh_cu.DisplayLayout.Override.TemplateAddRowAppearance = appearance933;
            this.dr_kh_cu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh_cu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh_cu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh_cu.DisplayMember = "ma";
            this.dr_kh_cu.Location = new System.Drawing.Point(1189, 487);
            this.dr_kh_cu.Name = "dr_kh_cu";
            this.dr_kh_cu.Size = new System.Drawing.Size(16, 32);
            this.dr_kh_cu.TabIndex = 151;
            this.dr_kh_cu.ValueMember = "ma";
            this.dr_kh_cu.Visible = false;
            // 
            // dr_phong
            // 
            appearance934.BackColor = System.Drawing.SystemColors.Window;
            appearance934.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_phong.DisplayLayout.Appearance = appearance934;
            this.dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance938.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance938.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance938.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance938.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.GroupByBox.Appearance = appearance938;
            appearance939.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance939;
            this.dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance940.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance940.BackColor2 = System.Drawing.SystemColors.Control;
            appearance940.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance940.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance940;
            this.dr_phong.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance941.BackColor = System.Drawing.SystemColors.Window;
            appearance941.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance941;
            appearance942.BackColor = System.Drawing.SystemColors.Highlight;
            appearance942.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance942;
            this.dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance943.BackColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance943;
            appearance944.BorderColor = System.Drawing.Color.Silver;
            appearance944.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_phong.DisplayLayout.Override.CellAppearance = appearance944;
            this.dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_phong.DisplayLayout.Override.CellPadding = 0;
            appearance945.BackColor = System.Drawing.SystemColors.Control;
            appearance945.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance945.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance945.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance945.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance945;
            appearance935.TextHAlignAsString = "Left";
            this.dr_phong.DisplayLayout.Override.HeaderAppearance = appearance935;
            this.dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance936.BackColor = System.Drawing.SystemColors.Window;
            appearance936.BorderColor = System.Drawing.Color.Silver;
            this.dr_phong.DisplayLayout.Override.RowAppearance = appearance936;
            this.dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance937.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance937;
            this.dr_phong.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_phong.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_phong.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_phong.DisplayMember = "ma_phong";
            this.dr_phong.Location = new System.Drawing.Point(1127, 651);
            this.dr_phong.Margin = new System.Windows.Forms.Padding(4);
            this.dr_phong.Name = "dr_phong";
            this.dr_phong.Size = new System.Drawing.Size(16, 39);
            this.dr_phong.TabIndex = 152;
            this.dr_phong.ValueMember = "ma_phong";
            this.dr_phong.Visible = false;
            // 
            // chk_nt
            // 
            appearance946.FontData.UnderlineAsString = "True";
            chk_nt.Appearance = appearance946;
            chk_nt.Checked = true;
            chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_nt.Location = new System.Drawing.Point(996, 651);
            this.chk_nt.Margin = new System.Windows.Forms.Padding(4);
            this.chk_nt.Name = "chk_nt";
            this.chk_nt.Size = new System.Drawing.Size(76, 23);
            this.chk_nt.TabIndex = 14;
            this.chk_nt.Text = "VND";
            this.chk_nt.Visible = false;
            // 
            // tui_so
            // 
            appearance947.TextHAlignAsString = "Right";
            this.tui_so.Appearance = appearance947;
            this.tui_so.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tui_so.gchu = "";
            this.tui_so.Location = new System.Drawing.Point(1335, 688);
            this.tui_so.Margin = new System.Windows.Forms.Padding(4);
            this.tui_so.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tui_so.Name = "tui_so";
            this.tui_so.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.tui_so.PromptChar = ' ';
            this.tui_so.Size = new System.Drawing.Size(48, 29);
            this.tui_so.so_nguyen = 13;
            this.tui_so.TabIndex = 5;
            this.tui_so.Visible = false;
            // 
            // cuoc_tong
            // 
            appearance948.TextHAlignAsString = "Right";
            this.cuoc_tong.Appearance = appearance948;
            this.cuoc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_tong.gchu = "";
            this.cuoc_tong.Location = new System.Drawing.Point(1329, 650);
            this.cuoc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cuoc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.cuoc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_tong.Name = "cuoc_tong";
            this.cuoc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_tong.PromptChar = ' ';
            this.cuoc_tong.Size = new System.Drawing.Size(137, 29);
            this.cuoc_tong.so_nguyen = 13;
            this.cuoc_tong.TabIndex = 159;
            this.cuoc_tong.Visible = false;
            // 
            // bs_tong
            // 
            appearance949.TextHAlignAsString = "Right";
            this.bs_tong.Appearance = appearance949;
            this.bs_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bs_tong.gchu = "";
            this.bs_tong.Location = new System.Drawing.Point(1397, 631);
            this.bs_tong.Margin = new System.Windows.Forms.Padding(4);
            this.bs_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.bs_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.bs_tong.Name = "bs_tong";
            this.bs_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.bs_tong.PromptChar = ' ';
            this.bs_tong.Size = new System.Drawing.Size(87, 29);
            this.bs_tong.so_nguyen = 13;
            this.bs_tong.TabIndex = 158;
            this.bs_tong.Visible = false;
            // 
            // cc_tong
            // 
            appearance950.TextHAlignAsString = "Right";
            this.cc_tong.Appearance = appearance950;
            this.cc_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cc_tong.gchu = "";
            this.cc_tong.Location = new System.Drawing.Point(856, 656);
            this.cc_tong.Margin = new System.Windows.Forms.Padding(4);
            this.cc_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.cc_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cc_tong.Name = "cc_tong";
            this.cc_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cc_tong.PromptChar = ' ';
            this.cc_tong.Size = new System.Drawing.Size(124, 29);
            cc_tong.so_nguyen = 13;
            this.cc_tong.TabIndex = 157;
            this.cc_tong.Visible = false;
        }

        private void InitializeComponentPart3()
        {
            Infragistics.Win.Appearance appearance951 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance952 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance953 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance954 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance955 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance956 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance957 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance958 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance959 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance960 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance961 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance962 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance963 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance964 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance965 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance966 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance967 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance968 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance969 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance970 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance971 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance972 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance973 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance974 = new Infragistics.Win.Appearance();
            // 
            // kl_tong
            // 
            appearance951.TextHAlignAsString = "Right";
            this.kl_tong.Appearance = appearance951;
            this.kl_tong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kl_tong.gchu = "";
            this.kl_tong.Location = new System.Drawing.Point(1399, 631);
            this.kl_tong.Margin = new System.Windows.Forms.Padding(4);
            this.kl_tong.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.kl_tong.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.kl_tong.Name = "kl_tong";
            this.kl_tong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kl_tong.PromptChar = ' ';
            this.kl_tong.Size = new System.Drawing.Size(100, 29);
            this.kl_tong.so_nguyen = 13;
            this.kl_tong.TabIndex = 156;
            this.kl_tong.Visible = false;
            // 
            // ret_cod
            // 
            this.ret_cod.Location = new System.Drawing.Point(1391, 608);
            this.ret_cod.Margin = new System.Windows.Forms.Padding(4);
            this.ret_cod.Name = "ret_cod";
            this.ret_cod.Size = new System.Drawing.Size(132, 22);
            this.ret_cod.TabIndex = 160;
            this.ret_cod.Visible = false;
            // 
            // lbl_nsd
            // 
            this.lbl_nsd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.75F);
            this.lbl_nsd.Location = new System.Drawing.Point(1633, 1);
            this.lbl_nsd.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nsd.Name = "lbl_nsd";
            this.lbl_nsd.Size = new System.Drawing.Size(171, 26);
            this.lbl_nsd.TabIndex = 161;
            // 
            // nguoi_nhan
            // 
            this.nguoi_nhan.DisplayMember = "ten";
            this.nguoi_nhan.FormattingEnabled = true;
            this.nguoi_nhan.Location = new System.Drawing.Point(1741, 582);
            this.nguoi_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.nguoi_nhan.Name = "nguoi_nhan";
            this.nguoi_nhan.Size = new System.Drawing.Size(81, 24);
            this.nguoi_nhan.TabIndex = 0;
            this.nguoi_nhan.ValueMember = "ma";
            this.nguoi_nhan.Visible = false;
            // 
            // lbl_gnhan
            // 
            this.lbl_gnhan.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_gnhan.Location = new System.Drawing.Point(1663, 591);
            this.lbl_gnhan.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_gnhan.Name = "lbl_gnhan";
            this.lbl_gnhan.Size = new System.Drawing.Size(103, 26);
            this.lbl_gnhan.TabIndex = 165;
            this.lbl_gnhan.Text = "Người nhận";
            this.lbl_gnhan.Visible = false;
            // 
            // bill_dtac
            // 
            appearance952.FontData.UnderlineAsString = "True";
            this.bill_dtac.Appearance = appearance952;
            this.bill_dtac.Enabled = false;
            this.bill_dtac.Location = new System.Drawing.Point(171, 110);
            this.bill_dtac.Margin = new System.Windows.Forms.Padding(4);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(47, 23);
            this.bill_dtac.TabIndex = 13;
            this.bill_dtac.Text = "0";
            // 
            // phong
            // 
            appearance953.FontData.UnderlineAsString = "True";
            this.phong.Appearance = appearance953;
            this.phong.Enabled = false;
            this.phong.Location = new System.Drawing.Point(385, 110);
            this.phong.Margin = new System.Windows.Forms.Padding(4);
            this.phong.Name = "phong";
            this.phong.Size = new System.Drawing.Size(47, 23);
            this.phong.TabIndex = 17;
            this.phong.Text = "3";
            // 
            // lbl_tg
            // 
            this.lbl_tg.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_tg.Location = new System.Drawing.Point(7, 549);
            this.lbl_tg.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_tg.Name = "lbl_tg";
            this.lbl_tg.Size = new System.Drawing.Size(52, 26);
            this.lbl_tg.TabIndex = 168;
            this.lbl_tg.Text = "Tỷ giá";
            this.lbl_tg.Visible = false;
            // 
            // ty_gia
            // 
            this.ty_gia.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ty_gia.Location = new System.Drawing.Point(76, 545);
            this.ty_gia.Margin = new System.Windows.Forms.Padding(4);
            this.ty_gia.Name = "ty_gia";
            this.ty_gia.Size = new System.Drawing.Size(52, 26);
            this.ty_gia.TabIndex = 169;
            this.ty_gia.Visible = false;
            // 
            // chk_vat
            // 
            appearance954.FontData.UnderlineAsString = "True";
            this.chk_vat.Appearance = appearance954;
            this.chk_vat.Checked = true;
            this.chk_vat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_vat.Location = new System.Drawing.Point(791, 18);
            this.chk_vat.Margin = new System.Windows.Forms.Padding(4);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(71, 23);
            this.chk_vat.TabIndex = 8;
            this.chk_vat.Text = "VAT";
            // 
            // lbl_nte
            // 
            this.lbl_nte.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_nte.Location = new System.Drawing.Point(636, 22);
            this.lbl_nte.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_nte.Name = "lbl_nte";
            this.lbl_nte.Size = new System.Drawing.Size(93, 26);
            this.lbl_nte.TabIndex = 172;
            this.lbl_nte.Text = "Nguyên tệ";
            // 
            // ma_nt
            // 
            appearance955.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance955;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(725, 18);
            this.ma_nt.Margin = new System.Windows.Forms.Padding(4);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.Size = new System.Drawing.Size(47, 24);
            this.ma_nt.TabIndex = 7;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            // 
            // dthu
            // 
            appearance956.FontData.UnderlineAsString = "True";
            this.dthu.Appearance = appearance956;
            this.dthu.Enabled = false;
            this.dthu.Location = new System.Drawing.Point(1359, 110);
            this.dthu.Margin = new System.Windows.Forms.Padding(4);
            this.dthu.Name = "dthu";
            this.dthu.Size = new System.Drawing.Size(47, 23);
            this.dthu.TabIndex = 173;
            this.dthu.Text = "13";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(1609, 105);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(43, 26);
            this.ultraLabel3.TabIndex = 175;
            this.ultraLabel3.Text = "Bill";
            // 
            // tu_dvi
            // 
            appearance957.FontData.UnderlineAsString = "True";
            this.tu_dvi.Appearance = appearance957;
            this.tu_dvi.Checked = true;
            this.tu_dvi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tu_dvi.Location = new System.Drawing.Point(1676, 622);
            this.tu_dvi.Margin = new System.Windows.Forms.Padding(4);
            this.tu_dvi.Name = "tu_dvi";
            this.tu_dvi.Size = new System.Drawing.Size(112, 23);
            this.tu_dvi.TabIndex = 176;
            this.tu_dvi.Text = "Gửi từ ĐVI";
            this.tu_dvi.Visible = false;
            // 
            // pt_tt
            // 
            appearance958.FontData.UnderlineAsString = "True";
            this.pt_tt.Appearance = appearance958;
            this.pt_tt.Checked = true;
            this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pt_tt.Location = new System.Drawing.Point(1512, 110);
            this.pt_tt.Margin = new System.Windows.Forms.Padding(4);
            this.pt_tt.Name = "pt_tt";
            this.pt_tt.Size = new System.Drawing.Size(47, 23);
            this.pt_tt.TabIndex = 177;
            this.pt_tt.Text = "15";
            // 
            // dr_ttoan
            // 
            appearance959.BackColor = System.Drawing.SystemColors.Window;
            appearance959.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_ttoan.DisplayLayout.Appearance = appearance959;
            this.dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance960.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance960.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance960.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance960.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance960;
            appearance961.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance961;
            this.dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance962.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance962.BackColor2 = System.Drawing.SystemColors.Control;
            appearance962.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance962.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance962;
            this.dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
            appearance963.BackColor = System.Drawing.SystemColors.Window;
            appearance963.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance963;
            appearance964.BackColor = System.Drawing.SystemColors.Highlight;
            appearance964.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance964;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance965.BackColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance965;
            appearance966.BorderColor = System.Drawing.Color.Silver;
            appearance966.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_ttoan.DisplayLayout.Override.CellAppearance = appearance966;
            this.dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_ttoan.DisplayLayout.Override.CellPadding = 0;
            appearance967.BackColor = System.Drawing.SystemColors.Control;
            appearance967.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance967.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance967.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance967.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance967;
            appearance968.TextHAlignAsString = "Left";
            this.dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance968;
            this.dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance969.BackColor = System.Drawing.SystemColors.Window;
            appearance969.BorderColor = System.Drawing.Color.Silver;
            this.dr_ttoan.DisplayLayout.Override.RowAppearance = appearance969;
            this.dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance970.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance970;
            this.dr_ttoan.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_ttoan.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_ttoan.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_ttoan.DisplayMember = "ma";
            this.dr_ttoan.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.dr_ttoan.Location = new System.Drawing.Point(759, 651);
            this.dr_ttoan.Margin = new System.Windows.Forms.Padding(4);
            this.dr_ttoan.Name = "dr_ttoan";
            this.dr_ttoan.Size = new System.Drawing.Size(37, 39);
            this.dr_ttoan.TabIndex = 178;
            this.dr_ttoan.ValueMember = "ma";
            this.dr_ttoan.Visible = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(5, 21);
            this.ultraLabel7.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(97, 26);
            this.ultraLabel7.TabIndex = 180;
            this.ultraLabel7.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            appearance971.TextHAlignAsString = "Center";
            this.trang_thai.Appearance = appearance971;
            this.trang_thai.lke = "Hoàn thành;Treo";
            this.trang_thai.Location = new System.Drawing.Point(97, 21);
            this.trang_thai.Margin = new System.Windows.Forms.Padding(4);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.ReadOnly = true;
            this.trang_thai.Size = new System.Drawing.Size(93, 24);
            this.trang_thai.TabIndex = 0;
            this.trang_thai.Tag = 0;
            this.trang_thai.ten = "";
            this.trang_thai.Text = "Hoàn thành";
            // 
            // ghi_chu
            // 
            appearance972.FontData.UnderlineAsString = "True";
            this.ghi_chu.Appearance = appearance972;
            this.ghi_chu.Checked = true;
            this.ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ghi_chu.Location = new System.Drawing.Point(1436, 110);
            this.ghi_chu.Margin = new System.Windows.Forms.Padding(4);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(47, 23);
            this.ghi_chu.TabIndex = 183;
            this.ghi_chu.Text = "14";
            // 
            // huyen
            // 
            appearance973.FontData.UnderlineAsString = "True";
            this.huyen.Appearance = appearance973;
            this.huyen.Checked = true;
            this.huyen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.huyen.Location = new System.Drawing.Point(839, 110);
            this.huyen.Margin = new System.Windows.Forms.Padding(4);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(47, 23);
            this.huyen.TabIndex = 182;
            this.huyen.Text = "6";
            // 
            // chk_bill_td
            // 
            appearance974.FontData.UnderlineAsString = "True";
            this.chk_bill_td.Appearance = appearance974;
            this.chk_bill_td.Location = new System.Drawing.Point(7, 105);
            this.chk_bill_td.Margin = new System.Windows.Forms.Padding(4);
            this.chk_bill_td.Name = "chk_bill_td";
            this.chk_bill_td.Size = new System.Drawing.Size(145, 23);
            this.chk_bill_td.TabIndex = 184;
            this.chk_bill_td.Text = "Bill tự động";
        }

        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance975 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance976 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance977 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance978 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance979 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance980 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance981 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance982 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance983 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance984 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance985 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance986 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance987 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance988 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance989 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance990 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance991 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance992 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance993 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance994 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance995 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance996 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance997 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance998 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance999 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1000 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1001 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1002 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1003 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1004 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1005 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1006 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1007 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1008 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1009 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1010 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1011 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1012 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1013 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1014 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1015 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1016 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1017 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1018 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1019 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1020 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1021 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1022 = new Infragistics.Win.Appearance();
            // 
            // dr_den
            // 
            this.dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance975.BackColor = System.Drawing.SystemColors.Window;
            appearance975.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_den.DisplayLayout.Appearance = appearance975;
            this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance976.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance976.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance976.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance976.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance976;
            appearance977.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance977;
            this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance978.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance978.BackColor2 = System.Drawing.SystemColors.Control;
            appearance978.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance978.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance978;
            this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance979.BackColor = System.Drawing.SystemColors.Window;
            appearance979.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance979;
            appearance980.BackColor = System.Drawing.SystemColors.Highlight;
            appearance980.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance980;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance981.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance981;
            appearance982.BorderColor = System.Drawing.Color.Silver;
            appearance982.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance982;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance983.BackColor = System.Drawing.SystemColors.Control;
            appearance983.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance983.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance983.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance983.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance983;
            appearance984.TextHAlignAsString = "Left";
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance984;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance985.BackColor = System.Drawing.SystemColors.Window;
            appearance985.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance985;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance986.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance986;
            this.dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dr_den.kieu = null;
            this.dr_den.Location = new System.Drawing.Point(220, 532);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(108, 22);
            this.dr_den.TabIndex = 185;
            this.dr_den.ten = "";
            this.dr_den.Visible = false;
            // 
            // btn_ktra_bill
            // 
            this.btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_ktra_bill.Location = new System.Drawing.Point(492, 654);
            this.btn_ktra_bill.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ktra_bill.Name = "btn_ktra_bill";
            this.btn_ktra_bill.Size = new System.Drawing.Size(100, 26);
            this.btn_ktra_bill.TabIndex = 186;
            this.btn_ktra_bill.Text = "&Check";
            this.btn_ktra_bill.UseVisualStyleBackColor = true;
            this.btn_ktra_bill.Visible = false;
            // 
            // so_hieu
            // 
            this.so_hieu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_hieu.Location = new System.Drawing.Point(1644, 100);
            this.so_hieu.Margin = new System.Windows.Forms.Padding(4);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(131, 24);
            this.so_hieu.TabIndex = 187;
            // 
            // ng_phat
            // 
            appearance987.FontData.UnderlineAsString = "True";
            this.ng_phat.Appearance = appearance987;
            this.ng_phat.Checked = true;
            this.ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_phat.Location = new System.Drawing.Point(1676, 666);
            this.ng_phat.Margin = new System.Windows.Forms.Padding(4);
            this.ng_phat.Name = "ng_phat";
            this.ng_phat.Size = new System.Drawing.Size(47, 23);
            this.ng_phat.TabIndex = 190;
            this.ng_phat.Text = "17";
            this.ng_phat.Visible = false;
            // 
            // ng_nhan
            // 
            appearance988.FontData.UnderlineAsString = "True";
            this.ng_nhan.Appearance = appearance988;
            this.ng_nhan.Checked = true;
            this.ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_nhan.Location = new System.Drawing.Point(1555, 110);
            this.ng_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.ng_nhan.Name = "ng_nhan";
            this.ng_nhan.Size = new System.Drawing.Size(47, 23);
            this.ng_nhan.TabIndex = 189;
            this.ng_nhan.Text = "16";
            // 
            // kluong_qd
            // 
            appearance989.FontData.UnderlineAsString = "True";
            this.kluong_qd.Appearance = appearance989;
            this.kluong_qd.Checked = true;
            this.kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong_qd.Location = new System.Drawing.Point(1719, 654);
            this.kluong_qd.Margin = new System.Windows.Forms.Padding(4);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.Size = new System.Drawing.Size(47, 23);
            this.kluong_qd.TabIndex = 188;
            this.kluong_qd.Text = "15";
            this.kluong_qd.Visible = false;
            // 
            // tinh_gui
            // 
            appearance990.ForeColor = System.Drawing.Color.MediumBlue;
            appearance990.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance990;
            this.tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh_gui.f_sht_tkhao = "";
            this.tinh_gui.f_tkhao = "";
            this.tinh_gui.gchu = "";
            this.tinh_gui.kt_loc = "/:";
            this.tinh_gui.ktra = "";
            this.tinh_gui.lke = "";
            this.tinh_gui.Location = new System.Drawing.Point(1701, 48);
            this.tinh_gui.Margin = new System.Windows.Forms.Padding(4);
            this.tinh_gui.Name = "tinh_gui";
            this.tinh_gui.Size = new System.Drawing.Size(59, 24);
            this.tinh_gui.TabIndex = 10;
            this.tinh_gui.ten = "";
            this.tinh_gui.Visible = false;
            // 
            // lbl20
            // 
            this.lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl20.Location = new System.Drawing.Point(1644, 53);
            this.lbl20.Margin = new System.Windows.Forms.Padding(4);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(64, 26);
            this.lbl20.TabIndex = 192;
            this.lbl20.Text = "Gửi từ";
            this.lbl20.Visible = false;
            // 
            // knoi
            // 
            this.knoi.DisplayMember = "ten";
            this.knoi.FormattingEnabled = true;
            this.knoi.Location = new System.Drawing.Point(1105, 688);
            this.knoi.Margin = new System.Windows.Forms.Padding(4);
            this.knoi.Name = "knoi";
            this.knoi.Size = new System.Drawing.Size(147, 24);
            this.knoi.TabIndex = 4;
            this.knoi.ValueMember = "ma";
            this.knoi.Visible = false;
            // 
            // lbl_knoi
            // 
            this.lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_knoi.Location = new System.Drawing.Point(1036, 688);
            this.lbl_knoi.Margin = new System.Windows.Forms.Padding(4);
            this.lbl_knoi.Name = "lbl_knoi";
            this.lbl_knoi.Size = new System.Drawing.Size(79, 26);
            this.lbl_knoi.TabIndex = 194;
            this.lbl_knoi.Text = "Kết nối";
            this.lbl_knoi.Visible = false;
            // 
            // chk_dtac
            // 
            this.chk_dtac.AutoSize = true;
            this.chk_dtac.Checked = true;
            this.chk_dtac.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_dtac.Location = new System.Drawing.Point(1648, 74);
            this.chk_dtac.Margin = new System.Windows.Forms.Padding(4);
            this.chk_dtac.Name = "chk_dtac";
            this.chk_dtac.Size = new System.Drawing.Size(102, 21);
            this.chk_dtac.TabIndex = 196;
            this.chk_dtac.Text = "Tuyến phát";
            this.chk_dtac.UseVisualStyleBackColor = true;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.ultraLabel8.Location = new System.Drawing.Point(391, 21);
            this.ultraLabel8.Margin = new System.Windows.Forms.Padding(4);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(84, 26);
            this.ultraLabel8.TabIndex = 197;
            this.ultraLabel8.Text = "Giờ";
            // 
            // gio_nh
            // 
            this.gio_nh.f_sht_tkhao = "";
            this.gio_nh.f_tkhao = "";
            this.gio_nh.ktc = "C";
            this.gio_nh.Location = new System.Drawing.Point(433, 21);
            this.gio_nh.Margin = new System.Windows.Forms.Padding(4);
            this.gio_nh.Name = "gio_nh";
            this.gio_nh.Size = new System.Drawing.Size(67, 24);
            this.gio_nh.TabIndex = 2;
            // 
            // ten_ctu
            // 
            this.ten_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ten_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance991.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance991.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance991.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance991.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.GroupByBox.Appearance = appearance991;
            appearance992.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance992;
            this.ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance993.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance993.BackColor2 = System.Drawing.SystemColors.Control;
            appearance993.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance993.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance993;
            this.ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance994.BackColor = System.Drawing.SystemColors.Window;
            appearance994.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance994;
            appearance995.BackColor = System.Drawing.SystemColors.Highlight;
            appearance995.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance995;
            this.ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance996.BackColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.CardAreaAppearance = appearance996;
            appearance997.BorderColor = System.Drawing.Color.Silver;
            appearance997.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_ctu.DisplayLayout.Override.CellAppearance = appearance997;
            this.ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance998.BackColor = System.Drawing.SystemColors.Control;
            appearance998.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance998.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance998.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance998.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance998;
            appearance999.TextHAlignAsString = "Left";
            this.ten_ctu.DisplayLayout.Override.HeaderAppearance = appearance999;
            this.ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance1000.BackColor = System.Drawing.SystemColors.Window;
            appearance1000.BorderColor = System.Drawing.Color.Silver;
            this.ten_ctu.DisplayLayout.Override.RowAppearance = appearance1000;
            this.ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance1001.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance1001;
            this.ten_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ten_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ten_ctu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ten_ctu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ten_ctu.kieu = null;
            this.ten_ctu.Location = new System.Drawing.Point(1150, 17);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(111, 22);
            this.ten_ctu.TabIndex = 9;
            this.ten_ctu.ten = "";
            this.ten_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_ctu_KeyDown);
            // 
            // dr_dchi
            // 
            appearance1002.BackColor = System.Drawing.SystemColors.Window;
            appearance1002.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dchi.DisplayLayout.Appearance = appearance1002;
            this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1003.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1003.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1003.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1003.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance1003;
            appearance1004.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1004;
            this.dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1005.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1005.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1005.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1005.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.PromptAppearance = appearance1005;
            this.dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1006.BackColor = System.Drawing.SystemColors.Window;
            appearance1006.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dchi.DisplayLayout.Override.ActiveCellAppearance = appearance1006;
            appearance1007.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1007.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dchi.DisplayLayout.Override.ActiveRowAppearance = appearance1007;
            this.dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance1008.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.CardAreaAppearance = appearance1008;
            appearance1009.BorderColor = System.Drawing.Color.Silver;
            appearance1009.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dchi.DisplayLayout.Override.CellAppearance = appearance1009;
            this.dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dchi.DisplayLayout.Override.CellPadding = 0;
            appearance1010.BackColor = System.Drawing.SystemColors.Control;
            appearance1010.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1010.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1010.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1010.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.GroupByRowAppearance = appearance1010;
            appearance1011.TextHAlignAsString = "Left";
            this.dr_dchi.DisplayLayout.Override.HeaderAppearance = appearance1011;
            this.dr_dchi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_dchi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance1012.BackColor = System.Drawing.SystemColors.Window;
            appearance1012.BorderColor = System.Drawing.Color.Silver;
            this.dr_dchi.DisplayLayout.Override.RowAppearance = appearance1012;
            this.dr_dchi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance1013.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_dchi.DisplayLayout.Override.TemplateAddRowAppearance = appearance1013;
            this.dr_dchi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_dchi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_dchi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_dchi.DisplayMember = "dchi";
            this.dr_dchi.DropDownSearchMethod = Infragistics.Win.UltraWinGrid.DropDownSearchMethod.Linear;
            this.dr_dchi.DropDownWidth = 300;
            this.dr_dchi.Location = new System.Drawing.Point(797, 528);
            this.dr_dchi.Name = "dr_dchi";
            this.dr_dchi.Size = new System.Drawing.Size(16, 32);
            this.dr_dchi.TabIndex = 199;
            this.dr_dchi.ValueMember = "dchi";
            this.dr_dchi.Visible = false;
            appearance1014.FontData.UnderlineAsString = "True";
            // 
            // gr_lke
            // 
            appearance1015.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance1015;
            appearance1016.BorderColor = System.Drawing.Color.Silver;
            appearance1016.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance1016;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance1017.BackColor = System.Drawing.SystemColors.Control;
            appearance1017.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1017.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1017.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1017.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance1017;
            appearance1018.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance1018;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance1019.BackColor = System.Drawing.SystemColors.Window;
            appearance1019.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance1019;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance1020.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance1020;
            this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Enabled = false;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(3, 130);
            this.gr_lke.Margin = new System.Windows.Forms.Padding(4);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1641, 444);
            this.gr_lke.TabIndex = 9;
            this.gr_lke.Text = "l";
            gr_lke.AfterCellActivate += new System.EventHandler(gr_lke_AfterCellActivate);
            this.gr_lke.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_lke_BeforeRowsDeleted);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            // 
            // thong_tin_chung
            // 
            this.thong_tin_chung.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.thong_tin_chung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tong_cuoc,
            this.tong_cuoc_dv,
            this.tong_ppnl,
            this.tong_vat,
            this.tong_dthu});
            this.thong_tin_chung.Location = new System.Drawing.Point(0, 587);
            this.thong_tin_chung.Name = "thong_tin_chung";
            this.thong_tin_chung.Size = new System.Drawing.Size(1344, 22);
            this.thong_tin_chung.TabIndex = 203;
            // 
            // tn_qt
            // 
            appearance1021.TextHAlignAsString = "Center";
            this.tn_qt.Appearance = appearance1021;
            this.tn_qt.lke = "TN;QT";
            this.tn_qt.Location = new System.Drawing.Point(568, 20);
            this.tn_qt.Margin = new System.Windows.Forms.Padding(4);
            this.tn_qt.Name = "tn_qt";
            this.tn_qt.Size = new System.Drawing.Size(47, 24);
            this.tn_qt.TabIndex = 6;
            this.tn_qt.Tag = 0;
            this.tn_qt.ten = "";
            this.tn_qt.Text = "TN";
            this.tn_qt.Visible = false;
            // 
            // cod
            // 
            appearance1022.FontData.UnderlineAsString = "True";
            this.cod.Appearance = appearance1022;
            this.cod.Enabled = false;
            this.cod.Location = new System.Drawing.Point(581, 89);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(35, 19);
            this.cod.TabIndex = 205;
            this.cod.Text = "9";
            // 
            // lbl_den
            // 
            this.lbl_den.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_den.Location = new System.Drawing.Point(858, 21);
            this.lbl_den.Name = "lbl_den";
            this.lbl_den.Size = new System.Drawing.Size(35, 21);
            this.lbl_den.TabIndex = 214;
            this.lbl_den.Text = "Đến";
            this.lbl_den.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(chk_ngay);
            this.panel1.Controls.Add(this.btn_excel);
            this.panel1.Controls.Add(so_in);
            this.panel1.Controls.Add(this.btn_ngay_bke);
            this.panel1.Controls.Add(this.btn_xoa_bill);
            this.panel1.Controls.Add(this.btnchon);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.btn_mau);
            this.panel1.Controls.Add(this.mau_in);
            this.panel1.Controls.Add(this.btn_in_nhieu);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.btn_bstt);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.btn_nhap_file);
            this.panel1.Controls.Add(this.btn_in);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 498);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1301, 70);
            this.panel1.TabIndex = 217;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance155 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dien_thoai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("quan_huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_kien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn72 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn73 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn74 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn75 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn76 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn77 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn78 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ch_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn79 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn80 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn81 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn82 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn83 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn84 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn85 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn86 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn87 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn88 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn89 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("c_k");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn90 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn91 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn92 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_hx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn93 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("knoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn94 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn95 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn96 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn97 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn98 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn99 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn100 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();

            this.dr_kh = new Cthuvien.DR_nhapW();
            this.dr_tinh = new Cthuvien.DR_nhapW();
            this.dr_huyen = new Cthuvien.DR_nhapW();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_nvgn = new Cthuvien.DR_nhapW();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_chinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.vung_sau = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_bcuoc = new System.Windows.Forms.ComboBox();
            this.lbl_tp = new Infragistics.Win.Misc.UltraLabel();
            this.lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            this.btn_nhap_file = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_in = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.button6 = new System.Windows.Forms.Button();
            this.ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ngay_nh = new System.Windows.Forms.MaskedTextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.lbl_cso = new Infragistics.Win.Misc.UltraLabel();
            this.ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            this.dr_kh_cu = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.excel_gd = new System.Windows.Forms.OpenFileDialog();
            this.dr_phong = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.chk_nt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cuoc_tong = new Cthuvien.so();
            this.bs_tong = new Cthuvien.so();
            this.cc_tong = new Cthuvien.so();
            this.kl_tong = new Cthuvien.so();
            this.tui_so = new Cthuvien.so();
            this.ret_cod = new System.Windows.Forms.TextBox();
            this.lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
            this.nguoi_nhan = new System.Windows.Forms.ComboBox();
            this.lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
            this.btn_in_nhieu = new System.Windows.Forms.Button();
            this.bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.phong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_tg = new Infragistics.Win.Misc.UltraLabel();
            this.ty_gia = new Infragistics.Win.Misc.UltraLabel();
            this.chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            this.ma_nt = new Cthuvien.kieu();
            this.dthu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tu_dvi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pt_tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.dr_ttoan = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.tn_qt = new Cthuvien.kieu();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.trang_thai = new Cthuvien.kieu();
            this.huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chk_bill_td = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dr_den = new Cthuvien.DR_nhapW();
            this.btn_ktra_bill = new System.Windows.Forms.Button();
            this.so_hieu = new System.Windows.Forms.TextBox();
            this.kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tinh_gui = new Cthuvien.ma();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.knoi = new System.Windows.Forms.ComboBox();
            this.lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            this.btn_mau = new System.Windows.Forms.Button();
            this.chk_dtac = new System.Windows.Forms.CheckBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.gio_nh = new Cthuvien.nd();
            this.ten_ctu = new Cthuvien.DR_nhapW();
            this.dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.button1 = new System.Windows.Forms.Button();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.thong_tin_chung = new System.Windows.Forms.StatusStrip();
            this.tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            this.tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            this.btn_ngay_bke = new System.Windows.Forms.Button();
            this.cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btn_excel = new System.Windows.Forms.Button();
            this.btn_xoa_bill = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.btnchon = new Cthuvien.nut();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.so_in = new Cthuvien.DR_nhapE();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dien_thoai = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ten = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.so_kien = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_nvgn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vung_sau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            this.thong_tin_chung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dien_thoai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_kien)).BeginInit();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance147.BackColor = System.Drawing.SystemColors.Window;
            appearance147.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh.DisplayLayout.Appearance = appearance147;
            this.dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance148.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance148.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance148.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance148.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.GroupByBox.Appearance = appearance148;
            appearance149.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance149;
            this.dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance150.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance150.BackColor2 = System.Drawing.SystemColors.Control;
            appearance150.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance150.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance150;
            this.dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.Highlight;
            appearance52.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance52;
            this.dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance53;
            appearance54.BorderColor = System.Drawing.Color.Silver;
            appearance54.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh.DisplayLayout.Override.CellAppearance = appearance54;
            this.dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance55.BackColor = System.Drawing.SystemColors.Control;
            appearance55.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance55.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance55.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance55.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance55;
            appearance56.TextHAlignAsString = "Left";
            this.dr_kh.DisplayLayout.Override.HeaderAppearance = appearance56;
            this.dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh.DisplayLayout.Override.RowAppearance = appearance57;
            this.dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance58;
            this.dr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_kh.kieu = null;
            this.dr_kh.Location = new System.Drawing.Point(502, 500);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(54, 22);
            this.dr_kh.TabIndex = 213;
            this.dr_kh.ten = "";
            this.dr_kh.Visible = false;
            this.dr_kh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_kh_RowSelected);
            this.dr_kh.Leave += new System.EventHandler(this.dr_kh_Leave);
            // 
            // dr_tinh
            // 
            this.dr_tinh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_tinh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_tinh.DisplayLayout.Appearance = appearance15;
            this.dr_tinh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_tinh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.dr_tinh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_tinh.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.dr_tinh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_tinh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_tinh.DisplayLayout.Override.ActiveCellAppearance = appearance59;
            appearance60.BackColor = System.Drawing.SystemColors.Highlight;
            appearance60.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_tinh.DisplayLayout.Override.ActiveRowAppearance = appearance60;
            this.dr_tinh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_tinh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.CardAreaAppearance = appearance61;
            appearance62.BorderColor = System.Drawing.Color.Silver;
            appearance62.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_tinh.DisplayLayout.Override.CellAppearance = appearance62;
            this.dr_tinh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_tinh.DisplayLayout.Override.CellPadding = 0;
            appearance63.BackColor = System.Drawing.SystemColors.Control;
            appearance63.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance63.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_tinh.DisplayLayout.Override.GroupByRowAppearance = appearance63;
            appearance64.TextHAlignAsString = "Left";
            this.dr_tinh.DisplayLayout.Override.HeaderAppearance = appearance64;
            this.dr_tinh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_tinh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.BorderColor = System.Drawing.Color.Silver;
            this.dr_tinh.DisplayLayout.Override.RowAppearance = appearance65;
            this.dr_tinh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance66.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_tinh.DisplayLayout.Override.TemplateAddRowAppearance = appearance66;
            this.dr_tinh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_tinh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_tinh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_tinh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_tinh.kieu = null;
            this.dr_tinh.Location = new System.Drawing.Point(502, 528);
            this.dr_tinh.Name = "dr_tinh";
            this.dr_tinh.Size = new System.Drawing.Size(54, 22);
            this.dr_tinh.TabIndex = 222;
            this.dr_tinh.ten = "";
            this.dr_tinh.Visible = false;
            this.dr_tinh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_tinh_RowSelected);
            // 
            // dr_huyen
            // 
            this.dr_huyen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_huyen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_huyen.DisplayLayout.Appearance = appearance19;
            this.dr_huyen.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_huyen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance153.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance153.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance153.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance153.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.GroupByBox.Appearance = appearance153;
            appearance154.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.BandLabelAppearance = appearance154;
            this.dr_huyen.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance155.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance155.BackColor2 = System.Drawing.SystemColors.Control;
            appearance155.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance155.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.PromptAppearance = appearance155;
            this.dr_huyen.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_huyen.DisplayLayout.MaxRowScrollRegions = 1;
            appearance156.BackColor = System.Drawing.SystemColors.Window;
            appearance156.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_huyen.DisplayLayout.Override.ActiveCellAppearance = appearance156;
            appearance157.BackColor = System.Drawing.SystemColors.Highlight;
            appearance157.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_huyen.DisplayLayout.Override.ActiveRowAppearance = appearance157;
            this.dr_huyen.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_huyen.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance158.BackColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.CardAreaAppearance = appearance158;
            appearance159.BorderColor = System.Drawing.Color.Silver;
            appearance159.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_huyen.DisplayLayout.Override.CellAppearance = appearance159;
            this.dr_huyen.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_huyen.DisplayLayout.Override.CellPadding = 0;
            appearance160.BackColor = System.Drawing.SystemColors.Control;
            appearance160.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance160.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance160.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance160.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.GroupByRowAppearance = appearance160;
            appearance67.TextHAlignAsString = "Left";
            this.dr_huyen.DisplayLayout.Override.HeaderAppearance = appearance67;
            this.dr_huyen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_huyen.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            this.dr_huyen.DisplayLayout.Override.RowAppearance = appearance68;
            this.dr_huyen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_huyen.DisplayLayout.Override.TemplateAddRowAppearance = appearance69;
            this.dr_huyen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_huyen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_huyen.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_huyen.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_huyen.kieu = null;
            this.dr_huyen.Location = new System.Drawing.Point(682, 500);
            this.dr_huyen.Name = "dr_huyen";
            this.dr_huyen.Size = new System.Drawing.Size(54, 22);
            this.dr_huyen.TabIndex = 223;
            this.dr_huyen.ten = "";
            this.dr_huyen.Visible = false;
            this.dr_huyen.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_huyen_RowSelected);
            // 
            // dr_ten_nhan
            // 
            this.dr_ten_nhan.DropDownListWidth = 300;
            this.dr_ten_nhan.Location = new System.Drawing.Point(2, 544);
            this.dr_ten_nhan.Name = "dr_ten_nhan";
            this.dr_ten_nhan.Size = new System.Drawing.Size(72, 21);
            this.dr_ten_nhan.TabIndex = 202;
            this.dr_ten_nhan.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 600;
            this.dr_dchi_ct.Location = new System.Drawing.Point(1276, 473);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(44, 21);
            this.dr_dchi_ct.TabIndex = 200;
            this.dr_dchi_ct.Visible = false;
            // 
            // dr_nvgn
            // 
            this.dr_nvgn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_nvgn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_nvgn.DisplayLayout.Appearance = appearance70;
            this.dr_nvgn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_nvgn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance73.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance73;
            this.dr_nvgn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance74.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance74.BackColor2 = System.Drawing.SystemColors.Control;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.PromptAppearance = appearance74;
            this.dr_nvgn.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_nvgn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_nvgn.DisplayLayout.Override.ActiveCellAppearance = appearance75;
            appearance76.BackColor = System.Drawing.SystemColors.Highlight;
            appearance76.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_nvgn.DisplayLayout.Override.ActiveRowAppearance = appearance76;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance77.BackColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.CardAreaAppearance = appearance77;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            appearance78.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_nvgn.DisplayLayout.Override.CellAppearance = appearance78;
            this.dr_nvgn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_nvgn.DisplayLayout.Override.CellPadding = 0;
            appearance79.BackColor = System.Drawing.SystemColors.Control;
            appearance79.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance79.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance79.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance79.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.GroupByRowAppearance = appearance79;
            appearance80.TextHAlignAsString = "Left";
            this.dr_nvgn.DisplayLayout.Override.HeaderAppearance = appearance80;
            this.dr_nvgn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_nvgn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            appearance151.BorderColor = System.Drawing.Color.Silver;
            this.dr_nvgn.DisplayLayout.Override.RowAppearance = appearance151;
            this.dr_nvgn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance152.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_nvgn.DisplayLayout.Override.TemplateAddRowAppearance = appearance152;
            this.dr_nvgn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_nvgn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_nvgn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_nvgn.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_nvgn.kieu = null;
            this.dr_nvgn.Location = new System.Drawing.Point(459, 493);
            this.dr_nvgn.Name = "dr_nvgn";
            this.dr_nvgn.Size = new System.Drawing.Size(32, 22);
            this.dr_nvgn.TabIndex = 220;
            this.dr_nvgn.ten = "";
            this.dr_nvgn.Visible = false;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn67.DataType = typeof(double);
            ultraDataColumn68.DataType = typeof(double);
            ultraDataColumn69.DataType = typeof(double);
            ultraDataColumn70.DataType = typeof(double);
            ultraDataColumn71.DataType = typeof(double);
            ultraDataColumn72.DataType = typeof(double);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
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
            ultraDataColumn67,
            ultraDataColumn68,
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71,
            ultraDataColumn72,
            ultraDataColumn73,
            ultraDataColumn74,
            ultraDataColumn75,
            ultraDataColumn76,
            ultraDataColumn77,
            ultraDataColumn78,
            ultraDataColumn79,
            ultraDataColumn80,
            ultraDataColumn81,
            ultraDataColumn82,
            ultraDataColumn83,
            ultraDataColumn84,
            ultraDataColumn85,
            ultraDataColumn86,
            ultraDataColumn87,
            ultraDataColumn88,
            ultraDataColumn89,
            ultraDataColumn90,
            ultraDataColumn91,
            ultraDataColumn92,
            ultraDataColumn93,
            ultraDataColumn94,
            ultraDataColumn95,
            ultraDataColumn96,
            ultraDataColumn97,
            ultraDataColumn98,
            ultraDataColumn99,
            ultraDataColumn100});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            ((Infragistics.Win.UltraWinDataSource.UltraDataRow)(new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "so_id",
                        " "})))});
            // 
            // cuoc_bs
            // 
            appearance3.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance3;
            this.cuoc_bs.Enabled = false;
            this.cuoc_bs.Location = new System.Drawing.Point(787, 89);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 24;
            this.cuoc_bs.Text = "13";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // cuoc_chinh
            // 
            appearance195.FontData.UnderlineAsString = "True";
            this.cuoc_chinh.Appearance = appearance195;
            this.cuoc_chinh.Enabled = false;
            this.cuoc_chinh.Location = new System.Drawing.Point(720, 89);
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.Size = new System.Drawing.Size(35, 19);
            this.cuoc_chinh.TabIndex = 22;
            this.cuoc_chinh.Text = "12";
            this.cuoc_chinh.CheckedChanged += new System.EventHandler(this.cuoc_chinh_CheckedChanged);
            // 
            // tinh
            // 
            appearance196.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance196;
            this.tinh.Checked = true;
            this.tinh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tinh.Enabled = false;
            this.tinh.Location = new System.Drawing.Point(368, 89);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(31, 19);
            this.tinh.TabIndex = 18;
            this.tinh.Text = "5";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // kluong
            // 
            appearance197.FontData.UnderlineAsString = "True";
            this.kluong.Appearance = appearance197;
            this.kluong.Checked = true;
            this.kluong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong.Enabled = false;
            this.kluong.Location = new System.Drawing.Point(576, 89);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(35, 19);
            this.kluong.TabIndex = 20;
            this.kluong.Text = "8";
            this.kluong.CheckedChanged += new System.EventHandler(this.kluong_CheckedChanged);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
