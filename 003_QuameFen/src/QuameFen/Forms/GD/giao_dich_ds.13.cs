/*
 * Creates, styles and wires up this form's controls.
 */
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        /// <summary>
        /// Must run after InitializeComponent has created these controls.
        /// </summary>
        private void InitializeComponentPart3()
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
            Infragistics.Win.Appearance appearance916 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance917 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance918 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance919 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem942 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem943 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem944 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem945 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance946 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance947 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance948 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance949 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem950 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem951 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem952 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance953 = new Infragistics.Win.Appearance();
            // 
            // dr_den
            // 
            this.dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance901.BackColor = System.Drawing.SystemColors.Window;
            appearance901.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_den.DisplayLayout.Appearance = appearance901;
            this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance902.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance902.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance902.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance902.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance902;
            appearance903.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance903;
            this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance904.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance904.BackColor2 = System.Drawing.SystemColors.Control;
            appearance904.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance904.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance904;
            this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance905.BackColor = System.Drawing.SystemColors.Window;
            appearance905.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance905;
            appearance906.BackColor = System.Drawing.SystemColors.Highlight;
            appearance906.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance906;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance907.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance907;
            appearance908.BorderColor = System.Drawing.Color.Silver;
            appearance908.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance908;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance909.BackColor = System.Drawing.SystemColors.Control;
            appearance909.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance909.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance909.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance909.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance909;
            appearance910.TextHAlignAsString = "Left";
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance910;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance911.BackColor = System.Drawing.SystemColors.Window;
            appearance911.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance911;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance912.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance912;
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
            this.so_hieu.Click += new System.EventHandler(this.so_hieu_Click);
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.so_hieu_KeyPress);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            // 
            // ng_phat
            // 
            appearance913.FontData.UnderlineAsString = "True";
            this.ng_phat.Appearance = appearance913;
            this.ng_phat.Checked = true;
            this.ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_phat.Location = new System.Drawing.Point(1676, 666);
            this.ng_phat.Margin = new System.Windows.Forms.Padding(4);
            this.ng_phat.Name = "ng_phat";
            this.ng_phat.Size = new System.Drawing.Size(47, 23);
            this.ng_phat.TabIndex = 190;
            this.ng_phat.Text = "17";
            this.ng_phat.Visible = false;
            this.ng_phat.CheckedChanged += new System.EventHandler(this.ng_phat_CheckedChanged);
            // 
            // ng_nhan
            // 
            appearance914.FontData.UnderlineAsString = "True";
            this.ng_nhan.Appearance = appearance914;
            this.ng_nhan.Checked = true;
            this.ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ng_nhan.Location = new System.Drawing.Point(1555, 110);
            this.ng_nhan.Margin = new System.Windows.Forms.Padding(4);
            this.ng_nhan.Name = "ng_nhan";
            this.ng_nhan.Size = new System.Drawing.Size(47, 23);
            this.ng_nhan.TabIndex = 189;
            this.ng_nhan.Text = "16";
            this.ng_nhan.CheckedChanged += new System.EventHandler(this.ng_nhan_CheckedChanged);
            // 
            // kluong_qd
            // 
            appearance915.FontData.UnderlineAsString = "True";
            this.kluong_qd.Appearance = appearance915;
            this.kluong_qd.Checked = true;
            this.kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong_qd.Location = new System.Drawing.Point(1719, 654);
            this.kluong_qd.Margin = new System.Windows.Forms.Padding(4);
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.Size = new System.Drawing.Size(47, 23);
            this.kluong_qd.TabIndex = 188;
            this.kluong_qd.Text = "15";
            this.kluong_qd.Visible = false;
            this.kluong_qd.CheckedChanged += new System.EventHandler(this.kluong_qd_CheckedChanged);
            // 
            // tinh_gui
            // 
            appearance916.ForeColor = System.Drawing.Color.MediumBlue;
            appearance916.TextHAlignAsString = "Center";
            this.tinh_gui.Appearance = appearance916;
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
            this.tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tinh_gui_KeyDown);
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
            // btn_mau
            // 
            this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.btn_mau.Location = new System.Drawing.Point(481, 32);
            this.btn_mau.Name = "btn_mau";
            this.btn_mau.Size = new System.Drawing.Size(74, 21);
            this.btn_mau.TabIndex = 195;
            this.btn_mau.Text = "File Mẫ&u";
            this.btn_mau.UseVisualStyleBackColor = true;
            this.btn_mau.Click += new System.EventHandler(this.btn_mau_Click);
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
            this.chk_dtac.CheckedChanged += new System.EventHandler(this.chk_dtac_CheckedChanged);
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
            appearance917.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance917.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance917.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance917.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.GroupByBox.Appearance = appearance917;
            appearance918.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance918;
            this.ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance919.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance919.BackColor2 = System.Drawing.SystemColors.Control;
            appearance919.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance919.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ten_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance919;
            this.ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance920.BackColor = System.Drawing.SystemColors.Window;
            appearance920.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ten_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance920;
            appearance921.BackColor = System.Drawing.SystemColors.Highlight;
            appearance921.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ten_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance921;
            this.ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance922.BackColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.CardAreaAppearance = appearance922;
            appearance923.BorderColor = System.Drawing.Color.Silver;
            appearance923.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ten_ctu.DisplayLayout.Override.CellAppearance = appearance923;
            this.ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ten_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance924.BackColor = System.Drawing.SystemColors.Control;
            appearance924.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance924.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance924.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance924.BorderColor = System.Drawing.SystemColors.Window;
            this.ten_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance924;
            appearance925.TextHAlignAsString = "Left";
            this.ten_ctu.DisplayLayout.Override.HeaderAppearance = appearance925;
            this.ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance926.BackColor = System.Drawing.SystemColors.Window;
            appearance926.BorderColor = System.Drawing.Color.Silver;
            this.ten_ctu.DisplayLayout.Override.RowAppearance = appearance926;
            this.ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance927.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance927;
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
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // dr_dchi
            // 
            appearance928.BackColor = System.Drawing.SystemColors.Window;
            appearance928.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dchi.DisplayLayout.Appearance = appearance928;
            this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance929.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance929.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance929.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance929.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance929;
            appearance930.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance930;
            this.dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance931.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance931.BackColor2 = System.Drawing.SystemColors.Control;
            appearance931.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance931.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.PromptAppearance = appearance931;
            this.dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance932.BackColor = System.Drawing.SystemColors.Window;
            appearance932.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dchi.DisplayLayout.Override.ActiveCellAppearance = appearance932;
            appearance933.BackColor = System.Drawing.SystemColors.Highlight;
            appearance933.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dchi.DisplayLayout.Override.ActiveRowAppearance = appearance933;
            this.dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance934.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.CardAreaAppearance = appearance934;
            appearance935.BorderColor = System.Drawing.Color.Silver;
            appearance935.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dchi.DisplayLayout.Override.CellAppearance = appearance935;
            this.dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dchi.DisplayLayout.Override.CellPadding = 0;
            appearance936.BackColor = System.Drawing.SystemColors.Control;
            appearance936.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance936.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance936.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance936.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.GroupByRowAppearance = appearance936;
            appearance937.TextHAlignAsString = "Left";
            this.dr_dchi.DisplayLayout.Override.HeaderAppearance = appearance937;
            this.dr_dchi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_dchi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance938.BackColor = System.Drawing.SystemColors.Window;
            appearance938.BorderColor = System.Drawing.Color.Silver;
            this.dr_dchi.DisplayLayout.Override.RowAppearance = appearance938;
            this.dr_dchi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance939.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_dchi.DisplayLayout.Override.TemplateAddRowAppearance = appearance939;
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
            appearance940.FontData.UnderlineAsString = "True";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.button1.Location = new System.Drawing.Point(558, 33);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 21);
            this.button1.TabIndex = 201;
            this.button1.Text = "Nhập bill Đ.tác";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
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
            // tong_cuoc_dv
            // 
            this.tong_cuoc_dv.Name = "tong_cuoc_dv";
            this.tong_cuoc_dv.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_ppnl
            // 
            this.tong_ppnl.Name = "tong_ppnl";
            this.tong_ppnl.Size = new System.Drawing.Size(0, 17);
            // 
            // tong_vat
            // 
            this.tong_vat.Name = "tong_vat";
            this.tong_vat.Size = new System.Drawing.Size(0, 17);
            // 
            // btn_ngay_bke
            // 
            this.btn_ngay_bke.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.btn_ngay_bke.Location = new System.Drawing.Point(664, 33);
            this.btn_ngay_bke.Name = "btn_ngay_bke";
            this.btn_ngay_bke.Size = new System.Drawing.Size(100, 21);
            this.btn_ngay_bke.TabIndex = 204;
            this.btn_ngay_bke.Text = "Lưu sửa C.Từ";
            this.btn_ngay_bke.UseVisualStyleBackColor = true;
            this.btn_ngay_bke.Click += new System.EventHandler(this.btn_ngay_bke_Click);
            // 
            // cod
            // 
            appearance941.FontData.UnderlineAsString = "True";
            this.cod.Appearance = appearance941;
            this.cod.Enabled = false;
            this.cod.Location = new System.Drawing.Point(581, 89);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(35, 19);
            this.cod.TabIndex = 205;
            this.cod.Text = "9";
            this.cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
            // 
            // btn_excel
            // 
            this.btn_excel.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_excel.Location = new System.Drawing.Point(938, 32);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(72, 21);
            this.btn_excel.TabIndex = 206;
            this.btn_excel.Text = "Xuất Excel";
            this.btn_excel.UseVisualStyleBackColor = true;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // btn_xoa_bill
            // 
            this.btn_xoa_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.btn_xoa_bill.Location = new System.Drawing.Point(420, 32);
            this.btn_xoa_bill.Name = "btn_xoa_bill";
            this.btn_xoa_bill.Size = new System.Drawing.Size(58, 21);
            this.btn_xoa_bill.TabIndex = 207;
            this.btn_xoa_bill.Text = "Xóa bill";
            this.btn_xoa_bill.UseVisualStyleBackColor = true;
            this.btn_xoa_bill.Click += new System.EventHandler(this.btn_xoa_bill_Click);
            // 
            // so_in
            // 
            this.so_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.so_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.so_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            valueListItem942.DataValue = "1";
            valueListItem942.DisplayText = "1 liên";
            valueListItem943.DataValue = "2";
            valueListItem943.DisplayText = "2 liên";
            valueListItem944.DataValue = "3";
            valueListItem944.DisplayText = "3 liên";
            valueListItem945.DataValue = "4";
            valueListItem945.DisplayText = "4 liên";
            this.so_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem942,
            valueListItem943,
            valueListItem944,
            valueListItem945});
            this.so_in.kieu = null;
            this.so_in.Location = new System.Drawing.Point(163, 33);
            this.so_in.Name = "so_in";
            this.so_in.Size = new System.Drawing.Size(44, 25);
            this.so_in.TabIndex = 208;
            this.so_in.ten = "";
            // 
            // btnchon
            // 
            appearance948.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance948.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance948;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnchon.HotTrackAppearance = appearance949;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnchon.Location = new System.Drawing.Point(1184, 3);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(27, 25);
            this.btnchon.TabIndex = 209;
            this.btnchon.Visible = false;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.button3.Location = new System.Drawing.Point(1013, 31);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(89, 21);
            this.button3.TabIndex = 210;
            this.button3.Text = "Phân tích";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // mau_in
            // 
            this.mau_in.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.mau_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.mau_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            valueListItem950.DataValue = "0";
            valueListItem950.DisplayText = "Ánh sáng";
            valueListItem951.DataValue = "1";
            valueListItem951.DisplayText = "TDT";
            valueListItem952.DataValue = "2";
            this.mau_in.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem950,
            valueListItem951,
            valueListItem952});
            this.mau_in.kieu = null;
            this.mau_in.Location = new System.Drawing.Point(163, 3);
            this.mau_in.Name = "mau_in";
            this.mau_in.Size = new System.Drawing.Size(96, 25);
            this.mau_in.TabIndex = 211;
            this.mau_in.ten = "";
            this.mau_in.Visible = false;
            this.mau_in.ValueChanged += new System.EventHandler(this.mau_in_ValueChanged);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.button4.Location = new System.Drawing.Point(770, 32);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(67, 21);
            this.button4.TabIndex = 212;
            this.button4.Text = "BSTT";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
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
            // btn_bstt
            // 
            this.btn_bstt.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.btn_bstt.Location = new System.Drawing.Point(840, 33);
            this.btn_bstt.Name = "btn_bstt";
            this.btn_bstt.Size = new System.Drawing.Size(95, 21);
            this.btn_bstt.TabIndex = 215;
            this.btn_bstt.Text = "Lưu BSTT";
            this.btn_bstt.UseVisualStyleBackColor = true;
            this.btn_bstt.Click += new System.EventHandler(this.btn_bstt_Click);
            // 
            // chk_ngay
            // 
            appearance953.FontData.UnderlineAsString = "True";
            this.chk_ngay.Appearance = appearance953;
            this.chk_ngay.Location = new System.Drawing.Point(5, 5);
            this.chk_ngay.Name = "chk_ngay";
            this.chk_ngay.Size = new System.Drawing.Size(109, 19);
            this.chk_ngay.TabIndex = 216;
            this.chk_ngay.Text = "Lưu cùng ngày";
            this.chk_ngay.Visible = false;
            this.Controls.Add(this.dr_den);
            this.Controls.Add(this.btn_ktra_bill);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.ng_phat);
            this.Controls.Add(this.ng_nhan);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.tinh_gui);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.knoi);
            this.Controls.Add(this.lbl_knoi);
            this.Controls.Add(this.btn_mau);
            this.Controls.Add(this.chk_dtac);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.gio_nh);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.dr_dchi);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.thong_tin_chung);
            this.Controls.Add(this.btn_ngay_bke);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.btn_xoa_bill);
            this.Controls.Add(this.so_in);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.mau_in);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.lbl_den);
            this.Controls.Add(this.btn_bstt);
            this.Controls.Add(this.chk_ngay);
        }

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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bill_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("loai_bp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dchi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vung_sau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ng_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ch_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_dvi_htai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bang_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_phat_bs");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("c_k");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu_qd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_hx");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("knoi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_cod_dtac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_ct_dtac");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();

            dr_kh = new Cthuvien.DR_nhapW();
            dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            cuoc_bs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cuoc_chinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            tinh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            kluong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            vung_sau = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dchi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ma_bcuoc = new System.Windows.Forms.ComboBox();
            lbl_tp = new Infragistics.Win.Misc.UltraLabel();
            lbl_ct = new Infragistics.Win.Misc.UltraLabel();
            btn_nhap_file = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            btn_in = new System.Windows.Forms.Button();
            button5 = new System.Windows.Forms.Button();
            ten_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            gr_ctu = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            button6 = new System.Windows.Forms.Button();
            ma_kh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            loai_bp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ngay_nh = new System.Windows.Forms.MaskedTextBox();
            ret_ma_kh = new System.Windows.Forms.TextBox();
            ret_tinh = new System.Windows.Forms.TextBox();
            lbl_cso = new Infragistics.Win.Misc.UltraLabel();
            ten_huyen = new Infragistics.Win.Misc.UltraLabel();
            dr_kh_cu = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            excel_gd = new System.Windows.Forms.OpenFileDialog();
            dr_phong = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            chk_nt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dr_tinh = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            cuoc_tong = new Cthuvien.so();
            bs_tong = new Cthuvien.so();
            cc_tong = new Cthuvien.so();
            kl_tong = new Cthuvien.so();
            tui_so = new Cthuvien.so();
            ret_cod = new System.Windows.Forms.TextBox();
            lbl_nsd = new Infragistics.Win.Misc.UltraLabel();
            nguoi_nhan = new System.Windows.Forms.ComboBox();
            lbl_gnhan = new Infragistics.Win.Misc.UltraLabel();
            btn_in_nhieu = new System.Windows.Forms.Button();
            bill_dtac = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            phong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lbl_tg = new Infragistics.Win.Misc.UltraLabel();
            ty_gia = new Infragistics.Win.Misc.UltraLabel();
            chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            ma_nt = new Cthuvien.kieu();
            dthu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            tu_dvi = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            pt_tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            dr_ttoan = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            tn_qt = new Cthuvien.kieu();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            trang_thai = new Cthuvien.kieu();
            huyen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ghi_chu = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            chk_bill_td = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            dr_den = new Cthuvien.DR_nhapW();
            btn_ktra_bill = new System.Windows.Forms.Button();
            so_hieu = new System.Windows.Forms.TextBox();
            kluong_qd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ng_nhan = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ng_phat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            tinh_gui = new Cthuvien.ma();
            lbl20 = new Infragistics.Win.Misc.UltraLabel();
            knoi = new System.Windows.Forms.ComboBox();
            lbl_knoi = new Infragistics.Win.Misc.UltraLabel();
            btn_mau = new System.Windows.Forms.Button();
            chk_dtac = new System.Windows.Forms.CheckBox();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            gio_nh = new Cthuvien.nd();
            ten_ctu = new Cthuvien.DR_nhapW();
            dr_dchi = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            button1 = new System.Windows.Forms.Button();
            thong_tin_chung = new System.Windows.Forms.StatusStrip();
            tong_cuoc = new System.Windows.Forms.ToolStripStatusLabel();
            tong_cuoc_dv = new System.Windows.Forms.ToolStripStatusLabel();
            tong_ppnl = new System.Windows.Forms.ToolStripStatusLabel();
            tong_vat = new System.Windows.Forms.ToolStripStatusLabel();
            tong_dthu = new System.Windows.Forms.ToolStripStatusLabel();
            btn_ngay_bke = new System.Windows.Forms.Button();
            cod = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            btn_excel = new System.Windows.Forms.Button();
            btn_xoa_bill = new System.Windows.Forms.Button();
            so_in = new Cthuvien.DR_nhapE();
            printDialog1 = new System.Windows.Forms.PrintDialog();
            printDocument1 = new System.Drawing.Printing.PrintDocument();
            btnchon = new Cthuvien.nut();
            button3 = new System.Windows.Forms.Button();
            mau_in = new Cthuvien.DR_nhapE();
            button4 = new System.Windows.Forms.Button();
            lbl_den = new Infragistics.Win.Misc.UltraLabel();
            btn_bstt = new System.Windows.Forms.Button();
            chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            dr_cbo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            ((System.ComponentModel.ISupportInitialize)dr_kh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_ten_nhan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_dchi_ct).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_bs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_chinh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tinh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kluong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)vung_sau).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dchi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ten_kh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_ctu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDataSource2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma_kh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)loai_bp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_kh_cu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_phong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chk_nt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_tinh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cuoc_tong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bs_tong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cc_tong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kl_tong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tui_so).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bill_dtac).BeginInit();
            ((System.ComponentModel.ISupportInitialize)phong).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chk_vat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ma_nt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dthu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tu_dvi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pt_tt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_ttoan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tn_qt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trang_thai).BeginInit();
            ((System.ComponentModel.ISupportInitialize)huyen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ghi_chu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chk_bill_td).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_den).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kluong_qd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ng_nhan).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ng_phat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tinh_gui).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gio_nh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ten_ctu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_dchi).BeginInit();
            thong_tin_chung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)so_in).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mau_in).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chk_ngay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_lke).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dr_cbo).BeginInit();
            SuspendLayout();
            // 
            // dr_kh
            // 
            dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_kh.DisplayLayout.Appearance = appearance1;
            dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            dr_kh.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_kh.DisplayLayout.Override.CellAppearance = appearance8;
            dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            dr_kh.DisplayLayout.Override.HeaderAppearance = appearance10;
            dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            dr_kh.DisplayLayout.Override.RowAppearance = appearance11;
            dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            dr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dr_kh.kieu = null;
            dr_kh.Location = new System.Drawing.Point(343, 530);
            dr_kh.Name = "dr_kh";
            dr_kh.Size = new System.Drawing.Size(32, 22);
            dr_kh.TabIndex = 213;
            dr_kh.ten = "";
            dr_kh.Visible = false;
            dr_kh.RowSelected += dr_kh_RowSelected;
            dr_kh.Leave += dr_kh_Leave;
            // 
            // dr_ten_nhan
            // 
            dr_ten_nhan.DropDownListWidth = 300;
            dr_ten_nhan.Location = new System.Drawing.Point(1111, 468);
            dr_ten_nhan.Name = "dr_ten_nhan";
            dr_ten_nhan.Size = new System.Drawing.Size(72, 21);
            dr_ten_nhan.TabIndex = 202;
            dr_ten_nhan.Visible = false;
            // 
            // dr_dchi_ct
            // 
            dr_dchi_ct.DropDownListWidth = 300;
            dr_dchi_ct.Location = new System.Drawing.Point(477, 531);
            dr_dchi_ct.Name = "dr_dchi_ct";
            dr_dchi_ct.Size = new System.Drawing.Size(91, 21);
            dr_dchi_ct.TabIndex = 200;
            dr_dchi_ct.Visible = false;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn14.DataType = typeof(double);
            ultraDataColumn15.DataType = typeof(double);
            ultraDataColumn16.DataType = typeof(double);
            ultraDataColumn17.DataType = typeof(double);
            ultraDataColumn18.DataType = typeof(double);
            ultraDataColumn19.DataType = typeof(double);
            ultraDataSource1.Band.Columns.AddRange(new object[] { ultraDataColumn1, ultraDataColumn2, ultraDataColumn3, ultraDataColumn4, ultraDataColumn5, ultraDataColumn6, ultraDataColumn7, ultraDataColumn8, ultraDataColumn9, ultraDataColumn10, ultraDataColumn11, ultraDataColumn12, ultraDataColumn13, ultraDataColumn14, ultraDataColumn15, ultraDataColumn16, ultraDataColumn17, ultraDataColumn18, ultraDataColumn19, ultraDataColumn20, ultraDataColumn21, ultraDataColumn22, ultraDataColumn23, ultraDataColumn24, ultraDataColumn25, ultraDataColumn26, ultraDataColumn27, ultraDataColumn28, ultraDataColumn29, ultraDataColumn30, ultraDataColumn31, ultraDataColumn32, ultraDataColumn33, ultraDataColumn34, ultraDataColumn35, ultraDataColumn36, ultraDataColumn37, ultraDataColumn38, ultraDataColumn39, ultraDataColumn40, ultraDataColumn41, ultraDataColumn42, ultraDataColumn43, ultraDataColumn44, ultraDataColumn45, ultraDataColumn46, ultraDataColumn47 });
            ultraDataSource1.Rows.AddRange(new object[] { new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] { "so_id", " " }) });
            // 
            // cuoc_bs
            // 
            appearance13.FontData.UnderlineAsString = "True";
            cuoc_bs.Appearance = appearance13;
            cuoc_bs.Enabled = false;
            cuoc_bs.Location = new System.Drawing.Point(724, 89);
            cuoc_bs.Name = "cuoc_bs";
            cuoc_bs.Size = new System.Drawing.Size(35, 19);
            cuoc_bs.TabIndex = 23;
            cuoc_bs.Text = "11";
            cuoc_bs.CheckedChanged += cuoc_bs_CheckedChanged;
            // 
            // cuoc_chinh
            // 
            appearance14.FontData.UnderlineAsString = "True";
            cuoc_chinh.Appearance = appearance14;
            cuoc_chinh.Enabled = false;
            cuoc_chinh.Location = new System.Drawing.Point(624, 89);
            cuoc_chinh.Name = "cuoc_chinh";
            cuoc_chinh.Size = new System.Drawing.Size(35, 19);
            cuoc_chinh.TabIndex = 22;
            cuoc_chinh.Text = "10";
            cuoc_chinh.CheckedChanged += cuoc_chinh_CheckedChanged;
            // 
            // tinh
            // 
            appearance15.FontData.UnderlineAsString = "True";
            tinh.Appearance = appearance15;
            tinh.Checked = true;
            tinh.CheckState = System.Windows.Forms.CheckState.Checked;
            tinh.Enabled = false;
            tinh.Location = new System.Drawing.Point(344, 89);
            tinh.Name = "tinh";
            tinh.Size = new System.Drawing.Size(31, 19);
            tinh.TabIndex = 18;
            tinh.Text = "4";
            tinh.CheckedChanged += tinh_CheckedChanged;
            // 
            // kluong
            // 
            appearance16.FontData.UnderlineAsString = "True";
            kluong.Appearance = appearance16;
            kluong.Checked = true;
            kluong.CheckState = System.Windows.Forms.CheckState.Checked;
            kluong.Enabled = false;
            kluong.Location = new System.Drawing.Point(511, 89);
            kluong.Name = "kluong";
            kluong.Size = new System.Drawing.Size(35, 19);
            kluong.TabIndex = 20;
            kluong.Text = "7";
            kluong.CheckedChanged += kluong_CheckedChanged;
            // 
            // vung_sau
            // 
            appearance17.FontData.UnderlineAsString = "True";
            vung_sau.Appearance = appearance17;
            vung_sau.Checked = true;
            vung_sau.CheckState = System.Windows.Forms.CheckState.Checked;
            vung_sau.Enabled = false;
            vung_sau.Location = new System.Drawing.Point(547, 89);
            vung_sau.Name = "vung_sau";
            vung_sau.Size = new System.Drawing.Size(35, 19);
            vung_sau.TabIndex = 21;
            vung_sau.Text = "8";
            vung_sau.CheckedChanged += vung_sau_CheckedChanged;
            // 
            // dchi
            // 
            appearance18.FontData.UnderlineAsString = "True";
            dchi.Appearance = appearance18;
            dchi.Checked = true;
            dchi.CheckState = System.Windows.Forms.CheckState.Checked;
            dchi.Enabled = false;
            dchi.Location = new System.Drawing.Point(396, 89);
            dchi.Name = "dchi";
            dchi.Size = new System.Drawing.Size(35, 19);
            dchi.TabIndex = 19;
            dchi.Text = "5";
            dchi.CheckedChanged += dchi_CheckedChanged;
            // 
            // ultraLabel6
            // 
            ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 11F);
            ultraLabel6.Location = new System.Drawing.Point(145, 17);
            ultraLabel6.Name = "ultraLabel6";
            ultraLabel6.Size = new System.Drawing.Size(96, 21);
            ultraLabel6.TabIndex = 120;
            ultraLabel6.Text = "Ng\u00E0y nhận";
            // 
            // ma_bcuoc
            // 
            ma_bcuoc.DisplayMember = "ten";
            ma_bcuoc.FormattingEnabled = true;
            ma_bcuoc.Location = new System.Drawing.Point(91, 537);
            ma_bcuoc.Name = "ma_bcuoc";
            ma_bcuoc.Size = new System.Drawing.Size(123, 21);
            ma_bcuoc.TabIndex = 3;
            ma_bcuoc.ValueMember = "ma";
            ma_bcuoc.Visible = false;
            ma_bcuoc.SelectedIndexChanged += ma_bcuoc_SelectedIndexChanged;
            ma_bcuoc.KeyDown += ma_bcuoc_KeyDown;
            // 
            // lbl_tp
            // 
            lbl_tp.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_tp.Location = new System.Drawing.Point(15, 537);
            lbl_tp.Name = "lbl_tp";
            lbl_tp.Size = new System.Drawing.Size(77, 21);
            lbl_tp.TabIndex = 122;
            lbl_tp.Text = "Tuyến ph\u00E1t";
            lbl_tp.Visible = false;
            // 
            // lbl_ct
            // 
            lbl_ct.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_ct.Location = new System.Drawing.Point(442, 21);
            lbl_ct.Name = "lbl_ct";
            lbl_ct.Size = new System.Drawing.Size(101, 21);
            lbl_ct.TabIndex = 124;
            lbl_ct.Text = "Chứng từ";
            // 
            // btn_nhap_file
            // 
            btn_nhap_file.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            btn_nhap_file.Location = new System.Drawing.Point(266, 506);
            btn_nhap_file.Name = "btn_nhap_file";
            btn_nhap_file.Size = new System.Drawing.Size(76, 21);
            btn_nhap_file.TabIndex = 15;
            btn_nhap_file.Text = "Nhập &File bill";
            btn_nhap_file.UseVisualStyleBackColor = true;
            btn_nhap_file.Click += btn_nhap_file_Click;
            // 
            // button2
            // 
            button2.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            button2.Location = new System.Drawing.Point(9, 506);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(48, 21);
            button2.TabIndex = 11;
            button2.Text = "&Lưu ";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // btn_in
            // 
            btn_in.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_in.Location = new System.Drawing.Point(119, 506);
            btn_in.Name = "btn_in";
            btn_in.Size = new System.Drawing.Size(53, 21);
            btn_in.TabIndex = 13;
            btn_in.Text = "&Xem";
            btn_in.UseVisualStyleBackColor = true;
            btn_in.Click += btn_in_Click;
            // 
            // button5
            // 
            button5.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            button5.Location = new System.Drawing.Point(73, 506);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(47, 21);
            button5.TabIndex = 12;
            button5.Text = "&Mới";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // ten_kh
            // 
            appearance19.FontData.UnderlineAsString = "True";
            ten_kh.Appearance = appearance19;
            ten_kh.Enabled = false;
            ten_kh.Location = new System.Drawing.Point(75, 65);
            ten_kh.Name = "ten_kh";
            ten_kh.Size = new System.Drawing.Size(35, 19);
            ten_kh.TabIndex = 16;
            ten_kh.Text = "3";
            ten_kh.Visible = false;
            ten_kh.CheckedChanged += ten_kh_CheckedChanged;
            // 
            // gr_ctu
            // 
            gr_ctu.DataSource = ultraDataSource2;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            gr_ctu.DisplayLayout.Appearance = appearance20;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "T\u00EAn chứng từ";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn1.Width = 100;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3 });
            gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance22;
            gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
            gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            gr_ctu.DisplayLayout.Override.CellAppearance = appearance27;
            gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance28;
            appearance29.TextHAlignAsString = "Left";
            gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance29;
            gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            gr_ctu.DisplayLayout.Override.RowAppearance = appearance30;
            gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLight;
            gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance31;
            gr_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            gr_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            gr_ctu.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            gr_ctu.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            gr_ctu.Location = new System.Drawing.Point(1233, 105);
            gr_ctu.Name = "gr_ctu";
            gr_ctu.Size = new System.Drawing.Size(120, 362);
            gr_ctu.TabIndex = 131;
            gr_ctu.Text = "gr_bp";
            gr_ctu.BeforeRowsDeleted += gr_ctu_BeforeRowsDeleted;
            gr_ctu.ClickCell += gr_ctu_ClickCell;
            gr_ctu.KeyDown += gr_ctu_KeyDown;
            // 
            // ultraDataSource2
            // 
            ultraDataSource2.Band.Columns.AddRange(new object[] { ultraDataColumn48, ultraDataColumn49, ultraDataColumn50 });
            ultraDataSource2.Rows.AddRange(new object[] { new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0]) });
            // 
            // button6
            // 
            button6.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            button6.Location = new System.Drawing.Point(348, 506);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(77, 21);
            button6.TabIndex = 16;
            button6.Text = "&Xóa C.Từ";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // 
            // ma_kh
            // 
            appearance32.FontData.UnderlineAsString = "True";
            ma_kh.Appearance = appearance32;
            ma_kh.Checked = true;
            ma_kh.CheckState = System.Windows.Forms.CheckState.Checked;
            ma_kh.Enabled = false;
            ma_kh.Location = new System.Drawing.Point(243, 89);
            ma_kh.Name = "ma_kh";
            ma_kh.Size = new System.Drawing.Size(35, 19);
            ma_kh.TabIndex = 9;
            ma_kh.Text = "2";
            ma_kh.CheckedChanged += ma_kh_CheckedChanged;
            // 
            // loai_bp
            // 
            appearance33.FontData.UnderlineAsString = "True";
            loai_bp.Appearance = appearance33;
            loai_bp.Checked = true;
            loai_bp.CheckState = System.Windows.Forms.CheckState.Checked;
            loai_bp.Enabled = false;
            loai_bp.Location = new System.Drawing.Point(207, 89);
            loai_bp.Name = "loai_bp";
            loai_bp.Size = new System.Drawing.Size(35, 19);
            loai_bp.TabIndex = 14;
            loai_bp.Text = "1";
            loai_bp.CheckedChanged += loai_bp_CheckedChanged;
            // 
            // ngay_nh
            // 
            ngay_nh.Location = new System.Drawing.Point(218, 17);
            ngay_nh.Mask = "00/00/0000";
            ngay_nh.Name = "ngay_nh";
            ngay_nh.Size = new System.Drawing.Size(68, 20);
            ngay_nh.TabIndex = 1;
            ngay_nh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ngay_nh.ValidatingType = typeof(System.DateTime);
            ngay_nh.KeyDown += ngay_nh_KeyDown;
            ngay_nh.Leave += ngay_nh_Leave;
            // 
            // ret_ma_kh
            // 
            ret_ma_kh.Location = new System.Drawing.Point(412, 533);
            ret_ma_kh.Name = "ret_ma_kh";
            ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            ret_ma_kh.TabIndex = 145;
            ret_ma_kh.Visible = false;
            ret_ma_kh.TextChanged += ret_ma_kh_TextChanged;
            // 
            // ret_tinh
            // 
            ret_tinh.Location = new System.Drawing.Point(1077, 520);
            ret_tinh.Name = "ret_tinh";
            ret_tinh.Size = new System.Drawing.Size(100, 20);
            ret_tinh.TabIndex = 146;
            ret_tinh.Visible = false;
            ret_tinh.TextChanged += ret_tinh_TextChanged;
            // 
            // lbl_cso
            // 
            lbl_cso.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            lbl_cso.Location = new System.Drawing.Point(378, 558);
            lbl_cso.Name = "lbl_cso";
            lbl_cso.Size = new System.Drawing.Size(66, 21);
            lbl_cso.TabIndex = 148;
            lbl_cso.Text = "Chuyến số";
            lbl_cso.Visible = false;
            // 
            // ten_huyen
            // 
            ten_huyen.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ten_huyen.Location = new System.Drawing.Point(3, 45);
            ten_huyen.Name = "ten_huyen";
            ten_huyen.Size = new System.Drawing.Size(1177, 38);
            ten_huyen.TabIndex = 5;
            ten_huyen.Text = "Th\u00F4ng tin:";
            // 
            // dr_kh_cu
            // 
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_kh_cu.DisplayLayout.Appearance = appearance34;
            dr_kh_cu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_kh_cu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            dr_kh_cu.DisplayLayout.GroupByBox.Appearance = appearance35;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_kh_cu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            dr_kh_cu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance37.BackColor2 = System.Drawing.SystemColors.Control;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_kh_cu.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
            dr_kh_cu.DisplayLayout.MaxColScrollRegions = 1;
            dr_kh_cu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_kh_cu.DisplayLayout.Override.ActiveCellAppearance = appearance38;
            appearance39.BackColor = System.Drawing.SystemColors.Highlight;
            appearance39.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_kh_cu.DisplayLayout.Override.ActiveRowAppearance = appearance39;
            dr_kh_cu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
