namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance145 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance146 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance147 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance148 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance159 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance160 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance161 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("K-Khách hàng;C-Cán bộ;D-Đơn vị", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance162 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance163 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance164 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance165 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance171 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance172 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance173 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance174 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance175 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance176 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance177 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance178 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance179 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance180 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance181 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance182 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance186 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance187 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance188 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance190 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance191 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance192 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance195 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance196 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance197 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance198 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance206 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance207 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance208 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance209 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance214 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance215 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance216 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance217 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance218 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance219 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance220 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance221 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance222 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance223 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance232 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance233 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance234 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance235 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance236 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance237 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance238 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance239 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance240 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance241 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance242 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance243 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance244 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance245 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance246 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance247 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance248 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance249 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tinh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_dvi");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_ht");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("chuyen_thu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_so");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("kluong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tui_f");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("stt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tinh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ten_dvi");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ngay_ht");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chuyen_thu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_so");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kluong");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tui_f");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ghi_chu");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand28 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);

            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lbl7 = new Infragistics.Win.Misc.UltraLabel();
            this.chk_tg = new System.Windows.Forms.CheckBox();
            this.chk_tt = new System.Windows.Forms.CheckBox();
            this.lbl_mau = new Infragistics.Win.Misc.UltraLabel();
            this.btn_excel = new Infragistics.Win.Misc.UltraButton();
            this.ret_tinh = new System.Windows.Forms.TextBox();
            this.ret_ma_kh = new System.Windows.Forms.TextBox();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.tt_ct = new Infragistics.Win.Misc.UltraButton();
            this.gr_bc37 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lbl5 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl4 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_c = new System.Windows.Forms.MaskedTextBox();
            this.ngay_d = new System.Windows.Forms.MaskedTextBox();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.gio = new Cthuvien.DR_nhapE();
            this.kvuc = new Cthuvien.DR_nhapE();
            this.dr_mau = new Cthuvien.DR_nhapE();
            this.tui_so = new Cthuvien.ma();
            this.lbl8 = new Infragistics.Win.Misc.UltraLabel();
            this.dich_vu = new Cthuvien.DR_nhapE();
            this.lbl9 = new Infragistics.Win.Misc.UltraLabel();
            this.loai_bp = new Cthuvien.DR_nhapE();
            this.lbl10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.tinh = new Cthuvien.ma();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.loai_dt = new Cthuvien.kieu();
            this.giao_hang = new Cthuvien.DR_nhapE();
            this.ma_kh = new Cthuvien.DR_nhapW();
            this.ma_dtac = new Cthuvien.DR_nhapW();
            this.lbl11 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_dt = new Cthuvien.DR_nhapW();
            this.lbl13 = new System.Windows.Forms.Label();
            this.lbl15 = new Infragistics.Win.Misc.UltraLabel();
            this.ma_cbo = new Cthuvien.DR_nhapW();
            this.lbl16 = new Infragistics.Win.Misc.UltraLabel();
            this.noi_den = new Cthuvien.ma();
            this.lbl17 = new Infragistics.Win.Misc.UltraLabel();
            this.so_bke = new Cthuvien.ma();
            this.ma_nv = new Cthuvien.ma();
            this.lbl18 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl19 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl20 = new Infragistics.Win.Misc.UltraLabel();
            this.dvu = new Cthuvien.ma();
            this.chk_khtong = new System.Windows.Forms.CheckBox();
            this.lbl21 = new Infragistics.Win.Misc.UltraLabel();
            this.trang_thai = new Cthuvien.DR_nhapE();
            this.lbl22 = new Infragistics.Win.Misc.UltraLabel();
            this.l_bc = new Cthuvien.DR_nhapE();
            this.chk_kh_moi = new System.Windows.Forms.CheckBox();
            this.chk_tct = new System.Windows.Forms.CheckBox();
            this.tinh_den = new Cthuvien.DR_nhapW();
            this.ma_kh_moi = new Cthuvien.DR_nhapW();
            this.lbl23 = new Infragistics.Win.Misc.UltraLabel();
            this.dr_doitac = new Cthuvien.DR_nhapW();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.giao_hang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_bke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_den)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_moi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_doitac)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35,
            ultraDataColumn36});
            this.ultraDataSource1.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            // 
            // lbl7
            // 
            this.lbl7.Location = new System.Drawing.Point(8, 32);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(83, 23);
            this.lbl7.TabIndex = 152;
            this.lbl7.Text = "Giờ bay";
            this.lbl7.Visible = false;
            // 
            // chk_tg
            // 
            this.chk_tg.AutoSize = true;
            this.chk_tg.Location = new System.Drawing.Point(273, 322);
            this.chk_tg.Name = "chk_tg";
            this.chk_tg.Size = new System.Drawing.Size(92, 17);
            this.chk_tg.TabIndex = 11;
            this.chk_tg.Text = "Tỷ giá hiện tại";
            this.chk_tg.UseVisualStyleBackColor = true;
            this.chk_tg.Visible = false;
            // 
            // chk_tt
            // 
            this.chk_tt.AutoSize = true;
            this.chk_tt.Location = new System.Drawing.Point(57, 280);
            this.chk_tt.Name = "chk_tt";
            this.chk_tt.Size = new System.Drawing.Size(120, 17);
            this.chk_tt.TabIndex = 10;
            this.chk_tt.Text = "Bill chưa thanh toán";
            this.chk_tt.UseVisualStyleBackColor = true;
            this.chk_tt.Visible = false;
            this.chk_tt.CheckedChanged += new System.EventHandler(this.chk_tt_CheckedChanged);
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(7, 254);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(60, 23);
            this.lbl_mau.TabIndex = 150;
            this.lbl_mau.Text = "Mẫu";
            this.lbl_mau.Visible = false;
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(188, 322);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(70, 23);
            this.btn_excel.TabIndex = 13;
            this.btn_excel.Text = "Excel";
            this.btn_excel.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.btn_excel.Visible = false;
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ret_tinh
            // 
            this.ret_tinh.Location = new System.Drawing.Point(447, 124);
            this.ret_tinh.Name = "ret_tinh";
            this.ret_tinh.Size = new System.Drawing.Size(100, 20);
            this.ret_tinh.TabIndex = 147;
            this.ret_tinh.Visible = false;
            // 
            // ret_ma_kh
            // 
            this.ret_ma_kh.Location = new System.Drawing.Point(447, 150);
            this.ret_ma_kh.Name = "ret_ma_kh";
            this.ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            this.ret_ma_kh.TabIndex = 146;
            this.ret_ma_kh.Visible = false;
            this.ret_ma_kh.TextChanged += new System.EventHandler(this.ret_ma_kh_TextChanged);
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(12, 350);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(64, 23);
            this.ultraButton2.TabIndex = 78;
            this.ultraButton2.Text = "Lưu";
            this.ultraButton2.Visible = false;
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // tt_ct
            // 
            this.tt_ct.Location = new System.Drawing.Point(81, 350);
            this.tt_ct.Name = "tt_ct";
            this.tt_ct.Size = new System.Drawing.Size(48, 23);
            this.tt_ct.TabIndex = 77;
            this.tt_ct.Text = "Thông tin";
            this.tt_ct.Visible = false;
            this.tt_ct.Click += new System.EventHandler(this.tt_ct_Click);
            // 
            // gr_bc37
            // 
            this.gr_bc37.DataSource = this.ultraDataSource1;
            appearance141.BackColor = System.Drawing.SystemColors.Window;
            appearance141.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_bc37.DisplayLayout.Appearance = appearance141;
            ultraGridColumn28.Header.VisiblePosition = 0;
            ultraGridColumn29.Header.VisiblePosition = 1;
            ultraGridColumn30.Header.VisiblePosition = 2;
            ultraGridColumn31.Header.VisiblePosition = 3;
            ultraGridColumn32.Header.VisiblePosition = 4;
            ultraGridColumn33.Header.VisiblePosition = 5;
            ultraGridColumn34.Header.VisiblePosition = 6;
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn36.Header.VisiblePosition = 8;
            ultraGridBand28.Columns.AddRange(new object[] {
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36});
            this.gr_bc37.DisplayLayout.BandsSerializer.Add(ultraGridBand28);
            this.gr_bc37.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_bc37.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance142.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance142.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance142.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance142.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.GroupByBox.Appearance = appearance142;
            appearance143.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.BandLabelAppearance = appearance143;
            this.gr_bc37.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance144.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance144.BackColor2 = System.Drawing.SystemColors.Control;
            appearance144.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance144.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_bc37.DisplayLayout.GroupByBox.PromptAppearance = appearance144;
            appearance145.BackColor = System.Drawing.SystemColors.Window;
            appearance145.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_bc37.DisplayLayout.Override.ActiveCellAppearance = appearance145;
            appearance146.BackColor = System.Drawing.SystemColors.Highlight;
            appearance146.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_bc37.DisplayLayout.Override.ActiveRowAppearance = appearance146;
            this.gr_bc37.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_bc37.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance147.BackColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.CardAreaAppearance = appearance147;
            appearance148.BorderColor = System.Drawing.Color.Silver;
            appearance148.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_bc37.DisplayLayout.Override.CellAppearance = appearance148;
            this.gr_bc37.DisplayLayout.Override.CellPadding = 0;
            appearance149.BackColor = System.Drawing.SystemColors.Control;
            appearance149.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance149.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance149.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance149.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_bc37.DisplayLayout.Override.GroupByRowAppearance = appearance149;
            appearance150.TextHAlignAsString = "Left";
            this.gr_bc37.DisplayLayout.Override.HeaderAppearance = appearance150;
            this.gr_bc37.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance151.BackColor = System.Drawing.SystemColors.Window;
            appearance151.BorderColor = System.Drawing.Color.Silver;
            this.gr_bc37.DisplayLayout.Override.RowAppearance = appearance151;
            appearance152.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_bc37.DisplayLayout.Override.TemplateAddRowAppearance = appearance152;
            this.gr_bc37.Location = new System.Drawing.Point(12, 353);
            this.gr_bc37.Name = "gr_bc37";
            this.gr_bc37.Size = new System.Drawing.Size(207, 83);
            this.gr_bc37.TabIndex = 76;
            this.gr_bc37.Visible = false;
            // 
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(208, 73);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(83, 23);
            this.lbl5.TabIndex = 74;
            this.lbl5.Text = "Mã đối tác";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(9, 78);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(83, 23);
            this.lbl4.TabIndex = 72;
            this.lbl4.Text = "Mã KH";
            // 
            // ngay_c
            // 
            this.ngay_c.Location = new System.Drawing.Point(266, 46);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(98, 20);
            this.ngay_c.TabIndex = 2;
            this.ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_c.ValidatingType = typeof(System.DateTime);
            // 
            // ngay_d
            // 
            this.ngay_d.Location = new System.Drawing.Point(56, 46);
            this.ngay_d.Mask = "00/00/0000";
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(107, 20);
            this.ngay_d.TabIndex = 1;
            this.ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_d.ValidatingType = typeof(System.DateTime);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(207, 46);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(72, 23);
            this.lbl3.TabIndex = 67;
            this.lbl3.Text = "Đến ngày";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(9, 46);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(89, 23);
            this.lbl2.TabIndex = 65;
            this.lbl2.Text = "Từ ngày";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(111, 322);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(70, 23);
            this.ultraButton1.TabIndex = 12;
            this.ultraButton1.Text = "Xem ";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lbl1
            // 
            appearance153.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance153;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(9, 1);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(354, 23);
            this.lbl1.TabIndex = 53;
            this.lbl1.Text = "Xem báo cáo";
            this.lbl1.Click += new System.EventHandler(this.lbl1_Click);
            // 
            // gio
            // 
            this.gio.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.gio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Toàn bộ";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "16h";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "18h";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "21h";
            this.gio.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.gio.kieu = null;
            this.gio.Location = new System.Drawing.Point(57, 31);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(107, 25);
            this.gio.TabIndex = 3;
            this.gio.ten = "";
            this.gio.Visible = false;
            // 
            // kvuc
            // 
            this.kvuc.DisplayMember = "";
            this.kvuc.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.kvuc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem5.DataValue = "1";
            valueListItem5.DisplayText = "Toàn bộ";
            valueListItem6.DataValue = "2";
            valueListItem6.DisplayText = "Trong nước";
            valueListItem7.DataValue = "3";
            valueListItem7.DisplayText = "Quốc tế";
            this.kvuc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.kvuc.kieu = null;
            this.kvuc.Location = new System.Drawing.Point(266, 95);
            this.kvuc.Name = "kvuc";
            this.kvuc.Size = new System.Drawing.Size(100, 25);
            this.kvuc.TabIndex = 4;
            this.kvuc.ten = "";
            // 
            // dr_mau
            // 
            this.dr_mau.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dr_mau.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem8.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem8.DataValue = "";
            valueListItem8.DisplayText = "Bản kê";
            valueListItem9.DataValue = "1";
            valueListItem9.DisplayText = "Bản kê người nhận, COD";
            valueListItem10.DataValue = "2";
            valueListItem10.DisplayText = "Bản kê quận/huyện";
            this.dr_mau.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10});
            this.dr_mau.kieu = null;
            this.dr_mau.Location = new System.Drawing.Point(56, 245);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(308, 25);
            this.dr_mau.TabIndex = 9;
            this.dr_mau.ten = "";
            this.dr_mau.Visible = false;
            // 
            // tui_so
            // 
            appearance159.ForeColor = System.Drawing.Color.MediumBlue;
            appearance159.TextHAlignAsString = "Center";
            this.tui_so.Appearance = appearance159;
            this.tui_so.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tui_so.f_sht_tkhao = "";
            this.tui_so.f_tkhao = "";
            this.tui_so.gchu = "";
            this.tui_so.kt_loc = "/:";
            this.tui_so.ktra = "";
            this.tui_so.lke = "";
            this.tui_so.Location = new System.Drawing.Point(268, 72);
            this.tui_so.Name = "tui_so";
            this.tui_so.Size = new System.Drawing.Size(98, 21);
            this.tui_so.TabIndex = 4;
            this.tui_so.ten = "";
            // 
            // lbl8
            // 
            this.lbl8.Location = new System.Drawing.Point(9, 7);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(83, 23);
            this.lbl8.TabIndex = 154;
            this.lbl8.Text = "Nơi đến";
            this.lbl8.Visible = false;
            // 
            // dich_vu
            // 
            this.dich_vu.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.dich_vu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem11.DataValue = "";
            valueListItem11.DisplayText = "Toàn bộ";
            valueListItem12.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem12.DataValue = "1";
            valueListItem12.DisplayText = "Bay nhanh";
            valueListItem13.DataValue = "2";
            valueListItem13.DisplayText = "Bay đảm bảo";
            valueListItem14.DataValue = "3";
            valueListItem14.DisplayText = "Bay thường";
            this.dich_vu.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            this.dich_vu.kieu = null;
            this.dich_vu.Location = new System.Drawing.Point(267, 2);
            this.dich_vu.Name = "dich_vu";
            this.dich_vu.Size = new System.Drawing.Size(100, 25);
            this.dich_vu.TabIndex = 2;
            this.dich_vu.ten = "";
            this.dich_vu.Visible = false;
            // 
            // lbl9
            // 
            this.lbl9.Location = new System.Drawing.Point(207, 9);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(83, 23);
            this.lbl9.TabIndex = 156;
            this.lbl9.Text = "Dịch vụ";
            this.lbl9.Visible = false;
            // 
            // loai_bp
            // 
            this.loai_bp.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.loai_bp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loai_bp.kieu = null;
            this.loai_bp.Location = new System.Drawing.Point(267, 32);
            this.loai_bp.Name = "loai_bp";
            this.loai_bp.Size = new System.Drawing.Size(98, 25);
            this.loai_bp.TabIndex = 4;
            this.loai_bp.ten = "";
            this.loai_bp.Visible = false;
            // 
            // lbl10
            // 
            this.lbl10.Location = new System.Drawing.Point(207, 32);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(83, 23);
            this.lbl10.TabIndex = 158;
            this.lbl10.Text = "Sản phẩm";
            this.lbl10.Visible = false;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.tinh);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl8);
            this.ultraPanel1.ClientArea.Controls.Add(this.gio);
            this.ultraPanel1.ClientArea.Controls.Add(this.dich_vu);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl9);
            this.ultraPanel1.ClientArea.Controls.Add(this.loai_bp);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl10);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbl7);
            this.ultraPanel1.Location = new System.Drawing.Point(-1, 180);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(367, 59);
            this.ultraPanel1.TabIndex = 8;
            // 
            // tinh
            // 
            appearance160.ForeColor = System.Drawing.Color.MediumBlue;
            appearance160.TextHAlignAsString = "Center";
            this.tinh.Appearance = appearance160;
            this.tinh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tinh.f_sht_tkhao = "";
            this.tinh.f_tkhao = "";
            this.tinh.gchu = "";
            this.tinh.kt_loc = "/:";
            this.tinh.ktra = "";
            this.tinh.lke = "";
            this.tinh.Location = new System.Drawing.Point(58, 5);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(106, 21);
            this.tinh.TabIndex = 1;
            this.tinh.ten = "";
            this.tinh.Visible = false;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // loai_dt
            // 
            appearance161.TextHAlignAsString = "Center";
            this.loai_dt.Appearance = appearance161;
            this.loai_dt.lke = "K;C;D";
            this.loai_dt.Location = new System.Drawing.Point(57, 71);
            this.loai_dt.Name = "loai_dt";
            this.loai_dt.Size = new System.Drawing.Size(22, 21);
            this.loai_dt.TabIndex = 5;
            this.loai_dt.Tag = 0;
            this.loai_dt.ten = "";
            this.loai_dt.Text = "K";
            ultraToolTipInfo1.ToolTipText = "K-Khách hàng;C-Cán bộ;D-Đơn vị";
            this.ultraToolTipManager1.SetUltraToolTip(this.loai_dt, ultraToolTipInfo1);
            this.loai_dt.ValueChanged += new System.EventHandler(this.loai_dt_ValueChanged);
            // 
            // giao_hang
            // 
            this.giao_hang.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.giao_hang.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem15.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem15.DataValue = "1";
            valueListItem15.DisplayText = "Văn phòng";
            valueListItem16.DataValue = "2";
            valueListItem16.DisplayText = "Sân bay";
            valueListItem17.DataValue = "3";
            valueListItem17.DisplayText = "Địa chỉ kh";
            this.giao_hang.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16,
            valueListItem17});
            this.giao_hang.kieu = null;
            this.giao_hang.Location = new System.Drawing.Point(267, 70);
            this.giao_hang.Name = "giao_hang";
            this.giao_hang.Size = new System.Drawing.Size(100, 25);
            this.giao_hang.TabIndex = 7;
            this.giao_hang.ten = "";
            this.giao_hang.Visible = false;
            // 
            // ma_kh
            // 
            this.ma_kh.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_kh.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance162.BackColor = System.Drawing.SystemColors.Window;
            appearance162.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh.DisplayLayout.Appearance = appearance162;
            this.ma_kh.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance163.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance163.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance163.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance163.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.GroupByBox.Appearance = appearance163;
            appearance164.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.BandLabelAppearance = appearance164;
            this.ma_kh.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance165.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance165.BackColor2 = System.Drawing.SystemColors.Control;
            appearance165.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance165.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh.DisplayLayout.GroupByBox.PromptAppearance = appearance165;
            this.ma_kh.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh.DisplayLayout.MaxRowScrollRegions = 1;
            appearance166.BackColor = System.Drawing.SystemColors.Window;
            appearance166.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh.DisplayLayout.Override.ActiveCellAppearance = appearance166;
            appearance167.BackColor = System.Drawing.SystemColors.Highlight;
            appearance167.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh.DisplayLayout.Override.ActiveRowAppearance = appearance167;
            this.ma_kh.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance168.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.CardAreaAppearance = appearance168;
            appearance169.BorderColor = System.Drawing.Color.Silver;
            appearance169.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh.DisplayLayout.Override.CellAppearance = appearance169;
            this.ma_kh.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_kh.DisplayLayout.Override.CellPadding = 0;
            appearance170.BackColor = System.Drawing.SystemColors.Control;
            appearance170.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance170.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance170.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance170.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh.DisplayLayout.Override.GroupByRowAppearance = appearance170;
            appearance171.TextHAlignAsString = "Left";
            this.ma_kh.DisplayLayout.Override.HeaderAppearance = appearance171;
            this.ma_kh.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance172.BackColor = System.Drawing.SystemColors.Window;
            appearance172.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh.DisplayLayout.Override.RowAppearance = appearance172;
            this.ma_kh.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance173.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh.DisplayLayout.Override.TemplateAddRowAppearance = appearance173;
            this.ma_kh.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh.kieu = null;
            this.ma_kh.Location = new System.Drawing.Point(57, 71);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(106, 22);
            this.ma_kh.TabIndex = 3;
            this.ma_kh.ten = "";
            this.ma_kh.Leave += new System.EventHandler(this.ma_kh_Leave);
            // 
            // ma_dtac
            // 
            this.ma_dtac.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dtac.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance174.BackColor = System.Drawing.SystemColors.Window;
            appearance174.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dtac.DisplayLayout.Appearance = appearance174;
            this.ma_dtac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dtac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance175.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance175.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance175.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance175.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.GroupByBox.Appearance = appearance175;
            appearance176.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance176;
            this.ma_dtac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance177.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance177.BackColor2 = System.Drawing.SystemColors.Control;
            appearance177.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance177.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dtac.DisplayLayout.GroupByBox.PromptAppearance = appearance177;
            this.ma_dtac.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dtac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance178.BackColor = System.Drawing.SystemColors.Window;
            appearance178.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dtac.DisplayLayout.Override.ActiveCellAppearance = appearance178;
            appearance179.BackColor = System.Drawing.SystemColors.Highlight;
            appearance179.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dtac.DisplayLayout.Override.ActiveRowAppearance = appearance179;
            this.ma_dtac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dtac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance180.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.CardAreaAppearance = appearance180;
            appearance181.BorderColor = System.Drawing.Color.Silver;
            appearance181.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dtac.DisplayLayout.Override.CellAppearance = appearance181;
            this.ma_dtac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_dtac.DisplayLayout.Override.CellPadding = 0;
            appearance182.BackColor = System.Drawing.SystemColors.Control;
            appearance182.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance182.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance182.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance182.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dtac.DisplayLayout.Override.GroupByRowAppearance = appearance182;
            appearance183.TextHAlignAsString = "Left";
            this.ma_dtac.DisplayLayout.Override.HeaderAppearance = appearance183;
            this.ma_dtac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dtac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance184.BackColor = System.Drawing.SystemColors.Window;
            appearance184.BorderColor = System.Drawing.Color.Silver;
            this.ma_dtac.DisplayLayout.Override.RowAppearance = appearance184;
            this.ma_dtac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance185.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dtac.DisplayLayout.Override.TemplateAddRowAppearance = appearance185;
            this.ma_dtac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dtac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dtac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dtac.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_dtac.kieu = null;
            this.ma_dtac.Location = new System.Drawing.Point(57, 71);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(106, 22);
            this.ma_dtac.TabIndex = 5;
            this.ma_dtac.ten = "";
            this.ma_dtac.Visible = false;
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            // 
            // lbl11
            // 
            this.lbl11.Location = new System.Drawing.Point(13, 73);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(43, 19);
            this.lbl11.TabIndex = 152;
            this.lbl11.Text = "Mã đt";
            this.lbl11.Visible = false;
            // 
            // ma_dt
            // 
            this.ma_dt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.ma_dt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance186.BackColor = System.Drawing.SystemColors.Window;
            appearance186.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_dt.DisplayLayout.Appearance = appearance186;
            this.ma_dt.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_dt.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance187.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance187.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance187.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance187.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.GroupByBox.Appearance = appearance187;
            appearance188.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.BandLabelAppearance = appearance188;
            this.ma_dt.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance189.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance189.BackColor2 = System.Drawing.SystemColors.Control;
            appearance189.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance189.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_dt.DisplayLayout.GroupByBox.PromptAppearance = appearance189;
            this.ma_dt.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_dt.DisplayLayout.MaxRowScrollRegions = 1;
            appearance190.BackColor = System.Drawing.SystemColors.Window;
            appearance190.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_dt.DisplayLayout.Override.ActiveCellAppearance = appearance190;
            appearance191.BackColor = System.Drawing.SystemColors.Highlight;
            appearance191.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_dt.DisplayLayout.Override.ActiveRowAppearance = appearance191;
            this.ma_dt.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_dt.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance192.BackColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.CardAreaAppearance = appearance192;
            appearance193.BorderColor = System.Drawing.Color.Silver;
            appearance193.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_dt.DisplayLayout.Override.CellAppearance = appearance193;
            this.ma_dt.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_dt.DisplayLayout.Override.CellPadding = 0;
            appearance194.BackColor = System.Drawing.SystemColors.Control;
            appearance194.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance194.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance194.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance194.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_dt.DisplayLayout.Override.GroupByRowAppearance = appearance194;
            appearance195.TextHAlignAsString = "Left";
            this.ma_dt.DisplayLayout.Override.HeaderAppearance = appearance195;
            this.ma_dt.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_dt.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance196.BackColor = System.Drawing.SystemColors.Window;
            appearance196.BorderColor = System.Drawing.Color.Silver;
            this.ma_dt.DisplayLayout.Override.RowAppearance = appearance196;
            this.ma_dt.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance197.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_dt.DisplayLayout.Override.TemplateAddRowAppearance = appearance197;
            this.ma_dt.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_dt.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_dt.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_dt.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_dt.kieu = null;
            this.ma_dt.Location = new System.Drawing.Point(79, 71);
            this.ma_dt.Name = "ma_dt";
            this.ma_dt.Size = new System.Drawing.Size(84, 22);
            this.ma_dt.TabIndex = 6;
            this.ma_dt.ten = "";
            this.ma_dt.Visible = false;
            this.ma_dt.Leave += new System.EventHandler(this.ma_dt_Leave);
            // 
            // lbl13
            // 
            this.lbl13.AutoSize = true;
            this.lbl13.Location = new System.Drawing.Point(57, 91);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(0, 13);
            this.lbl13.TabIndex = 156;
            // 
            // lbl15
            // 
            this.lbl15.Location = new System.Drawing.Point(15, 75);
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
            appearance198.BackColor = System.Drawing.SystemColors.Window;
            appearance198.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_cbo.DisplayLayout.Appearance = appearance198;
            this.ma_cbo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_cbo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance199.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance199.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance199.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance199.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.GroupByBox.Appearance = appearance199;
            appearance200.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance200;
            this.ma_cbo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance201.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance201.BackColor2 = System.Drawing.SystemColors.Control;
            appearance201.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance201.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_cbo.DisplayLayout.GroupByBox.PromptAppearance = appearance201;
            this.ma_cbo.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_cbo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance202.BackColor = System.Drawing.SystemColors.Window;
            appearance202.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_cbo.DisplayLayout.Override.ActiveCellAppearance = appearance202;
            appearance203.BackColor = System.Drawing.SystemColors.Highlight;
            appearance203.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_cbo.DisplayLayout.Override.ActiveRowAppearance = appearance203;
            this.ma_cbo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_cbo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance204.BackColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.CardAreaAppearance = appearance204;
            appearance205.BorderColor = System.Drawing.Color.Silver;
            appearance205.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_cbo.DisplayLayout.Override.CellAppearance = appearance205;
            this.ma_cbo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_cbo.DisplayLayout.Override.CellPadding = 0;
            appearance206.BackColor = System.Drawing.SystemColors.Control;
            appearance206.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance206.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance206.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance206.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_cbo.DisplayLayout.Override.GroupByRowAppearance = appearance206;
            appearance207.TextHAlignAsString = "Left";
            this.ma_cbo.DisplayLayout.Override.HeaderAppearance = appearance207;
            this.ma_cbo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_cbo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance208.BackColor = System.Drawing.SystemColors.Window;
            appearance208.BorderColor = System.Drawing.Color.Silver;
            this.ma_cbo.DisplayLayout.Override.RowAppearance = appearance208;
            this.ma_cbo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance209.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_cbo.DisplayLayout.Override.TemplateAddRowAppearance = appearance209;
            this.ma_cbo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_cbo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_cbo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_cbo.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_cbo.kieu = null;
            this.ma_cbo.Location = new System.Drawing.Point(56, 127);
            this.ma_cbo.Name = "ma_cbo";
            this.ma_cbo.Size = new System.Drawing.Size(106, 22);
            this.ma_cbo.TabIndex = 159;
            this.ma_cbo.ten = "";
            this.ma_cbo.Visible = false;
            this.ma_cbo.Leave += new System.EventHandler(this.ma_cbo_Leave);
            // 
            // lbl16
            // 
            this.lbl16.Location = new System.Drawing.Point(7, 129);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(47, 20);
            this.lbl16.TabIndex = 160;
            this.lbl16.Text = "Mã CBO";
            this.lbl16.Visible = false;
            this.lbl16.Click += new System.EventHandler(this.lbl16_Click);
            // 
            // noi_den
            // 
            appearance210.ForeColor = System.Drawing.Color.MediumBlue;
            appearance210.TextHAlignAsString = "Center";
            this.noi_den.Appearance = appearance210;
            this.noi_den.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.noi_den.f_sht_tkhao = "";
            this.noi_den.f_tkhao = "";
            this.noi_den.gchu = "";
            this.noi_den.kt_loc = "/:";
            this.noi_den.ktra = "";
            this.noi_den.lke = "";
            this.noi_den.Location = new System.Drawing.Point(56, 74);
            this.noi_den.Name = "noi_den";
            this.noi_den.Size = new System.Drawing.Size(106, 21);
            this.noi_den.TabIndex = 161;
            this.noi_den.ten = "";
            this.noi_den.Visible = false;
            // 
            // lbl17
            // 
            this.lbl17.Location = new System.Drawing.Point(79, 23);
            this.lbl17.Name = "lbl17";
            this.lbl17.Size = new System.Drawing.Size(47, 20);
            this.lbl17.TabIndex = 162;
            this.lbl17.Text = "Số BKE";
            this.lbl17.Visible = false;
            // 
            // so_bke
            // 
            appearance211.ForeColor = System.Drawing.Color.MediumBlue;
            appearance211.TextHAlignAsString = "Center";
            this.so_bke.Appearance = appearance211;
            this.so_bke.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_bke.f_sht_tkhao = "";
            this.so_bke.f_tkhao = "";
            this.so_bke.gchu = "";
            this.so_bke.kt_loc = "/:";
            this.so_bke.ktra = "";
            this.so_bke.lke = "";
            this.so_bke.Location = new System.Drawing.Point(132, 19);
            this.so_bke.Name = "so_bke";
            this.so_bke.Size = new System.Drawing.Size(158, 21);
            this.so_bke.TabIndex = 163;
            this.so_bke.ten = "";
            this.so_bke.Visible = false;
            // 
            // ma_nv
            // 
            appearance212.ForeColor = System.Drawing.Color.MediumBlue;
            appearance212.TextHAlignAsString = "Center";
            this.ma_nv.Appearance = appearance212;
            this.ma_nv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma_nv.f_sht_tkhao = "";
            this.ma_nv.f_tkhao = "";
            this.ma_nv.gchu = "";
            this.ma_nv.kt_loc = "/:";
            this.ma_nv.ktra = "";
            this.ma_nv.lke = "";
            this.ma_nv.Location = new System.Drawing.Point(57, 99);
            this.ma_nv.Name = "ma_nv";
            this.ma_nv.Size = new System.Drawing.Size(106, 21);
            this.ma_nv.TabIndex = 164;
            this.ma_nv.ten = "";
            this.ma_nv.Visible = false;
            // 
            // lbl18
            // 
            this.lbl18.AccessibleDescription = "";
            this.lbl18.Location = new System.Drawing.Point(9, 103);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(47, 20);
            this.lbl18.TabIndex = 165;
            this.lbl18.Text = "N.viên";
            this.lbl18.Visible = false;
            // 
            // lbl19
            // 
            this.lbl19.AccessibleDescription = "";
            this.lbl19.Location = new System.Drawing.Point(211, 97);
            this.lbl19.Name = "lbl19";
            this.lbl19.Size = new System.Drawing.Size(47, 20);
            this.lbl19.TabIndex = 166;
            this.lbl19.Text = "Khu vực";
            // 
            // lbl20
            // 
            this.lbl20.AccessibleDescription = "";
            this.lbl20.Location = new System.Drawing.Point(9, 152);
            this.lbl20.Name = "lbl20";
            this.lbl20.Size = new System.Drawing.Size(47, 20);
            this.lbl20.TabIndex = 168;
            this.lbl20.Text = "D.Vụ";
            this.lbl20.Visible = false;
            // 
            // dvu
            // 
            appearance213.ForeColor = System.Drawing.Color.MediumBlue;
            appearance213.TextHAlignAsString = "Center";
            this.dvu.Appearance = appearance213;
            this.dvu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dvu.f_sht_tkhao = "";
            this.dvu.f_tkhao = "";
            this.dvu.gchu = "";
            this.dvu.kt_loc = "/:";
            this.dvu.ktra = "";
            this.dvu.lke = "";
            this.dvu.Location = new System.Drawing.Point(57, 152);
            this.dvu.Name = "dvu";
            this.dvu.Size = new System.Drawing.Size(41, 21);
            this.dvu.TabIndex = 167;
            this.dvu.ten = "";
            this.dvu.Visible = false;
            // 
            // chk_khtong
            // 
            this.chk_khtong.AutoSize = true;
            this.chk_khtong.Location = new System.Drawing.Point(211, 278);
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
            this.lbl21.Location = new System.Drawing.Point(211, 126);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(61, 20);
            this.lbl21.TabIndex = 171;
            this.lbl21.Text = "Trạng thái";
            // 
            // trang_thai
            // 
            this.trang_thai.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.trang_thai.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            valueListItem18.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem18.DataValue = "0";
            valueListItem18.DisplayText = "Toàn bộ";
            valueListItem19.DataValue = "2";
            valueListItem19.DisplayText = "Đang đi phát";
            valueListItem20.DataValue = "3";
            valueListItem20.DisplayText = "Phát thành công";
            valueListItem21.DataValue = "4";
            valueListItem21.DisplayText = "Chuyển hoàn";
            this.trang_thai.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21});
            this.trang_thai.kieu = null;
            this.trang_thai.Location = new System.Drawing.Point(267, 123);
            this.trang_thai.Name = "trang_thai";
            this.trang_thai.Size = new System.Drawing.Size(100, 25);
            this.trang_thai.TabIndex = 170;
            this.trang_thai.ten = "";
            // 
            // lbl22
            // 
            this.lbl22.AccessibleDescription = "";
            this.lbl22.Location = new System.Drawing.Point(9, 102);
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
            valueListItem22.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem22.DataValue = "0";
            valueListItem22.DisplayText = "Theo ngày";
            valueListItem23.DataValue = "1";
            valueListItem23.DisplayText = "Theo tháng";
            this.l_bc.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem22,
            valueListItem23});
            this.l_bc.kieu = null;
            this.l_bc.Location = new System.Drawing.Point(57, 101);
            this.l_bc.Name = "l_bc";
            this.l_bc.Size = new System.Drawing.Size(105, 25);
            this.l_bc.TabIndex = 173;
            this.l_bc.ten = "";
            // 
            // chk_kh_moi
            // 
            this.chk_kh_moi.AutoSize = true;
            this.chk_kh_moi.Location = new System.Drawing.Point(208, 98);
            this.chk_kh_moi.Name = "chk_kh_moi";
            this.chk_kh_moi.Size = new System.Drawing.Size(155, 17);
            this.chk_kh_moi.TabIndex = 174;
            this.chk_kh_moi.Text = "Doanh thu khách hàng mới";
            this.chk_kh_moi.UseVisualStyleBackColor = true;
            this.chk_kh_moi.Visible = false;
            // 
            // chk_tct
            // 
            this.chk_tct.AutoSize = true;
            this.chk_tct.Location = new System.Drawing.Point(56, 303);
            this.chk_tct.Name = "chk_tct";
            this.chk_tct.Size = new System.Drawing.Size(116, 17);
            this.chk_tct.TabIndex = 175;
            this.chk_tct.Text = "Xem toàn hệ thống";
            this.chk_tct.UseVisualStyleBackColor = true;
            this.chk_tct.Visible = false;
            // 
            // tinh_den
            // 
            this.tinh_den.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.tinh_den.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance214.BackColor = System.Drawing.SystemColors.Window;
            appearance214.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.tinh_den.DisplayLayout.Appearance = appearance214;
            this.tinh_den.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tinh_den.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance215.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance215.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance215.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance215.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.GroupByBox.Appearance = appearance215;
            appearance216.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.BandLabelAppearance = appearance216;
            this.tinh_den.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance217.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance217.BackColor2 = System.Drawing.SystemColors.Control;
            appearance217.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance217.ForeColor = System.Drawing.SystemColors.GrayText;
            this.tinh_den.DisplayLayout.GroupByBox.PromptAppearance = appearance217;
            this.tinh_den.DisplayLayout.MaxColScrollRegions = 1;
            this.tinh_den.DisplayLayout.MaxRowScrollRegions = 1;
            appearance218.BackColor = System.Drawing.SystemColors.Window;
            appearance218.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tinh_den.DisplayLayout.Override.ActiveCellAppearance = appearance218;
            appearance219.BackColor = System.Drawing.SystemColors.Highlight;
            appearance219.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.tinh_den.DisplayLayout.Override.ActiveRowAppearance = appearance219;
            this.tinh_den.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.tinh_den.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance220.BackColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.CardAreaAppearance = appearance220;
            appearance221.BorderColor = System.Drawing.Color.Silver;
            appearance221.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.tinh_den.DisplayLayout.Override.CellAppearance = appearance221;
            this.tinh_den.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.tinh_den.DisplayLayout.Override.CellPadding = 0;
            appearance222.BackColor = System.Drawing.SystemColors.Control;
            appearance222.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance222.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance222.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance222.BorderColor = System.Drawing.SystemColors.Window;
            this.tinh_den.DisplayLayout.Override.GroupByRowAppearance = appearance222;
            appearance223.TextHAlignAsString = "Left";
            this.tinh_den.DisplayLayout.Override.HeaderAppearance = appearance223;
            this.tinh_den.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.tinh_den.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance224.BackColor = System.Drawing.SystemColors.Window;
            appearance224.BorderColor = System.Drawing.Color.Silver;
            this.tinh_den.DisplayLayout.Override.RowAppearance = appearance224;
            this.tinh_den.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance225.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tinh_den.DisplayLayout.Override.TemplateAddRowAppearance = appearance225;
            this.tinh_den.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.tinh_den.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.tinh_den.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.tinh_den.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tinh_den.kieu = null;
            this.tinh_den.Location = new System.Drawing.Point(55, 73);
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
            appearance226.BackColor = System.Drawing.SystemColors.Window;
            appearance226.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ma_kh_moi.DisplayLayout.Appearance = appearance226;
            this.ma_kh_moi.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ma_kh_moi.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance227.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance227.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance227.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance227.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.GroupByBox.Appearance = appearance227;
            appearance228.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BandLabelAppearance = appearance228;
            this.ma_kh_moi.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance229.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance229.BackColor2 = System.Drawing.SystemColors.Control;
            appearance229.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance229.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ma_kh_moi.DisplayLayout.GroupByBox.PromptAppearance = appearance229;
            this.ma_kh_moi.DisplayLayout.MaxColScrollRegions = 1;
            this.ma_kh_moi.DisplayLayout.MaxRowScrollRegions = 1;
            appearance230.BackColor = System.Drawing.SystemColors.Window;
            appearance230.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveCellAppearance = appearance230;
            appearance231.BackColor = System.Drawing.SystemColors.Highlight;
            appearance231.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ma_kh_moi.DisplayLayout.Override.ActiveRowAppearance = appearance231;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ma_kh_moi.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance232.BackColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.CardAreaAppearance = appearance232;
            appearance233.BorderColor = System.Drawing.Color.Silver;
            appearance233.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ma_kh_moi.DisplayLayout.Override.CellAppearance = appearance233;
            this.ma_kh_moi.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ma_kh_moi.DisplayLayout.Override.CellPadding = 0;
            appearance234.BackColor = System.Drawing.SystemColors.Control;
            appearance234.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance234.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance234.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance234.BorderColor = System.Drawing.SystemColors.Window;
            this.ma_kh_moi.DisplayLayout.Override.GroupByRowAppearance = appearance234;
            appearance235.TextHAlignAsString = "Left";
            this.ma_kh_moi.DisplayLayout.Override.HeaderAppearance = appearance235;
            this.ma_kh_moi.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ma_kh_moi.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance236.BackColor = System.Drawing.SystemColors.Window;
            appearance236.BorderColor = System.Drawing.Color.Silver;
            this.ma_kh_moi.DisplayLayout.Override.RowAppearance = appearance236;
            this.ma_kh_moi.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance237.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ma_kh_moi.DisplayLayout.Override.TemplateAddRowAppearance = appearance237;
            this.ma_kh_moi.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ma_kh_moi.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ma_kh_moi.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ma_kh_moi.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ma_kh_moi.kieu = null;
            this.ma_kh_moi.Location = new System.Drawing.Point(261, 124);
            this.ma_kh_moi.Name = "ma_kh_moi";
            this.ma_kh_moi.Size = new System.Drawing.Size(106, 22);
            this.ma_kh_moi.TabIndex = 177;
            this.ma_kh_moi.ten = "";
            this.ma_kh_moi.Leave += new System.EventHandler(this.ma_kh_moi_Leave);
            // 
            // lbl23
            // 
            this.lbl23.AccessibleDescription = "";
            this.lbl23.Location = new System.Drawing.Point(197, 124);
            this.lbl23.Name = "lbl23";
            this.lbl23.Size = new System.Drawing.Size(61, 20);
            this.lbl23.TabIndex = 178;
            this.lbl23.Text = "Ma KH";
            this.lbl23.Visible = false;
            // 
            // dr_doitac
            // 
            appearance238.BackColor = System.Drawing.SystemColors.Window;
            appearance238.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dr_doitac.DisplayLayout.Appearance = appearance238;
            this.dr_doitac.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dr_doitac.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance239.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance239.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance239.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance239.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.GroupByBox.Appearance = appearance239;
            appearance240.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_doitac.DisplayLayout.GroupByBox.BandLabelAppearance = appearance240;
            this.dr_doitac.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance241.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance241.BackColor2 = System.Drawing.SystemColors.Control;
            appearance241.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance241.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dr_doitac.DisplayLayout.GroupByBox.PromptAppearance = appearance241;
            this.dr_doitac.DisplayLayout.MaxColScrollRegions = 1;
            this.dr_doitac.DisplayLayout.MaxRowScrollRegions = 1;
            appearance242.BackColor = System.Drawing.SystemColors.Window;
            appearance242.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dr_doitac.DisplayLayout.Override.ActiveCellAppearance = appearance242;
            appearance243.BackColor = System.Drawing.SystemColors.Highlight;
            appearance243.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dr_doitac.DisplayLayout.Override.ActiveRowAppearance = appearance243;
            this.dr_doitac.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dr_doitac.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance244.BackColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.Override.CardAreaAppearance = appearance244;
            appearance245.BorderColor = System.Drawing.Color.Silver;
            appearance245.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dr_doitac.DisplayLayout.Override.CellAppearance = appearance245;
            this.dr_doitac.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dr_doitac.DisplayLayout.Override.CellPadding = 0;
            appearance246.BackColor = System.Drawing.SystemColors.Control;
            appearance246.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance246.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance246.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance246.BorderColor = System.Drawing.SystemColors.Window;
            this.dr_doitac.DisplayLayout.Override.GroupByRowAppearance = appearance246;
            appearance247.TextHAlignAsString = "Left";
            this.dr_doitac.DisplayLayout.Override.HeaderAppearance = appearance247;
            this.dr_doitac.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.dr_doitac.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance248.BackColor = System.Drawing.SystemColors.Window;
            appearance248.BorderColor = System.Drawing.Color.Silver;
            this.dr_doitac.DisplayLayout.Override.RowAppearance = appearance248;
            this.dr_doitac.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance249.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dr_doitac.DisplayLayout.Override.TemplateAddRowAppearance = appearance249;
            this.dr_doitac.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.dr_doitac.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.dr_doitac.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.dr_doitac.kieu = null;
            this.dr_doitac.Location = new System.Drawing.Point(267, 71);
            this.dr_doitac.Name = "dr_doitac";
            this.dr_doitac.Size = new System.Drawing.Size(100, 22);
            this.dr_doitac.TabIndex = 179;
            this.dr_doitac.ten = "";
            this.dr_doitac.Visible = false;
            // 
            // xem_bao_cao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 432);
            this.Controls.Add(this.dr_doitac);
            this.Controls.Add(this.lbl23);
            this.Controls.Add(this.ma_kh_moi);
            this.Controls.Add(this.tinh_den);
            this.Controls.Add(this.chk_tct);
            this.Controls.Add(this.chk_kh_moi);
            this.Controls.Add(this.l_bc);
            this.Controls.Add(this.lbl22);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.lbl21);
            this.Controls.Add(this.chk_khtong);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.dvu);
            this.Controls.Add(this.lbl19);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.lbl18);
            this.Controls.Add(this.ma_nv);
            this.Controls.Add(this.so_bke);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.noi_den);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.loai_dt);
            this.Controls.Add(this.ma_dt);
            this.Controls.Add(this.ma_cbo);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.giao_hang);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.kvuc);
            this.Controls.Add(this.chk_tg);
            this.Controls.Add(this.chk_tt);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.ret_tinh);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.tt_ct);
            this.Controls.Add(this.gr_bc37);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "xem_bao_cao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xem_bao_cao";
            this.Load += new System.EventHandler(this.xem_bao_cao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.giao_hang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_bke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_moi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_doitac)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
