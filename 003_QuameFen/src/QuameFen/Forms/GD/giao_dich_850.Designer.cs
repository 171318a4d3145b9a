namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        private void InitializeComponentPart3()
        {
            dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_den.DisplayLayout.Override.CardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
            dr_den.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
            dr_den.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_den.DisplayLayout.Override.CellPadding = 0;
            dr_den.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
            dr_den.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            dr_den.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            dr_den.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            dr_den.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            dr_den.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
            dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            dr_den.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            dr_den.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            dr_den.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dr_den.kieu = null;
            dr_den.Location = new System.Drawing.Point(81, 543);
            dr_den.Name = "dr_den";
            dr_den.Size = new System.Drawing.Size(108, 22);
            dr_den.TabIndex = 185;
            dr_den.ten = "";
            dr_den.Visible = false;
            //
            // btn_ktra_bill
            //
            btn_ktra_bill.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            btn_ktra_bill.Location = new System.Drawing.Point(225, 545);
            btn_ktra_bill.Name = "btn_ktra_bill";
            btn_ktra_bill.Size = new System.Drawing.Size(160, 21);
            btn_ktra_bill.TabIndex = 186;
            btn_ktra_bill.Text = "&Check";
            btn_ktra_bill.UseVisualStyleBackColor = true;
            btn_ktra_bill.Visible = false;
            btn_ktra_bill.Click += new System.EventHandler(btn_ktra_bill_Click);
            //
            // so_hieu
            //
            so_hieu.Location = new System.Drawing.Point(1257, 82);
            so_hieu.Name = "so_hieu";
            so_hieu.Size = new System.Drawing.Size(87, 20);
            so_hieu.TabIndex = 187;
            so_hieu.TextChanged += new System.EventHandler(so_hieu_TextChanged);
            so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(so_hieu_KeyDown);
            so_hieu.Leave += new System.EventHandler(so_hieu_Leave);
            //
            // kluong_qd
            //
            kluong_qd.Appearance.FontData.UnderlineAsString = "True";
            kluong_qd.Checked = true;
            kluong_qd.CheckState = System.Windows.Forms.CheckState.Checked;
            kluong_qd.Location = new System.Drawing.Point(1285, 513);
            kluong_qd.Name = "kluong_qd";
            kluong_qd.Size = new System.Drawing.Size(35, 19);
            kluong_qd.TabIndex = 188;
            kluong_qd.Text = "15";
            kluong_qd.Visible = false;
            kluong_qd.CheckedChanged += new System.EventHandler(kluong_qd_CheckedChanged);
            //
            // ng_nhan
            //
            ng_nhan.Appearance.FontData.UnderlineAsString = "True";
            ng_nhan.Checked = true;
            ng_nhan.CheckState = System.Windows.Forms.CheckState.Checked;
            ng_nhan.Location = new System.Drawing.Point(1192, 89);
            ng_nhan.Name = "ng_nhan";
            ng_nhan.Size = new System.Drawing.Size(35, 19);
            ng_nhan.TabIndex = 189;
            ng_nhan.Text = "15";
            ng_nhan.CheckedChanged += new System.EventHandler(ng_nhan_CheckedChanged);
            //
            // ng_phat
            //
            ng_phat.Appearance.FontData.UnderlineAsString = "True";
            ng_phat.Checked = true;
            ng_phat.CheckState = System.Windows.Forms.CheckState.Checked;
            ng_phat.Location = new System.Drawing.Point(1285, 490);
            ng_phat.Name = "ng_phat";
            ng_phat.Size = new System.Drawing.Size(35, 19);
            ng_phat.TabIndex = 190;
            ng_phat.Text = "17";
            ng_phat.Visible = false;
            ng_phat.CheckedChanged += new System.EventHandler(ng_phat_CheckedChanged);
            //
            // tinh_gui
            //
            tinh_gui.Appearance.ForeColor = System.Drawing.Color.MediumBlue;
            tinh_gui.Appearance.TextHAlignAsString = "Center";
            tinh_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tinh_gui.f_sht_tkhao = "";
            tinh_gui.f_tkhao = "";
            tinh_gui.gchu = "";
            tinh_gui.kt_loc = "/:";
            tinh_gui.ktra = "";
            tinh_gui.lke = "";
            tinh_gui.Location = new System.Drawing.Point(1300, 40);
            tinh_gui.Name = "tinh_gui";
            tinh_gui.Size = new System.Drawing.Size(44, 21);
            tinh_gui.TabIndex = 10;
            tinh_gui.ten = "";
            tinh_gui.Visible = false;
            tinh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(tinh_gui_KeyDown);
            //
            // lbl20
            //
            lbl20.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lbl20.Location = new System.Drawing.Point(1258, 45);
            lbl20.Name = "lbl20";
            lbl20.Size = new System.Drawing.Size(48, 21);
            lbl20.TabIndex = 192;
            lbl20.Text = "Gửi từ";
            lbl20.Visible = false;
            //
            // knoi
            //
            knoi.DisplayMember = "ten";
            knoi.FormattingEnabled = true;
            knoi.Location = new System.Drawing.Point(656, 18);
            knoi.Name = "knoi";
            knoi.Size = new System.Drawing.Size(111, 21);
            knoi.TabIndex = 4;
            knoi.ValueMember = "ma";
            knoi.Visible = false;
            //
            // lbl_knoi
            //
            lbl_knoi.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbl_knoi.Location = new System.Drawing.Point(604, 18);
            lbl_knoi.Name = "lbl_knoi";
            lbl_knoi.Size = new System.Drawing.Size(59, 21);
            lbl_knoi.TabIndex = 194;
            lbl_knoi.Text = "Kết nối";
            lbl_knoi.Visible = false;
            //
            // btn_mau
            //
            btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            btn_mau.Location = new System.Drawing.Point(607, 45);
            btn_mau.Name = "btn_mau";
            btn_mau.Size = new System.Drawing.Size(74, 21);
            btn_mau.TabIndex = 195;
            btn_mau.Text = "File Mẫ&u";
            btn_mau.UseVisualStyleBackColor = true;
            btn_mau.Click += new System.EventHandler(btn_mau_Click);
            //
            // chk_dtac
            //
            chk_dtac.AutoSize = true;
            chk_dtac.Checked = true;
            chk_dtac.CheckState = System.Windows.Forms.CheckState.Checked;
            chk_dtac.Location = new System.Drawing.Point(1097, 7);
            chk_dtac.Name = "chk_dtac";
            chk_dtac.Size = new System.Drawing.Size(80, 17);
            chk_dtac.TabIndex = 196;
            chk_dtac.Text = "Tuyến phát";
            chk_dtac.UseVisualStyleBackColor = true;
            chk_dtac.CheckedChanged += new System.EventHandler(chk_dtac_CheckedChanged);
            //
            // ultraLabel8
            //
            ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 11F);
            ultraLabel8.Location = new System.Drawing.Point(293, 22);
            ultraLabel8.Name = "ultraLabel8";
            ultraLabel8.Size = new System.Drawing.Size(38, 21);
            ultraLabel8.TabIndex = 197;
            ultraLabel8.Text = "Giờ";
            //
            // gio_nh
            //
            gio_nh.f_sht_tkhao = "";
            gio_nh.f_tkhao = "";
            gio_nh.ktc = "C";
            gio_nh.Location = new System.Drawing.Point(325, 17);
            gio_nh.Name = "gio_nh";
            gio_nh.Size = new System.Drawing.Size(45, 21);
            gio_nh.TabIndex = 2;
            //
            // ten_ctu
            //
            ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ten_ctu.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ten_ctu.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            ten_ctu.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ten_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ten_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ten_ctu.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            ten_ctu.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ten_ctu.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ten_ctu.DisplayLayout.GroupByBox.Appearance.BorderColor = System.Drawing.SystemColors.Window;
            ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ten_ctu.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            ten_ctu.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
            ten_ctu.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ten_ctu.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
            ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
            ten_ctu.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Window;
            ten_ctu.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
            ten_ctu.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            ten_ctu.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ten_ctu.DisplayLayout.Override.CardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
            ten_ctu.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
            ten_ctu.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ten_ctu.DisplayLayout.Override.CellPadding = 0;
            ten_ctu.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
            ten_ctu.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            ten_ctu.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            ten_ctu.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            ten_ctu.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            ten_ctu.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
            ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ten_ctu.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            ten_ctu.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            ten_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ten_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ten_ctu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ten_ctu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ten_ctu.kieu = null;
            ten_ctu.Location = new System.Drawing.Point(863, 17);
            ten_ctu.Name = "ten_ctu";
            ten_ctu.Size = new System.Drawing.Size(111, 22);
            ten_ctu.TabIndex = 9;
            ten_ctu.ten = "";
            ten_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(ten_ctu_KeyDown);
            ten_ctu.Leave += new System.EventHandler(ten_ctu_Leave);
            //
            // dr_dchi
            //
            dr_dchi.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            dr_dchi.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            dr_dchi.DisplayLayout.GroupByBox.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            dr_dchi.DisplayLayout.GroupByBox.Appearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            dr_dchi.DisplayLayout.GroupByBox.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            dr_dchi.DisplayLayout.GroupByBox.Appearance.BorderColor = System.Drawing.SystemColors.Window;
            dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_dchi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            dr_dchi.DisplayLayout.GroupByBox.PromptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dr_dchi.DisplayLayout.GroupByBox.PromptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
            dr_dchi.DisplayLayout.GroupByBox.PromptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            dr_dchi.DisplayLayout.GroupByBox.PromptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
            dr_dchi.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            dr_dchi.DisplayLayout.MaxColScrollRegions = 1;
            dr_dchi.DisplayLayout.MaxRowScrollRegions = 1;
            dr_dchi.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.SystemColors.Window;
            dr_dchi.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
            dr_dchi.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            dr_dchi.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            dr_dchi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_dchi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            dr_dchi.DisplayLayout.Override.CardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
            dr_dchi.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
            dr_dchi.DisplayLayout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            dr_dchi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            dr_dchi.DisplayLayout.Override.CellPadding = 0;
            dr_dchi.DisplayLayout.Override.GroupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
            dr_dchi.DisplayLayout.Override.GroupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
            dr_dchi.DisplayLayout.Override.GroupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            dr_dchi.DisplayLayout.Override.GroupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            dr_dchi.DisplayLayout.Override.GroupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
            dr_dchi.DisplayLayout.Override.HeaderAppearance.TextHAlignAsString = "Left";
            dr_dchi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            dr_dchi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            dr_dchi.DisplayLayout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            dr_dchi.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            dr_dchi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            dr_dchi.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
            dr_dchi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            dr_dchi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            dr_dchi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            dr_dchi.DisplayMember = "dchi";
            dr_dchi.DropDownSearchMethod = Infragistics.Win.UltraWinGrid.DropDownSearchMethod.Linear;
            dr_dchi.DropDownWidth = 300;
            dr_dchi.Location = new System.Drawing.Point(696, 535);
            dr_dchi.Name = "dr_dchi";
            dr_dchi.Size = new System.Drawing.Size(16, 32);
            dr_dchi.TabIndex = 199;
            dr_dchi.ValueMember = "dchi";
            dr_dchi.Visible = false;
            //
            // button1
            //
            button1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            button1.Location = new System.Drawing.Point(688, 46);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(109, 21);
            button1.TabIndex = 201;
            button1.Text = "Cập nhật đối tác";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            //
            // gr_lke
            //
            this.gr_lke.DataSource = this.ultraDataSource1;
            gr_lke.DisplayLayout.Appearance.BackColor = System.Drawing.SystemColors.Window;
            gr_lke.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        }
    }
}
