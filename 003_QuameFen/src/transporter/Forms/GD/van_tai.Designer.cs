using Cthuvien;

namespace transporter.Forms.GD
{
    public partial class van_tai : fnhap
    {
        private void InitializeComponentPart2()
        {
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
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("trang_thai", -1, "dr_tt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bao_phat");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tinh");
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

            this.giamgia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.giamgia.PromptChar = ' ';
            this.giamgia.Size = new System.Drawing.Size(110, 25);
            this.giamgia.so_nguyen = 13;
            this.giamgia.TabIndex = 4;
            this.giamgia.ValueChanged += new System.EventHandler(this.giamgia_ValueChanged);
            this.giamgia.Leave += new System.EventHandler(this.giamgia_Leave);
            // 
            // pthuc
            // 
            this.pthuc.FormattingEnabled = true;
            this.pthuc.kieu = null;
            this.pthuc.Location = new System.Drawing.Point(67, 22);
            this.pthuc.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pthuc.Name = "pthuc";
            this.pthuc.Size = new System.Drawing.Size(97, 22);
            this.pthuc.TabIndex = 0;
            this.pthuc.ten = "";
            this.pthuc.SelectedIndexChanged += new System.EventHandler(this.pthuc_SelectedIndexChanged);
            this.pthuc.Leave += new System.EventHandler(this.pthuc_Leave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(356, 60);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(61, 14);
            this.label27.TabIndex = 408;
            this.label27.Text = "Thanh toán";
            // 
            // sokien
            // 
            appearance7.TextHAlignAsString = "Right";
            this.sokien.Appearance = appearance7;
            this.sokien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sokien.gchu = "";
            this.sokien.Location = new System.Drawing.Point(1038, 390);
            this.sokien.MaskInput = "{LOC}nnn";
            this.sokien.Name = "sokien";
            this.sokien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.sokien.PromptChar = ' ';
            this.sokien.Size = new System.Drawing.Size(29, 25);
            this.sokien.so_nguyen = 3;
            this.sokien.TabIndex = 12;
            this.sokien.Visible = false;
            this.sokien.ValueChanged += new System.EventHandler(this.sokien_ValueChanged);
            this.sokien.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sokien_KeyDown);
            this.sokien.Leave += new System.EventHandler(this.sokien_Leave);
            // 
            // kluong_qd
            // 
            appearance8.TextHAlignAsString = "Right";
            this.kluong_qd.Appearance = appearance8;
            this.kluong_qd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kluong_qd.gchu = "";
            this.kluong_qd.Location = new System.Drawing.Point(12, 0);
            this.kluong_qd.MaskInput = "{LOC}n,nnn.n";
            this.kluong_qd.Name = "kluong_qd";
            this.kluong_qd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.kluong_qd.PromptChar = ' ';
            this.kluong_qd.Size = new System.Drawing.Size(63, 25);
            this.kluong_qd.so_nguyen = 4;
            this.kluong_qd.so_tp = 1;
            this.kluong_qd.TabIndex = 1;
            this.kluong_qd.Visible = false;
            this.kluong_qd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kluong_qd_KeyDown);
            this.kluong_qd.Leave += new System.EventHandler(this.kluong_qd_Leave);
            // 
            // rong
            // 
            appearance9.TextHAlignAsString = "Right";
            this.rong.Appearance = appearance9;
            this.rong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rong.gchu = "";
            this.rong.Location = new System.Drawing.Point(872, 447);
            this.rong.MaskInput = "{LOC}nnn";
            this.rong.Name = "rong";
            this.rong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.rong.PromptChar = ' ';
            this.rong.Size = new System.Drawing.Size(40, 25);
            this.rong.so_nguyen = 3;
            this.rong.TabIndex = 29;
            this.rong.Visible = false;
            this.rong.ValueChanged += new System.EventHandler(this.rong_ValueChanged);
            this.rong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rong_KeyDown);
            // 
            // cao
            // 
            appearance10.TextHAlignAsString = "Right";
            this.cao.Appearance = appearance10;
            this.cao.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cao.gchu = "";
            this.cao.Location = new System.Drawing.Point(945, 448);
            this.cao.MaskInput = "{LOC}nnn";
            this.cao.Name = "cao";
            this.cao.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.cao.PromptChar = ' ';
            this.cao.Size = new System.Drawing.Size(40, 25);
            this.cao.so_nguyen = 3;
            this.cao.TabIndex = 30;
            this.cao.Visible = false;
            this.cao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cao_KeyDown);
            // 
            // dai
            // 
            appearance11.TextHAlignAsString = "Right";
            this.dai.Appearance = appearance11;
            this.dai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dai.gchu = "";
            this.dai.Location = new System.Drawing.Point(802, 447);
            this.dai.MaskInput = "{LOC}nnn";
            this.dai.Name = "dai";
            this.dai.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.dai.PromptChar = ' ';
            this.dai.Size = new System.Drawing.Size(40, 25);
            this.dai.so_nguyen = 3;
            this.dai.TabIndex = 35;
            this.dai.Visible = false;
            this.dai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dai_KeyDown);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(742, 453);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(46, 14);
            this.label26.TabIndex = 403;
            this.label26.Text = "K.thước";
            this.label26.Visible = false;
            // 
            // nd
            // 
            this.nd.Location = new System.Drawing.Point(71, 201);
            this.nd.Name = "nd";
            this.nd.Size = new System.Drawing.Size(478, 20);
            this.nd.TabIndex = 19;
            this.nd.Leave += new System.EventHandler(this.nd_Leave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(11, 204);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 14);
            this.label25.TabIndex = 402;
            this.label25.Text = "Ghi chú";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 422);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 14);
            this.label24.TabIndex = 399;
            this.label24.Text = "KL QĐ";
            this.label24.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(928, 453);
            this.label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(14, 14);
            this.label23.TabIndex = 397;
            this.label23.Text = "C";
            this.label23.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(853, 453);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 14);
            this.label22.TabIndex = 395;
            this.label22.Text = "R";
            this.label22.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(788, 453);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(14, 14);
            this.label21.TabIndex = 393;
            this.label21.Text = "D";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 45);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 14);
            this.label20.TabIndex = 392;
            this.label20.Text = "Số Bill";
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(12, 447);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 391;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // btnbosung
            // 
            this.btnbosung.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btnbosung.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnbosung.Location = new System.Drawing.Point(675, 3);
            this.btnbosung.Name = "btnbosung";
            this.btnbosung.Size = new System.Drawing.Size(135, 25);
            this.btnbosung.TabIndex = 7;
            this.btnbosung.Text = "Nhập excel";
            this.btnbosung.Click += new System.EventHandler(this.btnbosung_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(163, 60);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 14);
            this.label19.TabIndex = 390;
            this.label19.Text = "Giảm giá";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(169, 76);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 14);
            this.label18.TabIndex = 387;
            this.label18.Text = "Loại hàng";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(377, 45);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 14);
            this.label4.TabIndex = 385;
            this.label4.Text = "Mã KH";
            // 
            // trong_tai
            // 
            this.trong_tai.FormattingEnabled = true;
            this.trong_tai.kieu = null;
            this.trong_tai.Location = new System.Drawing.Point(837, 125);
            this.trong_tai.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.trong_tai.Name = "trong_tai";
            this.trong_tai.Size = new System.Drawing.Size(144, 22);
            this.trong_tai.TabIndex = 32;
            this.trong_tai.ten = "";
            this.trong_tai.Visible = false;
            this.trong_tai.SelectedIndexChanged += new System.EventHandler(this.dr_dichvu_SelectedIndexChanged);
            this.trong_tai.Leave += new System.EventHandler(this.dr_dichvu_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(377, 74);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(49, 14);
            this.label17.TabIndex = 382;
            this.label17.Text = "Trọng tải";
            // 
            // dc_nhan
            // 
            this.dc_nhan.Location = new System.Drawing.Point(740, 16);
            this.dc_nhan.Name = "dc_nhan";
            this.dc_nhan.Size = new System.Drawing.Size(113, 20);
            this.dc_nhan.TabIndex = 24;
            this.dc_nhan.Visible = false;
            this.dc_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dc_nhan_KeyDown);
            // 
            // kh_nhan
            // 
            this.kh_nhan.Location = new System.Drawing.Point(281, 476);
            this.kh_nhan.Name = "kh_nhan";
            this.kh_nhan.Size = new System.Drawing.Size(157, 20);
            this.kh_nhan.TabIndex = 24;
            this.kh_nhan.Visible = false;
            // 
            // btn_in
            // 
            this.btn_in.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in.Location = new System.Drawing.Point(503, 3);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(75, 25);
            this.btn_in.TabIndex = 4;
            this.btn_in.Text = "in";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            // 
            // ngay_adung
            // 
            appearance12.TextHAlignAsString = "Center";
            this.ngay_adung.Appearance = appearance12;
            this.ngay_adung.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_adung.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.ShortDate;
            this.ngay_adung.f_sht_tkhao = "";
            this.ngay_adung.f_tkhao = "";
            this.ngay_adung.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_adung.kieu_date = false;
            this.ngay_adung.ktra = false;
            this.ngay_adung.Location = new System.Drawing.Point(1235, 1);
            this.ngay_adung.Name = "ngay_adung";
            this.ngay_adung.PromptChar = ' ';
            this.ngay_adung.Size = new System.Drawing.Size(63, 20);
            this.ngay_adung.TabIndex = 21;
            this.ngay_adung.ten = "";
            this.ngay_adung.Text = "20/06/2018";
            this.ngay_adung.MaskChanged += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskChangedEventHandler(this.ngay_adung_MaskChanged);
            this.ngay_adung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_adung_KeyDown_1);
            this.ngay_adung.Leave += new System.EventHandler(this.ngay_adung_Leave);
            // 
            // btn_huy
            // 
            this.btn_huy.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btn_huy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_huy.Location = new System.Drawing.Point(588, 3);
            this.btn_huy.Name = "btn_huy";
            this.btn_huy.Size = new System.Drawing.Size(75, 25);
            this.btn_huy.TabIndex = 6;
            this.btn_huy.Text = "Xóa";
            this.btn_huy.Click += new System.EventHandler(this.btn_huy_Click);
            // 
            // btn_moi
            // 
            this.btn_moi.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btn_moi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_moi.Location = new System.Drawing.Point(341, 3);
            this.btn_moi.Name = "btn_moi";
            this.btn_moi.Size = new System.Drawing.Size(75, 25);
            this.btn_moi.TabIndex = 1;
            this.btn_moi.Text = "Mới";
            this.btn_moi.Click += new System.EventHandler(this.btn_moi_Click);
            // 
            // btn_luu
            // 
            this.btn_luu.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.btn_luu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_luu.Location = new System.Drawing.Point(260, 3);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(75, 25);
            this.btn_luu.TabIndex = 0;
            this.btn_luu.Text = "Nhập";
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(355, 26);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 14);
            this.label11.TabIndex = 37;
            this.label11.Text = "Cước chính";
            this.label11.Click += new System.EventHandler(this.cu);
            // 
            // k
            // 
            this.k.AutoSize = true;
            this.k.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.k.Location = new System.Drawing.Point(4, 4);
            this.k.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.k.Name = "k";
            this.k.Size = new System.Drawing.Size(132, 15);
            this.k.TabIndex = 2;
            this.k.Text = "Thanh toán khách hàng";
            // 
            // dt_nhan
            // 
            appearance13.ForeColor = System.Drawing.Color.MediumBlue;
            appearance13.TextHAlignAsString = "Center";
            this.dt_nhan.Appearance = appearance13;
            this.dt_nhan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dt_nhan.f_sht_tkhao = "";
            this.dt_nhan.f_tkhao = "";
            this.dt_nhan.gchu = "";
            this.dt_nhan.kt_loc = "/:";
            this.dt_nhan.ktra = "";
            this.dt_nhan.lke = "";
            this.dt_nhan.Location = new System.Drawing.Point(482, 449);
            this.dt_nhan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dt_nhan.Name = "dt_nhan";
            this.dt_nhan.Size = new System.Drawing.Size(144, 21);
            this.dt_nhan.TabIndex = 33;
            this.dt_nhan.ten = "";
            this.dt_nhan.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(408, 447);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 14);
            this.label9.TabIndex = 33;
            this.label9.Text = "Đ/thoại";
            this.label9.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(223, 479);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 14);
            this.label8.TabIndex = 31;
            this.label8.Text = "địa chỉ";
            this.label8.Visible = false;
            // 
            // dthoai_gui
            // 
            appearance14.ForeColor = System.Drawing.Color.MediumBlue;
            appearance14.TextHAlignAsString = "Center";
            this.dthoai_gui.Appearance = appearance14;
            this.dthoai_gui.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dthoai_gui.f_sht_tkhao = "";
            this.dthoai_gui.f_tkhao = "";
            this.dthoai_gui.gchu = "";
            this.dthoai_gui.kt_loc = "/:";
            this.dthoai_gui.ktra = "";
            this.dthoai_gui.lke = "";
            this.dthoai_gui.Location = new System.Drawing.Point(216, 446);
            this.dthoai_gui.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dthoai_gui.Name = "dthoai_gui";
            this.dthoai_gui.Size = new System.Drawing.Size(144, 21);
            this.dthoai_gui.TabIndex = 31;
            this.dthoai_gui.ten = "";
            this.dthoai_gui.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 76);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 14);
            this.label6.TabIndex = 32;
            this.label6.Text = "Nơi đóng";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(168, 450);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 14);
            this.label7.TabIndex = 32;
            this.label7.Text = "Đ/thoại";
            this.label7.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(506, 486);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.TabIndex = 33;
            this.label5.Text = "Giao hàng";
            this.label5.Visible = false;
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(977, 397);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 35;
            this.label3.Text = "Số kiện";
            this.label3.Visible = false;
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // dr_hang
            // 
            this.dr_hang.FormattingEnabled = true;
            this.dr_hang.kieu = null;
            this.dr_hang.Location = new System.Drawing.Point(233, 75);
            this.dr_hang.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_hang.Name = "dr_hang";
            this.dr_hang.Size = new System.Drawing.Size(128, 22);
            this.dr_hang.TabIndex = 6;
            this.dr_hang.ten = "";
            this.dr_hang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_hang_KeyDown);
            this.dr_hang.Leave += new System.EventHandler(this.dr_hang_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(554, 78);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(47, 14);
            this.label33.TabIndex = 423;
            this.label33.Text = "Bổ sung";
            this.label33.Visible = false;
            // 
            // gio
            // 
            this.gio.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.gio.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gio.DisplayLayout.Appearance = appearance15;
            this.gio.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gio.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gio.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.gio.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gio.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.gio.DisplayLayout.MaxColScrollRegions = 1;
            this.gio.DisplayLayout.MaxRowScrollRegions = 1;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gio.DisplayLayout.Override.ActiveCellAppearance = appearance19;
            appearance20.BackColor = System.Drawing.SystemColors.Highlight;
            appearance20.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gio.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gio.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gio.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.CardAreaAppearance = appearance21;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.Character;
            this.gio.DisplayLayout.Override.CellAppearance = appearance22;
            this.gio.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gio.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.gio.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            appearance24.TextHAlignAsString = "Left";
            this.gio.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.gio.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gio.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.Color.Silver;
            this.gio.DisplayLayout.Override.RowAppearance = appearance25;
            this.gio.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gio.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.gio.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gio.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gio.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gio.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(606, 72);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(146, 22);
            this.gio.TabIndex = 8;
            this.gio.ten = "";
            this.gio.Visible = false;
            this.gio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gio_KeyDown_1);
            this.gio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gio_KeyPress);
            this.gio.Leave += new System.EventHandler(this.gio_Leave);
            // 
            // so_luong
            // 
            appearance27.TextHAlignAsString = "Right";
            this.so_luong.Appearance = appearance27;
            this.so_luong.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.so_luong.gchu = "";
            this.so_luong.Location = new System.Drawing.Point(361, 422);
            this.so_luong.MaskInput = "{LOC}nnn";
            this.so_luong.Name = "so_luong";
            this.so_luong.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.so_luong.PromptChar = ' ';
            this.so_luong.Size = new System.Drawing.Size(36, 25);
            this.so_luong.so_nguyen = 3;
            this.so_luong.TabIndex = 23;
            this.so_luong.Visible = false;
            // 
            // label13
            // 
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
            this.kh_gui.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.kh_gui.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.kh_gui.DisplayLayout.Appearance = appearance28;
            this.kh_gui.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.kh_gui.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance29.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance29.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance29.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.GroupByBox.Appearance = appearance29;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.BandLabelAppearance = appearance30;
            this.kh_gui.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance31.BackColor2 = System.Drawing.SystemColors.Control;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kh_gui.DisplayLayout.GroupByBox.PromptAppearance = appearance31;
            this.kh_gui.DisplayLayout.MaxColScrollRegions = 1;
            this.kh_gui.DisplayLayout.MaxRowScrollRegions = 1;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kh_gui.DisplayLayout.Override.ActiveCellAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Highlight;
            appearance33.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.kh_gui.DisplayLayout.Override.ActiveRowAppearance = appearance33;
            this.kh_gui.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.kh_gui.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.CardAreaAppearance = appearance34;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.Character;
            this.kh_gui.DisplayLayout.Override.CellAppearance = appearance35;
            this.kh_gui.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.kh_gui.DisplayLayout.Override.CellPadding = 0;
            appearance36.BackColor = System.Drawing.SystemColors.Control;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            this.kh_gui.DisplayLayout.Override.GroupByRowAppearance = appearance36;
            appearance37.TextHAlignAsString = "Left";
            this.kh_gui.DisplayLayout.Override.HeaderAppearance = appearance37;
            this.kh_gui.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.kh_gui.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.Color.Silver;
            this.kh_gui.DisplayLayout.Override.RowAppearance = appearance38;
            this.kh_gui.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLight;
            this.kh_gui.DisplayLayout.Override.TemplateAddRowAppearance = appearance39;
            this.kh_gui.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.kh_gui.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.kh_gui.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.kh_gui.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.kh_gui.kieu = null;
            this.kh_gui.Location = new System.Drawing.Point(71, 72);
            this.kh_gui.Name = "kh_gui";
            this.kh_gui.Size = new System.Drawing.Size(96, 22);
            this.kh_gui.TabIndex = 5;
            this.kh_gui.ten = "";
            this.kh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kh_gui_KeyDown);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(169, 107);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(36, 14);
            this.label35.TabIndex = 429;
            this.label35.Text = "Lái xe";
            // 
            // diem_rot
            // 
            this.diem_rot.DataSource = this.ultraDataSource2;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.diem_rot.DisplayLayout.Appearance = appearance40;
            ultraGridColumn37.Header.Caption = "STT";
            ultraGridColumn37.Header.VisiblePosition = 0;
            ultraGridColumn37.PromptChar = ' ';
            ultraGridColumn37.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn37.Width = 38;
            ultraGridColumn38.Header.Caption = "Mã";
            ultraGridColumn38.Header.VisiblePosition = 1;
            ultraGridColumn38.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn38.Width = 77;
            ultraGridColumn39.EditorComponent = this.dr_den;
            ultraGridColumn39.Header.Caption = "Khu vực";
            ultraGridColumn39.Header.VisiblePosition = 3;
            ultraGridColumn39.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn39.Width = 114;
            ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn40.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            ultraGridColumn40.EditorComponent = this.dr_rot;
            ultraGridColumn40.Header.Caption = "Điểm rớt";
            ultraGridColumn40.Header.VisiblePosition = 2;
            ultraGridColumn40.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn40.Width = 150;
            ultraGridColumn41.Header.Caption = "Kiện";
            ultraGridColumn41.Header.VisiblePosition = 4;
            ultraGridColumn41.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn41.MaskInput = "nn,nnn,nnn";
            ultraGridColumn41.PromptChar = ' ';
            ultraGridColumn41.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn41.Width = 48;
            ultraGridColumn42.Header.Caption = "C.từ";
            ultraGridColumn42.Header.VisiblePosition = 5;
            ultraGridColumn42.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn42.Width = 50;
            ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn43.Header.Caption = "Báo phát";
            ultraGridColumn43.Header.VisiblePosition = 6;
            ultraGridColumn43.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            ultraGridColumn43.Width = 72;
            ultraGridColumn44.Header.VisiblePosition = 7;
            ultraGridColumn44.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44});
            ultraGridBand3.GroupHeadersVisible = false;
            this.diem_rot.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.diem_rot.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.diem_rot.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.diem_rot.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance41.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance41.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.GroupByBox.Appearance = appearance41;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.BandLabelAppearance = appearance42;
            this.diem_rot.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.diem_rot.DisplayLayout.GroupByBox.PromptAppearance = appearance43;
            this.diem_rot.DisplayLayout.MaxColScrollRegions = 1;
            this.diem_rot.DisplayLayout.MaxRowScrollRegions = 1;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diem_rot.DisplayLayout.Override.ActiveCellAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Highlight;
            appearance45.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.diem_rot.DisplayLayout.Override.ActiveRowAppearance = appearance45;
            this.diem_rot.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.diem_rot.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.diem_rot.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.CardAreaAppearance = appearance46;
            appearance47.BorderColor = System.Drawing.Color.Silver;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.Character;
            this.diem_rot.DisplayLayout.Override.CellAppearance = appearance47;
            this.diem_rot.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.diem_rot.DisplayLayout.Override.CellPadding = 0;
            appearance48.BackColor = System.Drawing.SystemColors.Control;
            appearance48.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance48.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.BorderColor = System.Drawing.SystemColors.Window;
            this.diem_rot.DisplayLayout.Override.GroupByRowAppearance = appearance48;
            appearance49.TextHAlignAsString = "Left";
            this.diem_rot.DisplayLayout.Override.HeaderAppearance = appearance49;
            this.diem_rot.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.diem_rot.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance50.BackColor = System.Drawing.SystemColors.Window;
            appearance50.BorderColor = System.Drawing.Color.Silver;
            this.diem_rot.DisplayLayout.Override.RowAppearance = appearance50;
            this.diem_rot.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
        }
    }
}
