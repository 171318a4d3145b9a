namespace QuameFen.Forms.GD
{
    partial class cpn_pbo_cp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("l_cp");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("phi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ton");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pbo");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chon");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_nt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("C-Cán bộ; D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cpn_pbo_cp));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tien");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("l_cp");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_nt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("phi");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ton");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pbo");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chon");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.uds_no = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uds_tien = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uds_tt = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ten_tt = new Cthuvien.nd();
            this.label12 = new System.Windows.Forms.Label();
            this.ma_kh = new Cthuvien.ma();
            this.ghi_chu = new Cthuvien.nd();
            this.label8 = new System.Windows.Forms.Label();
            this.tien_chon = new System.Windows.Forms.Label();
            this.btn_in = new Cthuvien.nut();
            this.label4 = new System.Windows.Forms.Label();
            this.ma_thu_ho = new Cthuvien.ma();
            this.loai_dt = new Cthuvien.DR_nhapE();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ttien = new Cthuvien.so();
            this.ma_nt = new Cthuvien.kieu();
            this.label9 = new System.Windows.Forms.Label();
            this.pthuc = new Cthuvien.DR_nhapE();
            this.ten_kh = new System.Windows.Forms.Label();
            this.loai = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_bo = new Cthuvien.nut();
            this.chk_tho = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btnchon = new Cthuvien.nut();
            this.label7 = new System.Windows.Forms.Label();
            this.ngayht = new Cthuvien.ngay();
            this.label6 = new System.Windows.Forms.Label();
            this.dr_nhom = new Cthuvien.DR_nhap();
            this.btnxoatt = new Cthuvien.nut();
            this.btncapnhat = new Cthuvien.nut();
            this.tong_tien = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gr_tt = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gr_th = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label5 = new System.Windows.Forms.Label();
            this.btntim = new Cthuvien.nut();
            this.label3 = new System.Windows.Forms.Label();
            this.gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.ngay_c = new Cthuvien.ngay();
            this.label1 = new System.Windows.Forms.Label();
            this.ngay_d = new Cthuvien.ngay();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.nut1 = new Cthuvien.nut();
            ((System.ComponentModel.ISupportInitialize)(this.uds_no)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_thu_ho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ttien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pthuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_tho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong_tien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_th)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).BeginInit();
            this.SuspendLayout();
            // 
            // uds_no
            // 
            ultraDataColumn2.DataType = typeof(System.DateTime);
            ultraDataColumn6.DataType = typeof(double);
            ultraDataColumn7.DataType = typeof(double);
            ultraDataColumn8.DataType = typeof(double);
            this.uds_no.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            // 
            // uds_tien
            // 
            this.uds_tien.Band.Columns.AddRange(new object[] {
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12});
            this.uds_tien.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[] {
                        "pt",
                        "T",
                        "ma_nt",
                        "VND"})});
            // 
            // uds_tt
            // 
            ultraDataColumn15.DataType = typeof(double);
            ultraDataColumn16.DataType = typeof(System.DateTime);
            this.uds_tt.Band.Columns.AddRange(new object[] {
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16});
            this.uds_tt.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // ten_tt
            // 
            this.ten_tt.f_sht_tkhao = "";
            this.ten_tt.f_tkhao = "";
            this.ten_tt.ktc = "C";
            this.ten_tt.Location = new System.Drawing.Point(803, 363);
            this.ten_tt.Name = "ten_tt";
            this.ten_tt.Size = new System.Drawing.Size(300, 21);
            this.ten_tt.TabIndex = 9;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(764, 368);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 439;
            this.label12.Text = "Số CT";
            // 
            // ma_kh
            // 
            appearance1.ForeColor = System.Drawing.Color.MediumBlue;
            appearance1.TextHAlignAsString = "Center";
            this.ma_kh.Appearance = appearance1;
            this.ma_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_kh.f_sht_tkhao = "";
            this.ma_kh.f_tkhao = "";
            this.ma_kh.gchu = "";
            this.ma_kh.kt_loc = "/:";
            this.ma_kh.ktra = "";
            this.ma_kh.lke = "";
            this.ma_kh.Location = new System.Drawing.Point(138, 5);
            this.ma_kh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(70, 21);
            this.ma_kh.TabIndex = 2;
            this.ma_kh.ten = "";
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown);
            // 
            // ghi_chu
            // 
            this.ghi_chu.f_sht_tkhao = "";
            this.ghi_chu.f_tkhao = "";
            this.ghi_chu.ktc = "C";
            this.ghi_chu.Location = new System.Drawing.Point(257, 34);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(100, 21);
            this.ghi_chu.TabIndex = 3;
            this.ghi_chu.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(208, 41);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 437;
            this.label8.Text = "Ghi chú";
            this.label8.Visible = false;
            // 
            // tien_chon
            // 
            this.tien_chon.AutoSize = true;
            this.tien_chon.Location = new System.Drawing.Point(548, 42);
            this.tien_chon.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tien_chon.Name = "tien_chon";
            this.tien_chon.Size = new System.Drawing.Size(29, 13);
            this.tien_chon.TabIndex = 436;
            this.tien_chon.Text = "Tên ";
            // 
            // btn_in
            // 
            this.btn_in.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btn_in.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_in.Location = new System.Drawing.Point(413, 457);
            this.btn_in.Name = "btn_in";
            this.btn_in.Size = new System.Drawing.Size(60, 25);
            this.btn_in.TabIndex = 15;
            this.btn_in.Text = "Xem";
            this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(770, 420);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 434;
            this.label4.Text = "N.tệ";
            // 
            // ma_thu_ho
            // 
            appearance2.ForeColor = System.Drawing.Color.MediumBlue;
            appearance2.TextHAlignAsString = "Center";
            this.ma_thu_ho.Appearance = appearance2;
            this.ma_thu_ho.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_thu_ho.f_sht_tkhao = "";
            this.ma_thu_ho.f_tkhao = "";
            this.ma_thu_ho.gchu = "";
            this.ma_thu_ho.kt_loc = "/:";
            this.ma_thu_ho.ktra = "";
            this.ma_thu_ho.lke = "";
            this.ma_thu_ho.Location = new System.Drawing.Point(991, 389);
            this.ma_thu_ho.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ma_thu_ho.Name = "ma_thu_ho";
            this.ma_thu_ho.ReadOnly = true;
            this.ma_thu_ho.Size = new System.Drawing.Size(112, 21);
            this.ma_thu_ho.TabIndex = 11;
            this.ma_thu_ho.ten = "";
            this.ma_thu_ho.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_thu_ho_KeyDown);
            // 
            // loai_dt
            // 
            this.loai_dt.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_dt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.DataValue = "C";
            valueListItem1.DisplayText = "Cán bộ";
            valueListItem2.DataValue = "K";
            valueListItem2.DisplayText = "Kết nối";
            valueListItem3.DataValue = "P";
            valueListItem3.DisplayText = "Tuyến phát";
            valueListItem4.DataValue = "D";
            valueListItem4.DisplayText = "Đơn vị";
            this.loai_dt.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.loai_dt.kieu = null;
            this.loai_dt.Location = new System.Drawing.Point(18, 5);
            this.loai_dt.Name = "loai_dt";
            this.loai_dt.Size = new System.Drawing.Size(115, 25);
            this.loai_dt.TabIndex = 1;
            this.loai_dt.ten = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(954, 420);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 433;
            this.label11.Text = "Tiền";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(957, 394);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 13);
            this.label10.TabIndex = 432;
            this.label10.Text = "Mã";
            // 
            // ttien
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ttien.Appearance = appearance3;
            this.ttien.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttien.gchu = "";
            this.ttien.Location = new System.Drawing.Point(991, 412);
            this.ttien.MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            this.ttien.Name = "ttien";
            this.ttien.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ttien.PromptChar = ' ';
            this.ttien.ReadOnly = true;
            this.ttien.Size = new System.Drawing.Size(112, 25);
            this.ttien.so_nguyen = 13;
            this.ttien.TabIndex = 13;
            // 
            // ma_nt
            // 
            appearance4.TextHAlignAsString = "Center";
            this.ma_nt.Appearance = appearance4;
            this.ma_nt.lke = "VND;USD";
            this.ma_nt.Location = new System.Drawing.Point(803, 416);
            this.ma_nt.Name = "ma_nt";
            this.ma_nt.ReadOnly = true;
            this.ma_nt.Size = new System.Drawing.Size(35, 21);
            this.ma_nt.TabIndex = 12;
            this.ma_nt.Tag = 0;
            this.ma_nt.ten = "";
            this.ma_nt.Text = "VND";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(765, 394);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 428;
            this.label9.Text = "Pthức";
            // 
            // pthuc
            // 
            this.pthuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.pthuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem5.DataValue = "T";
            valueListItem5.DisplayText = "Tiền mặt";
            valueListItem6.DataValue = "P";
            valueListItem6.DisplayText = "NNTT";
            valueListItem7.DataValue = "G";
            valueListItem7.DisplayText = "Giao nhận";
            this.pthuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.pthuc.kieu = null;
            this.pthuc.Location = new System.Drawing.Point(803, 388);
            this.pthuc.Name = "pthuc";
            this.pthuc.ReadOnly = true;
            this.pthuc.Size = new System.Drawing.Size(137, 25);
            this.pthuc.TabIndex = 10;
            this.pthuc.ten = "";
            // 
            // ten_kh
            // 
            this.ten_kh.AutoSize = true;
            this.ten_kh.Location = new System.Drawing.Point(763, 41);
            this.ten_kh.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ten_kh.Name = "ten_kh";
            this.ten_kh.Size = new System.Drawing.Size(29, 13);
            this.ten_kh.TabIndex = 424;
            this.ten_kh.Text = "Tên ";
            // 
            // loai
            // 
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.loai.Appearance = appearance5;
            this.loai.Location = new System.Drawing.Point(61, 461);
            this.loai.Name = "loai";
            this.loai.ReadOnly = true;
            this.loai.Size = new System.Drawing.Size(26, 21);
            this.loai.TabIndex = 10;
            this.loai.Text = "C";
            ultraToolTipInfo1.ToolTipText = "C-Cán bộ; D-Đơn vị";
            this.ultraToolTipManager1.SetUltraToolTip(this.loai, ultraToolTipInfo1);
            this.loai.Visible = false;
            this.loai.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.loai_EditorButtonClick);
            this.loai.Click += new System.EventHandler(this.loai_Click);
            this.loai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.loai_KeyDown_3);
            this.loai.MouseClick += new System.Windows.Forms.MouseEventHandler(this.loai_MouseClick);
            // 
            // btn_bo
            // 
            appearance6.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance6.Image = resources.GetObject("appearance6.Image");
            this.btn_bo.Appearance = appearance6;
            this.btn_bo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btn_bo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance7.Image = resources.GetObject("appearance7.Image");
            this.btn_bo.HotTrackAppearance = appearance7;
            this.btn_bo.ImageSize = new System.Drawing.Size(14, 12);
            this.btn_bo.Location = new System.Drawing.Point(651, 434);
            this.btn_bo.Margin = new System.Windows.Forms.Padding(0);
            this.btn_bo.Name = "btn_bo";
            this.btn_bo.ShowOutline = false;
            this.btn_bo.Size = new System.Drawing.Size(20, 25);
            this.btn_bo.TabIndex = 18;
            this.btn_bo.Click += new System.EventHandler(this.btn_bo_Click);
            // 
            // chk_tho
            // 
            appearance8.FontData.UnderlineAsString = "True";
            this.chk_tho.Appearance = appearance8;
            this.chk_tho.Location = new System.Drawing.Point(970, 31);
            this.chk_tho.Name = "chk_tho";
            this.chk_tho.Size = new System.Drawing.Size(80, 20);
            this.chk_tho.TabIndex = 6;
            this.chk_tho.Text = "Thu hộ";
            this.chk_tho.Visible = false;
            // 
            // btnchon
            // 
            appearance9.Image = resources.GetObject("appearance9.Image");
            this.btnchon.Appearance = appearance9;
            this.btnchon.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnchon.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance10.Image = resources.GetObject("appearance10.Image");
            this.btnchon.HotTrackAppearance = appearance10;
            this.btnchon.ImageSize = new System.Drawing.Size(14, 12);
            this.btnchon.Location = new System.Drawing.Point(631, 434);
            this.btnchon.Margin = new System.Windows.Forms.Padding(0);
            this.btnchon.Name = "btnchon";
            this.btnchon.ShowOutline = false;
            this.btnchon.Size = new System.Drawing.Size(20, 25);
            this.btnchon.TabIndex = 17;
            this.btnchon.Click += new System.EventHandler(this.btnchon_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(919, 4);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 420;
            this.label7.Text = "Ngày HT";
            // 
            // ngayht
            // 
            appearance11.TextHAlignAsString = "Center";
            this.ngayht.Appearance = appearance11;
            this.ngayht.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngayht.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this.ngayht.f_sht_tkhao = "";
            this.ngayht.f_tkhao = "";
            this.ngayht.InputMask = "{LOC}dd/mm/yyyy";
            this.ngayht.kieu_date = false;
            this.ngayht.ktra = false;
            this.ngayht.Location = new System.Drawing.Point(970, 1);
            this.ngayht.Name = "ngayht";
            this.ngayht.PromptChar = ' ';
            this.ngayht.Size = new System.Drawing.Size(74, 20);
            this.ngayht.TabIndex = 0;
            this.ngayht.ten = "";
            this.ngayht.Text = "07/01/2015";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(633, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 13);
            this.label6.TabIndex = 418;
            this.label6.Text = "Nhóm";
            this.label6.Visible = false;
            // 
            // dr_nhom
            // 
            this.dr_nhom.FormattingEnabled = true;
            this.dr_nhom.kieu = null;
            this.dr_nhom.Location = new System.Drawing.Point(672, 5);
            this.dr_nhom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_nhom.Name = "dr_nhom";
            this.dr_nhom.Size = new System.Drawing.Size(89, 21);
            this.dr_nhom.TabIndex = 6;
            this.dr_nhom.ten = "";
            this.dr_nhom.Visible = false;
            this.dr_nhom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_nhom_KeyDown);
            // 
            // btnxoatt
            // 
            this.btnxoatt.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btnxoatt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnxoatt.Location = new System.Drawing.Point(558, 457);
            this.btnxoatt.Name = "btnxoatt";
            this.btnxoatt.Size = new System.Drawing.Size(60, 25);
            this.btnxoatt.TabIndex = 16;
            this.btnxoatt.Text = "Xóa";
            this.btnxoatt.Click += new System.EventHandler(this.btnxoatt_Click);
            // 
            // btncapnhat
            // 
            this.btncapnhat.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btncapnhat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncapnhat.Location = new System.Drawing.Point(314, 457);
            this.btncapnhat.Name = "btncapnhat";
            this.btncapnhat.Size = new System.Drawing.Size(88, 25);
            this.btncapnhat.TabIndex = 14;
            this.btncapnhat.Text = "Nhập";
            this.btncapnhat.Click += new System.EventHandler(this.btncapnhat_Click);
            // 
            // tong_tien
            // 
            appearance12.FontData.UnderlineAsString = "True";
            this.tong_tien.Appearance = appearance12;
            this.tong_tien.Checked = true;
            this.tong_tien.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tong_tien.Location = new System.Drawing.Point(404, 34);
            this.tong_tien.Name = "tong_tien";
            this.tong_tien.Size = new System.Drawing.Size(35, 20);
            this.tong_tien.TabIndex = 414;
            this.tong_tien.Visible = false;
            // 
            // tt
            // 
            appearance13.FontData.UnderlineAsString = "True";
            this.tt.Appearance = appearance13;
            this.tt.Checked = true;
            this.tt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tt.Location = new System.Drawing.Point(462, 34);
            this.tt.Name = "tt";
            this.tt.Size = new System.Drawing.Size(35, 20);
            this.tt.TabIndex = 410;
            this.tt.Visible = false;
            // 
            // gr_tt
            // 
            this.gr_tt.DataSource = this.uds_tt;
            this.gr_tt.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Số ct";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 140;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance14.TextHAlignAsString = "Right";
            ultraGridColumn3.CellAppearance = appearance14;
            ultraGridColumn3.Format = "###,###,###,###";
            ultraGridColumn3.Header.Caption = "Tiền";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn3.MaskInput = "";
            ultraGridColumn3.PromptChar = ' ';
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Ngày ht";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.gr_tt.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gr_tt.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_tt.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_tt.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_tt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance15.ForeColor = System.Drawing.Color.Black;
            this.gr_tt.DisplayLayout.Override.ActiveRowAppearance = appearance15;
            this.gr_tt.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_tt.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_tt.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_tt.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gr_tt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_tt.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_tt.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_tt.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_tt.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_tt.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_tt.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_tt.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_tt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_tt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_tt.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_tt.Location = new System.Drawing.Point(766, 60);
            this.gr_tt.Name = "gr_tt";
            this.gr_tt.Size = new System.Drawing.Size(337, 276);
            this.gr_tt.TabIndex = 19;
            this.gr_tt.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_tt_ClickCell);
            // 
            // gr_th
            // 
            this.gr_th.DataSource = this.uds_tien;
            this.gr_th.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.gr_th.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gr_th.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_th.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_th.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_th.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance16.ForeColor = System.Drawing.Color.Black;
            this.gr_th.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.gr_th.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_th.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_th.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_th.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gr_th.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_th.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gr_th.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_th.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_th.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_th.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_th.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_th.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_th.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_th.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_th.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_th.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_th.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_th.Location = new System.Drawing.Point(12, 439);
            this.gr_th.Name = "gr_th";
            this.gr_th.Size = new System.Drawing.Size(113, 48);
            this.gr_th.TabIndex = 12;
            this.gr_th.Visible = false;
            this.gr_th.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_th_ClickCell);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(765, 339);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 17);
            this.label5.TabIndex = 406;
            this.label5.Text = "Phân bổ chi phí";
            // 
            // btntim
            // 
            this.btntim.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.btntim.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntim.Location = new System.Drawing.Point(528, 1);
            this.btntim.Name = "btntim";
            this.btntim.Size = new System.Drawing.Size(49, 25);
            this.btntim.TabIndex = 7;
            this.btntim.Text = "Tìm";
            this.btntim.Click += new System.EventHandler(this.btntim_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(11, 34);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(153, 17);
            this.label3.TabIndex = 392;
            this.label3.Text = "Chi phí chờ phân bổ";
            // 
            // gr_lke
            // 
            this.gr_lke.DataSource = this.uds_no;
            this.gr_lke.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.Caption = "Ngày HT";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 80;
            ultraGridColumn10.Header.Caption = "Chi phí";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.Width = 80;
            ultraGridColumn11.Header.Caption = "Nhóm chi ";
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridColumn11.Width = 150;
            ultraGridColumn12.Header.Caption = "Mã NT";
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.Width = 50;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn13.CellAppearance = appearance17;
            ultraGridColumn13.Format = "###,###,###";
            ultraGridColumn13.Header.Caption = "Phí";
            ultraGridColumn13.Header.VisiblePosition = 5;
            ultraGridColumn13.Width = 100;
            appearance18.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance18;
            ultraGridColumn14.Format = "###,###,###";
            ultraGridColumn14.Header.Caption = "Tồn";
            ultraGridColumn14.Header.VisiblePosition = 6;
            ultraGridColumn14.Width = 100;
            appearance19.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance19;
            ultraGridColumn15.Format = "###,###,###";
            ultraGridColumn15.Header.Caption = "Phân bổ";
            ultraGridColumn15.Header.VisiblePosition = 7;
            ultraGridColumn15.Width = 100;
            ultraGridColumn16.Header.Caption = "Chọn";
            ultraGridColumn16.Header.VisiblePosition = 8;
            ultraGridColumn16.Width = 50;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            this.gr_lke.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gr_lke.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            this.gr_lke.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.AlignWithDataRows;
            this.gr_lke.DisplayLayout.GroupByBox.Hidden = true;
            this.gr_lke.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance20.ForeColor = System.Drawing.Color.Black;
            this.gr_lke.DisplayLayout.Override.ActiveRowAppearance = appearance20;
            this.gr_lke.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gr_lke.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            this.gr_lke.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gr_lke.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_lke.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.DisableFilteredOutRows;
            this.gr_lke.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.gr_lke.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gr_lke.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gr_lke.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gr_lke.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gr_lke.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.gr_lke.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.gr_lke.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.gr_lke.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_lke.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gr_lke.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_lke.Location = new System.Drawing.Point(12, 60);
            this.gr_lke.Name = "gr_lke";
            this.gr_lke.Size = new System.Drawing.Size(745, 373);
            this.gr_lke.TabIndex = 8;
            this.gr_lke.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_lke.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gr_lke_InitializeLayout);
            this.gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.gr_lke_ClickCell_1);
            this.gr_lke.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gr_lke_KeyDown);
            this.gr_lke.Leave += new System.EventHandler(this.gr_lke_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 389;
            this.label2.Text = "đến ngày";
            // 
            // ngay_c
            // 
            appearance21.TextHAlignAsString = "Center";
            this.ngay_c.Appearance = appearance21;
            this.ngay_c.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_c.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this.ngay_c.f_sht_tkhao = "";
            this.ngay_c.f_tkhao = "";
            this.ngay_c.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_c.kieu_date = false;
            this.ngay_c.ktra = false;
            this.ngay_c.Location = new System.Drawing.Point(401, 5);
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.PromptChar = ' ';
            this.ngay_c.Size = new System.Drawing.Size(74, 20);
            this.ngay_c.TabIndex = 5;
            this.ngay_c.ten = "";
            this.ngay_c.Text = "07/01/2015";
            this.ngay_c.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_c_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(213, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 387;
            this.label1.Text = "Từ ngày";
            // 
            // ngay_d
            // 
            appearance22.TextHAlignAsString = "Center";
            this.ngay_d.Appearance = appearance22;
            this.ngay_d.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ngay_d.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseSpecifiedMask;
            this.ngay_d.f_sht_tkhao = "";
            this.ngay_d.f_tkhao = "";
            this.ngay_d.InputMask = "{LOC}dd/mm/yyyy";
            this.ngay_d.kieu_date = false;
            this.ngay_d.ktra = false;
            this.ngay_d.Location = new System.Drawing.Point(264, 5);
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.PromptChar = ' ';
            this.ngay_d.Size = new System.Drawing.Size(74, 20);
            this.ngay_d.TabIndex = 4;
            this.ngay_d.ten = "";
            this.ngay_d.Text = "07/01/2015";
            this.ngay_d.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_d_KeyDown);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // nut1
            // 
            this.nut1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.nut1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nut1.Location = new System.Drawing.Point(486, 456);
            this.nut1.Name = "nut1";
            this.nut1.Size = new System.Drawing.Size(60, 25);
            this.nut1.TabIndex = 440;
            this.nut1.Text = "In";
            this.nut1.Click += new System.EventHandler(this.nut1_Click);
            // 
            // cpn_pbo_cp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1108, 493);
            this.Controls.Add(this.nut1);
            this.Controls.Add(this.ten_tt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tien_chon);
            this.Controls.Add(this.btn_in);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ma_thu_ho);
            this.Controls.Add(this.loai_dt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ttien);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pthuc);
            this.Controls.Add(this.ten_kh);
            this.Controls.Add(this.loai);
            this.Controls.Add(this.btn_bo);
            this.Controls.Add(this.chk_tho);
            this.Controls.Add(this.btnchon);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ngayht);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dr_nhom);
            this.Controls.Add(this.btnxoatt);
            this.Controls.Add(this.btncapnhat);
            this.Controls.Add(this.tong_tien);
            this.Controls.Add(this.tt);
            this.Controls.Add(this.gr_tt);
            this.Controls.Add(this.gr_th);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btntim);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ngay_d);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "cpn_pbo_cp";
            this.Text = "Phân bổ chi phí";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.hang_khong_tt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uds_no)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_thu_ho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ttien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pthuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_tho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tong_tien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_th)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Cthuvien.ngay ngay_d;
        private System.Windows.Forms.Label label1;
        private Cthuvien.ngay ngay_c;
        private System.Windows.Forms.Label label2;
        private Cthuvien.ma ma_kh;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_lke;
        private System.Windows.Forms.Label label3;
        private Cthuvien.nut btntim;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_th;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_tt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor tong_tien;
        private Cthuvien.nut btncapnhat;
        private Cthuvien.nut btnxoatt;
        private Cthuvien.DR_nhap dr_nhom;
        private System.Windows.Forms.Label label6;
        private Cthuvien.ngay ngayht;
        private System.Windows.Forms.Label label7;
        private Cthuvien.nut btnchon;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource uds_no;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource uds_tien;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource uds_tt;
        private Cthuvien.ma ma_thu_ho;
        private Cthuvien.nut btn_bo;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor loai;
        private System.Windows.Forms.Label ten_kh;
        private System.Windows.Forms.Label label9;
        private Cthuvien.DR_nhapE pthuc;
        private Cthuvien.kieu ma_nt;
        private Cthuvien.so ttien;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private Cthuvien.DR_nhapE loai_dt;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chk_tho;
        private System.Windows.Forms.Label label4;
        private Cthuvien.nut btn_in;
        private System.Windows.Forms.Label tien_chon;
        private Cthuvien.nd ghi_chu;
        private System.Windows.Forms.Label label8;
        private Cthuvien.nd ten_tt;
        private System.Windows.Forms.Label label12;
        private Cthuvien.nut nut1;
    }
}
