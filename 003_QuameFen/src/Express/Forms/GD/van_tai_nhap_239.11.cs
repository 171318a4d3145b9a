/*
 * Configures appearance, layout, columns and event handlers for the form's Infragistics grids and
 * editors, binding diem_rot and san_pham to data sources with matching column names.
 */
using System.Management;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System;
using System.IO;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Drawing;

namespace Express.Forms.GD
{
    public partial class van_tai_nhap_239
    {
        #region Design 
        /// <summary>
        /// Appearance objects 37 and 33 are shared by diem_rot and san_pham, so editing one changes
        /// both grids.
        /// </summary>
        private void InitializeComponentPart3()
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai", -1, "dr_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bao_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kh_nhan");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_huyen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xa_nhat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bsung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("km");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("don_gia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pho_cam");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi_khac");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_dau");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("boc_xep_tp");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("sl");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("bao_phat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kh_nhan");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_huyen");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("xa_nhat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_chinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc_bsung");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong_cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("dthu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("p_phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("km");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("don_gia");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pho_cam");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi_khac");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien_dau");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("boc_xep_tp");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_luong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_luong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gio.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1;
            this.gio.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gio.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.gio.DisplayLayout.MaxColScrollRegions = 1;
            this.gio.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gio.DisplayLayout.Override.ActiveCellAppearance = appearance3;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gio.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.gio.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gio.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gio.DisplayLayout.Override.CellAppearance = appearance6;
            this.gio.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gio.DisplayLayout.Override.CellPadding = 0;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance8.TextHAlignAsString = "Left";
            this.gio.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.gio.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gio.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.gio.DisplayLayout.Override.RowAppearance = appearance9;
            this.gio.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gio.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.gio.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gio.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gio.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gio.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(468, 674);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(128, 22);
            this.gio.TabIndex = 8;
            this.gio.ten = "";
            this.gio.Visible = false;
            this.gio.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gio_InitializeLayout);
            this.gio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_KeyDown_1);
            this.gio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gio_KeyPress);
            this.gio.Leave += new System.EventHandler(this.gio_Leave);
            // 
            // so_luong
            // 
            appearance36.TextHAlignAsString = "Right";
            this.so_luong.Appearance = appearance36;
            this.so_luong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_luong.gchu = "";
            this.so_luong.Location = new System.Drawing.Point(361, 422);
            this.so_luong.MaskInput = "{LOC}nnn";
            this.so_luong.Name = "so_luong";
            this.so_luong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.so_luong.PromptChar = ' ';
            this.so_luong.Size = new System.Drawing.Size(36, 25);
            this.so_luong.so_nguyen = 3;
            this.so_luong.TabIndex = 23;
            this.so_luong.Visible = false;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(294, 450);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 14);
            this.label13.TabIndex = 426;
            this.label13.Text = "Số lượng";
            this.label13.Visible = false;
            // 
            // kh_gui
            // 
            this.kh_gui.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.kh_gui.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.kh_gui.DisplayLayout.Appearance = appearance11;
            this.kh_gui.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.kh_gui.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.kh_gui.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.kh_gui.DisplayLayout.MaxColScrollRegions = 1;
            this.kh_gui.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kh_gui.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.kh_gui.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.kh_gui.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.kh_gui.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.kh_gui.DisplayLayout.Override.CellAppearance = appearance18;
            this.kh_gui.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.kh_gui.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.kh_gui.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.kh_gui.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.kh_gui.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.kh_gui.DisplayLayout.Override.RowAppearance = appearance21;
            this.kh_gui.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.kh_gui.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.kh_gui.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.kh_gui.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.kh_gui.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.kh_gui.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.kh_gui.kieu = null;
            this.kh_gui.Location = new System.Drawing.Point(59, 87);
            this.kh_gui.Name = "kh_gui";
            this.kh_gui.Size = new System.Drawing.Size(94, 22);
            this.kh_gui.TabIndex = 6;
            this.kh_gui.ten = "";
            this.kh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kh_gui_KeyDown);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(159, 155);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(36, 14);
            this.label35.TabIndex = 429;
            this.label35.Text = "Lái xe";
            // 
            // diem_rot
            // 
            this.diem_rot.DataSource = this.ultraDataSource2;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.diem_rot.DisplayLayout.Appearance = appearance37;
            ultraGridColumn1.Header.Caption = "STT";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.PromptChar = ' ';
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn1.Width = 38;
            ultraGridColumn2.Header.Caption = "Mã";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Width = 56;
            ultraGridColumn3.EditorComponent = this.dr_den;
            appearance24.TextHAlignAsString = "Center";
            ultraGridColumn3.Header.Appearance = appearance24;
            ultraGridColumn3.Header.Caption = "Tỉnh/Tp";
            ultraGridColumn3.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Width = 94;
            ultraGridColumn4.EditorComponent = this.dr_huyen;
            appearance25.TextHAlignAsString = "Center";
            ultraGridColumn4.Header.Appearance = appearance25;
            ultraGridColumn4.Header.Caption = "Quận/Huyện";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 91;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            ultraGridColumn45.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            ultraGridColumn45.EditorComponent = this.dr_rot;
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn45.Header.Appearance = appearance26;
            ultraGridColumn45.Header.Caption = "Tuyến đường";
            ultraGridColumn45.Header.VisiblePosition = 4;
            ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn45.Width = 123;
            ultraGridColumn46.Header.Caption = "Kiện";
            ultraGridColumn46.Header.VisiblePosition = 6;
            ultraGridColumn46.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn46.MaskInput = "nn,nnn,nnn";
            ultraGridColumn46.PromptChar = ' ';
            ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn46.Width = 44;
            ultraGridColumn47.Header.Caption = "C.Từ";
            ultraGridColumn47.Header.VisiblePosition = 7;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn47.Width = 67;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn48.Header.Caption = "BP";
            ultraGridColumn48.Header.VisiblePosition = 8;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn48.Width = 37;
            ultraGridColumn49.Header.VisiblePosition = 9;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn50.Header.Caption = "Sản phẩm";
            ultraGridColumn50.Header.VisiblePosition = 5;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.Width = 214;
            ultraGridColumn51.Header.VisiblePosition = 10;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn52.Header.Caption = "Chọn";
            ultraGridColumn52.Header.VisiblePosition = 11;
            ultraGridColumn52.Hidden = true;
            ultraGridColumn52.Width = 50;
            ultraGridColumn53.Header.VisiblePosition = 12;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn54.Header.VisiblePosition = 13;
            ultraGridColumn54.Hidden = true;
            ultraGridColumn55.Header.VisiblePosition = 14;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn56.Header.VisiblePosition = 15;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn57.Header.VisiblePosition = 16;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn58.Header.VisiblePosition = 17;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn59.Header.VisiblePosition = 18;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.Header.VisiblePosition = 19;
            ultraGridColumn60.Hidden = true;
            ultraGridColumn61.Header.VisiblePosition = 20;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn62.Header.VisiblePosition = 21;
            ultraGridColumn62.Hidden = true;
            ultraGridColumn63.Header.VisiblePosition = 22;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.Header.VisiblePosition = 23;
            ultraGridColumn64.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64});
            ultraGridBand1.GroupHeadersVisible = false;
            this.diem_rot.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.diem_rot.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.diem_rot.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.diem_rot.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.diem_rot.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.diem_rot.DisplayLayout.MaxColScrollRegions = 1;
            this.diem_rot.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diem_rot.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.diem_rot.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.diem_rot.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.diem_rot.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.diem_rot.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.diem_rot.DisplayLayout.Override.CellAppearance = appearance33;
            this.diem_rot.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.diem_rot.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.diem_rot.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.diem_rot.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.diem_rot.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.diem_rot.DisplayLayout.Override.RowAppearance = appearance38;
            this.diem_rot.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.diem_rot.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.diem_rot.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.diem_rot.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.diem_rot.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.diem_rot.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.diem_rot.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.diem_rot.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.diem_rot.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.diem_rot.Location = new System.Drawing.Point(502, 29);
            this.diem_rot.Name = "diem_rot";
            this.diem_rot.Size = new System.Drawing.Size(450, 208);
            this.diem_rot.TabIndex = 16;
            this.diem_rot.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.diem_rot_AfterCellUpdate);
            this.diem_rot.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.diem_rot_InitializeLayout);
            this.diem_rot.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.diem_rot_BeforeRowsDeleted);
            this.diem_rot.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.diem_rot_Error);
            this.diem_rot.BeforeMultiCellOperation += new Infragistics.Win.UltraWinGrid.BeforeMultiCellOperationEventHandler(this.diem_rot_BeforeMultiCellOperation);
            this.diem_rot.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.diem_rot_ClickCell);
            this.diem_rot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.diem_rot_KeyDown);
            this.diem_rot.Leave += new System.EventHandler(this.diem_rot_Leave);
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn7,
            ultraDataColumn10,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30});
            // 
            // san_pham
            // 
            this.san_pham.DataSource = this.ultraDataSource5;
            this.san_pham.DisplayLayout.Appearance = appearance37;
            ultraGridColumn71.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn71.Header.Caption = "STT";
            ultraGridColumn71.Header.VisiblePosition = 0;
            ultraGridColumn71.PromptChar = ' ';
            ultraGridColumn71.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn71.Width = 38;
            ultraGridColumn72.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn72.Header.Caption = "Mã";
            ultraGridColumn72.Header.VisiblePosition = 1;
            ultraGridColumn72.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn72.Width = 56;
            ultraGridColumn73.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn73.Header.Caption = "Tên SP";
            ultraGridColumn73.Header.VisiblePosition = 2;
            ultraGridColumn73.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn73.Width = 94;
            ultraGridColumn74.Header.Caption = "Số Lượng";
            ultraGridColumn74.Header.VisiblePosition = 3;
            ultraGridColumn74.Width = 72;
            ultraGridColumn75.Header.Caption = "Khối lượng";
            ultraGridColumn75.Header.VisiblePosition = 4;
            ultraGridColumn75.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn75.Width = 101;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75});
            ultraGridBand3.GroupHeadersVisible = false;
            this.san_pham.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.san_pham.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.san_pham.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.san_pham.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.san_pham.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.san_pham.DisplayLayout.MaxColScrollRegions = 1;
            this.san_pham.DisplayLayout.MaxRowScrollRegions = 1;
            this.san_pham.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.san_pham.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.san_pham.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.san_pham.DisplayLayout.Override.CellAppearance = appearance33;
            this.san_pham.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.san_pham.DisplayLayout.Override.CellPadding = 0;
            this.san_pham.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.san_pham.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.san_pham.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.san_pham.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.san_pham.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.san_pham.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.san_pham.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.san_pham.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.san_pham.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.san_pham.Font = new System.Drawing.Font("Times New Roman", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.san_pham.Location = new System.Drawing.Point(954, 29);
            this.san_pham.Name = "san_pham";
            this.san_pham.Size = new System.Drawing.Size(382, 208);
            this.san_pham.TabIndex = 16;
            this.san_pham.KeyDown += new System.Windows.Forms.KeyEventHandler(this.san_pham_KeyDown);
            // 
            // ultraDataSource5
            // 
            this.ultraDataSource5.Band.Columns.AddRange(new object[] {
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35});
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance40;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance47;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance50;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(207, 152);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(94, 22);
            this.ma_dtac.TabIndex = 13;
            this.ma_dtac.ten = "";
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // ddl_noiphat
            // 
            this.ddl_noiphat.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ddl_noiphat.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ddl_noiphat.DisplayLayout.Appearance = appearance52;
            this.ddl_noiphat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ddl_noiphat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance53.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.ddl_noiphat.DisplayLayout.GroupByBox.Appearance = appearance53;
            appearance54.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ddl_noiphat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance54;
            this.ddl_noiphat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        }
        #endregion
    }
}
