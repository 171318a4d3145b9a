using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;

namespace transporter.Forms.GD
{
    public partial class van_tai
    {
        private void InitializeComponentPart4()
        {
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
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(transporter.Forms.GD.van_tai));
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.CardAreaAppearance = appearance1;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.CellAppearance = appearance2;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.CellPadding = 0;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.GroupByRowAppearance = appearance3;
            appearance4.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.HeaderAppearance = appearance4;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.RowAppearance = appearance5;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.gr_lke)).DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(1, 36);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(1326, 259);
            this.gr_lke.TabIndex = 0;
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout_1);
            this.gr_lke.AfterRowActivate += new System.EventHandler(this.gr_lke_AfterRowActivate);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown_1);
            this.gr_lke.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyUp);
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(this.bien_xe)).AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(this.bien_xe)).AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Appearance = appearance7;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.ActiveRowAppearance = appearance12;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.CellAppearance = appearance14;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.HeaderAppearance = appearance16;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.RowAppearance = appearance17;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.bien_xe)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.bien_xe.kieu = null;
            this.bien_xe.Location = new System.Drawing.Point(71, 104);
            this.bien_xe.Name = "bien_xe";
            this.bien_xe.Size = new System.Drawing.Size(95, 22);
            this.bien_xe.TabIndex = 10;
            this.bien_xe.ten = "";
            this.bien_xe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bien_xe_KeyDown);
            this.bien_xe.Leave += new System.EventHandler(this.bien_xe_Leave);
            appearance19.ForeColor = System.Drawing.Color.MediumBlue;
            appearance19.TextHAlignAsString = "Center";
            this.ma1.Appearance = appearance19;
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
            appearance20.TextHAlignAsString = "Right";
            this.kluong.Appearance = appearance20;
            this.kluong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(this.loai_xe)).AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(this.loai_xe)).AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Appearance = appearance21;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.GroupByBox.Appearance = appearance22;
            appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance23;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.GroupByBox.PromptAppearance = appearance24;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.ActiveCellAppearance = appearance25;
            appearance26.BackColor = System.Drawing.SystemColors.Highlight;
            appearance26.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.ActiveRowAppearance = appearance26;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.CardAreaAppearance = appearance27;
            appearance28.BorderColor = System.Drawing.Color.Silver;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.CellAppearance = appearance28;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.CellPadding = 0;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.GroupByRowAppearance = appearance29;
            appearance30.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.HeaderAppearance = appearance30;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.RowAppearance = appearance31;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance32.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.Override.TemplateAddRowAppearance = appearance32;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(this.loai_xe)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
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
            this.kem_nguoi.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.kem_nguoi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem7.DataValue = "0";
            valueListItem7.DisplayText = "Không";
            valueListItem8.DataValue = "1";
            valueListItem8.DisplayText = "Có ";
            this.kem_nguoi.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.kem_nguoi.kieu = null;
            this.kem_nguoi.Location = new System.Drawing.Point(233, 134);
            this.kem_nguoi.Name = "kem_nguoi";
            this.kem_nguoi.Size = new System.Drawing.Size(128, 25);
            this.kem_nguoi.TabIndex = 15;
            this.kem_nguoi.ten = "";
            this.kem_nguoi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kem_nguoi_KeyDown);
            this.ky_thue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ky_thue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem9.DataValue = "0";
            valueListItem9.DisplayText = "Chuyến";
            valueListItem10.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem10.DataValue = "1";
            valueListItem10.DisplayText = "nửa ngày";
            valueListItem11.DataValue = "2";
            valueListItem11.DisplayText = "Cả ngày";
            valueListItem12.DataValue = "3";
            valueListItem12.DisplayText = "Tuần";
            valueListItem13.DataValue = "4";
            valueListItem13.DisplayText = "Tháng";
            valueListItem14.DataValue = "5";
            valueListItem14.DisplayText = "Năm";
            this.ky_thue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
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
            appearance33.TextHAlignAsString = "Right";
            this.cuoc_lx.Appearance = appearance33;
            this.cuoc_lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance34.TextHAlignAsString = "Right";
            this.pp_lx.Appearance = appearance34;
            this.pp_lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance35.TextHAlignAsString = "Right";
            this.tong_lx.Appearance = appearance35;
            this.tong_lx.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label10.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 3);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 15);
            this.label10.TabIndex = 418;
            this.label10.Text = "Thanh toán lái xe";
            appearance36.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance36.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnchon.Appearance = appearance36;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance37.Image = ((object)(resources.GetObject("appearance25.Image")));
            this.btnchon.HotTrackAppearance = appearance37;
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
            appearance38.TextHAlignAsString = "Right";
            this.gio_nghi.Appearance = appearance38;
            this.gio_nghi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            appearance39.TextHAlignAsString = "Right";
            this.gio_thuong.Appearance = appearance39;
            this.gio_thuong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
    }
}
