/*
 * Sets the layout, styles, drop-down value lists and event handlers for one group of the van_tai
 * form's controls.
 */
using Cthuvien;
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
namespace transporter.Forms.GD
{
    public partial class van_tai : fnhap
    {
        #region controls
     
        #region 
        /// <summary>
        /// This must run after these control fields are created, because it only sets properties on
        /// existing instances and wires their events.
        /// </summary>
        private void InitializeComponentPart4()
        {
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1129 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1130 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1131 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1132 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1133 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1138 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1134 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1135 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1136 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1137 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1139 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1140 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1154 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1157 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1155 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1156 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1158 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1163 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(van_tai));
            Infragistics.Win.Appearance appearance1164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1161 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1167 = new Infragistics.Win.Appearance();
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance24;
            appearance1129.BorderColor = System.Drawing.Color.Silver;
            appearance1129.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_lke.DisplayLayout.Override.CellAppearance = appearance1129;
            this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_lke.DisplayLayout.Override.CellPadding = 0;
            appearance1130.BackColor = System.Drawing.SystemColors.Control;
            appearance1130.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1130.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1130.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1130.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance1130;
            appearance1131.TextHAlignAsString = "Left";
            this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance1131;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gr_lke.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance1132.BackColor = System.Drawing.SystemColors.Window;
            appearance1132.BorderColor = System.Drawing.Color.Silver;
            this.gr_lke.DisplayLayout.Override.RowAppearance = appearance1132;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance1133.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance1133;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 11F);
            this.gr_lke.Location = new System.Drawing.Point(1, 36);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1326, 259);
            this.gr_lke.TabIndex = 0;
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout_1);
            this.gr_lke.AfterRowActivate += new System.EventHandler(this.gr_lke_AfterRowActivate);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown_1);
            this.gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyUp);
            // 
            // bien_xe
            // 
            this.bien_xe.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.bien_xe.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1134.BackColor = System.Drawing.SystemColors.Window;
            appearance1134.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.bien_xe.DisplayLayout.Appearance = appearance1134;
            this.bien_xe.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.bien_xe.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1135.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1135.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1135.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1135.BorderColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.GroupByBox.Appearance = appearance1135;
            appearance1136.ForeColor = System.Drawing.SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1136;
            this.bien_xe.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1137.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1137.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1137.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1137.ForeColor = System.Drawing.SystemColors.GrayText;
            this.bien_xe.DisplayLayout.GroupByBox.PromptAppearance = appearance1137;
            this.bien_xe.DisplayLayout.MaxColScrollRegions = 1;
            this.bien_xe.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1138.BackColor = System.Drawing.SystemColors.Window;
            appearance1138.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bien_xe.DisplayLayout.Override.ActiveCellAppearance = appearance1138;
            appearance1139.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1139.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.bien_xe.DisplayLayout.Override.ActiveRowAppearance = appearance1139;
            this.bien_xe.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.bien_xe.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance1140.BackColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.CardAreaAppearance = appearance1140;
            appearance1141.BorderColor = System.Drawing.Color.Silver;
            appearance1141.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.bien_xe.DisplayLayout.Override.CellAppearance = appearance1141;
            this.bien_xe.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.bien_xe.DisplayLayout.Override.CellPadding = 0;
            appearance1142.BackColor = System.Drawing.SystemColors.Control;
            appearance1142.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1142.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1142.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1142.BorderColor = System.Drawing.SystemColors.Window;
            this.bien_xe.DisplayLayout.Override.GroupByRowAppearance = appearance1142;
            appearance1143.TextHAlignAsString = "Left";
            this.bien_xe.DisplayLayout.Override.HeaderAppearance = appearance1143;
            this.bien_xe.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.bien_xe.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance1144.BackColor = System.Drawing.SystemColors.Window;
            appearance1144.BorderColor = System.Drawing.Color.Silver;
            this.bien_xe.DisplayLayout.Override.RowAppearance = appearance1144;
            this.bien_xe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance1145.BackColor = System.Drawing.SystemColors.ControlLight;
            this.bien_xe.DisplayLayout.Override.TemplateAddRowAppearance = appearance1145;
            this.bien_xe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.bien_xe.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.bien_xe.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.bien_xe.kieu = null;
            this.bien_xe.Location = new System.Drawing.Point(71, 104);
            this.bien_xe.Name = "bien_xe";
            this.bien_xe.Size = new System.Drawing.Size(95, 22);
            this.bien_xe.TabIndex = 10;
            this.bien_xe.ten = "";
            this.bien_xe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bien_xe_KeyDown);
            this.bien_xe.Leave += new System.EventHandler(this.bien_xe_Leave);
            // 
            // ma1
            // 
            appearance1146.ForeColor = System.Drawing.Color.MediumBlue;
            appearance1146.TextHAlignAsString = "Center";
            this.ma1.Appearance = appearance1146;
            this.ma1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma1.f_sht_tkhao = "";
            this.ma1.f_tkhao = "";
            this.ma1.gchu = "";
            this.ma1.kt_loc = "/:";
            this.ma1.ktra = "";
            this.ma1.lke = "";
            this.ma1.Location = new System.Drawing.Point(779, 4);
            this.ma1.Name = "ma1";
            this.ma1.Size = new System.Drawing.Size(45, 21);
            this.ma1.TabIndex = 437;
            this.ma1.ten = "";
            this.ma1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(792, 130);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 14);
            this.label1.TabIndex = 438;
            this.label1.Text = "T.Tải xe";
            this.label1.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 107);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(43, 14);
            this.label15.TabIndex = 439;
            this.label15.Text = "Biển xe";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(169, 45);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(37, 14);
            this.label28.TabIndex = 441;
            this.label28.Text = "Bill KH";
            this.label28.Click += new System.EventHandler(this.label28_Click_1);
            // 
            // kluong
            // 
            appearance1147.TextHAlignAsString = "Right";
            this.kluong.Appearance = appearance1147;
            this.kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.kluong.gchu = "";
            this.kluong.Location = new System.Drawing.Point(435, 73);
            this.kluong.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.kluong.Name = "kluong";
            this.kluong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong.PromptChar = ' ';
            this.kluong.Size = new System.Drawing.Size(113, 25);
            this.kluong.so_nguyen = 10;
            this.kluong.so_tp = 2;
            this.kluong.TabIndex = 7;
            this.kluong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_KeyDown);
            // 
            // loai_xe
            // 
            this.loai_xe.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.loai_xe.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1148.BackColor = System.Drawing.SystemColors.Window;
            appearance1148.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.loai_xe.DisplayLayout.Appearance = appearance1148;
            this.loai_xe.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.loai_xe.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1149.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1149.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1149.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1149.BorderColor = System.Drawing.SystemColors.Window;
            this.loai_xe.DisplayLayout.GroupByBox.Appearance = appearance1149;
            appearance1150.ForeColor = System.Drawing.SystemColors.GrayText;
            this.loai_xe.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1150;
            this.loai_xe.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1151.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1151.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1151.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1151.ForeColor = System.Drawing.SystemColors.GrayText;
            this.loai_xe.DisplayLayout.GroupByBox.PromptAppearance = appearance1151;
            this.loai_xe.DisplayLayout.MaxColScrollRegions = 1;
            this.loai_xe.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1152.BackColor = System.Drawing.SystemColors.Window;
            appearance1152.ForeColor = System.Drawing.SystemColors.ControlText;
            this.loai_xe.DisplayLayout.Override.ActiveCellAppearance = appearance1152;
            appearance1153.BackColor = System.Drawing.SystemColors.Highlight;
            appearance1153.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.loai_xe.DisplayLayout.Override.ActiveRowAppearance = appearance1153;
            this.loai_xe.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.loai_xe.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance1154.BackColor = System.Drawing.SystemColors.Window;
            this.loai_xe.DisplayLayout.Override.CardAreaAppearance = appearance1154;
            appearance1155.BorderColor = System.Drawing.Color.Silver;
            appearance1155.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.loai_xe.DisplayLayout.Override.CellAppearance = appearance1155;
            this.loai_xe.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.loai_xe.DisplayLayout.Override.CellPadding = 0;
            appearance1156.BackColor = System.Drawing.SystemColors.Control;
            appearance1156.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1156.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance1156.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1156.BorderColor = System.Drawing.SystemColors.Window;
            this.loai_xe.DisplayLayout.Override.GroupByRowAppearance = appearance1156;
            appearance1157.TextHAlignAsString = "Left";
            this.loai_xe.DisplayLayout.Override.HeaderAppearance = appearance1157;
            this.loai_xe.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.loai_xe.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance1158.BackColor = System.Drawing.SystemColors.Window;
            appearance1158.BorderColor = System.Drawing.Color.Silver;
            this.loai_xe.DisplayLayout.Override.RowAppearance = appearance1158;
            this.loai_xe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance1160.BackColor = System.Drawing.SystemColors.ControlLight;
            this.loai_xe.DisplayLayout.Override.TemplateAddRowAppearance = appearance1160;
            this.loai_xe.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.loai_xe.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.loai_xe.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.loai_xe.kieu = null;
            this.loai_xe.Location = new System.Drawing.Point(435, 105);
            this.loai_xe.Name = "loai_xe";
            this.loai_xe.Size = new System.Drawing.Size(112, 22);
            this.loai_xe.TabIndex = 12;
            this.loai_xe.ten = "";
            this.loai_xe.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.loai_xe_InitializeLayout);
            this.loai_xe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loai_xe_KeyDown);
            this.loai_xe.Leave += new System.EventHandler(this.loai_xe_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(377, 108);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 443;
            this.label2.Text = "Loại xe";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 141);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 14);
            this.label12.TabIndex = 445;
            this.label12.Text = "Kỳ thuê";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(169, 139);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(59, 14);
            this.label34.TabIndex = 447;
            this.label34.Text = "Kèm người";
            this.label34.Click += new System.EventHandler(this.label34_Click);
            // 
            // dia_chi
            // 
            this.dia_chi.Location = new System.Drawing.Point(435, 10);
            this.dia_chi.Name = "dia_chi";
            this.dia_chi.Size = new System.Drawing.Size(100, 20);
            this.dia_chi.TabIndex = 448;
            this.dia_chi.Visible = false;
            this.dia_chi.TextChanged += new System.EventHandler(this.dia_chi_TextChanged);
            // 
            // kem_nguoi
            // 
            this.kem_nguoi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kem_nguoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "0";
            valueListItem5.DisplayText = "Không";
            valueListItem6.DataValue = "1";
            valueListItem6.DisplayText = "Có ";
            this.kem_nguoi.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.kem_nguoi.kieu = null;
            this.kem_nguoi.Location = new System.Drawing.Point(233, 134);
            this.kem_nguoi.Name = "kem_nguoi";
            this.kem_nguoi.Size = new System.Drawing.Size(128, 25);
            this.kem_nguoi.TabIndex = 15;
            this.kem_nguoi.ten = "";
            this.kem_nguoi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kem_nguoi_KeyDown);
            // 
            // ky_thue
            // 
            this.ky_thue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ky_thue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = "0";
            valueListItem7.DisplayText = "Chuyến";
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = "1";
            valueListItem8.DisplayText = "nửa ngày";
            valueListItem9.DataValue = "2";
            valueListItem9.DisplayText = "Cả ngày";
            valueListItem10.DataValue = "3";
            valueListItem10.DisplayText = "Tuần";
            valueListItem11.DataValue = "4";
            valueListItem11.DisplayText = "Tháng";
            valueListItem12.DataValue = "5";
            valueListItem12.DisplayText = "Năm";
            this.ky_thue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12});
            this.ky_thue.kieu = null;
            this.ky_thue.Location = new System.Drawing.Point(71, 136);
            this.ky_thue.Name = "ky_thue";
            this.ky_thue.Size = new System.Drawing.Size(95, 25);
            this.ky_thue.TabIndex = 14;
            this.ky_thue.ten = "";
            this.ky_thue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ky_thue_KeyDown);
            // 
            // lbl_loi
            // 
            this.lbl_loi.AutoSize = true;
            this.lbl_loi.Location = new System.Drawing.Point(230, 6);
            this.lbl_loi.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_loi.Name = "lbl_loi";
            this.lbl_loi.Size = new System.Drawing.Size(0, 14);
            this.lbl_loi.TabIndex = 450;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(1180, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 14);
            this.label14.TabIndex = 451;
            this.label14.Text = "Ngày HT";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 32);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(50, 14);
            this.label38.TabIndex = 419;
            this.label38.Text = "Cước LX";
            // 
            // cuoc_lx
            // 
            appearance1161.TextHAlignAsString = "Right";
            this.cuoc_lx.Appearance = appearance1161;
            this.cuoc_lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.cuoc_lx.gchu = "";
            this.cuoc_lx.Location = new System.Drawing.Point(67, 27);
            this.cuoc_lx.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.cuoc_lx.Name = "cuoc_lx";
            this.cuoc_lx.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cuoc_lx.PromptChar = ' ';
            this.cuoc_lx.Size = new System.Drawing.Size(96, 25);
            this.cuoc_lx.so_nguyen = 13;
            this.cuoc_lx.TabIndex = 0;
            this.cuoc_lx.ValueChanged += new System.EventHandler(this.cuoc_lx_ValueChanged);
            // 
            // pp_lx
            // 
            appearance1162.TextHAlignAsString = "Right";
            this.pp_lx.Appearance = appearance1162;
            this.pp_lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.pp_lx.gchu = "";
            this.pp_lx.Location = new System.Drawing.Point(248, 27);
            this.pp_lx.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.pp_lx.Name = "pp_lx";
            this.pp_lx.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.pp_lx.PromptChar = ' ';
            this.pp_lx.Size = new System.Drawing.Size(96, 25);
            this.pp_lx.so_nguyen = 13;
            this.pp_lx.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(185, 34);
            this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(58, 14);
            this.label39.TabIndex = 421;
            this.label39.Text = "Phụ phí LX";
            // 
            // tong_lx
            // 
            appearance1165.TextHAlignAsString = "Right";
            this.tong_lx.Appearance = appearance1165;
            this.tong_lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.tong_lx.gchu = "";
            this.tong_lx.Location = new System.Drawing.Point(419, 27);
            this.tong_lx.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.tong_lx.Name = "tong_lx";
            this.tong_lx.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tong_lx.PromptChar = ' ';
            this.tong_lx.Size = new System.Drawing.Size(96, 25);
            this.tong_lx.so_nguyen = 13;
            this.tong_lx.TabIndex = 2;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(358, 32);
            this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(63, 14);
            this.label40.TabIndex = 423;
            this.label40.Text = "Tổng trả LX";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.tong_lx);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.pp_lx);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.cuoc_lx);
            this.panel3.Location = new System.Drawing.Point(571, 232);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(761, 86);
            this.panel3.TabIndex = 22;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint_1);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(6, 3);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 15);
            this.label10.TabIndex = 418;
            this.label10.Text = "Thanh toán lái xe";
            // 
            // btnchon
            // 
            appearance1163.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance1163.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1163.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance1163;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            appearance1164.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance1164;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.ImageTransparentColor = System.Drawing.Color.White;
            this.btnchon.Location = new System.Drawing.Point(1304, 205);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(27, 25);
            this.btnchon.TabIndex = 453;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(70, 46);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(96, 20);
            this.so_hieu.TabIndex = 1;
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            // 
            // bill_tong
            // 
            this.bill_tong.Location = new System.Drawing.Point(232, 1);
            this.bill_tong.Name = "bill_tong";
            this.bill_tong.Size = new System.Drawing.Size(128, 20);
            this.bill_tong.TabIndex = 0;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(171, 5);
            this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(47, 14);
            this.label41.TabIndex = 456;
            this.label41.Text = "Bill Tổng";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(13, 172);
            this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(51, 14);
            this.label42.TabIndex = 459;
            this.label42.Text = "Nghỉ/đêm";
            // 
            // ngay_nghi
            // 
            this.ngay_nghi.AutoSize = true;
            this.ngay_nghi.Location = new System.Drawing.Point(72, 172);
            this.ngay_nghi.Name = "ngay_nghi";
            this.ngay_nghi.Size = new System.Drawing.Size(15, 14);
            this.ngay_nghi.TabIndex = 30;
            this.ngay_nghi.UseVisualStyleBackColor = true;
            this.ngay_nghi.CheckedChanged += new System.EventHandler(this.ngay_nghi_CheckedChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(376, 141);
            this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(47, 14);
            this.label43.TabIndex = 461;
            this.label43.Text = "Giờ nghỉ";
            // 
            // gio_nghi
            // 
            appearance1166.TextHAlignAsString = "Right";
            this.gio_nghi.Appearance = appearance1166;
            this.gio_nghi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.gio_nghi.gchu = "";
            this.gio_nghi.Location = new System.Drawing.Point(435, 132);
            this.gio_nghi.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.gio_nghi.Name = "gio_nghi";
            this.gio_nghi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.gio_nghi.PromptChar = ' ';
            this.gio_nghi.Size = new System.Drawing.Size(112, 25);
            this.gio_nghi.so_nguyen = 10;
            this.gio_nghi.so_tp = 2;
            this.gio_nghi.TabIndex = 17;
            this.gio_nghi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_nghi_KeyDown);
            // 
            // gio_thuong
            // 
            appearance1167.TextHAlignAsString = "Right";
            this.gio_thuong.Appearance = appearance1167;
            this.gio_thuong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F);
            this.gio_thuong.gchu = "";
            this.gio_thuong.Location = new System.Drawing.Point(606, 132);
            this.gio_thuong.MaskInput = "{LOC}n,nnn,nnn,nnn.nn";
            this.gio_thuong.Name = "gio_thuong";
            this.gio_thuong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.gio_thuong.PromptChar = ' ';
            this.gio_thuong.Size = new System.Drawing.Size(146, 25);
            this.gio_thuong.so_nguyen = 10;
            this.gio_thuong.so_tp = 2;
            this.gio_thuong.TabIndex = 18;
            this.gio_thuong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_thuong_KeyDown);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(547, 139);
            this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(62, 14);
            this.label44.TabIndex = 463;
            this.label44.Text = "Giờ thường";
            // 
            // p_ktra
            // 
            this.p_ktra.BackColor = System.Drawing.Color.Lime;
            this.p_ktra.Controls.Add(this.label45);
            this.p_ktra.Location = new System.Drawing.Point(636, 191);
            this.p_ktra.Name = "p_ktra";
            this.p_ktra.Size = new System.Drawing.Size(71, 35);
            this.p_ktra.TabIndex = 464;
            this.p_ktra.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(23, 11);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(22, 14);
            this.label45.TabIndex = 0;
            this.label45.Text = "OK";
            // 
            // boc_xep
            // 
            this.boc_xep.AutoSize = true;
            this.boc_xep.Location = new System.Drawing.Point(152, 172);
            this.boc_xep.Name = "boc_xep";
            this.boc_xep.Size = new System.Drawing.Size(15, 14);
            this.boc_xep.TabIndex = 31;
            this.boc_xep.UseVisualStyleBackColor = true;
            this.boc_xep.CheckedChanged += new System.EventHandler(this.boc_xep_CheckedChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(101, 173);
            this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(47, 14);
            this.label46.TabIndex = 466;
            this.label46.Text = "Bốc xếp";
            // 
            // quay_xe
            // 
            this.quay_xe.AutoSize = true;
            this.quay_xe.Location = new System.Drawing.Point(232, 173);
            this.quay_xe.Name = "quay_xe";
            this.quay_xe.Size = new System.Drawing.Size(15, 14);
            this.quay_xe.TabIndex = 32;
            this.quay_xe.UseVisualStyleBackColor = true;
            this.quay_xe.CheckedChanged += new System.EventHandler(this.quay_xe_CheckedChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(170, 172);
            this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(48, 14);
            this.label47.TabIndex = 468;
            this.label47.Text = "Quay xe";
            // 
            // khong_tai
            // 
            this.khong_tai.AutoSize = true;
            this.khong_tai.Location = new System.Drawing.Point(435, 174);
            this.khong_tai.Name = "khong_tai";
            this.khong_tai.Size = new System.Drawing.Size(15, 14);
            this.khong_tai.TabIndex = 34;
            this.khong_tai.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(376, 173);
            this.label48.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(52, 14);
            this.label48.TabIndex = 470;
            this.label48.Text = "Không tải";
            // 
            // thu_khay
            // 
            this.thu_khay.AutoSize = true;
            this.thu_khay.Location = new System.Drawing.Point(345, 171);
            this.thu_khay.Name = "thu_khay";
            this.thu_khay.Size = new System.Drawing.Size(15, 14);
            this.thu_khay.TabIndex = 33;
        }
        #endregion



        #endregion
    }
}
