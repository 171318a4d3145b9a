using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.Windows.Forms;
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;
using AutoCompleteMode = Infragistics.Win.AutoCompleteMode;

namespace QuameFen.Forms.GD
{
  public partial class giao_dich_300_moi : fnhap
  {
    private void InitializeComponentPart4()
    {
      Appearance appearance19 = new Appearance();
      ValueListItem valueListItem1 = new ValueListItem();
      ValueListItem valueListItem2 = new ValueListItem();
      ValueListItem valueListItem3 = new ValueListItem();
      ValueListItem valueListItem4 = new ValueListItem();
      Appearance appearance20 = new Appearance();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (giao_dich_300));
      Appearance appearance21 = new Appearance();
      ValueListItem valueListItem5 = new ValueListItem();
      ValueListItem valueListItem6 = new ValueListItem();
      ValueListItem valueListItem7 = new ValueListItem();
      ValueListItem valueListItem8 = new ValueListItem();
      Appearance appearance22 = new Appearance();
      Appearance appearance23 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
      Appearance appearance24 = new Appearance();
      Appearance appearance25 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bill_dtac");
      Appearance appearance26 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("loai_bp");
      Appearance appearance27 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
      Appearance appearance28 = new Appearance();
      Appearance appearance29 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phong", -1, "dr_phong");
      Appearance appearance30 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dien_thoai");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_kh");
      Appearance appearance31 = new Appearance();
      Appearance appearance32 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dchi");
      Appearance appearance33 = new Appearance();
      Appearance appearance34 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
      Appearance appearance35 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("quan_huyen");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("xa_calralix");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("huyen");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
      Appearance appearance36 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vung_sau");
      Appearance appearance37 = new Appearance();
      Appearance appearance38 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cod");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kgia");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_chinh");
      Appearance appearance39 = new Appearance();
      Appearance appearance40 = new Appearance();
      Appearance appearance41 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_bs");
      Appearance appearance42 = new Appearance();
      Appearance appearance43 = new Appearance();
      Appearance appearance44 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("p_phi");
      Appearance appearance45 = new Appearance();
      Appearance appearance46 = new Appearance();
      Appearance appearance47 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tong_cuoc");
      Appearance appearance48 = new Appearance();
      Appearance appearance49 = new Appearance();
      Appearance appearance50 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vat");
      Appearance appearance51 = new Appearance();
      Appearance appearance52 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
      Appearance appearance53 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt_tt", -1, "dr_ttoan");
      Appearance appearance54 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong_qd");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_nhan");
      Appearance appearance55 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ng_phat", -1, "dr_cbo");
      Appearance appearance56 = new Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ch_ct");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_dvi_htai");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_ctu");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id_ctu");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nsd");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bang_cuoc");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_phat_bs");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("c_k");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("dthu_qd");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_hx");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("knoi");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_cod");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien_hd");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hd");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_cod_dtac");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_ct_dtac");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuoc_kgia");
      Appearance appearance57 = new Appearance();
      Appearance appearance58 = new Appearance();
      Appearance appearance59 = new Appearance();
      Appearance appearance60 = new Appearance();
      Appearance appearance61 = new Appearance();
      Appearance appearance62 = new Appearance();
      Appearance appearance63 = new Appearance();
      Appearance appearance64 = new Appearance();
      Appearance appearance65 = new Appearance();
      Appearance appearance66 = new Appearance();
      Appearance appearance67 = new Appearance();
      Appearance appearance68 = new Appearance();
      Appearance appearance69 = new Appearance();
      Appearance appearance70 = new Appearance();
      this.dr_dchi.Visible = false;
      this.button1.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.button1.Location = new Point(558, 51);
      this.button1.Name = "button1";
      this.button1.Size = new Size(103, 21);
      this.button1.TabIndex = 201;
      this.button1.Text = "Nhập bill Đ.tác";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.thong_tin_chung.ImageScalingSize = new Size(20, 20);
      this.thong_tin_chung.Items.AddRange(new ToolStripItem[5]
      {
        (ToolStripItem) this.tong_cuoc,
        (ToolStripItem) this.tong_cuoc_dv,
        (ToolStripItem) this.tong_ppnl,
        (ToolStripItem) this.tong_vat,
        (ToolStripItem) this.tong_dthu
      });
      this.thong_tin_chung.Location = new Point(0, 587);
      this.thong_tin_chung.Name = "thong_tin_chung";
      this.thong_tin_chung.Size = new Size(1344, 22);
      this.thong_tin_chung.TabIndex = 203;
      this.tong_cuoc.Name = "tong_cuoc";
      this.tong_cuoc.Size = new Size(0, 17);
      this.tong_cuoc.Click += new System.EventHandler(this.tong_cuoc_Click);
      this.tong_cuoc_dv.Name = "tong_cuoc_dv";
      this.tong_cuoc_dv.Size = new Size(0, 17);
      this.tong_ppnl.Name = "tong_ppnl";
      this.tong_ppnl.Size = new Size(0, 17);
      this.tong_vat.Name = "tong_vat";
      this.tong_vat.Size = new Size(0, 17);
      this.tong_dthu.Name = "tong_dthu";
      this.tong_dthu.Size = new Size(95, 17);
      this.tong_dthu.Text = "Tổng Doanh Thu";
      this.btn_ngay_bke.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.btn_ngay_bke.Location = new Point(664, 51);
      this.btn_ngay_bke.Name = "btn_ngay_bke";
      this.btn_ngay_bke.Size = new Size(71, 21);
      this.btn_ngay_bke.TabIndex = 204;
      this.btn_ngay_bke.Text = "Sửa C.Từ";
      this.btn_ngay_bke.UseVisualStyleBackColor = true;
      this.btn_ngay_bke.Click += new System.EventHandler(this.btn_ngay_bke_Click);
      appearance19.FontData.UnderlineAsString = "True";
      this.cod.Appearance = appearance19;
      this.cod.Enabled = false;
      this.cod.Location = new Point(736, 88);
      this.cod.Name = "cod";
      this.cod.Size = new Size(35, 19);
      this.cod.TabIndex = 205;
      this.cod.Text = "9";
      this.cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
      this.btn_excel.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.btn_excel.Location = new Point(906, 50);
      this.btn_excel.Name = "btn_excel";
      this.btn_excel.Size = new Size(72, 21);
      this.btn_excel.TabIndex = 206;
      this.btn_excel.Text = "Xuất Excel";
      this.btn_excel.UseVisualStyleBackColor = true;
      this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
      this.btn_xoa_bill.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.btn_xoa_bill.Location = new Point(420, 50);
      this.btn_xoa_bill.Name = "btn_xoa_bill";
      this.btn_xoa_bill.Size = new Size(58, 21);
      this.btn_xoa_bill.TabIndex = 207;
      this.btn_xoa_bill.Text = "Xóa bill";
      this.btn_xoa_bill.UseVisualStyleBackColor = true;
      this.btn_xoa_bill.Click += new System.EventHandler(this.btn_xoa_bill_Click);
      this.so_in.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
      this.so_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.so_in.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      valueListItem1.DataValue = (object) "1";
      valueListItem1.DisplayText = "1 liên";
      valueListItem2.DataValue = (object) "2";
      valueListItem2.DisplayText = "2 liên";
      valueListItem3.DataValue = (object) "3";
      valueListItem3.DisplayText = "3 liên";
      valueListItem4.DataValue = (object) "4";
      valueListItem4.DisplayText = "4 liên";
      this.so_in.Items.AddRange(new ValueListItem[4]
      {
        valueListItem1,
        valueListItem2,
        valueListItem3,
        valueListItem4
      });
      this.so_in.kieu = (string) null;
      this.so_in.Location = new Point(163, 51);
      this.so_in.Name = "so_in";
      this.so_in.Size = new Size(44, 25);
      this.so_in.TabIndex = 208;
      this.so_in.ten = "";
      this.printDialog1.UseEXDialog = true;
      appearance20.Image = (object) componentResourceManager.GetObject("appearance24.Image");
      appearance20.ImageHAlign = HAlign.Center;
      appearance20.ImageVAlign = VAlign.Middle;
      this.btnchon.Appearance = appearance20;
      this.btnchon.ButtonStyle = UIElementButtonStyle.Rectangular;
      this.btnchon.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      appearance21.Image = (object) componentResourceManager.GetObject("appearance25.Image");
      this.btnchon.HotTrackAppearance = appearance21;
      this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
      this.btnchon.ImageTransparentColor = Color.White;
      this.btnchon.Location = new Point(1186, 2);
      this.btnchon.Margin = new Padding(0);
      this.btnchon.Name = "btnchon";
      this.btnchon.ShowOutline = false;
      this.btnchon.Size = new Size(27, 20);
      this.btnchon.TabIndex = 209;
      this.btnchon.Visible = false;
      this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
      this.button3.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.button3.Location = new Point(981, 49);
      this.button3.Name = "button3";
      this.button3.Size = new Size(89, 21);
      this.button3.TabIndex = 210;
      this.button3.Text = "Phân tích";
      this.button3.UseVisualStyleBackColor = true;
      this.button3.Click += new System.EventHandler(this.button3_Click);
      this.mau_in.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
      this.mau_in.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.mau_in.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      valueListItem5.DataValue = (object) "0";
      valueListItem5.DisplayText = "Ánh sáng";
      valueListItem6.DataValue = (object) "1";
      valueListItem6.DisplayText = "TDT";
      valueListItem7.DataValue = (object) "2";
      valueListItem8.DataValue = (object) "3";
      this.mau_in.Items.AddRange(new ValueListItem[4]
      {
        valueListItem5,
        valueListItem6,
        valueListItem7,
        valueListItem8
      });
      this.mau_in.kieu = (string) null;
      this.mau_in.Location = new Point(164, 24);
      this.mau_in.Name = "mau_in";
      this.mau_in.Size = new Size(96, 25);
      this.mau_in.TabIndex = 211;
      this.mau_in.ten = "";
      this.mau_in.Visible = false;
      this.mau_in.ValueChanged += new System.EventHandler(this.mau_in_ValueChanged);
      this.button4.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.button4.Location = new Point(738, 50);
      this.button4.Name = "button4";
      this.button4.Size = new Size(67, 21);
      this.button4.TabIndex = 212;
      this.button4.Text = "BSTT";
      this.button4.UseVisualStyleBackColor = true;
      this.button4.Click += new System.EventHandler(this.button4_Click);
      this.lbl_den.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.lbl_den.Location = new Point(394, 19);
      this.lbl_den.Name = "lbl_den";
      this.lbl_den.Size = new Size(40, 21);
      this.lbl_den.TabIndex = 214;
      this.lbl_den.Text = "Đến";
      this.lbl_den.Visible = false;
      this.btn_bstt.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.btn_bstt.Location = new Point(808, 51);
      this.btn_bstt.Name = "btn_bstt";
      this.btn_bstt.Size = new Size(95, 21);
      this.btn_bstt.TabIndex = 215;
      this.btn_bstt.Text = "Lưu BSTT";
      this.btn_bstt.UseVisualStyleBackColor = true;
      this.btn_bstt.Click += new System.EventHandler(this.btn_bstt_Click);
      appearance22.FontData.UnderlineAsString = "True";
      this.chk_ngay.Appearance = appearance22;
      this.chk_ngay.Location = new Point(6, 26);
      this.chk_ngay.Name = "chk_ngay";
      this.chk_ngay.Size = new Size(109, 19);
      this.chk_ngay.TabIndex = 216;
      this.chk_ngay.Text = "Lưu cùng ngày";
      this.chk_ngay.Visible = false;
      this.gr_lke.DataSource = (object) this.ultraDataSource1;
      appearance23.BackColor = SystemColors.Window;
      appearance23.BorderColor = SystemColors.InactiveCaption;
      this.gr_lke.DisplayLayout.Appearance = appearance23;
      ultraGridColumn1.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn1.Width = 28;
      ultraGridColumn2.AutoCompleteMode = AutoCompleteMode.Append;
      appearance24.TextHAlignAsString = "Center";
      ultraGridColumn2.CellAppearance = appearance24;
      appearance25.TextHAlignAsString = "Center";
      ultraGridColumn2.Header.Appearance = appearance25;
      ultraGridColumn2.Header.Caption = "Bill";
      ultraGridColumn2.Header.VisiblePosition = 1;
      ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn2.Width = 72;
      appearance26.TextHAlignAsString = "Center";
      ultraGridColumn3.Header.Appearance = appearance26;
      ultraGridColumn3.Header.Caption = "Bill Đtác";
      ultraGridColumn3.Header.VisiblePosition = 2;
      ultraGridColumn3.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn3.Width = 70;
      ultraGridColumn4.AutoCompleteMode = AutoCompleteMode.Append;
      appearance27.TextHAlignAsString = "Center";
      ultraGridColumn4.Header.Appearance = appearance27;
      ultraGridColumn4.Header.Caption = "Bp";
      ultraGridColumn4.Header.VisiblePosition = 3;
      ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn4.Width = 32;
      ultraGridColumn5.AutoCompleteMode = AutoCompleteMode.Suggest;
      ultraGridColumn5.AutoSuggestFilterMode = AutoSuggestFilterMode.StartsWith;
      appearance28.TextHAlignAsString = "Center";
      ultraGridColumn5.CellAppearance = appearance28;
      ultraGridColumn5.CharacterCasing = CharacterCasing.Upper;
      ultraGridColumn5.EditorComponent = (System.ComponentModel.Component) this.dr_kh;
      appearance29.TextHAlignAsString = "Center";
      ultraGridColumn5.Header.Appearance = appearance29;
      ultraGridColumn5.Header.Caption = "Mã kh";
      ultraGridColumn5.Header.VisiblePosition = 4;
      ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn5.Width = 50;
      appearance30.TextHAlignAsString = "Center";
      ultraGridColumn6.Header.Appearance = appearance30;
      ultraGridColumn6.Header.Caption = "Phòng";
      ultraGridColumn6.Header.VisiblePosition = 5;
      ultraGridColumn6.IgnoreMultiCellOperation = Infragistics.Win.DefaultableBoolean.True;
      ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn6.Width = 48;
      ultraGridColumn7.Header.Caption = "Đ.thoại";
      ultraGridColumn7.Header.VisiblePosition = 6;
      ultraGridColumn7.Width = 55;
      ultraGridColumn8.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      ultraGridColumn8.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
      ultraGridColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
      ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      appearance31.TextHAlignAsString = "Center";
      ultraGridColumn8.CellAppearance = appearance31;
      ultraGridColumn8.EditorComponent = (System.ComponentModel.Component) this.dr_ten_nhan;
      appearance32.TextHAlignAsString = "Center";
      ultraGridColumn8.Header.Appearance = appearance32;
      ultraGridColumn8.Header.Caption = "Tên ";
      ultraGridColumn8.Header.VisiblePosition = 7;
      ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn8.Width = 50;
      ultraGridColumn9.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      ultraGridColumn9.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
      ultraGridColumn9.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
      ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      appearance33.TextHAlignAsString = "Center";
      ultraGridColumn9.CellAppearance = appearance33;
      ultraGridColumn9.EditorComponent = (System.ComponentModel.Component) this.dr_dchi_ct;
      appearance34.TextHAlignAsString = "Center";
      ultraGridColumn9.Header.Appearance = appearance34;
      ultraGridColumn9.Header.Caption = "Địa chỉ";
      ultraGridColumn9.Header.VisiblePosition = 8;
      ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn9.Width = 72;
      ultraGridColumn10.CharacterCasing = CharacterCasing.Upper;
      appearance35.TextHAlignAsString = "Center";
      ultraGridColumn10.Header.Appearance = appearance35;
      ultraGridColumn10.Header.Caption = "Đến";
      ultraGridColumn10.Header.VisiblePosition = 9;
      ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn10.Width = 50;
      ultraGridColumn11.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      ultraGridColumn11.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
      ultraGridColumn11.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
      ultraGridColumn11.EditorComponent = (System.ComponentModel.Component) this.dr_huyen;
      ultraGridColumn11.Header.Caption = "Huyện";
      ultraGridColumn11.Header.VisiblePosition = 10;
      ultraGridColumn11.Width = 60;
      ultraGridColumn12.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      ultraGridColumn12.AutoSuggestFilterMode = AutoSuggestFilterMode.Contains;
      ultraGridColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
      ultraGridColumn12.EditorComponent = (System.ComponentModel.Component) this.dr_xa;
      ultraGridColumn12.Header.Caption = "Xã";
      ultraGridColumn12.Header.VisiblePosition = 11;
      ultraGridColumn12.Width = 49;
      ultraGridColumn13.Header.Caption = "H/X";
      ultraGridColumn13.Header.VisiblePosition = 12;
      ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn13.Width = 34;
      ultraGridColumn14.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      appearance36.TextHAlignAsString = "Center";
      ultraGridColumn14.CellAppearance = appearance36;
      ultraGridColumn14.Header.Caption = "K.L";
      ultraGridColumn14.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, TextFlowDirection.Horizontal);
      ultraGridColumn14.Header.VisiblePosition = 13;
      ultraGridColumn14.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      ultraGridColumn14.MaskInput = "{LOC}nnn,nnn,nnn";
      ultraGridColumn14.PromptChar = ' ';
      ultraGridColumn14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn14.Width = 36;
      ultraGridColumn15.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      appearance37.TextHAlignAsString = "Center";
      ultraGridColumn15.CellAppearance = appearance37;
      appearance38.TextHAlignAsString = "Center";
      ultraGridColumn15.Header.Appearance = appearance38;
      ultraGridColumn15.Header.Caption = "DV";
      ultraGridColumn15.Header.VisiblePosition = 14;
      ultraGridColumn15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn15.Width = 35;
      ultraGridColumn16.Header.Caption = "COD";
      ultraGridColumn16.Header.VisiblePosition = 15;
      ultraGridColumn16.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      ultraGridColumn16.MaskInput = "{LOC}nnn,nnn,nnn";
      ultraGridColumn16.PromptChar = ' ';
      ultraGridColumn16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn16.Width = 43;
      ultraGridColumn17.Header.Caption = "K.giá";
      ultraGridColumn17.Header.VisiblePosition = 16;
      ultraGridColumn17.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      ultraGridColumn17.MaskInput = "{LOC}nn,nnn,nnn";
      ultraGridColumn17.PromptChar = ' ';
      ultraGridColumn17.Width = 45;
      ultraGridColumn18.AutoCompleteMode = AutoCompleteMode.Append;
      appearance39.TextHAlignAsString = "Right";
      ultraGridColumn18.CellAppearance = appearance39;
      appearance40.BackColor = Color.White;
      ultraGridColumn18.FilterCellAppearance = appearance40;
      ultraGridColumn18.Format = "###,###,###";
      appearance41.TextHAlignAsString = "Center";
      ultraGridColumn18.Header.Appearance = appearance41;
      ultraGridColumn18.Header.Caption = "Cước sp";
      ultraGridColumn18.Header.VisiblePosition = 17;
      ultraGridColumn18.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
      ultraGridColumn18.Width = 56;
      ultraGridColumn19.AutoCompleteMode = AutoCompleteMode.Append;
      appearance42.TextHAlignAsString = "Right";
      ultraGridColumn19.CellAppearance = appearance42;
      appearance43.TextHAlignAsString = "Right";
      ultraGridColumn19.CellButtonAppearance = appearance43;
      ultraGridColumn19.Format = "###,###,###";
      appearance44.TextHAlignAsString = "Center";
      ultraGridColumn19.Header.Appearance = appearance44;
      ultraGridColumn19.Header.Caption = "Cước dv";
      ultraGridColumn19.Header.VisiblePosition = 18;
      ultraGridColumn19.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn19.Width = 61;
      ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      appearance45.TextHAlignAsString = "Right";
      ultraGridColumn20.CellAppearance = appearance45;
      appearance46.TextHAlignAsString = "Right";
      ultraGridColumn20.CellButtonAppearance = appearance46;
      ultraGridColumn20.Format = "###,###,###";
      appearance47.TextHAlignAsString = "Center";
      ultraGridColumn20.Header.Appearance = appearance47;
      ultraGridColumn20.Header.Caption = "PPNL";
      ultraGridColumn20.Header.VisiblePosition = 19;
      ultraGridColumn20.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn20.Width = 44;
      ultraGridColumn21.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      appearance48.TextHAlignAsString = "Right";
      ultraGridColumn21.CellAppearance = appearance48;
      appearance49.TextHAlignAsString = "Right";
      ultraGridColumn21.CellButtonAppearance = appearance49;
      ultraGridColumn21.Format = "###,###,###";
      appearance50.TextHAlignAsString = "Center";
      ultraGridColumn21.Header.Appearance = appearance50;
      ultraGridColumn21.Header.Caption = "Tổng ";
      ultraGridColumn21.Header.VisiblePosition = 20;
      ultraGridColumn21.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn21.Width = 44;
      appearance51.TextHAlignAsString = "Right";
      ultraGridColumn22.CellAppearance = appearance51;
      ultraGridColumn22.Format = "###,###,###";
      appearance52.TextHAlignAsString = "Center";
      ultraGridColumn22.Header.Appearance = appearance52;
      ultraGridColumn22.Header.Caption = "VAT";
      ultraGridColumn22.Header.VisiblePosition = 21;
      ultraGridColumn22.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn22.Width = 40;
      ultraGridColumn23.Header.Caption = "D.Thu";
      ultraGridColumn23.Header.VisiblePosition = 22;
      ultraGridColumn23.Width = 50;
      appearance53.TextHAlignAsString = "Center";
      ultraGridColumn24.Header.Appearance = appearance53;
      ultraGridColumn24.Header.Caption = "Ghi chú";
      ultraGridColumn24.Header.VisiblePosition = 23;
      ultraGridColumn24.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn24.Width = 60;
      appearance54.TextHAlignAsString = "Center";
      ultraGridColumn25.CellAppearance = appearance54;
      ultraGridColumn25.Header.Caption = "TT";
      ultraGridColumn25.Header.VisiblePosition = 24;
      ultraGridColumn25.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn25.Width = 30;
      ultraGridColumn26.Header.Caption = "Klqd";
      ultraGridColumn26.Header.VisiblePosition = 25;
      ultraGridColumn26.Hidden = true;
      ultraGridColumn26.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      ultraGridColumn26.MaskInput = "{LOC}nnn,nnn,nnn";
      ultraGridColumn26.PromptChar = ' ';
      ultraGridColumn26.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn26.Width = 40;
      appearance55.FontData.SizeInPoints = 7f;
      ultraGridColumn27.CellAppearance = appearance55;
      ultraGridColumn27.CharacterCasing = CharacterCasing.Upper;
      ultraGridColumn27.EditorComponent = (System.ComponentModel.Component) this.dr_nvgn;
      ultraGridColumn27.Header.Caption = "NVGN";
      ultraGridColumn27.Header.VisiblePosition = 26;
      ultraGridColumn27.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn27.Width = 50;
      appearance56.FontData.SizeInPoints = 7f;
      ultraGridColumn28.CellAppearance = appearance56;
      ultraGridColumn28.CharacterCasing = CharacterCasing.Upper;
      ultraGridColumn28.Header.Caption = "NVP";
      ultraGridColumn28.Header.VisiblePosition = 27;
      ultraGridColumn28.Hidden = true;
      ultraGridColumn28.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn28.Width = 42;
      ultraGridColumn29.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn29.Header.VisiblePosition = 33;
      ultraGridColumn29.Hidden = true;
      ultraGridColumn29.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn30.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn30.Header.VisiblePosition = 28;
      ultraGridColumn30.Hidden = true;
      ultraGridColumn30.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn31.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn31.Header.VisiblePosition = 29;
      ultraGridColumn31.Hidden = true;
      ultraGridColumn31.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn32.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn32.Header.Caption = "Từ";
      ultraGridColumn32.Header.VisiblePosition = 30;
      ultraGridColumn32.Hidden = true;
      ultraGridColumn32.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn32.Width = 30;
      ultraGridColumn33.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn33.Header.VisiblePosition = 31;
      ultraGridColumn33.Hidden = true;
      ultraGridColumn33.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn34.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn34.Header.VisiblePosition = 32;
      ultraGridColumn34.Hidden = true;
      ultraGridColumn34.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn35.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn35.Header.VisiblePosition = 34;
      ultraGridColumn35.Hidden = true;
      ultraGridColumn35.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn36.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn36.Header.VisiblePosition = 35;
      ultraGridColumn36.Hidden = true;
      ultraGridColumn36.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn37.AutoCompleteMode = AutoCompleteMode.Append;
      ultraGridColumn37.Header.VisiblePosition = 36;
      ultraGridColumn37.Hidden = true;
      ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn38.Header.Caption = "C.phát";
      ultraGridColumn38.Header.VisiblePosition = 37;
      ultraGridColumn38.Hidden = true;
      ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn38.Width = 50;
      ultraGridColumn39.Header.VisiblePosition = 39;
      ultraGridColumn39.Hidden = true;
      ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn40.Header.VisiblePosition = 38;
      ultraGridColumn40.Hidden = true;
      ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn41.Header.VisiblePosition = 40;
      ultraGridColumn41.Hidden = true;
      ultraGridColumn41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn42.Header.VisiblePosition = 41;
      ultraGridColumn42.Hidden = true;
      ultraGridColumn42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn43.Header.VisiblePosition = 42;
      ultraGridColumn43.Hidden = true;
      ultraGridColumn43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn44.Header.VisiblePosition = 43;
      ultraGridColumn44.Hidden = true;
      ultraGridColumn44.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn45.Header.VisiblePosition = 44;
      ultraGridColumn45.Hidden = true;
      ultraGridColumn45.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn46.Header.VisiblePosition = 45;
      ultraGridColumn46.Hidden = true;
      ultraGridColumn46.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn47.Header.VisiblePosition = 46;
      ultraGridColumn47.Hidden = true;
      ultraGridColumn47.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn48.Header.VisiblePosition = 47;
      ultraGridColumn48.Hidden = true;
      ultraGridColumn48.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn49.Header.VisiblePosition = 48;
      ultraGridColumn49.Hidden = true;
      ultraGridColumn49.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn50.Header.VisiblePosition = 49;
      ultraGridColumn50.Hidden = true;
      ultraGridColumn50.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn51.Header.VisiblePosition = 50;
      ultraGridColumn51.Hidden = true;
      ultraGridColumn51.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
      ultraGridColumn52.Header.VisiblePosition = 51;
      ultraGridColumn52.Hidden = true;
      ultraGridBand1.Columns.AddRange(new object[52]
      {
        (object) ultraGridColumn1,
        (object) ultraGridColumn2,
        (object) ultraGridColumn3,
        (object) ultraGridColumn4,
        (object) ultraGridColumn5,
        (object) ultraGridColumn6,
        (object) ultraGridColumn7,
        (object) ultraGridColumn8,
        (object) ultraGridColumn9,
        (object) ultraGridColumn10,
        (object) ultraGridColumn11,
        (object) ultraGridColumn12,
        (object) ultraGridColumn13,
        (object) ultraGridColumn14,
        (object) ultraGridColumn15,
        (object) ultraGridColumn16,
        (object) ultraGridColumn17,
        (object) ultraGridColumn18,
        (object) ultraGridColumn19,
        (object) ultraGridColumn20,
        (object) ultraGridColumn21,
        (object) ultraGridColumn22,
        (object) ultraGridColumn23,
        (object) ultraGridColumn24,
        (object) ultraGridColumn25,
        (object) ultraGridColumn26,
        (object) ultraGridColumn27,
        (object) ultraGridColumn28,
        (object) ultraGridColumn29,
        (object) ultraGridColumn30,
        (object) ultraGridColumn31,
        (object) ultraGridColumn32,
        (object) ultraGridColumn33,
        (object) ultraGridColumn34,
        (object) ultraGridColumn35,
        (object) ultraGridColumn36,
        (object) ultraGridColumn37,
        (object) ultraGridColumn38,
        (object) ultraGridColumn39,
        (object) ultraGridColumn40,
        (object) ultraGridColumn41,
        (object) ultraGridColumn42,
        (object) ultraGridColumn43,
        (object) ultraGridColumn44,
        (object) ultraGridColumn45,
        (object) ultraGridColumn46,
        (object) ultraGridColumn47,
        (object) ultraGridColumn48,
        (object) ultraGridColumn49,
        (object) ultraGridColumn50,
        (object) ultraGridColumn51,
        (object) ultraGridColumn52
      });
      this.gr_lke.DisplayLayout.BandsSerializer.Add((object) ultraGridBand1);
      this.gr_lke.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
      this.gr_lke.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
      appearance57.BackColor = SystemColors.ActiveBorder;
      appearance57.BackColor2 = SystemColors.ControlDark;
      appearance57.BackGradientStyle = GradientStyle.Vertical;
      appearance57.BorderColor = SystemColors.Window;
      this.gr_lke.DisplayLayout.GroupByBox.Appearance = appearance57;
      appearance58.ForeColor = SystemColors.GrayText;
      this.gr_lke.DisplayLayout.GroupByBox.BandLabelAppearance = appearance58;
      this.gr_lke.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
      appearance59.BackColor = SystemColors.ControlLightLight;
      appearance59.BackColor2 = SystemColors.Control;
      appearance59.BackGradientStyle = GradientStyle.Horizontal;
      appearance59.ForeColor = SystemColors.GrayText;
      this.gr_lke.DisplayLayout.GroupByBox.PromptAppearance = appearance59;
      this.gr_lke.DisplayLayout.MaxColScrollRegions = 1;
      this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
      appearance60.BackColor = SystemColors.Window;
      appearance60.ForeColor = SystemColors.ControlText;
      this.gr_lke.DisplayLayout.Override.ActiveCellAppearance = appearance60;
      appearance61.BackColor = SystemColors.Highlight;
      appearance61.ForeColor = SystemColors.HighlightText;
      this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance61;
      this.gr_lke.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
      this.gr_lke.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
      this.gr_lke.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
      appearance62.BackColor = SystemColors.Window;
      this.gr_lke.DisplayLayout.Override.CardAreaAppearance = appearance62;
      appearance63.BorderColor = Color.Silver;
      appearance63.TextTrimming = TextTrimming.EllipsisCharacter;
      this.gr_lke.DisplayLayout.Override.CellAppearance = appearance63;
      this.gr_lke.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
      this.gr_lke.DisplayLayout.Override.CellPadding = 0;
      appearance64.BackColor = SystemColors.Control;
      appearance64.BackColor2 = SystemColors.ControlDark;
      appearance64.BackGradientAlignment = GradientAlignment.Element;
      appearance64.BackGradientStyle = GradientStyle.Horizontal;
      appearance64.BorderColor = SystemColors.Window;
      this.gr_lke.DisplayLayout.Override.GroupByRowAppearance = appearance64;
      appearance65.TextHAlignAsString = "Left";
      this.gr_lke.DisplayLayout.Override.HeaderAppearance = appearance65;
      this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.gr_lke.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
      appearance66.BackColor = SystemColors.Window;
      appearance66.BorderColor = Color.Silver;
      this.gr_lke.DisplayLayout.Override.RowAppearance = appearance66;
      this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
      this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
      this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      appearance67.BackColor = SystemColors.ControlLight;
      this.gr_lke.DisplayLayout.Override.TemplateAddRowAppearance = appearance67;
      this.gr_lke.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.gr_lke.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
      this.gr_lke.Enabled = false;
      this.gr_lke.Font = new Font("Times New Roman", 13f, FontStyle.Regular, GraphicsUnit.Pixel, (byte) 0);
      this.gr_lke.Location = new Point(2, 106);
      this.gr_lke.Name = "gr_lke";
      this.gr_lke.Size = new Size(1231, 361);
      this.gr_lke.TabIndex = 9;
      this.gr_lke.Text = "l";
      this.gr_lke.AfterCellActivate += new System.EventHandler(this.gr_lke_AfterCellActivate);
      this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
      this.gr_lke.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.gr_lke_BeforeCellActivate);
      this.gr_lke.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gr_lke_BeforeCellDeactivate);
      this.gr_lke.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.gr_lke_BeforeRowsDeleted);
      this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell);
      this.gr_lke.MouseEnterElement += new UIElementEventHandler(this.gr_lke_MouseEnterElement);
      this.gr_lke.Click += new System.EventHandler(this.gr_lke_Click);
      this.gr_lke.KeyDown += new KeyEventHandler(this.gr_lke_KeyDown);
      this.gr_lke.Leave += new System.EventHandler(this.gr_lke_Leave);
      this.progressBar1.Location = new Point(376, 256);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new Size(263, 23);
      this.progressBar1.TabIndex = 217;
      this.progressBar1.Visible = false;
      appearance68.BackColor = SystemColors.Window;
      appearance68.BorderColor = SystemColors.InactiveCaption;
      this.dr_cbo.DisplayLayout.Appearance = appearance68;
      this.dr_cbo.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
      this.dr_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance69.BackColor = SystemColors.ActiveBorder;
      appearance69.BackColor2 = SystemColors.ControlDark;
      appearance69.BackGradientStyle = GradientStyle.Vertical;
      appearance69.BorderColor = SystemColors.Window;
      this.dr_cbo.DisplayLayout.GroupByBox.Appearance = appearance69;
      appearance70.ForeColor = SystemColors.GrayText;
      this.dr_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance70;
    }
  }
}
