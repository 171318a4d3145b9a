using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {
        private void InitializeComponentPart2()
        {
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id_ctu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ((System.Windows.Forms.Control)kluong).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)kluong).Name = "kluong";
            ((System.Windows.Forms.Control)kluong).Size = new System.Drawing.Size(47, 23);
            ((System.Windows.Forms.Control)kluong).TabIndex = 20;
            ((System.Windows.Forms.Control)kluong).Text = "7";
            kluong.CheckedChanged += new System.EventHandler(kluong_CheckedChanged);
            // 
            // vung_sau
            // 
            appearance37.FontData.UnderlineAsString = "True";
            vung_sau.Appearance = appearance37;
            vung_sau.Checked = true;
            vung_sau.CheckState = System.Windows.Forms.CheckState.Checked;
            ((System.Windows.Forms.Control)vung_sau).Enabled = false;
            ((System.Windows.Forms.Control)vung_sau).Location = new System.Drawing.Point(933, 110);
            ((System.Windows.Forms.Control)vung_sau).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)vung_sau).Name = "vung_sau";
            ((System.Windows.Forms.Control)vung_sau).Size = new System.Drawing.Size(47, 23);
            ((System.Windows.Forms.Control)vung_sau).TabIndex = 21;
            ((System.Windows.Forms.Control)vung_sau).Text = "8";
            vung_sau.CheckedChanged += new System.EventHandler(vung_sau_CheckedChanged);
            // 
            // dchi
            // 
            appearance60.FontData.UnderlineAsString = "True";
            dchi.Appearance = appearance60;
            dchi.Checked = true;
            dchi.CheckState = System.Windows.Forms.CheckState.Checked;
            ((System.Windows.Forms.Control)dchi).Enabled = false;
            ((System.Windows.Forms.Control)dchi).Location = new System.Drawing.Point(516, 110);
            ((System.Windows.Forms.Control)dchi).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)dchi).Name = "dchi";
            ((System.Windows.Forms.Control)dchi).Size = new System.Drawing.Size(47, 23);
            ((System.Windows.Forms.Control)dchi).TabIndex = 19;
            ((System.Windows.Forms.Control)dchi).Text = "5";
            dchi.CheckedChanged += new System.EventHandler(dchi_CheckedChanged);
            // 
            // ultraLabel6
            // 
            ((System.Windows.Forms.Control)ultraLabel6).Font = new System.Drawing.Font("Times New Roman", 11f);
            ((System.Windows.Forms.Control)ultraLabel6).Location = new System.Drawing.Point(193, 21);
            ((System.Windows.Forms.Control)ultraLabel6).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)ultraLabel6).Name = "ultraLabel6";
            ((System.Windows.Forms.Control)ultraLabel6).Size = new System.Drawing.Size(128, 26);
            ((System.Windows.Forms.Control)ultraLabel6).TabIndex = 120;
            ((System.Windows.Forms.Control)ultraLabel6).Text = "Ngày nhận";
            // 
            // ma_bcuoc
            // 
            ma_bcuoc.DisplayMember = "ten";
            ma_bcuoc.FormattingEnabled = true;
            ma_bcuoc.Location = new System.Drawing.Point(1480, 672);
            ma_bcuoc.Margin = new System.Windows.Forms.Padding(4);
            ma_bcuoc.Name = "ma_bcuoc";
            ma_bcuoc.Size = new System.Drawing.Size(163, 24);
            ma_bcuoc.TabIndex = 3;
            ma_bcuoc.ValueMember = "ma";
            ma_bcuoc.Visible = false;
            ma_bcuoc.SelectedIndexChanged += new System.EventHandler(ma_bcuoc_SelectedIndexChanged);
            ma_bcuoc.KeyDown += new System.Windows.Forms.KeyEventHandler(ma_bcuoc_KeyDown);
            // 
            // lbl_tp
            // 
            ((System.Windows.Forms.Control)lbl_tp).Font = new System.Drawing.Font("Times New Roman", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)lbl_tp).Location = new System.Drawing.Point(1379, 672);
            ((System.Windows.Forms.Control)lbl_tp).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)lbl_tp).Name = "lbl_tp";
            ((System.Windows.Forms.Control)lbl_tp).Size = new System.Drawing.Size(103, 26);
            ((System.Windows.Forms.Control)lbl_tp).TabIndex = 122;
            ((System.Windows.Forms.Control)lbl_tp).Text = "Tuyến phát";
            ((System.Windows.Forms.Control)lbl_tp).Visible = false;
            // 
            // lbl_ct
            // 
            ((System.Windows.Forms.Control)lbl_ct).Font = new System.Drawing.Font("Times New Roman", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)lbl_ct).Location = new System.Drawing.Point(849, 20);
            ((System.Windows.Forms.Control)lbl_ct).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)lbl_ct).Name = "lbl_ct";
            ((System.Windows.Forms.Control)lbl_ct).Size = new System.Drawing.Size(135, 26);
            ((System.Windows.Forms.Control)lbl_ct).TabIndex = 124;
            ((System.Windows.Forms.Control)lbl_ct).Text = "Chứng từ";
            // 
            // btn_nhap_file
            // 
            btn_nhap_file.Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            btn_nhap_file.Location = new System.Drawing.Point(348, 62);
            btn_nhap_file.Margin = new System.Windows.Forms.Padding(4);
            btn_nhap_file.Name = "btn_nhap_file";
            btn_nhap_file.Size = new System.Drawing.Size(101, 26);
            btn_nhap_file.TabIndex = 15;
            btn_nhap_file.Text = "Nhập &File bill";
            btn_nhap_file.UseVisualStyleBackColor = true;
            btn_nhap_file.Click += new System.EventHandler(btn_nhap_file_Click);
            // 
            // button2
            // 
            button2.Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            button2.Location = new System.Drawing.Point(8, 62);
            button2.Margin = new System.Windows.Forms.Padding(4);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(64, 26);
            button2.TabIndex = 11;
            button2.Text = "&Lưu ";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(button2_Click);
            // 
            // btn_in
            // 
            btn_in.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_in.Location = new System.Drawing.Point(143, 62);
            btn_in.Margin = new System.Windows.Forms.Padding(4);
            btn_in.Name = "btn_in";
            btn_in.Size = new System.Drawing.Size(71, 26);
            btn_in.TabIndex = 13;
            btn_in.Text = "&Xem";
            btn_in.UseVisualStyleBackColor = true;
            btn_in.Click += new System.EventHandler(btn_in_ClickAsync);
            // 
            // button5
            // 
            button5.Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            button5.Location = new System.Drawing.Point(76, 62);
            button5.Margin = new System.Windows.Forms.Padding(4);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(63, 26);
            button5.TabIndex = 12;
            button5.Text = "&Mới";
            button5.UseVisualStyleBackColor = true;
            button5.Click += new System.EventHandler(button5_Click);
            // 
            // ten_kh
            // 
            appearance8.FontData.UnderlineAsString = "True";
            ten_kh.Appearance = appearance8;
            ((System.Windows.Forms.Control)ten_kh).Enabled = false;
            ((System.Windows.Forms.Control)ten_kh).Location = new System.Drawing.Point(100, 80);
            ((System.Windows.Forms.Control)ten_kh).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)ten_kh).Name = "ten_kh";
            ((System.Windows.Forms.Control)ten_kh).Size = new System.Drawing.Size(47, 23);
            ((System.Windows.Forms.Control)ten_kh).TabIndex = 16;
            ((System.Windows.Forms.Control)ten_kh).Text = "3";
            ((System.Windows.Forms.Control)ten_kh).Visible = false;
            ten_kh.CheckedChanged += new System.EventHandler(ten_kh_CheckedChanged);
            // 
            // gr_ctu
            // 
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DataSource = this.ultraDataSource2;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Appearance = appearance9;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn1.Header).Caption = "Tên chứng từ";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn1.Header).VisiblePosition = 0;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            ultraGridColumn1.Width = 100;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn2.Header).VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)ultraGridColumn3.Header).VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance10.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.GroupByBox.Appearance = appearance10;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.ActiveRowAppearance = appearance17;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.CellAppearance = appearance20;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.HeaderAppearance = appearance23;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.RowAppearance = appearance24;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gr_ctu).DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            ((System.Windows.Forms.Control)gr_ctu).Font = new System.Drawing.Font("Times New Roman", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)gr_ctu).Location = new System.Drawing.Point(1644, 129);
            ((System.Windows.Forms.Control)gr_ctu).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)gr_ctu).Name = "gr_ctu";
            ((System.Windows.Forms.Control)gr_ctu).Size = new System.Drawing.Size(160, 446);
            ((System.Windows.Forms.Control)gr_ctu).TabIndex = 131;
            ((System.Windows.Forms.Control)gr_ctu).Text = "gr_bp";
            gr_ctu.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(gr_ctu_BeforeRowsDeleted);
            gr_ctu.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(gr_ctu_ClickCell);
            ((System.Windows.Forms.Control)gr_ctu).KeyDown += new System.Windows.Forms.KeyEventHandler(gr_ctu_KeyDown);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            this.ultraDataSource2.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // button6
            // 
            button6.Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            button6.Location = new System.Drawing.Point(453, 62);
            button6.Margin = new System.Windows.Forms.Padding(4);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(103, 26);
            button6.TabIndex = 16;
            button6.Text = "&Xóa C.Từ";
            button6.UseVisualStyleBackColor = true;
            button6.Click += new System.EventHandler(button6_Click);
            // 
            // ma_kh
            // 
            appearance19.FontData.UnderlineAsString = "True";
            ma_kh.Appearance = appearance19;
            ma_kh.Checked = true;
            ma_kh.CheckState = System.Windows.Forms.CheckState.Checked;
            ((System.Windows.Forms.Control)ma_kh).Enabled = false;
            ((System.Windows.Forms.Control)ma_kh).Location = new System.Drawing.Point(324, 110);
            ((System.Windows.Forms.Control)ma_kh).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)ma_kh).Name = "ma_kh";
            ((System.Windows.Forms.Control)ma_kh).Size = new System.Drawing.Size(47, 23);
            ((System.Windows.Forms.Control)ma_kh).TabIndex = 9;
            ((System.Windows.Forms.Control)ma_kh).Text = "2";
            ma_kh.CheckedChanged += new System.EventHandler(ma_kh_CheckedChanged);
            // 
            // loai_bp
            // 
            appearance21.FontData.UnderlineAsString = "True";
            loai_bp.Appearance = appearance21;
            loai_bp.Checked = true;
            loai_bp.CheckState = System.Windows.Forms.CheckState.Checked;
            ((System.Windows.Forms.Control)loai_bp).Enabled = false;
            ((System.Windows.Forms.Control)loai_bp).Location = new System.Drawing.Point(276, 110);
            ((System.Windows.Forms.Control)loai_bp).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)loai_bp).Name = "loai_bp";
            ((System.Windows.Forms.Control)loai_bp).Size = new System.Drawing.Size(47, 23);
            ((System.Windows.Forms.Control)loai_bp).TabIndex = 14;
            ((System.Windows.Forms.Control)loai_bp).Text = "1";
            loai_bp.CheckedChanged += new System.EventHandler(loai_bp_CheckedChanged);
            // 
            // ngay_nh
            // 
            ngay_nh.Location = new System.Drawing.Point(291, 21);
            ngay_nh.Margin = new System.Windows.Forms.Padding(4);
            ngay_nh.Mask = "00/00/0000";
            ngay_nh.Name = "ngay_nh";
            ngay_nh.Size = new System.Drawing.Size(89, 22);
            ngay_nh.TabIndex = 1;
            ngay_nh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ngay_nh.ValidatingType = typeof(DateTime);
            ngay_nh.KeyDown += new System.Windows.Forms.KeyEventHandler(ngay_nh_KeyDown);
            ngay_nh.Leave += new System.EventHandler(ngay_nh_Leave);
            // 
            // ret_ma_kh
            // 
            ret_ma_kh.Location = new System.Drawing.Point(549, 656);
            ret_ma_kh.Margin = new System.Windows.Forms.Padding(4);
            ret_ma_kh.Name = "ret_ma_kh";
            ret_ma_kh.Size = new System.Drawing.Size(132, 22);
            ret_ma_kh.TabIndex = 145;
            ret_ma_kh.Visible = false;
            ret_ma_kh.TextChanged += new System.EventHandler(ret_ma_kh_TextChanged);
            // 
            // ret_tinh
            // 
            ret_tinh.Location = new System.Drawing.Point(1436, 640);
            ret_tinh.Margin = new System.Windows.Forms.Padding(4);
            ret_tinh.Name = "ret_tinh";
            ret_tinh.Size = new System.Drawing.Size(132, 22);
            ret_tinh.TabIndex = 146;
            ret_tinh.Visible = false;
            ret_tinh.TextChanged += new System.EventHandler(ret_tinh_TextChanged);
            // 
            // lbl_cso
            // 
            ((System.Windows.Forms.Control)lbl_cso).Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ((System.Windows.Forms.Control)lbl_cso).Location = new System.Drawing.Point(1261, 688);
            ((System.Windows.Forms.Control)lbl_cso).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)lbl_cso).Name = "lbl_cso";
            ((System.Windows.Forms.Control)lbl_cso).Size = new System.Drawing.Size(88, 26);
            ((System.Windows.Forms.Control)lbl_cso).TabIndex = 148;
            ((System.Windows.Forms.Control)lbl_cso).Text = "Chuyến số";
            ((System.Windows.Forms.Control)lbl_cso).Visible = false;
            // 
            // ten_huyen
            // 
            ((System.Windows.Forms.Control)ten_huyen).Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ((System.Windows.Forms.Control)ten_huyen).Location = new System.Drawing.Point(4, 55);
            ((System.Windows.Forms.Control)ten_huyen).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)ten_huyen).Name = "ten_huyen";
            ((System.Windows.Forms.Control)ten_huyen).Size = new System.Drawing.Size(1569, 47);
            ((System.Windows.Forms.Control)ten_huyen).TabIndex = 5;
            ((System.Windows.Forms.Control)ten_huyen).Text = "Thông tin:";
            // 
            // dr_kh_cu
            // 
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Appearance = appearance42;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance38.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance38.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance38.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.GroupByBox.Appearance = appearance38;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.GroupByBox.BandLabelAppearance = appearance39;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.GroupByBox.PromptAppearance = appearance40;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.MaxRowScrollRegions = 1;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.ActiveCellAppearance = appearance41;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.ActiveRowAppearance = appearance43;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.CellAppearance = appearance52;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.CellPadding = 0;
            appearance53.BackColor = System.Drawing.SystemColors.Control;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.GroupByRowAppearance = appearance53;
            appearance54.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.HeaderAppearance = appearance54;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.RowAppearance = appearance57;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_kh_cu).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dr_kh_cu).DisplayMember = "ma";
            ((System.Windows.Forms.Control)dr_kh_cu).Location = new System.Drawing.Point(1585, 599);
            ((System.Windows.Forms.Control)dr_kh_cu).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)dr_kh_cu).Name = "dr_kh_cu";
            ((System.Windows.Forms.Control)dr_kh_cu).Size = new System.Drawing.Size(21, 39);
            ((System.Windows.Forms.Control)dr_kh_cu).TabIndex = 151;
            ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dr_kh_cu).ValueMember = "ma";
            ((System.Windows.Forms.Control)dr_kh_cu).Visible = false;
            // 
            // excel_gd
            // 
            excel_gd.FileName = "excel_gd";
            excel_gd.Filter = "*.xls|*.xlsx";
            // 
            // dr_phong
            // 
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Appearance = appearance66;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance67.BackColor = System.Drawing.SystemColors.Highlight;
            appearance67.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.ActiveRowAppearance = appearance67;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.CardAreaAppearance = appearance71;
            appearance72.BorderColor = System.Drawing.Color.Silver;
            appearance72.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.CellAppearance = appearance72;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.CellPadding = 0;
            appearance74.BackColor = System.Drawing.SystemColors.Control;
            appearance74.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance74.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance74.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance74.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.GroupByRowAppearance = appearance74;
            appearance75.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.HeaderAppearance = appearance75;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.RowAppearance = appearance79;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance81.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.Override.TemplateAddRowAppearance = appearance81;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_phong).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dr_phong).DisplayMember = "ma_phong";
            ((System.Windows.Forms.Control)dr_phong).Location = new System.Drawing.Point(1127, 651);
            ((System.Windows.Forms.Control)dr_phong).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)dr_phong).Name = "dr_phong";
            ((System.Windows.Forms.Control)dr_phong).Size = new System.Drawing.Size(16, 39);
            ((System.Windows.Forms.Control)dr_phong).TabIndex = 152;
            ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dr_phong).ValueMember = "ma_phong";
            ((System.Windows.Forms.Control)dr_phong).Visible = false;
            // 
            // chk_nt
            // 
            appearance84.FontData.UnderlineAsString = "True";
            chk_nt.Appearance = appearance84;
            chk_nt.Checked = true;
            chk_nt.CheckState = System.Windows.Forms.CheckState.Checked;
            ((System.Windows.Forms.Control)chk_nt).Location = new System.Drawing.Point(996, 651);
            ((System.Windows.Forms.Control)chk_nt).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)chk_nt).Name = "chk_nt";
            ((System.Windows.Forms.Control)chk_nt).Size = new System.Drawing.Size(76, 23);
            ((System.Windows.Forms.Control)chk_nt).TabIndex = 14;
            ((System.Windows.Forms.Control)chk_nt).Text = "VND";
            ((System.Windows.Forms.Control)chk_nt).Visible = false;
            chk_nt.CheckedChanged += new System.EventHandler(chk_nt_CheckedChanged);
            // 
            // dr_tinh
            // 
            appearance73.BackColor = System.Drawing.SystemColors.Window;
            appearance73.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Appearance = appearance73;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance69.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.GroupByBox.Appearance = appearance69;
            appearance70.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.GroupByBox.BandLabelAppearance = appearance70;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance76.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance76.BackColor2 = System.Drawing.SystemColors.Control;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance76.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.GroupByBox.PromptAppearance = appearance76;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.MaxRowScrollRegions = 1;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.ActiveCellAppearance = appearance78;
            appearance80.BackColor = System.Drawing.SystemColors.Highlight;
            appearance80.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.ActiveRowAppearance = appearance80;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.CardAreaAppearance = appearance82;
            appearance86.BorderColor = System.Drawing.Color.Silver;
            appearance86.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.CellAppearance = appearance86;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.CellPadding = 0;
            appearance87.BackColor = System.Drawing.SystemColors.Control;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.GroupByRowAppearance = appearance87;
            appearance7.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.HeaderAppearance = appearance7;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.RowAppearance = appearance2;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.Override.TemplateAddRowAppearance = appearance4;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)dr_tinh).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dr_tinh).DisplayMember = "ten_tinh";
            ((System.Windows.Forms.Control)dr_tinh).Location = new System.Drawing.Point(1175, 641);
            ((System.Windows.Forms.Control)dr_tinh).Margin = new System.Windows.Forms.Padding(4);
            ((System.Windows.Forms.Control)dr_tinh).Name = "dr_tinh";
            ((System.Windows.Forms.Control)dr_tinh).Size = new System.Drawing.Size(109, 39);
            ((System.Windows.Forms.Control)dr_tinh).TabIndex = 154;
            ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dr_tinh).ValueMember = "ten_tinh";
            ((System.Windows.Forms.Control)dr_tinh).Visible = false;
            // 
            // cuoc_tong
            // 
            appearance15.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cuoc_tong).Appearance = appearance15;
            ((System.Windows.Forms.Control)cuoc_tong).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cuoc_tong.gchu = "";
            ((System.Windows.Forms.Control)cuoc_tong).Location = new System.Drawing.Point(1329, 650);
            ((System.Windows.Forms.Control)cuoc_tong).Margin = new System.Windows.Forms.Padding(4);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cuoc_tong).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cuoc_tong).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)cuoc_tong).Name = "cuoc_tong";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cuoc_tong).NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cuoc_tong).PromptChar = ' ';
            ((System.Windows.Forms.Control)cuoc_tong).Size = new System.Drawing.Size(137, 29);
            this.cuoc_tong.so_nguyen = 13;
            ((System.Windows.Forms.Control)cuoc_tong).TabIndex = 159;
            ((System.Windows.Forms.Control)cuoc_tong).Visible = false;
            // 
            // bs_tong
            // 
            appearance13.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)bs_tong).Appearance = appearance13;
            ((System.Windows.Forms.Control)bs_tong).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bs_tong.gchu = "";
            ((System.Windows.Forms.Control)bs_tong).Location = new System.Drawing.Point(1397, 631);
            ((System.Windows.Forms.Control)bs_tong).Margin = new System.Windows.Forms.Padding(4);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)bs_tong).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)bs_tong).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)bs_tong).Name = "bs_tong";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)bs_tong).NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)bs_tong).PromptChar = ' ';
            ((System.Windows.Forms.Control)bs_tong).Size = new System.Drawing.Size(87, 29);
            this.bs_tong.so_nguyen = 13;
            ((System.Windows.Forms.Control)bs_tong).TabIndex = 158;
            ((System.Windows.Forms.Control)bs_tong).Visible = false;
            // 
            // cc_tong
            // 
            appearance1.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cc_tong).Appearance = appearance1;
            ((System.Windows.Forms.Control)cc_tong).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cc_tong.gchu = "";
            ((System.Windows.Forms.Control)cc_tong).Location = new System.Drawing.Point(856, 656);
            ((System.Windows.Forms.Control)cc_tong).Margin = new System.Windows.Forms.Padding(4);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cc_tong).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cc_tong).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)cc_tong).Name = "cc_tong";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)cc_tong).NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)cc_tong).PromptChar = ' ';
            ((System.Windows.Forms.Control)cc_tong).Size = new System.Drawing.Size(124, 29);
            cc_tong.so_nguyen = 13;
            ((System.Windows.Forms.Control)cc_tong).TabIndex = 157;
            ((System.Windows.Forms.Control)cc_tong).Visible = false;
            // 
            // kl_tong
            // 
            appearance3.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)kl_tong).Appearance = appearance3;
            ((System.Windows.Forms.Control)kl_tong).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kl_tong.gchu = "";
            ((System.Windows.Forms.Control)kl_tong).Location = new System.Drawing.Point(1399, 631);
            ((System.Windows.Forms.Control)kl_tong).Margin = new System.Windows.Forms.Padding(4);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)kl_tong).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)kl_tong).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)kl_tong).Name = "kl_tong";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)kl_tong).NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)kl_tong).PromptChar = ' ';
            ((System.Windows.Forms.Control)kl_tong).Size = new System.Drawing.Size(100, 29);
            this.kl_tong.so_nguyen = 13;
            ((System.Windows.Forms.Control)kl_tong).TabIndex = 156;
            ((System.Windows.Forms.Control)kl_tong).Visible = false;
        }
    }
}
