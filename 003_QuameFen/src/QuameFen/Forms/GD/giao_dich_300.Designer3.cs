/*
 * Sets the position, size, fonts, tooltips and event handlers of the form's controls.
 */
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300
    {
        private void InitializeComponentPart3()
        {
        // 
        // tui_so
        // 
        Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
        appearance41.TextHAlignAsString = "Right";
        this.tui_so.Appearance = appearance41;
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
        // ret_cod
        // 
        this.ret_cod.Location = new System.Drawing.Point(1391, 608);
        this.ret_cod.Margin = new System.Windows.Forms.Padding(4);
        this.ret_cod.Name = "ret_cod";
        this.ret_cod.Size = new System.Drawing.Size(132, 22);
        this.ret_cod.TabIndex = 160;
        this.ret_cod.Visible = false;
        this.ret_cod.TextChanged += new System.EventHandler(this.ret_cod_TextChanged);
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
        // btn_in_nhieu
        // 
        this.btn_in_nhieu.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.btn_in_nhieu.Location = new System.Drawing.Point(280, 62);
        this.btn_in_nhieu.Margin = new System.Windows.Forms.Padding(4);
        this.btn_in_nhieu.Name = "btn_in_nhieu";
        this.btn_in_nhieu.Size = new System.Drawing.Size(64, 26);
        this.btn_in_nhieu.TabIndex = 14;
        this.btn_in_nhieu.Text = "IN";
        this.btn_in_nhieu.UseVisualStyleBackColor = true;
        this.btn_in_nhieu.Click += new System.EventHandler(this.btn_in_nhieu_Click);
        // 
        // bill_dtac
        // 
        Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
        appearance120.FontData.UnderlineAsString = "True";
        this.bill_dtac.Appearance = appearance120;
        this.bill_dtac.Enabled = false;
        this.bill_dtac.Location = new System.Drawing.Point(171, 110);
        this.bill_dtac.Margin = new System.Windows.Forms.Padding(4);
        this.bill_dtac.Name = "bill_dtac";
        this.bill_dtac.Size = new System.Drawing.Size(47, 23);
        this.bill_dtac.TabIndex = 13;
        this.bill_dtac.Text = "0";
        this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
        // 
        // phong
        // 
        Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
        appearance72.FontData.UnderlineAsString = "True";
        this.phong.Appearance = appearance72;
        this.phong.Enabled = false;
        this.phong.Location = new System.Drawing.Point(385, 110);
        this.phong.Margin = new System.Windows.Forms.Padding(4);
        this.phong.Name = "phong";
        this.phong.Size = new System.Drawing.Size(47, 23);
        this.phong.TabIndex = 17;
        this.phong.Text = "3";
        this.phong.CheckedChanged += new System.EventHandler(this.phong_CheckedChanged);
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
        Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
        appearance63.FontData.UnderlineAsString = "True";
        this.chk_vat.Appearance = appearance63;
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
        Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("VND-Nội địa; USD-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
        appearance36.TextHAlignAsString = "Center";
        this.ma_nt.Appearance = appearance36;
        this.ma_nt.lke = "VND;USD";
        this.ma_nt.Location = new System.Drawing.Point(725, 18);
        this.ma_nt.Margin = new System.Windows.Forms.Padding(4);
        this.ma_nt.Name = "ma_nt";
        this.ma_nt.Size = new System.Drawing.Size(47, 24);
        this.ma_nt.TabIndex = 7;
        this.ma_nt.Tag = 0;
        this.ma_nt.ten = "";
        this.ma_nt.Text = "VND";
        ultraToolTipInfo8.ToolTipText = "VND-Nội địa; USD-Quốc tế";
        this.ultraToolTipManager1.SetUltraToolTip(this.ma_nt, ultraToolTipInfo8);
        // 
        // dthu
        // 
        Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
        appearance95.FontData.UnderlineAsString = "True";
        this.dthu.Appearance = appearance95;
        this.dthu.Enabled = false;
        this.dthu.Location = new System.Drawing.Point(1359, 110);
        this.dthu.Margin = new System.Windows.Forms.Padding(4);
        this.dthu.Name = "dthu";
        this.dthu.Size = new System.Drawing.Size(47, 23);
        this.dthu.TabIndex = 173;
        this.dthu.Text = "13";
        this.dthu.CheckedChanged += new System.EventHandler(this.dthu_CheckedChanged);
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
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        appearance3.FontData.UnderlineAsString = "True";
        this.tu_dvi.Appearance = appearance3;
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
        Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
        appearance134.FontData.UnderlineAsString = "True";
        this.pt_tt.Appearance = appearance134;
        this.pt_tt.Checked = true;
        this.pt_tt.CheckState = System.Windows.Forms.CheckState.Checked;
        this.pt_tt.Location = new System.Drawing.Point(1512, 110);
        this.pt_tt.Margin = new System.Windows.Forms.Padding(4);
        this.pt_tt.Name = "pt_tt";
        this.pt_tt.Size = new System.Drawing.Size(47, 23);
        this.pt_tt.TabIndex = 177;
        this.pt_tt.Text = "15";
        this.pt_tt.CheckedChanged += new System.EventHandler(this.pt_tt_CheckedChanged);
        // 
        // ultraToolTipManager1
        // 
        this.ultraToolTipManager1.ContainingControl = this;
        // 
        // dr_ttoan
        // 
        Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("T-Tiền mặt; C-Công nợ; P-phải thu người nhận", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
        appearance43.BackColor = System.Drawing.SystemColors.Window;
        appearance43.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.dr_ttoan.DisplayLayout.Appearance = appearance43;
        this.dr_ttoan.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.dr_ttoan.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance45.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance45.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance45.BorderColor = System.Drawing.SystemColors.Window;
        this.dr_ttoan.DisplayLayout.GroupByBox.Appearance = appearance45;
        appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dr_ttoan.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
        this.dr_ttoan.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance29.BackColor2 = System.Drawing.SystemColors.Control;
        appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dr_ttoan.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
        this.dr_ttoan.DisplayLayout.MaxColScrollRegions = 1;
        this.dr_ttoan.DisplayLayout.MaxRowScrollRegions = 1;
        appearance27.BackColor = System.Drawing.SystemColors.Window;
        appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dr_ttoan.DisplayLayout.Override.ActiveCellAppearance = appearance27;
        appearance23.BackColor = System.Drawing.SystemColors.Highlight;
        appearance23.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.dr_ttoan.DisplayLayout.Override.ActiveRowAppearance = appearance23;
        this.dr_ttoan.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.dr_ttoan.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance30.BackColor = System.Drawing.SystemColors.Window;
        this.dr_ttoan.DisplayLayout.Override.CardAreaAppearance = appearance30;
        appearance31.BorderColor = System.Drawing.Color.Silver;
        appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.dr_ttoan.DisplayLayout.Override.CellAppearance = appearance31;
        this.dr_ttoan.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.dr_ttoan.DisplayLayout.Override.CellPadding = 0;
        appearance44.BackColor = System.Drawing.SystemColors.Control;
        appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance44.BorderColor = System.Drawing.SystemColors.Window;
        this.dr_ttoan.DisplayLayout.Override.GroupByRowAppearance = appearance44;
        appearance24.TextHAlignAsString = "Left";
        this.dr_ttoan.DisplayLayout.Override.HeaderAppearance = appearance24;
        this.dr_ttoan.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
        this.dr_ttoan.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance25.BackColor = System.Drawing.SystemColors.Window;
        appearance25.BorderColor = System.Drawing.Color.Silver;
        this.dr_ttoan.DisplayLayout.Override.RowAppearance = appearance25;
        this.dr_ttoan.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
        this.dr_ttoan.DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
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
        ultraToolTipInfo7.ToolTipText = "T-Tiền mặt; C-Công nợ; P-phải thu người nhận";
        this.ultraToolTipManager1.SetUltraToolTip(this.dr_ttoan, ultraToolTipInfo7);
        this.dr_ttoan.ValueMember = "ma";
        this.dr_ttoan.Visible = false;
        // 
        // tn_qt
        // 
        Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("TN-Nội địa; QT-Quốc tế", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
        appearance87.TextHAlignAsString = "Center";
        this.tn_qt.Appearance = appearance87;
        this.tn_qt.lke = "TN;QT";
        this.tn_qt.Location = new System.Drawing.Point(568, 20);
        this.tn_qt.Margin = new System.Windows.Forms.Padding(4);
        this.tn_qt.Name = "tn_qt";
        this.tn_qt.Size = new System.Drawing.Size(47, 24);
        this.tn_qt.TabIndex = 6;
        this.tn_qt.Tag = 0;
        this.tn_qt.ten = "";
        this.tn_qt.Text = "TN";
        ultraToolTipInfo9.ToolTipText = "TN-Nội địa; QT-Quốc tế";
        this.ultraToolTipManager1.SetUltraToolTip(this.tn_qt, ultraToolTipInfo9);
        this.tn_qt.Visible = false;
        this.tn_qt.TextChanged += new System.EventHandler(this.tn_qt_TextChanged);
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
        Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
        appearance81.TextHAlignAsString = "Center";
        this.trang_thai.Appearance = appearance81;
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
        this.trang_thai.TextChanged += new System.EventHandler(this.trang_thai_TextChanged);
        // 
        // huyen
        // 
        Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
        appearance104.FontData.UnderlineAsString = "True";
        this.huyen.Appearance = appearance104;
        this.huyen.Checked = true;
        this.huyen.CheckState = System.Windows.Forms.CheckState.Checked;
        this.huyen.Location = new System.Drawing.Point(839, 110);
        this.huyen.Margin = new System.Windows.Forms.Padding(4);
        this.huyen.Name = "huyen";
        this.huyen.Size = new System.Drawing.Size(47, 23);
        this.huyen.TabIndex = 182;
        this.huyen.Text = "6";
        this.huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
        // 
        // ghi_chu
        // 
        Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
        appearance126.FontData.UnderlineAsString = "True";
        this.ghi_chu.Appearance = appearance126;
        this.ghi_chu.Checked = true;
        this.ghi_chu.CheckState = System.Windows.Forms.CheckState.Checked;
        this.ghi_chu.Location = new System.Drawing.Point(1436, 110);
        this.ghi_chu.Margin = new System.Windows.Forms.Padding(4);
        this.ghi_chu.Name = "ghi_chu";
        this.ghi_chu.Size = new System.Drawing.Size(47, 23);
        this.ghi_chu.TabIndex = 183;
        this.ghi_chu.Text = "14";
        this.ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
        // 
        // chk_bill_td
        // 
        Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
        appearance140.FontData.UnderlineAsString = "True";
        this.chk_bill_td.Appearance = appearance140;
        this.chk_bill_td.Location = new System.Drawing.Point(7, 105);
        this.chk_bill_td.Margin = new System.Windows.Forms.Padding(4);
        this.chk_bill_td.Name = "chk_bill_td";
        this.chk_bill_td.Size = new System.Drawing.Size(145, 23);
        this.chk_bill_td.TabIndex = 184;
        this.chk_bill_td.Text = "Bill tự động";
        this.chk_bill_td.CheckedChanged += new System.EventHandler(this.chk_bill_td_CheckedChanged);
        // 
        // dr_den
        // 
        Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
        this.dr_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
        this.dr_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
        appearance55.BackColor = System.Drawing.SystemColors.Window;
        appearance55.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.dr_den.DisplayLayout.Appearance = appearance55;
        this.dr_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.dr_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance53.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance53.BorderColor = System.Drawing.SystemColors.Window;
        this.dr_den.DisplayLayout.GroupByBox.Appearance = appearance53;
        appearance92.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dr_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance92;
        this.dr_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance35.BackColor2 = System.Drawing.SystemColors.Control;
        appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dr_den.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
        this.dr_den.DisplayLayout.MaxColScrollRegions = 1;
        this.dr_den.DisplayLayout.MaxRowScrollRegions = 1;
        appearance61.BackColor = System.Drawing.SystemColors.Window;
        appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dr_den.DisplayLayout.Override.ActiveCellAppearance = appearance61;
        appearance112.BackColor = System.Drawing.SystemColors.Highlight;
        appearance112.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.dr_den.DisplayLayout.Override.ActiveRowAppearance = appearance112;
        this.dr_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.dr_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance127.BackColor = System.Drawing.SystemColors.Window;
        this.dr_den.DisplayLayout.Override.CardAreaAppearance = appearance127;
        appearance93.BorderColor = System.Drawing.Color.Silver;
        appearance93.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.dr_den.DisplayLayout.Override.CellAppearance = appearance93;
        this.dr_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.dr_den.DisplayLayout.Override.CellPadding = 0;
        appearance33.BackColor = System.Drawing.SystemColors.Control;
        appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance33.BorderColor = System.Drawing.SystemColors.Window;
        this.dr_den.DisplayLayout.Override.GroupByRowAppearance = appearance33;
        appearance37.TextHAlignAsString = "Left";
        this.dr_den.DisplayLayout.Override.HeaderAppearance = appearance37;
        this.dr_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.dr_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance114.BackColor = System.Drawing.SystemColors.Window;
        appearance114.BorderColor = System.Drawing.Color.Silver;
        this.dr_den.DisplayLayout.Override.RowAppearance = appearance114;
        this.dr_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
        this.dr_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
        this.dr_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.dr_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.dr_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.dr_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
        this.dr_den.kieu = null;
        this.dr_den.Location = new System.Drawing.Point(293, 655);
        this.dr_den.Margin = new System.Windows.Forms.Padding(4);
        this.dr_den.Name = "dr_den";
        this.dr_den.Size = new System.Drawing.Size(144, 25);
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
        this.btn_ktra_bill.Click += new System.EventHandler(this.btn_ktra_bill_Click);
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
        // kluong_qd
        // 
        Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
        appearance9.FontData.UnderlineAsString = "True";
        this.kluong_qd.Appearance = appearance9;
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
        // ng_nhan
        // 
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        appearance6.FontData.UnderlineAsString = "True";
        this.ng_nhan.Appearance = appearance6;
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
        // ng_phat
        // 
        Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
        appearance142.FontData.UnderlineAsString = "True";
        this.ng_phat.Appearance = appearance142;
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
        // tinh_gui
        // 
        Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
        appearance109.ForeColor = System.Drawing.Color.MediumBlue;
        appearance109.TextHAlignAsString = "Center";
        this.tinh_gui.Appearance = appearance109;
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
        this.btn_mau.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
        this.btn_mau.Location = new System.Drawing.Point(641, 62);
        this.btn_mau.Margin = new System.Windows.Forms.Padding(4);
        this.btn_mau.Name = "btn_mau";
        this.btn_mau.Size = new System.Drawing.Size(99, 26);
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
        Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
        this.ten_ctu.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
        this.ten_ctu.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
        appearance117.BackColor = System.Drawing.SystemColors.Window;
        appearance117.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.ten_ctu.DisplayLayout.Appearance = appearance117;
        this.ten_ctu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.ten_ctu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance135.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance135.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance135.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance135.BorderColor = System.Drawing.SystemColors.Window;
        this.ten_ctu.DisplayLayout.GroupByBox.Appearance = appearance135;
        appearance136.ForeColor = System.Drawing.SystemColors.GrayText;
        this.ten_ctu.DisplayLayout.GroupByBox.BandLabelAppearance = appearance136;
        this.ten_ctu.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        appearance137.BackColor = System.Drawing.SystemColors.ControlLightLight;
        appearance137.BackColor2 = System.Drawing.SystemColors.Control;
        appearance137.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance137.ForeColor = System.Drawing.SystemColors.GrayText;
        this.ten_ctu.DisplayLayout.GroupByBox.PromptAppearance = appearance137;
        this.ten_ctu.DisplayLayout.MaxColScrollRegions = 1;
        this.ten_ctu.DisplayLayout.MaxRowScrollRegions = 1;
        appearance138.BackColor = System.Drawing.SystemColors.Window;
        appearance138.ForeColor = System.Drawing.SystemColors.ControlText;
        this.ten_ctu.DisplayLayout.Override.ActiveCellAppearance = appearance138;
        appearance139.BackColor = System.Drawing.SystemColors.Highlight;
        appearance139.ForeColor = System.Drawing.SystemColors.HighlightText;
        this.ten_ctu.DisplayLayout.Override.ActiveRowAppearance = appearance139;
        this.ten_ctu.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        this.ten_ctu.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        appearance141.BackColor = System.Drawing.SystemColors.Window;
        this.ten_ctu.DisplayLayout.Override.CardAreaAppearance = appearance141;
        appearance132.BorderColor = System.Drawing.Color.Silver;
        appearance132.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        this.ten_ctu.DisplayLayout.Override.CellAppearance = appearance132;
        this.ten_ctu.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        this.ten_ctu.DisplayLayout.Override.CellPadding = 0;
        appearance143.BackColor = System.Drawing.SystemColors.Control;
        appearance143.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance143.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        appearance143.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
        appearance143.BorderColor = System.Drawing.SystemColors.Window;
        this.ten_ctu.DisplayLayout.Override.GroupByRowAppearance = appearance143;
        appearance144.TextHAlignAsString = "Left";
        this.ten_ctu.DisplayLayout.Override.HeaderAppearance = appearance144;
        this.ten_ctu.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        this.ten_ctu.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        appearance128.BackColor = System.Drawing.SystemColors.Window;
        appearance128.BorderColor = System.Drawing.Color.Silver;
        this.ten_ctu.DisplayLayout.Override.RowAppearance = appearance128;
        this.ten_ctu.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        appearance129.BackColor = System.Drawing.SystemColors.ControlLight;
        this.ten_ctu.DisplayLayout.Override.TemplateAddRowAppearance = appearance129;
        this.ten_ctu.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this.ten_ctu.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this.ten_ctu.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        this.ten_ctu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
        this.ten_ctu.kieu = null;
        this.ten_ctu.Location = new System.Drawing.Point(933, 18);
        this.ten_ctu.Margin = new System.Windows.Forms.Padding(4);
        this.ten_ctu.Name = "ten_ctu";
        this.ten_ctu.Size = new System.Drawing.Size(315, 25);
        this.ten_ctu.TabIndex = 9;
        this.ten_ctu.ten = "";
        this.ten_ctu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ten_ctu_KeyDown);
        this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
        // 
        // dr_dchi
        // 
        Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
        appearance133.BackColor = System.Drawing.SystemColors.Window;
        appearance133.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        this.dr_dchi.DisplayLayout.Appearance = appearance133;
        this.dr_dchi.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
        this.dr_dchi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        this.dr_dchi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
        appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
        appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        appearance7.BorderColor = System.Drawing.SystemColors.Window;
        this.dr_dchi.DisplayLayout.GroupByBox.Appearance = appearance7;
        appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
        this.dr_dchi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
    }
    }
}
