namespace QuameFen.Forms.GD
{
    partial class giao_dich_elrotix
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
            Infragistics.Win.Appearance appearance916 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance917 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance918 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance919 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand920 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn921 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn922 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn923 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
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
            // 
            // cuoc_bs
            // 
            appearance901.FontData.UnderlineAsString = "True";
            this.cuoc_bs.Appearance = appearance901;
            this.cuoc_bs.Enabled = false;
            this.cuoc_bs.Location = new System.Drawing.Point(724, 89);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(35, 19);
            this.cuoc_bs.TabIndex = 23;
            this.cuoc_bs.Text = "11";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // cuoc_chinh
            // 
            appearance902.FontData.UnderlineAsString = "True";
            this.cuoc_chinh.Appearance = appearance902;
            this.cuoc_chinh.Enabled = false;
            this.cuoc_chinh.Location = new System.Drawing.Point(624, 89);
            this.cuoc_chinh.Name = "cuoc_chinh";
            this.cuoc_chinh.Size = new System.Drawing.Size(35, 19);
            this.cuoc_chinh.TabIndex = 22;
            this.cuoc_chinh.Text = "10";
            this.cuoc_chinh.CheckedChanged += new System.EventHandler(this.cuoc_chinh_CheckedChanged);
            // 
            // tinh
            // 
            appearance903.FontData.UnderlineAsString = "True";
            this.tinh.Appearance = appearance903;
            this.tinh.Checked = true;
            this.tinh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tinh.Enabled = false;
            this.tinh.Location = new System.Drawing.Point(344, 89);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(31, 19);
            this.tinh.TabIndex = 18;
            this.tinh.Text = "4";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // kluong
            // 
            appearance904.FontData.UnderlineAsString = "True";
            this.kluong.Appearance = appearance904;
            this.kluong.Checked = true;
            this.kluong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kluong.Enabled = false;
            this.kluong.Location = new System.Drawing.Point(511, 89);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(35, 19);
            this.kluong.TabIndex = 20;
            this.kluong.Text = "7";
            this.kluong.CheckedChanged += new System.EventHandler(this.kluong_CheckedChanged);
            // 
            // vung_sau
            // 
            appearance905.FontData.UnderlineAsString = "True";
            this.vung_sau.Appearance = appearance905;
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
            appearance906.FontData.UnderlineAsString = "True";
            this.dchi.Appearance = appearance906;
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
            // ten_kh
            // 
            appearance907.FontData.UnderlineAsString = "True";
            this.ten_kh.Appearance = appearance907;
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
            appearance913.BackColor = System.Drawing.SystemColors.Window;
            appearance913.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_ctu.DisplayLayout.Appearance = appearance913;
            ultraGridColumn921.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn921.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn921.Header.Caption = "Tên chứng từ";
            ultraGridColumn921.Header.VisiblePosition = 0;
            ultraGridColumn921.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn921.Width = 100;
            ultraGridColumn922.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn922.Header.VisiblePosition = 1;
            ultraGridColumn922.Hidden = true;
            ultraGridColumn923.Header.VisiblePosition = 2;
            ultraGridColumn923.Hidden = true;
            ultraGridBand920.Columns.AddRange(new object[] {
            ultraGridColumn921,
            ultraGridColumn922,
            ultraGridColumn923});
            this.gr_ctu.DisplayLayout.BandsSerializer.Add(ultraGridBand920);
            this.gr_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance914.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance914.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance914.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance914.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.GroupByBox.Appearance = appearance914;
            appearance915.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance915;
            this.gr_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance916.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance916.BackColor2 = System.Drawing.SystemColors.Control;
            appearance916.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance916.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance916;
            this.gr_ctu.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance917.BackColor = System.Drawing.SystemColors.Window;
            appearance917.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance917;
            appearance918.BackColor = System.Drawing.SystemColors.Highlight;
            appearance918.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance918;
            this.gr_ctu.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.gr_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance919.BackColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.CardAreaAppearance = appearance919;
            appearance908.BorderColor = System.Drawing.Color.Silver;
            appearance908.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_ctu.DisplayLayout.Override.CellAppearance = appearance908;
            this.gr_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_ctu.DisplayLayout.Override.CellPadding = 0;
            appearance909.BackColor = System.Drawing.SystemColors.Control;
            appearance909.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance909.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance909.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance909.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance909;
            appearance910.TextHAlignAsString = "Left";
            this.gr_ctu.DisplayLayout.Override.HeaderAppearance = appearance910;
            this.gr_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance911.BackColor = System.Drawing.SystemColors.Window;
            appearance911.BorderColor = System.Drawing.Color.Silver;
            this.gr_ctu.DisplayLayout.Override.RowAppearance = appearance911;
            this.gr_ctu.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_ctu.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_ctu.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance912.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance912;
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
            this.gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_ctu_ClickCell);
            this.gr_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_ctu_KeyDown);
            // 
            // ma_kh
            // 
            appearance924.FontData.UnderlineAsString = "True";
            this.ma_kh.Appearance = appearance924;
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
            appearance925.FontData.UnderlineAsString = "True";
            this.loai_bp.Appearance = appearance925;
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
            // dr_kh_cu
            // 
            appearance926.BackColor = System.Drawing.SystemColors.Window;
            appearance926.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh_cu.DisplayLayout.Appearance = appearance926;
            this.dr_kh_cu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh_cu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance927.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance927.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance927.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance927.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.GroupByBox.Appearance = appearance927;
            appearance928.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance928;
            this.dr_kh_cu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance929.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance929.BackColor2 = System.Drawing.SystemColors.Control;
            appearance929.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance929.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh_cu.DisplayLayout.GroupByBox.PromptAppearance = appearance929;
            this.dr_kh_cu.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh_cu.DisplayLayout.MaxRowScrollRegions = 1;
            appearance930.BackColor = System.Drawing.SystemColors.Window;
            appearance930.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveCellAppearance = appearance930;
            appearance931.BackColor = System.Drawing.SystemColors.Highlight;
            appearance931.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh_cu.DisplayLayout.Override.ActiveRowAppearance = appearance931;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh_cu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance932.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.CardAreaAppearance = appearance932;
            appearance933.BorderColor = System.Drawing.Color.Silver;
            appearance933.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh_cu.DisplayLayout.Override.CellAppearance = appearance933;
            this.dr_kh_cu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh_cu.DisplayLayout.Override.CellPadding = 0;
            appearance934.BackColor = System.Drawing.SystemColors.Control;
            appearance934.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance934.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance934.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance934.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh_cu.DisplayLayout.Override.GroupByRowAppearance = appearance934;
            appearance935.TextHAlignAsString = "Left";
            this.dr_kh_cu.DisplayLayout.Override.HeaderAppearance = appearance935;
            this.dr_kh_cu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh_cu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance936.BackColor = System.Drawing.SystemColors.Window;
            appearance936.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh_cu.DisplayLayout.Override.RowAppearance = appearance936;
            this.dr_kh_cu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance937.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh_cu.DisplayLayout.Override.TemplateAddRowAppearance = appearance937;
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
        }

        private void InitializeComponentPart4()
        {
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
            Infragistics.Win.Appearance appearance975 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance976 = new Infragistics.Win.Appearance();
            // 
            // dr_phong
            // 
            appearance938.BackColor = System.Drawing.SystemColors.Window;
            appearance938.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_phong.DisplayLayout.Appearance = appearance938;
            this.dr_phong.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_phong.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance942.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance942.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance942.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance942.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.GroupByBox.Appearance = appearance942;
            appearance943.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.BandLabelAppearance = appearance943;
            this.dr_phong.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance944.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance944.BackColor2 = System.Drawing.SystemColors.Control;
            appearance944.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance944.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_phong.DisplayLayout.GroupByBox.PromptAppearance = appearance944;
            this.dr_phong.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_phong.DisplayLayout.MaxRowScrollRegions = 1;
            appearance945.BackColor = System.Drawing.SystemColors.Window;
            appearance945.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_phong.DisplayLayout.Override.ActiveCellAppearance = appearance945;
            appearance946.BackColor = System.Drawing.SystemColors.Highlight;
            appearance946.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_phong.DisplayLayout.Override.ActiveRowAppearance = appearance946;
            this.dr_phong.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_phong.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance947.BackColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.CardAreaAppearance = appearance947;
            appearance948.BorderColor = System.Drawing.Color.Silver;
            appearance948.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_phong.DisplayLayout.Override.CellAppearance = appearance948;
            this.dr_phong.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_phong.DisplayLayout.Override.CellPadding = 0;
            appearance949.BackColor = System.Drawing.SystemColors.Control;
            appearance949.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance949.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance949.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance949.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_phong.DisplayLayout.Override.GroupByRowAppearance = appearance949;
            appearance939.TextHAlignAsString = "Left";
            this.dr_phong.DisplayLayout.Override.HeaderAppearance = appearance939;
            this.dr_phong.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dr_phong.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance940.BackColor = System.Drawing.SystemColors.Window;
            appearance940.BorderColor = System.Drawing.Color.Silver;
            this.dr_phong.DisplayLayout.Override.RowAppearance = appearance940;
            this.dr_phong.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance941.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_phong.DisplayLayout.Override.TemplateAddRowAppearance = appearance941;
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
            // ma_bcuoc
            // 
            this.ma_bcuoc.DisplayMember = "ten";
            this.ma_bcuoc.FormattingEnabled = true;
            this.ma_bcuoc.Location = new System.Drawing.Point(452, 17);
            this.ma_bcuoc.Name = "ma_bcuoc";
            this.ma_bcuoc.Size = new System.Drawing.Size(123, 21);
            this.ma_bcuoc.TabIndex = 3;
            this.ma_bcuoc.ValueMember = "ma";
            this.ma_bcuoc.SelectedIndexChanged += new System.EventHandler(this.ma_bcuoc_SelectedIndexChanged);
            this.ma_bcuoc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_bcuoc_KeyDown);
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
            // chk_nt
            // 
            appearance950.FontData.UnderlineAsString = "True";
            chk_nt.Appearance = appearance950;
            chk_nt.Checked = true;
            chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_nt.Location = new System.Drawing.Point(996, 651);
            this.chk_nt.Margin = new System.Windows.Forms.Padding(4);
            this.chk_nt.Name = "chk_nt";
            this.chk_nt.Size = new System.Drawing.Size(76, 23);
            this.chk_nt.TabIndex = 14;
            this.chk_nt.Text = "VND";
            this.chk_nt.Visible = false;
            chk_nt.CheckedChanged += new System.EventHandler(chk_nt_CheckedChanged);
            // 
            // cod
            // 
            appearance951.FontData.UnderlineAsString = "True";
            this.cod.Appearance = appearance951;
            this.cod.Enabled = false;
            this.cod.Location = new System.Drawing.Point(581, 89);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(35, 19);
            this.cod.TabIndex = 205;
            this.cod.Text = "9";
            this.cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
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
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(501, 315);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(351, 28);
            this.progressBar1.TabIndex = 217;
            this.progressBar1.Visible = false;
            // 
            // dr_cbo
            // 
            appearance952.BackColor = System.Drawing.SystemColors.Window;
            appearance952.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_cbo.DisplayLayout.Appearance = appearance952;
            this.dr_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance953.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance953.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance953.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance953.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.GroupByBox.Appearance = appearance953;
            appearance954.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance954;
            this.dr_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance955.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance955.BackColor2 = System.Drawing.SystemColors.Control;
            appearance955.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance955.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance955;
            this.dr_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance956.BackColor = System.Drawing.SystemColors.Window;
            appearance956.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance956;
            appearance957.BackColor = System.Drawing.SystemColors.Highlight;
            appearance957.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance957;
            this.dr_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance958.BackColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.CardAreaAppearance = appearance958;
            appearance959.BorderColor = System.Drawing.Color.Silver;
            appearance959.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_cbo.DisplayLayout.Override.CellAppearance = appearance959;
            this.dr_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance960.BackColor = System.Drawing.SystemColors.Control;
            appearance960.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance960.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance960.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance960.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance960;
            appearance961.TextHAlignAsString = "Left";
            this.dr_cbo.DisplayLayout.Override.HeaderAppearance = appearance961;
            this.dr_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance962.BackColor = System.Drawing.SystemColors.Window;
            appearance962.BorderColor = System.Drawing.Color.Silver;
            this.dr_cbo.DisplayLayout.Override.RowAppearance = appearance962;
            this.dr_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance963.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance963;
            this.dr_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_cbo.DisplayMember = "ma";
            this.dr_cbo.Location = new System.Drawing.Point(1189, 522);
            this.dr_cbo.Name = "dr_cbo";
            this.dr_cbo.Size = new System.Drawing.Size(16, 32);
            this.dr_cbo.TabIndex = 218;
            this.dr_cbo.ValueMember = "ma";
            this.dr_cbo.Visible = false;
            // 
            // dr_dchi
            // 
            appearance964.BackColor = System.Drawing.SystemColors.Window;
            appearance964.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_dchi.DisplayLayout.Appearance = appearance964;
            this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance965.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance965.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance965.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance965.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance965;
            appearance966.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance966;
            this.dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance967.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance967.BackColor2 = System.Drawing.SystemColors.Control;
            appearance967.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance967.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_dchi.DisplayLayout.GroupByBox.PromptAppearance = appearance967;
            this.dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance968.BackColor = System.Drawing.SystemColors.Window;
            appearance968.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_dchi.DisplayLayout.Override.ActiveCellAppearance = appearance968;
            appearance969.BackColor = System.Drawing.SystemColors.Highlight;
            appearance969.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_dchi.DisplayLayout.Override.ActiveRowAppearance = appearance969;
            this.dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance970.BackColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.CardAreaAppearance = appearance970;
            appearance971.BorderColor = System.Drawing.Color.Silver;
            appearance971.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_dchi.DisplayLayout.Override.CellAppearance = appearance971;
            this.dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_dchi.DisplayLayout.Override.CellPadding = 0;
            appearance972.BackColor = System.Drawing.SystemColors.Control;
            appearance972.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance972.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance972.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance972.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_dchi.DisplayLayout.Override.GroupByRowAppearance = appearance972;
            appearance973.TextHAlignAsString = "Left";
            this.dr_dchi.DisplayLayout.Override.HeaderAppearance = appearance973;
            this.dr_dchi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_dchi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance974.BackColor = System.Drawing.SystemColors.Window;
            appearance974.BorderColor = System.Drawing.Color.Silver;
            this.dr_dchi.DisplayLayout.Override.RowAppearance = appearance974;
            this.dr_dchi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance975.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_dchi.DisplayLayout.Override.TemplateAddRowAppearance = appearance975;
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
            appearance976.FontData.UnderlineAsString = "True";
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
            this.dr_kh = new Cthuvien.DR_nhapW();
            this.dr_ten_nhan = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_dchi_ct = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dr_den = new Cthuvien.DR_nhapW();
            this.dr_huyen = new Cthuvien.DR_nhapW();
            this.dr_xa = new Cthuvien.DR_nhapW();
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
            this.dr_tinh = new Infragistics.Win.UltraWinGrid.UltraDropDown();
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
            this.so_in = new Cthuvien.DR_nhapE();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.btnchon = new Cthuvien.nut();
            this.button3 = new System.Windows.Forms.Button();
            this.mau_in = new Cthuvien.DR_nhapE();
            this.button4 = new System.Windows.Forms.Button();
            this.lbl_den = new Infragistics.Win.Misc.UltraLabel();
            this.btn_bstt = new System.Windows.Forms.Button();
            this.chk_ngay = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dr_cbo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.so_kien = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_huyen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_xa)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).BeginInit();
            this.thong_tin_chung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_cbo)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_kien)).BeginInit();
            this.SuspendLayout();
            // 
            // dr_kh
            // 
            this.dr_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance69.BackColor = System.Drawing.SystemColors.Window;
            appearance69.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_kh.DisplayLayout.Appearance = appearance69;
            this.dr_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance70.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance70.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance70.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.GroupByBox.Appearance = appearance70;
            appearance71.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance71;
            this.dr_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance72.BackColor2 = System.Drawing.SystemColors.Control;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance72.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance72;
            this.dr_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            appearance82.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_kh.DisplayLayout.Override.ActiveCellAppearance = appearance82;
            appearance83.BackColor = System.Drawing.SystemColors.Highlight;
            appearance83.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_kh.DisplayLayout.Override.ActiveRowAppearance = appearance83;
            this.dr_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance84.BackColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.CardAreaAppearance = appearance84;
            appearance85.BorderColor = System.Drawing.Color.Silver;
            appearance85.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_kh.DisplayLayout.Override.CellAppearance = appearance85;
            this.dr_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_kh.DisplayLayout.Override.CellPadding = 0;
            appearance86.BackColor = System.Drawing.SystemColors.Control;
            appearance86.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance86.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance86.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance86.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_kh.DisplayLayout.Override.GroupByRowAppearance = appearance86;
            appearance87.TextHAlignAsString = "Left";
            this.dr_kh.DisplayLayout.Override.HeaderAppearance = appearance87;
            this.dr_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance88.BackColor = System.Drawing.SystemColors.Window;
            appearance88.BorderColor = System.Drawing.Color.Silver;
            this.dr_kh.DisplayLayout.Override.RowAppearance = appearance88;
            this.dr_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance89.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance89;
            this.dr_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dr_kh.kieu = null;
            this.dr_kh.Location = new System.Drawing.Point(343, 530);
            this.dr_kh.Name = "dr_kh";
            this.dr_kh.Size = new System.Drawing.Size(32, 22);
            this.dr_kh.TabIndex = 213;
            this.dr_kh.ten = "";
            this.dr_kh.Visible = false;
            this.dr_kh.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.dr_kh_RowSelected);
            this.dr_kh.Leave += new System.EventHandler(this.dr_kh_Leave);
            // 
            // dr_ten_nhan
            // 
            this.dr_ten_nhan.DropDownListWidth = 300;
            this.dr_ten_nhan.Location = new System.Drawing.Point(926, 493);
            this.dr_ten_nhan.Name = "dr_ten_nhan";
            this.dr_ten_nhan.Size = new System.Drawing.Size(72, 21);
            this.dr_ten_nhan.TabIndex = 202;
            this.dr_ten_nhan.Visible = false;
            // 
            // dr_dchi_ct
            // 
            this.dr_dchi_ct.DropDownListWidth = 300;
            this.dr_dchi_ct.Location = new System.Drawing.Point(477, 531);
            this.dr_dchi_ct.Name = "dr_dchi_ct";
            this.dr_dchi_ct.Size = new System.Drawing.Size(91, 21);
            this.dr_dchi_ct.TabIndex = 200;
            this.dr_dchi_ct.Visible = false;
            // 
            // dr_den
            // 
            this.dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance91.BackColor = System.Drawing.SystemColors.Window;
            appearance91.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_den.DisplayLayout.Appearance = appearance91;
            this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance92.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance92.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance92.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance92.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance92;
            appearance93.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance93;
            this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance94.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance94.BackColor2 = System.Drawing.SystemColors.Control;
            appearance94.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance94.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance94;
            this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance95.BackColor = System.Drawing.SystemColors.Window;
            appearance95.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance95;
            appearance96.BackColor = System.Drawing.SystemColors.Highlight;
            appearance96.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance96;
            this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance97.BackColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance97;
            appearance98.BorderColor = System.Drawing.Color.Silver;
            appearance98.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_den.DisplayLayout.Override.CellAppearance = appearance98;
            this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_den.DisplayLayout.Override.CellPadding = 0;
            appearance99.BackColor = System.Drawing.SystemColors.Control;
            appearance99.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance99.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance99.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance99.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance99;
            appearance100.TextHAlignAsString = "Left";
            this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance100;
            this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance101.BackColor = System.Drawing.SystemColors.Window;
            appearance101.BorderColor = System.Drawing.Color.Silver;
            this.dr_den.DisplayLayout.Override.RowAppearance = appearance101;
            this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance102.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance102;
            this.dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.dr_den.kieu = null;
            this.dr_den.Location = new System.Drawing.Point(220, 532);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(108, 22);
            this.dr_den.TabIndex = 185;
            this.dr_den.ten = "";
            this.dr_den.Visible = false;
            // 
            // dr_huyen
            // 
            this.dr_huyen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_huyen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance103.BackColor = System.Drawing.SystemColors.Window;
            appearance103.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_huyen.DisplayLayout.Appearance = appearance103;
            this.dr_huyen.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_huyen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance104.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance104.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance104.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.GroupByBox.Appearance = appearance104;
            appearance105.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.BandLabelAppearance = appearance105;
            this.dr_huyen.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance106.BackColor2 = System.Drawing.SystemColors.Control;
            appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance106.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_huyen.DisplayLayout.GroupByBox.PromptAppearance = appearance106;
            this.dr_huyen.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_huyen.DisplayLayout.MaxRowScrollRegions = 1;
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_huyen.DisplayLayout.Override.ActiveCellAppearance = appearance107;
            appearance108.BackColor = System.Drawing.SystemColors.Highlight;
            appearance108.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_huyen.DisplayLayout.Override.ActiveRowAppearance = appearance108;
            this.dr_huyen.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_huyen.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance109.BackColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.CardAreaAppearance = appearance109;
            appearance110.BorderColor = System.Drawing.Color.Silver;
            appearance110.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_huyen.DisplayLayout.Override.CellAppearance = appearance110;
            this.dr_huyen.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_huyen.DisplayLayout.Override.CellPadding = 0;
            appearance111.BackColor = System.Drawing.SystemColors.Control;
            appearance111.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance111.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance111.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_huyen.DisplayLayout.Override.GroupByRowAppearance = appearance111;
            appearance112.TextHAlignAsString = "Left";
            this.dr_huyen.DisplayLayout.Override.HeaderAppearance = appearance112;
            this.dr_huyen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_huyen.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.BorderColor = System.Drawing.Color.Silver;
            this.dr_huyen.DisplayLayout.Override.RowAppearance = appearance113;
            this.dr_huyen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance114.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_huyen.DisplayLayout.Override.TemplateAddRowAppearance = appearance114;
            this.dr_huyen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_huyen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_huyen.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_huyen.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dr_huyen.kieu = null;
            this.dr_huyen.Location = new System.Drawing.Point(493, 559);
            this.dr_huyen.Name = "dr_huyen";
            this.dr_huyen.Size = new System.Drawing.Size(54, 22);
            this.dr_huyen.TabIndex = 224;
            this.dr_huyen.ten = "";
            this.dr_huyen.Visible = false;
            // 
            // dr_xa
            // 
            this.dr_xa.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_xa.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance115.BackColor = System.Drawing.SystemColors.Window;
            appearance115.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_xa.DisplayLayout.Appearance = appearance115;
            this.dr_xa.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_xa.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance116.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance116.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance116.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance116.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_xa.DisplayLayout.GroupByBox.Appearance = appearance116;
            appearance117.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_xa.DisplayLayout.GroupByBox.BandLabelAppearance = appearance117;
            this.dr_xa.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance118.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance118.BackColor2 = System.Drawing.SystemColors.Control;
            appearance118.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance118.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_xa.DisplayLayout.GroupByBox.PromptAppearance = appearance118;
            this.dr_xa.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_xa.DisplayLayout.MaxRowScrollRegions = 1;
            appearance119.BackColor = System.Drawing.SystemColors.Window;
            appearance119.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_xa.DisplayLayout.Override.ActiveCellAppearance = appearance119;
            appearance120.BackColor = System.Drawing.SystemColors.Highlight;
            appearance120.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_xa.DisplayLayout.Override.ActiveRowAppearance = appearance120;
            this.dr_xa.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_xa.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance121.BackColor = System.Drawing.SystemColors.Window;
            this.dr_xa.DisplayLayout.Override.CardAreaAppearance = appearance121;
            appearance122.BorderColor = System.Drawing.Color.Silver;
            appearance122.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_xa.DisplayLayout.Override.CellAppearance = appearance122;
            this.dr_xa.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_xa.DisplayLayout.Override.CellPadding = 0;
            appearance123.BackColor = System.Drawing.SystemColors.Control;
            appearance123.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance123.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance123.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance123.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_xa.DisplayLayout.Override.GroupByRowAppearance = appearance123;
            appearance124.TextHAlignAsString = "Left";
            this.dr_xa.DisplayLayout.Override.HeaderAppearance = appearance124;
            this.dr_xa.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_xa.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance125.BackColor = System.Drawing.SystemColors.Window;
            appearance125.BorderColor = System.Drawing.Color.Silver;
            this.dr_xa.DisplayLayout.Override.RowAppearance = appearance125;
            this.dr_xa.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance126.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_xa.DisplayLayout.Override.TemplateAddRowAppearance = appearance126;
            this.dr_xa.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_xa.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_xa.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_xa.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dr_xa.kieu = null;
            this.dr_xa.Location = new System.Drawing.Point(553, 566);
            this.dr_xa.Name = "dr_xa";
            this.dr_xa.Size = new System.Drawing.Size(54, 22);
            this.dr_xa.TabIndex = 226;
            this.dr_xa.ten = "";
            this.dr_xa.Visible = false;
            // 
            // dr_nvgn
            // 
            this.dr_nvgn.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dr_nvgn.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance127.BackColor = System.Drawing.SystemColors.Window;
            appearance127.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_nvgn.DisplayLayout.Appearance = appearance127;
            this.dr_nvgn.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_nvgn.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance128.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance128.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance128.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance128.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.GroupByBox.Appearance = appearance128;
            appearance129.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.BandLabelAppearance = appearance129;
            this.dr_nvgn.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance130.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance130.BackColor2 = System.Drawing.SystemColors.Control;
            appearance130.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance130.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_nvgn.DisplayLayout.GroupByBox.PromptAppearance = appearance130;
            this.dr_nvgn.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_nvgn.DisplayLayout.MaxRowScrollRegions = 1;
            appearance131.BackColor = System.Drawing.SystemColors.Window;
            appearance131.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_nvgn.DisplayLayout.Override.ActiveCellAppearance = appearance131;
            appearance132.BackColor = System.Drawing.SystemColors.Highlight;
            appearance132.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_nvgn.DisplayLayout.Override.ActiveRowAppearance = appearance132;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_nvgn.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance133.BackColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.CardAreaAppearance = appearance133;
            appearance134.BorderColor = System.Drawing.Color.Silver;
            appearance134.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_nvgn.DisplayLayout.Override.CellAppearance = appearance134;
            this.dr_nvgn.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.dr_nvgn.DisplayLayout.Override.CellPadding = 0;
            appearance135.BackColor = System.Drawing.SystemColors.Control;
            appearance135.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance135.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance135.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance135.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_nvgn.DisplayLayout.Override.GroupByRowAppearance = appearance135;
            appearance136.TextHAlignAsString = "Left";
            this.dr_nvgn.DisplayLayout.Override.HeaderAppearance = appearance136;
            this.dr_nvgn.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_nvgn.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance137.BackColor = System.Drawing.SystemColors.Window;
            appearance137.BorderColor = System.Drawing.Color.Silver;
            this.dr_nvgn.DisplayLayout.Override.RowAppearance = appearance137;
            this.dr_nvgn.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance138.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_nvgn.DisplayLayout.Override.TemplateAddRowAppearance = appearance138;
            this.dr_nvgn.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_nvgn.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_nvgn.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_nvgn.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.dr_nvgn.kieu = null;
            this.dr_nvgn.Location = new System.Drawing.Point(708, 561);
            this.dr_nvgn.Name = "dr_nvgn";
            this.dr_nvgn.Size = new System.Drawing.Size(32, 22);
            this.dr_nvgn.TabIndex = 222;
            this.dr_nvgn.ten = "";
            this.dr_nvgn.Visible = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
