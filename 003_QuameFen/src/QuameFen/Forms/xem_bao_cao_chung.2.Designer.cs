using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cthuvien;
using System.Drawing;
namespace QuameFen.Forms
{
	public partial class xem_bao_cao_chung : fnhap
	{
        private void InitializeComponentPart3() { 
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bcuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phu_phi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("l_sp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ppnl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nvn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi_ct");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");

        #region Designer generated code
        this.lbl15.Location = new System.Drawing.Point(512, 339);
            this.lbl15.Name = "lbl15";
            this.lbl15.Size = new System.Drawing.Size(43, 19);
            this.lbl15.TabIndex = 158;
            this.lbl15.Text = "Mã CN";
            this.lbl15.Visible = false;
            // 
            // ma_cbo
            // 
            this.ma_cbo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_cbo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_cbo.DisplayLayout.Appearance = appearance1;
            this.ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ma_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ma_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.ma_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_cbo.DisplayLayout.Override.CellAppearance = appearance8;
            this.ma_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ma_cbo.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ma_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ma_cbo.DisplayLayout.Override.RowAppearance = appearance11;
            this.ma_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ma_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_cbo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_cbo.kieu = null;
            this.ma_cbo.Location = new System.Drawing.Point(1070, 103);
            this.ma_cbo.Name = "ma_cbo";
            this.ma_cbo.Size = new System.Drawing.Size(106, 22);
            this.ma_cbo.TabIndex = 159;
            this.ma_cbo.ten = "";
            this.ma_cbo.Visible = false;
            this.ma_cbo.Leave += new System.EventHandler(this.ma_cbo_Leave);
            // 
            // lbl16
            // 
            this.lbl16.Location = new System.Drawing.Point(1020, 106);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(47, 20);
            this.lbl16.TabIndex = 160;
            this.lbl16.Text = "Mã CBO";
            this.lbl16.Visible = false;
            this.lbl16.Click += new System.EventHandler(this.lbl16_Click);
            // 
            // noi_den
            // 
            appearance13.ForeColor = System.Drawing.Color.MediumBlue;
            appearance13.TextHAlignAsString = "Center";
            this.noi_den.Appearance = appearance13;
            this.noi_den.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.noi_den.f_sht_tkhao = "";
            this.noi_den.f_tkhao = "";
            this.noi_den.gchu = "";
            this.noi_den.kt_loc = "/:";
            this.noi_den.ktra = "";
            this.noi_den.lke = "";
            this.noi_den.Location = new System.Drawing.Point(400, 324);
            this.noi_den.Name = "noi_den";
            this.noi_den.Size = new System.Drawing.Size(106, 21);
            this.noi_den.TabIndex = 161;
            this.noi_den.ten = "";
            this.noi_den.Visible = false;
            // 
            // lbl17
            // 
            this.lbl17.Location = new System.Drawing.Point(295, 419);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(47, 20);
            this.lbl17.TabIndex = 162;
            this.lbl17.Text = "Số BKE";
            this.lbl17.Visible = false;
            // 
            // so_bke
            // 
            appearance14.ForeColor = System.Drawing.Color.MediumBlue;
            appearance14.TextHAlignAsString = "Center";
            this.so_bke.Appearance = appearance14;
            this.so_bke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_bke.f_sht_tkhao = "";
            this.so_bke.f_tkhao = "";
            this.so_bke.gchu = "";
            this.so_bke.kt_loc = "/:";
            this.so_bke.ktra = "";
            this.so_bke.lke = "";
            this.so_bke.Location = new System.Drawing.Point(348, 415);
            this.so_bke.Name = "so_bke";
            this.so_bke.Size = new System.Drawing.Size(158, 21);
            this.so_bke.TabIndex = 163;
            this.so_bke.ten = "";
            this.so_bke.Visible = false;
            // 
            // ma_nv
            // 
            appearance15.ForeColor = System.Drawing.Color.MediumBlue;
            appearance15.TextHAlignAsString = "Center";
            this.ma_nv.Appearance = appearance15;
            this.ma_nv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_nv.f_sht_tkhao = "";
            this.ma_nv.f_tkhao = "";
            this.ma_nv.gchu = "";
            this.ma_nv.kt_loc = "/:";
            this.ma_nv.ktra = "";
            this.ma_nv.lke = "";
            this.ma_nv.Location = new System.Drawing.Point(824, 339);
            this.ma_nv.Name = "ma_nv";
            this.ma_nv.Size = new System.Drawing.Size(106, 21);
            this.ma_nv.TabIndex = 164;
            this.ma_nv.ten = "";
            this.ma_nv.Visible = false;
            // 
            // lbl18
            // 
            this.lbl18.AccessibleDescription = "";
            this.lbl18.Location = new System.Drawing.Point(776, 343);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(47, 20);
            this.lbl18.TabIndex = 165;
            this.lbl18.Text = "N.viên";
            this.lbl18.Visible = false;
            // 
            // lbl19
            // 
            this.lbl19.AccessibleDescription = "";
            this.lbl19.Location = new System.Drawing.Point(686, 231);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(47, 20);
            this.lbl19.TabIndex = 166;
            this.lbl19.Text = "Khu vực";
            // 
            // lbl20
            // 
            this.lbl20.AccessibleDescription = "";
            this.lbl20.Location = new System.Drawing.Point(207, 69);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(47, 20);
            this.lbl20.TabIndex = 168;
            this.lbl20.Text = "D.Vụ";
            // 
            // dvu
            // 
            appearance16.ForeColor = System.Drawing.Color.MediumBlue;
            appearance16.TextHAlignAsString = "Center";
            this.dvu.Appearance = appearance16;
            this.dvu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dvu.f_sht_tkhao = "";
            this.dvu.f_tkhao = "";
            this.dvu.gchu = "";
            this.dvu.kt_loc = "/:";
            this.dvu.ktra = "";
            this.dvu.lke = "";
            this.dvu.Location = new System.Drawing.Point(266, 70);
            this.dvu.Name = "dvu";
            this.dvu.Size = new System.Drawing.Size(97, 21);
            this.dvu.TabIndex = 167;
            this.dvu.ten = "";
            // 
            // chk_khtong
            // 
            this.chk_khtong.AutoSize = true;
            this.chk_khtong.Location = new System.Drawing.Point(1126, 45);
            this.chk_khtong.Name = "chk_khtong";
            this.chk_khtong.Size = new System.Drawing.Size(134, 17);
            this.chk_khtong.TabIndex = 169;
            this.chk_khtong.Text = "Tổng hợp KH cấp dưới";
            this.chk_khtong.UseVisualStyleBackColor = true;
            this.chk_khtong.Visible = false;
            // 
            // lbl21
            // 
            this.lbl21.AccessibleDescription = "";
            this.lbl21.Location = new System.Drawing.Point(2, 77);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(61, 20);
            this.lbl21.TabIndex = 171;
            this.lbl21.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            this.trang_thai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.trang_thai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "Toàn bộ";
            valueListItem2.DataValue = "2";
            valueListItem2.DisplayText = "Đang đi phát";
            valueListItem3.DataValue = "3";
            valueListItem3.DisplayText = "Phát thành công";
            valueListItem4.DataValue = "4";
            valueListItem4.DisplayText = "Chuyển hoàn";
            this.trang_thai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.trang_thai.kieu = null;
            this.trang_thai.Location = new System.Drawing.Point(57, 72);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.Size = new System.Drawing.Size(130, 25);
            this.trang_thai.TabIndex = 170;
            this.trang_thai.ten = "";
            // 
            // lbl22
            // 
            this.lbl22.AccessibleDescription = "";
            this.lbl22.Location = new System.Drawing.Point(705, 298);
            this.lbl22.Name = "lbl22";
            this.lbl22.Size = new System.Drawing.Size(47, 20);
            this.lbl22.TabIndex = 172;
            this.lbl22.Text = "Nhóm";
            this.lbl22.Visible = false;
            // 
            // l_bc
            // 
            this.l_bc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.l_bc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "0";
            valueListItem5.DisplayText = "Theo ngày";
            valueListItem6.DataValue = "1";
            valueListItem6.DisplayText = "Theo tháng";
            this.l_bc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.l_bc.kieu = null;
            this.l_bc.Location = new System.Drawing.Point(753, 297);
            this.l_bc.Name = "l_bc";
            this.l_bc.Size = new System.Drawing.Size(105, 25);
            this.l_bc.TabIndex = 173;
            this.l_bc.ten = "";
            // 
            // chk_kh_moi
            // 
            this.chk_kh_moi.AutoSize = true;
            this.chk_kh_moi.Location = new System.Drawing.Point(1126, 70);
            this.chk_kh_moi.Name = "chk_kh_moi";
            this.chk_kh_moi.Size = new System.Drawing.Size(155, 17);
            this.chk_kh_moi.TabIndex = 174;
            this.chk_kh_moi.Text = "Doanh thu khách hàng mới";
            this.chk_kh_moi.UseVisualStyleBackColor = true;
            // 
            // chk_tct
            // 
            this.chk_tct.AutoSize = true;
            this.chk_tct.Location = new System.Drawing.Point(972, 70);
            this.chk_tct.Name = "chk_tct";
            this.chk_tct.Size = new System.Drawing.Size(116, 17);
            this.chk_tct.TabIndex = 175;
            this.chk_tct.Text = "Xem toàn hệ thống";
            this.chk_tct.UseVisualStyleBackColor = true;
            // 
            // tinh_den
            // 
            this.tinh_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.tinh_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.tinh_den.DisplayLayout.Appearance = appearance17;
            this.tinh_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tinh_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.tinh_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.tinh_den.DisplayLayout.MaxColScrollRegions = 1;
            this.tinh_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tinh_den.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tinh_den.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.tinh_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tinh_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.tinh_den.DisplayLayout.Override.CellAppearance = appearance24;
            this.tinh_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.tinh_den.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.TextHAlignAsString = "Left";
            this.tinh_den.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.tinh_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.tinh_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.tinh_den.DisplayLayout.Override.RowAppearance = appearance27;
            this.tinh_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tinh_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.tinh_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.tinh_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.tinh_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.tinh_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tinh_den.kieu = null;
            this.tinh_den.Location = new System.Drawing.Point(377, 364);
            this.tinh_den.Name = "tinh_den";
            this.tinh_den.Size = new System.Drawing.Size(107, 22);
            this.tinh_den.TabIndex = 176;
            this.tinh_den.ten = "";
            this.tinh_den.Visible = false;
            // 
            // ma_kh_moi
            // 
            this.ma_kh_moi.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh_moi.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh_moi.DisplayLayout.Appearance = appearance29;
            this.ma_kh_moi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh_moi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            this.ma_kh_moi.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh_moi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveCellAppearance = appearance34;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh_moi.DisplayLayout.Override.CellAppearance = appearance36;
            this.ma_kh_moi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_kh_moi.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.ma_kh_moi.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.ma_kh_moi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh_moi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh_moi.DisplayLayout.Override.RowAppearance = appearance39;
            this.ma_kh_moi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh_moi.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.ma_kh_moi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh_moi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh_moi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh_moi.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ma_kh_moi.kieu = null;
            this.ma_kh_moi.Location = new System.Drawing.Point(400, 187);
            this.ma_kh_moi.Name = "ma_kh_moi";
            this.ma_kh_moi.Size = new System.Drawing.Size(106, 22);
            this.ma_kh_moi.TabIndex = 177;
            this.ma_kh_moi.ten = "";
            this.ma_kh_moi.Leave += new System.EventHandler(this.ma_kh_moi_Leave);
            // 
            // lbl23
            // 
            this.lbl23.AccessibleDescription = "";
            this.lbl23.Location = new System.Drawing.Point(646, 304);
            this.lbl23.Name = "lbl23";
            this.lbl23.Size = new System.Drawing.Size(61, 20);
            this.lbl23.TabIndex = 178;
            this.lbl23.Text = "Ma KH";
            this.lbl23.Visible = false;
            // 
            // dr_doitac
            // 
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_doitac.DisplayLayout.Appearance = appearance41;
            this.dr_doitac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_doitac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_doitac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
            this.dr_doitac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance44.BackColor2 = System.Drawing.SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_doitac.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
            this.dr_doitac.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_doitac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_doitac.DisplayLayout.Override.ActiveCellAppearance = appearance46;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_doitac.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.dr_doitac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_doitac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_doitac.DisplayLayout.Override.CellAppearance = appearance48;
            this.dr_doitac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dr_doitac.DisplayLayout.Override.CellPadding = 0;
            appearance49.BackColor = System.Drawing.SystemColors.Control;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.Override.GroupByRowAppearance = appearance49;
            appearance50.TextHAlignAsString = "Left";
            this.dr_doitac.DisplayLayout.Override.HeaderAppearance = appearance50;
            this.dr_doitac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_doitac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            this.dr_doitac.DisplayLayout.Override.RowAppearance = appearance51;
            this.dr_doitac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_doitac.DisplayLayout.Override.TemplateAddRowAppearance = appearance52;
            this.dr_doitac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_doitac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_doitac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_doitac.kieu = null;
            this.dr_doitac.Location = new System.Drawing.Point(470, 255);
            this.dr_doitac.Name = "dr_doitac";
            this.dr_doitac.Size = new System.Drawing.Size(100, 22);
            this.dr_doitac.TabIndex = 179;
            this.dr_doitac.ten = "";
            this.dr_doitac.Visible = false;
            // 
            // gr_dthu
            // 
            this.gr_dthu.DataSource = this.ud_dthu;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            appearance63.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_dthu.DisplayLayout.Appearance = appearance63;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 28;
            ultraGridColumn9.Header.Caption = "Ngày gửi";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 68;
            ultraGridColumn10.Header.Caption = "Mã KH";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Width = 64;
            ultraGridColumn11.Header.Caption = "Số bill";
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Width = 76;
            ultraGridColumn12.Header.Caption = "Tuyến phát";
            ultraGridColumn12.Header.VisiblePosition = 5;
            ultraGridColumn12.Width = 77;
            ultraGridColumn13.Header.Caption = "KL";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Width = 37;
            ultraGridColumn14.Header.Caption = "Tỉnh";
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Width = 72;
            ultraGridColumn15.Header.Caption = "Cước chính";
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.Width = 72;
            ultraGridColumn16.Header.Caption = "Phụ phí";
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Width = 57;
            ultraGridColumn17.Header.Caption = "Doanh thu";
            ultraGridColumn17.Header.VisiblePosition = 20;
            ultraGridColumn17.Width = 66;
            ultraGridColumn18.Header.Caption = "Bill Đtác";
            ultraGridColumn18.Header.VisiblePosition = 3;
            ultraGridColumn18.Width = 71;
            ultraGridColumn19.Header.Caption = "Ghi chú";
            ultraGridColumn19.Header.VisiblePosition = 23;
            ultraGridColumn19.Width = 113;
            ultraGridColumn20.Header.Caption = "Loại ";
            ultraGridColumn20.Header.VisiblePosition = 6;
            ultraGridColumn20.Width = 49;
            ultraGridColumn21.Header.Caption = "Phòng";
            ultraGridColumn21.Header.VisiblePosition = 7;
            ultraGridColumn21.Width = 50;
            ultraGridColumn22.Header.Caption = "PTTT";
            ultraGridColumn22.Header.VisiblePosition = 22;
            ultraGridColumn23.Header.Caption = "COD";
            ultraGridColumn23.Header.VisiblePosition = 14;
            ultraGridColumn23.Width = 47;
            ultraGridColumn24.Header.Caption = "PPNL";
            ultraGridColumn24.Header.VisiblePosition = 16;
            ultraGridColumn24.Width = 58;
            ultraGridColumn25.Header.Caption = "VAT";
            ultraGridColumn25.Header.VisiblePosition = 19;
            ultraGridColumn25.Width = 48;
            ultraGridColumn26.Header.Caption = "NV nhận";
            ultraGridColumn26.Header.VisiblePosition = 24;
            ultraGridColumn27.Header.Caption = "Địa chỉ";
            ultraGridColumn27.Header.VisiblePosition = 11;
            ultraGridColumn27.Width = 74;
            ultraGridColumn28.Header.Caption = "tên nhận";
            ultraGridColumn28.Header.VisiblePosition = 8;
            ultraGridColumn28.Width = 74;
            ultraGridColumn29.Header.Caption = "Mã NT";
            ultraGridColumn29.Header.VisiblePosition = 21;
            ultraGridColumn30.Header.Caption = "DV";
            ultraGridColumn30.Header.VisiblePosition = 13;
            ultraGridColumn30.Width = 40;
            ultraGridColumn31.Header.Caption = "H/X";
            ultraGridColumn31.Header.VisiblePosition = 10;
            ultraGridColumn31.Width = 39;
            ultraGridColumn32.Header.Caption = "KLQD";
            ultraGridColumn32.Header.VisiblePosition = 25;
            ultraGridColumn33.Header.Caption = "Tổng";
            ultraGridColumn33.Header.VisiblePosition = 18;
            ultraGridColumn33.Width = 69;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33});
            this.gr_dthu.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_dthu.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_dthu.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gr_dthu.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
        
        #endregion
        }
    
	}


}
