namespace QuameFen
{
    public partial class frm_bill_le_hx : Cthuvien.fnhap
    {
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hieu");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_tke");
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
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("so_hieu");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_kh");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ma_tke");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            chon = new Cthuvien.nhom();
            label32 = new System.Windows.Forms.Label();
            nv_gn = new Cthuvien.ma();
            xem_a5 = new Cthuvien.nut();
            btn_in_a5 = new Cthuvien.nut();
            dthu = new Cthuvien.so();
            cuoc_chinh = new Cthuvien.so();
            tong_cuoc = new Cthuvien.so();
            label31 = new System.Windows.Forms.Label();
            cod = new Cthuvien.so();
            label30 = new System.Windows.Forms.Label();
            label29 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            ma_kh = new Cthuvien.DR_nhapW();
            vat = new Cthuvien.so();
            pthuc = new Cthuvien.DR_nhap();
            kluong = new Cthuvien.so();
            label27 = new System.Windows.Forms.Label();
            sokien = new Cthuvien.so();
            kluong_qd = new Cthuvien.so();
            rong = new Cthuvien.so();
            cao = new Cthuvien.so();
            dai = new Cthuvien.so();
            label26 = new System.Windows.Forms.Label();
            nd = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            ddl_noiphat = new Cthuvien.DR_nhapE();
            ret_ma_kh = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            soid = new Cthuvien.ma();
            label17 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            kh_nhan = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            btn_huy = new Cthuvien.nut();
            btn_moi = new Cthuvien.nut();
            btn_luu = new Cthuvien.nut();
            label11 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            dr_hang = new Cthuvien.DR_nhap();
            label1 = new System.Windows.Forms.Label();
            pt_tt = new System.Windows.Forms.Label();
            tip_tt = new System.Windows.Forms.ToolTip(components);
            ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(components);
            label5 = new System.Windows.Forms.Label();
            drhuyenxa = new Cthuvien.DR_nhapE();
            dr_phongban = new Cthuvien.DR_nhapE();
            label33 = new System.Windows.Forms.Label();
            cuoc_dvu = new Cthuvien.so();
            label34 = new System.Windows.Forms.Label();
            ppnl = new Cthuvien.so();
            label35 = new System.Windows.Forms.Label();
            ma_nt = new Cthuvien.kieu();
            lbl_nte = new Infragistics.Win.Misc.UltraLabel();
            tn_qt = new Cthuvien.kieu();
            lbl_den = new Infragistics.Win.Misc.UltraLabel();
            cuoc_hx = new Cthuvien.so();
            cuoc_phat = new Cthuvien.so();
            chk_vat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            btnbosung = new Cthuvien.nut();
            gio_nhan = new System.Windows.Forms.MaskedTextBox();
            label13 = new System.Windows.Forms.Label();
            kh_gui = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            dc_gui = new System.Windows.Forms.TextBox();
            txtfileupload = new System.Windows.Forms.TextBox();
            btnchonanh = new Cthuvien.nut();
            label37 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            trang_thai = new Cthuvien.kieu();
            label38 = new System.Windows.Forms.Label();
            dr_dichvu = new Cthuvien.DR_nhapW();
            gr_lke = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ma_dtac = new Cthuvien.DR_nhapW();
            dvu = new System.Windows.Forms.TextBox();
            label36 = new System.Windows.Forms.Label();
            label39 = new System.Windows.Forms.Label();
            lbltong = new System.Windows.Forms.Label();
            label40 = new System.Windows.Forms.Label();
            dr_trangthai = new Cthuvien.DR_nhapW();
            nut1 = new Cthuvien.nut();
            nut2 = new Cthuvien.nut();
            ptbimage = new System.Windows.Forms.PictureBox();
            panel1 = new System.Windows.Forms.Panel();
            dc_nhan = new Cthuvien.DR_nhapW();
            bill_dtac = new System.Windows.Forms.TextBox();
            so_hieu = new System.Windows.Forms.TextBox();
            dthoai_gui = new System.Windows.Forms.TextBox();
            dt_nhan = new System.Windows.Forms.TextBox();
            label41 = new System.Windows.Forms.Label();
            txtkgia = new Cthuvien.so();
            label42 = new System.Windows.Forms.Label();
            txtkgia_bsung = new Cthuvien.so();
            ngay_adung = new Cthuvien.ngay();
            drxa_calralix = new Cthuvien.DR_nhapE();

            ((System.ComponentModel.ISupportInitialize)(chon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nv_gn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dthu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_chinh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tong_cuoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ma_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sokien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(kluong_qd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ddl_noiphat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(soid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(drhuyenxa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_phongban)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_dvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ppnl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ma_nt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tn_qt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_hx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_phat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chk_vat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trang_thai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_dichvu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gr_lke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ma_dtac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dr_trangthai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ptbimage)).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dc_nhan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtkgia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtkgia_bsung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(drxa_calralix)).BeginInit();
            ((System.Windows.Forms.Control)this).SuspendLayout();

            // chon
            appearance1.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(chon)).Appearance = appearance1;
            chon.cthich = "T-Toàn bộ; N-NSD";
            chon.gchu = "";
            chon.lke = "T;N";
            ((System.Windows.Forms.Control)chon).Location = new System.Drawing.Point(1319, 691);
            ((System.Windows.Forms.Control)chon).Name = "chon";
            ((System.Windows.Forms.Control)chon).Size = new System.Drawing.Size(27, 21);
            ((System.Windows.Forms.Control)chon).TabIndex = 496;
            ((System.Windows.Forms.Control)chon).Tag = 0;
            chon.ten = "";
            ((System.Windows.Forms.Control)chon).Text = "T";
            ((System.Windows.Forms.Control)chon).Visible = false;

            // label32
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label32.Location = new System.Drawing.Point(-2, 8);
            label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(56, 14);
            label32.TabIndex = 495;
            label32.Text = "Trạng thái";

            // nv_gn
            appearance2.ForeColor = System.Drawing.Color.MediumBlue;
            appearance2.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(nv_gn)).Appearance = appearance2;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(nv_gn)).CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            nv_gn.f_sht_tkhao = "";
            nv_gn.f_tkhao = "";
            nv_gn.gchu = "";
            nv_gn.kt_loc = "/:";
            nv_gn.ktra = "";
            nv_gn.lke = "";
            ((System.Windows.Forms.Control)nv_gn).Location = new System.Drawing.Point(951, 631);
            ((System.Windows.Forms.Control)nv_gn).Name = "nv_gn";
            ((System.Windows.Forms.Control)nv_gn).Size = new System.Drawing.Size(40, 21);
            ((System.Windows.Forms.Control)nv_gn).TabIndex = 17;
            nv_gn.ten = "";
            ((System.Windows.Forms.Control)nv_gn).Visible = false;
            ((System.Windows.Forms.Control)nv_gn).KeyDown += new System.Windows.Forms.KeyEventHandler(nv_gn_KeyDown);
            ((System.Windows.Forms.Control)nv_gn).KeyPress += new System.Windows.Forms.KeyPressEventHandler(nv_gn_KeyPress);

            // xem_a5
            ((Infragistics.Win.Misc.UltraButtonBase)(xem_a5)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)xem_a5).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)xem_a5).Location = new System.Drawing.Point(420, 544);
            ((System.Windows.Forms.Control)xem_a5).Name = "xem_a5";
            ((System.Windows.Forms.Control)xem_a5).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)xem_a5).TabIndex = 26;
            ((System.Windows.Forms.Control)xem_a5).Text = "Xem A5";
            ((System.Windows.Forms.Control)xem_a5).Click += new System.EventHandler(xem_a5_Click);

            // btn_in_a5
            ((Infragistics.Win.Misc.UltraButtonBase)(btn_in_a5)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)btn_in_a5).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)btn_in_a5).Location = new System.Drawing.Point(502, 544);
            ((System.Windows.Forms.Control)btn_in_a5).Name = "btn_in_a5";
            ((System.Windows.Forms.Control)btn_in_a5).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)btn_in_a5).TabIndex = 27;
            ((System.Windows.Forms.Control)btn_in_a5).Text = "in A5";
            ((System.Windows.Forms.Control)btn_in_a5).Click += new System.EventHandler(btn_in_a5_Click);

            // dthu
            appearance3.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(dthu)).Appearance = appearance3;
            ((System.Windows.Forms.Control)dthu).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dthu.gchu = "";
            ((System.Windows.Forms.Control)dthu).Location = new System.Drawing.Point(971, 531);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(dthu)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            ((System.Windows.Forms.Control)dthu).Name = "dthu";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(dthu)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(dthu)).PromptChar = ' ';
            ((System.Windows.Forms.Control)dthu).Size = new System.Drawing.Size(128, 25);
            dthu.so_nguyen = 13;
            dthu.so_tp = 2;
            ((System.Windows.Forms.Control)dthu).TabIndex = 25;

            // cuoc_chinh
            appearance4.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_chinh)).Appearance = appearance4;
            ((System.Windows.Forms.Control)cuoc_chinh).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cuoc_chinh.gchu = "";
            ((System.Windows.Forms.Control)cuoc_chinh).Location = new System.Drawing.Point(971, 306);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_chinh)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            ((System.Windows.Forms.Control)cuoc_chinh).Name = "cuoc_chinh";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(cuoc_chinh)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_chinh)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(cuoc_chinh)).ReadOnly = true;
            ((System.Windows.Forms.Control)cuoc_chinh).Size = new System.Drawing.Size(128, 25);
            cuoc_chinh.so_nguyen = 13;
            cuoc_chinh.so_tp = 2;
            ((System.Windows.Forms.Control)cuoc_chinh).TabIndex = 221;

            // tong_cuoc
            appearance5.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(tong_cuoc)).Appearance = appearance5;
            ((System.Windows.Forms.Control)tong_cuoc).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tong_cuoc.gchu = "";
            ((System.Windows.Forms.Control)tong_cuoc).Location = new System.Drawing.Point(971, 471);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(tong_cuoc)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            ((System.Windows.Forms.Control)tong_cuoc).Name = "tong_cuoc";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(tong_cuoc)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(tong_cuoc)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(tong_cuoc)).ReadOnly = true;
            ((System.Windows.Forms.Control)tong_cuoc).Size = new System.Drawing.Size(129, 25);
            tong_cuoc.so_nguyen = 13;
            tong_cuoc.so_tp = 2;
            ((System.Windows.Forms.Control)tong_cuoc).TabIndex = 444;

            // label31
            label31.AutoSize = true;
            label31.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label31.Location = new System.Drawing.Point(905, 478);
            label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(57, 14);
            label31.TabIndex = 491;
            label31.Text = "Tổng cước";

            // cod
            appearance6.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cod)).Appearance = appearance6;
            ((System.Windows.Forms.Control)cod).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cod.gchu = "";
            ((System.Windows.Forms.Control)cod).Location = new System.Drawing.Point(944, 147);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cod)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)cod).Name = "cod";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(cod)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cod)).PromptChar = ' ';
            ((System.Windows.Forms.Control)cod).Size = new System.Drawing.Size(154, 25);
            cod.so_nguyen = 13;
            ((System.Windows.Forms.Control)cod).TabIndex = 17;
            ((System.Windows.Forms.Control)cod).KeyDown += new System.Windows.Forms.KeyEventHandler(dvu_db_KeyDown);
            ((System.Windows.Forms.Control)cod).KeyPress += new System.Windows.Forms.KeyPressEventHandler(dvu_db_KeyPress);
            ((System.Windows.Forms.Control)cod).Leave += new System.EventHandler(cod_Leave);

            // label30
            label30.AutoSize = true;
            label30.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label30.Location = new System.Drawing.Point(900, 154);
            label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(30, 14);
            label30.TabIndex = 490;
            label30.Text = "COD";

            // label29
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label29.Location = new System.Drawing.Point(904, 448);
            label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(37, 14);
            label29.TabIndex = 489;
            label29.Text = "P.thức";

            // label28
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(903, 635);
            label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(38, 13);
            label28.TabIndex = 488;
            label28.Text = "NVGN";
            label28.Visible = false;

            // ma_kh
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_kh)).AutoCompleteMode = ((Infragistics.Win.AutoCompleteMode)(3));
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_kh)).AutoSuggestFilterMode = ((Infragistics.Win.AutoSuggestFilterMode)(2));
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Appearance = appearance7;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.GroupByBox)).Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance9;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.GroupByBox.PromptAppearance = appearance10;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.ActiveCellAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.ActiveRowAppearance = appearance12;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.CardAreaAppearance = appearance13;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.CellAppearance = appearance14;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.CellPadding = 0;
            appearance15.BackColor = System.Drawing.SystemColors.Control;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.GroupByRowAppearance = appearance15;
            appearance16.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.HeaderAppearance = appearance16;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.RowAppearance = appearance17;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_kh)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_kh)).DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ((System.Windows.Forms.Control)ma_kh).Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ma_kh.kieu = null;
            ((System.Windows.Forms.Control)ma_kh).Location = new System.Drawing.Point(68, 64);
            ((System.Windows.Forms.Control)ma_kh).Name = "ma_kh";
            ((System.Windows.Forms.Control)ma_kh).Size = new System.Drawing.Size(168, 21);
            ((System.Windows.Forms.Control)ma_kh).TabIndex = 2;
            ma_kh.ten = "";
            ((System.Windows.Forms.Control)ma_kh).KeyDown += new System.Windows.Forms.KeyEventHandler(ma_kh_KeyDown);
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_kh)).ValueChanged += new System.EventHandler(ma_kh_ValueChanged);
            ((System.Windows.Forms.Control)ma_kh).Leave += new System.EventHandler(ma_kh_Leave);

            // vat
            appearance19.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(vat)).Appearance = appearance19;
            ((System.Windows.Forms.Control)vat).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            vat.gchu = "";
            ((System.Windows.Forms.Control)vat).Location = new System.Drawing.Point(970, 501);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(vat)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            ((System.Windows.Forms.Control)vat).Name = "vat";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(vat)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(vat)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(vat)).ReadOnly = true;
            ((System.Windows.Forms.Control)vat).Size = new System.Drawing.Size(128, 25);
            vat.so_nguyen = 13;
            vat.so_tp = 2;
            ((System.Windows.Forms.Control)vat).TabIndex = 445;

            // pthuc
            ((System.Windows.Forms.Control)pthuc).Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.ListControl)pthuc).FormattingEnabled = true;
            pthuc.kieu = null;
            ((System.Windows.Forms.Control)pthuc).Location = new System.Drawing.Point(970, 446);
            ((System.Windows.Forms.Control)pthuc).Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            ((System.Windows.Forms.Control)pthuc).Name = "pthuc";
            ((System.Windows.Forms.Control)pthuc).Size = new System.Drawing.Size(103, 20);
            ((System.Windows.Forms.Control)pthuc).TabIndex = 24;
            pthuc.ten = "";
            ((System.Windows.Forms.Control)pthuc).KeyDown += new System.Windows.Forms.KeyEventHandler(pthuc_KeyDown);
            ((System.Windows.Forms.Control)pthuc).KeyPress += new System.Windows.Forms.KeyPressEventHandler(pthuc_KeyPress);

            // kluong
            appearance20.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong)).Appearance = appearance20;
            ((System.Windows.Forms.Control)kluong).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kluong.gchu = "";
            ((System.Windows.Forms.Control)kluong).Location = new System.Drawing.Point(944, 116);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong)).MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong)).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong)).MaskInput = "{LOC}n,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)kluong).Name = "kluong";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(kluong)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong)).PromptChar = ' ';
            ((System.Windows.Forms.Control)kluong).Size = new System.Drawing.Size(64, 25);
            kluong.so_nguyen = 10;
            ((System.Windows.Forms.Control)kluong).TabIndex = 15;
            ((System.Windows.Forms.Control)kluong).KeyDown += new System.Windows.Forms.KeyEventHandler(kluong_KeyDown);
            ((System.Windows.Forms.Control)kluong).KeyPress += new System.Windows.Forms.KeyPressEventHandler(kluong_KeyPress);
            ((System.Windows.Forms.Control)kluong).Leave += new System.EventHandler(kluong_Leave);

            // label27
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label27.Location = new System.Drawing.Point(903, 540);
            label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(56, 14);
            label27.TabIndex = 487;
            label27.Text = "Doanh thu";

            // sokien
            appearance21.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(sokien)).Appearance = appearance21;
            ((System.Windows.Forms.Control)sokien).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sokien.gchu = "";
            ((System.Windows.Forms.Control)sokien).Location = new System.Drawing.Point(1055, 116);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(sokien)).MaskInput = "{LOC}nnn";
            ((System.Windows.Forms.Control)sokien).Name = "sokien";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(sokien)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(sokien)).PromptChar = ' ';
            ((System.Windows.Forms.Control)sokien).Size = new System.Drawing.Size(43, 25);
            sokien.so_nguyen = 3;
            ((System.Windows.Forms.Control)sokien).TabIndex = 16;
            ((System.Windows.Forms.Control)sokien).KeyDown += new System.Windows.Forms.KeyEventHandler(sokien_KeyDown);
            ((System.Windows.Forms.Control)sokien).KeyPress += new System.Windows.Forms.KeyPressEventHandler(sokien_KeyPress);

            // kluong_qd
            appearance22.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong_qd)).Appearance = appearance22;
            ((System.Windows.Forms.Control)kluong_qd).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kluong_qd.gchu = "";
            ((System.Windows.Forms.Control)kluong_qd).Location = new System.Drawing.Point(944, 236);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong_qd)).MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong_qd)).MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong_qd)).MaskInput = "{LOC}n,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)kluong_qd).Name = "kluong_qd";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(kluong_qd)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(kluong_qd)).PromptChar = ' ';
            ((System.Windows.Forms.Control)kluong_qd).Size = new System.Drawing.Size(64, 25);
            kluong_qd.so_nguyen = 10;
            ((System.Windows.Forms.Control)kluong_qd).TabIndex = 22;
            ((System.Windows.Forms.Control)kluong_qd).KeyDown += new System.Windows.Forms.KeyEventHandler(kluong_qd_KeyDown);
            ((System.Windows.Forms.Control)kluong_qd).KeyPress += new System.Windows.Forms.KeyPressEventHandler(kluong_qd_KeyPress);

            // rong
            appearance23.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(rong)).Appearance = appearance23;
            ((System.Windows.Forms.Control)rong).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rong.gchu = "";
            ((System.Windows.Forms.Control)rong).Location = new System.Drawing.Point(1005, 207);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(rong)).MaskInput = "{LOC}nnn";
            ((System.Windows.Forms.Control)rong).Name = "rong";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(rong)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(rong)).PromptChar = ' ';
            ((System.Windows.Forms.Control)rong).Size = new System.Drawing.Size(30, 25);
            rong.so_nguyen = 3;
            ((System.Windows.Forms.Control)rong).TabIndex = 20;
            ((System.Windows.Forms.Control)rong).KeyDown += new System.Windows.Forms.KeyEventHandler(rong_KeyDown);
            ((System.Windows.Forms.Control)rong).KeyPress += new System.Windows.Forms.KeyPressEventHandler(rong_KeyPress);

            // cao
            appearance24.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cao)).Appearance = appearance24;
            ((System.Windows.Forms.Control)cao).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cao.gchu = "";
            ((System.Windows.Forms.Control)cao).Location = new System.Drawing.Point(1067, 207);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cao)).MaskInput = "{LOC}nnn";
            ((System.Windows.Forms.Control)cao).Name = "cao";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(cao)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cao)).PromptChar = ' ';
            ((System.Windows.Forms.Control)cao).Size = new System.Drawing.Size(31, 25);
            cao.so_nguyen = 3;
            ((System.Windows.Forms.Control)cao).TabIndex = 21;
            ((System.Windows.Forms.Control)cao).KeyDown += new System.Windows.Forms.KeyEventHandler(cao_KeyDown);
            ((System.Windows.Forms.Control)cao).KeyPress += new System.Windows.Forms.KeyPressEventHandler(cao_KeyPress);

            // dai
            appearance25.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(dai)).Appearance = appearance25;
            ((System.Windows.Forms.Control)dai).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dai.gchu = "";
            ((System.Windows.Forms.Control)dai).Location = new System.Drawing.Point(944, 207);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(dai)).MaskInput = "{LOC}nnn";
            ((System.Windows.Forms.Control)dai).Name = "dai";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(dai)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(dai)).PromptChar = ' ';
            ((System.Windows.Forms.Control)dai).Size = new System.Drawing.Size(30, 25);
            dai.so_nguyen = 3;
            ((System.Windows.Forms.Control)dai).TabIndex = 19;
            ((System.Windows.Forms.Control)dai).KeyDown += new System.Windows.Forms.KeyEventHandler(dai_KeyDown);
            ((System.Windows.Forms.Control)dai).KeyPress += new System.Windows.Forms.KeyPressEventHandler(dai_KeyPress);

            // label26
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label26.Location = new System.Drawing.Point(903, 214);
            label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(23, 14);
            label26.TabIndex = 486;
            label26.Text = "Dài";

            // nd
            nd.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            nd.Location = new System.Drawing.Point(944, 267);
            nd.Name = "nd";
            nd.Size = new System.Drawing.Size(156, 19);
            nd.TabIndex = 23;
            nd.KeyDown += new System.Windows.Forms.KeyEventHandler(nd_KeyDown);
            nd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(nd_KeyPress);

            // label25
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label25.Location = new System.Drawing.Point(900, 272);
            label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(39, 14);
            label25.TabIndex = 485;
            label25.Text = "N.dung";

            // label24
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label24.Location = new System.Drawing.Point(900, 245);
            label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(41, 14);
            label24.TabIndex = 484;
            label24.Text = "KL QĐ";

            // label23
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label23.Location = new System.Drawing.Point(1040, 214);
            label23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(25, 14);
            label23.TabIndex = 483;
            label23.Text = "Cao";

            // label22
            label22.AutoSize = true;
            label22.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label22.Location = new System.Drawing.Point(979, 214);
            label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(31, 14);
            label22.TabIndex = 482;
            label22.Text = "Rộng";

            // label20
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label20.Location = new System.Drawing.Point(338, 47);
            label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(53, 13);
            label20.TabIndex = 480;
            label20.Text = "SỐ BILL";

            // ddl_noiphat
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)(ddl_noiphat)).DropDownStyle = ((Infragistics.Win.DropDownStyle)(1));
            ((System.Windows.Forms.Control)ddl_noiphat).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ddl_noiphat.kieu = null;
            ((System.Windows.Forms.Control)ddl_noiphat).Location = new System.Drawing.Point(70, 388);
            ((System.Windows.Forms.Control)ddl_noiphat).Name = "ddl_noiphat";
            ((System.Windows.Forms.Control)ddl_noiphat).Size = new System.Drawing.Size(168, 25);
            ((System.Windows.Forms.Control)ddl_noiphat).TabIndex = 9;
            ddl_noiphat.ten = "";
            ((System.Windows.Forms.Control)ddl_noiphat).KeyDown += new System.Windows.Forms.KeyEventHandler(ddl_noiphat_KeyDown);
            ((System.Windows.Forms.Control)ddl_noiphat).KeyPress += new System.Windows.Forms.KeyPressEventHandler(ddl_noiphat_KeyPress);
            ((System.Windows.Forms.Control)ddl_noiphat).Leave += new System.EventHandler(ddl_noiphat_Leave);

            // ret_ma_kh
            ret_ma_kh.Location = new System.Drawing.Point(51, 689);
            ret_ma_kh.Name = "ret_ma_kh";
            ret_ma_kh.Size = new System.Drawing.Size(100, 20);
            ret_ma_kh.TabIndex = 479;
            ret_ma_kh.Visible = false;

            // label19
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label19.Location = new System.Drawing.Point(902, 508);
            label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(28, 14);
            label19.TabIndex = 478;
            label19.Text = "VAT";

            // label18
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label18.Location = new System.Drawing.Point(900, 67);
            label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(45, 14);
            label18.TabIndex = 476;
            label18.Text = "Loại BP";

            // label16
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.Location = new System.Drawing.Point(2, 392);
            label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(43, 14);
            label16.TabIndex = 475;
            label16.Text = "Nơi đến";

            // label4
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(-4, 66);
            label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 14);
            label4.TabIndex = 474;
            label4.Text = "Mã KH";

            // soid
            appearance26.ForeColor = System.Drawing.Color.MediumBlue;
            appearance26.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(soid)).Appearance = appearance26;
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(soid)).CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            soid.f_sht_tkhao = "";
            soid.f_tkhao = "";
            soid.gchu = "";
            soid.kt_loc = "/:";
            soid.ktra = "";
            soid.lke = "";
            ((System.Windows.Forms.Control)soid).Location = new System.Drawing.Point(1257, 688);
            ((System.Windows.Forms.Control)soid).Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            ((System.Windows.Forms.Control)soid).Name = "soid";
            ((System.Windows.Forms.Control)soid).Size = new System.Drawing.Size(32, 21);
            ((System.Windows.Forms.Control)soid).TabIndex = 473;
            soid.ten = "";
            ((System.Windows.Forms.Control)soid).Text = "0";
            ((System.Windows.Forms.Control)soid).Visible = false;

            // label17
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label17.Location = new System.Drawing.Point(900, 96);
            label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(43, 14);
            label17.TabIndex = 472;
            label17.Text = "Dịch vụ";

            // label15
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new System.Drawing.Point(3, 488);
            label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(49, 14);
            label15.TabIndex = 471;
            label15.Text = "Đ/c nhận";

            // label12
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new System.Drawing.Point(-4, 188);
            label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(40, 14);
            label12.TabIndex = 470;
            label12.Text = "Đ/c gửi";

            // kh_nhan
            kh_nhan.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kh_nhan.Location = new System.Drawing.Point(70, 353);
            kh_nhan.Name = "kh_nhan";
            kh_nhan.Size = new System.Drawing.Size(168, 19);
            kh_nhan.TabIndex = 8;
            kh_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(kh_nhan_KeyDown);
            kh_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(kh_nhan_KeyPress);

            // label14
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("Times New Roman", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label14.Location = new System.Drawing.Point(-2, 42);
            label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(135, 15);
            label14.TabIndex = 467;
            label14.Text = "1. Thông tin khách hàng";

            // btn_huy
            ((Infragistics.Win.Misc.UltraButtonBase)(btn_huy)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)btn_huy).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)btn_huy).Location = new System.Drawing.Point(597, 544);
            ((System.Windows.Forms.Control)btn_huy).Name = "btn_huy";
            ((System.Windows.Forms.Control)btn_huy).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)btn_huy).TabIndex = 28;
            ((System.Windows.Forms.Control)btn_huy).Text = "Xóa";
            ((System.Windows.Forms.Control)btn_huy).Click += new System.EventHandler(btn_huy_Click);

            // btn_moi
            ((Infragistics.Win.Misc.UltraButtonBase)(btn_moi)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)btn_moi).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)btn_moi).Location = new System.Drawing.Point(334, 544);
            ((System.Windows.Forms.Control)btn_moi).Name = "btn_moi";
            ((System.Windows.Forms.Control)btn_moi).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)btn_moi).TabIndex = 25;
            ((System.Windows.Forms.Control)btn_moi).Text = "Mới";
            ((System.Windows.Forms.Control)btn_moi).Click += new System.EventHandler(btn_moi_Click);

            // btn_luu
            ((Infragistics.Win.Misc.UltraButtonBase)(btn_luu)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)btn_luu).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)btn_luu).Location = new System.Drawing.Point(259, 544);
            ((System.Windows.Forms.Control)btn_luu).Name = "btn_luu";
            ((System.Windows.Forms.Control)btn_luu).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)btn_luu).TabIndex = 24;
            ((System.Windows.Forms.Control)btn_luu).Text = "Nhập";
            ((System.Windows.Forms.Control)btn_luu).Click += new System.EventHandler(btn_luu_Click);

            // label11
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new System.Drawing.Point(903, 311);
            label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(60, 14);
            label11.TabIndex = 469;
            label11.Text = "Cước chính";
            label11.Click += new System.EventHandler(label11_Click);

            // label9
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(3, 324);
            label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(68, 14);
            label9.TabIndex = 461;
            label9.Text = "Đ/thoại nhận";

            // label8
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(1, 358);
            label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(61, 14);
            label8.TabIndex = 456;
            label8.Text = "Người nhận";

            // label6
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(-4, 132);
            label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(52, 14);
            label6.TabIndex = 459;
            label6.Text = "Người gửi";

            // label7
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(1, 270);
            label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(42, 14);
            label7.TabIndex = 460;
            label7.Text = "Đ/thoại";
            label7.Click += new System.EventHandler(label7_Click);

            // label3
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(1013, 122);
            label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 14);
            label3.TabIndex = 466;
            label3.Text = "Số kiện";

            // label2
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(900, 122);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(48, 14);
            label2.TabIndex = 464;
            label2.Text = "K.Lượng";

            // dr_hang
            ((System.Windows.Forms.Control)dr_hang).Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.ListControl)dr_hang).FormattingEnabled = true;
            dr_hang.kieu = null;
            ((System.Windows.Forms.Control)dr_hang).Location = new System.Drawing.Point(944, 64);
            ((System.Windows.Forms.Control)dr_hang).Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            ((System.Windows.Forms.Control)dr_hang).Name = "dr_hang";
            ((System.Windows.Forms.Control)dr_hang).Size = new System.Drawing.Size(156, 20);
            ((System.Windows.Forms.Control)dr_hang).TabIndex = 13;
            dr_hang.ten = "";
            ((System.Windows.Forms.Control)dr_hang).KeyDown += new System.Windows.Forms.KeyEventHandler(dr_hang_KeyDown);
            ((System.Windows.Forms.ComboBox)dr_hang).SelectedIndexChanged += new System.EventHandler(dr_hang_SelectedIndexChanged);
            ((System.Windows.Forms.Control)dr_hang).KeyPress += new System.Windows.Forms.KeyPressEventHandler(dr_hang_KeyPress);

            // label1
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Times New Roman", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(900, 42);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(122, 15);
            label1.TabIndex = 458;
            label1.Text = "3. Thông tin hàng hóa";

            // pt_tt
            pt_tt.AutoSize = true;
            pt_tt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            pt_tt.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pt_tt.Location = new System.Drawing.Point(703, 552);
            pt_tt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            pt_tt.Name = "pt_tt";
            pt_tt.Size = new System.Drawing.Size(14, 14);
            pt_tt.TabIndex = 477;
            pt_tt.Text = "T";
            pt_tt.Visible = false;

            // ultraDataSource1
            ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});

            // label5
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(2, 427);
            label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(64, 14);
            label5.TabIndex = 497;
            label5.Text = "Quận/Huyện";

            // drhuyenxa
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)(drhuyenxa)).DropDownStyle = ((Infragistics.Win.DropDownStyle)(1));
            ((System.Windows.Forms.Control)drhuyenxa).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            drhuyenxa.kieu = null;
            ((System.Windows.Forms.Control)drhuyenxa).Location = new System.Drawing.Point(70, 421);
            ((System.Windows.Forms.Control)drhuyenxa).Name = "drhuyenxa";
            ((System.Windows.Forms.Control)drhuyenxa).Size = new System.Drawing.Size(168, 25);
            ((System.Windows.Forms.Control)drhuyenxa).TabIndex = 10;
            drhuyenxa.ten = "";
            ((System.Windows.Forms.Control)drhuyenxa).KeyDown += new System.Windows.Forms.KeyEventHandler(drhuyenxa_KeyDown);
            ((System.Windows.Forms.Control)drhuyenxa).KeyPress += new System.Windows.Forms.KeyPressEventHandler(drhuyenxa_KeyPress);
            ((System.Windows.Forms.Control)drhuyenxa).Leave += new System.EventHandler(drhuyenxa_Leave);

            // dr_phongban
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)(dr_phongban)).DropDownStyle = ((Infragistics.Win.DropDownStyle)(1));
            ((System.Windows.Forms.Control)dr_phongban).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dr_phongban.kieu = null;
            ((System.Windows.Forms.Control)dr_phongban).Location = new System.Drawing.Point(68, 94);
            ((System.Windows.Forms.Control)dr_phongban).Name = "dr_phongban";
            ((System.Windows.Forms.Control)dr_phongban).Size = new System.Drawing.Size(168, 25);
            ((System.Windows.Forms.Control)dr_phongban).TabIndex = 3;
            dr_phongban.ten = "";
            ((System.Windows.Forms.Control)dr_phongban).KeyDown += new System.Windows.Forms.KeyEventHandler(dr_phongban_KeyDown);
            ((System.Windows.Forms.Control)dr_phongban).KeyPress += new System.Windows.Forms.KeyPressEventHandler(dr_phongban_KeyPress);

            // label33
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label33.Location = new System.Drawing.Point(-4, 99);
            label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(56, 14);
            label33.TabIndex = 499;
            label33.Text = "Phòng ban";

            // cuoc_dvu
            appearance27.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_dvu)).Appearance = appearance27;
            ((System.Windows.Forms.Control)cuoc_dvu).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cuoc_dvu.gchu = "";
            ((System.Windows.Forms.Control)cuoc_dvu).Location = new System.Drawing.Point(971, 336);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_dvu)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            ((System.Windows.Forms.Control)cuoc_dvu).Name = "cuoc_dvu";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(cuoc_dvu)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_dvu)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(cuoc_dvu)).ReadOnly = true;
            ((System.Windows.Forms.Control)cuoc_dvu).Size = new System.Drawing.Size(128, 25);
            cuoc_dvu.so_nguyen = 13;
            cuoc_dvu.so_tp = 2;
            ((System.Windows.Forms.Control)cuoc_dvu).TabIndex = 231;

            // label34
            label34.AutoSize = true;
            label34.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label34.Location = new System.Drawing.Point(903, 341);
            label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(67, 14);
            label34.TabIndex = 502;
            label34.Text = "Cước dịch vụ";

            // ppnl
            appearance28.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(ppnl)).Appearance = appearance28;
            ((System.Windows.Forms.Control)ppnl).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ppnl.gchu = "";
            ((System.Windows.Forms.Control)ppnl).Location = new System.Drawing.Point(971, 366);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(ppnl)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            ((System.Windows.Forms.Control)ppnl).Name = "ppnl";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(ppnl)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(ppnl)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(ppnl)).ReadOnly = true;
            ((System.Windows.Forms.Control)ppnl).Size = new System.Drawing.Size(128, 25);
            ppnl.so_nguyen = 13;
            ppnl.so_tp = 2;
            ((System.Windows.Forms.Control)ppnl).TabIndex = 241;

            // label35
            label35.AutoSize = true;
            label35.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label35.Location = new System.Drawing.Point(905, 370);
            label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(36, 14);
            label35.TabIndex = 504;
            label35.Text = "PPNL";

            // ma_nt
            appearance29.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(ma_nt)).Appearance = appearance29;
            ((System.Windows.Forms.Control)ma_nt).Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ma_nt.lke = "VND;USD";
            ((System.Windows.Forms.Control)ma_nt).Location = new System.Drawing.Point(971, 421);
            ((System.Windows.Forms.Control)ma_nt).Name = "ma_nt";
            ((System.Windows.Forms.Control)ma_nt).Size = new System.Drawing.Size(35, 20);
            ((System.Windows.Forms.Control)ma_nt).TabIndex = 507;
            ((System.Windows.Forms.Control)ma_nt).Tag = 0;
            ma_nt.ten = "";
            ((System.Windows.Forms.Control)ma_nt).Text = "VND";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(ma_nt)).ValueChanged += new System.EventHandler(ma_nt_ValueChanged);

            // lbl_nte
            ((System.Windows.Forms.Control)lbl_nte).Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ((System.Windows.Forms.Control)lbl_nte).Location = new System.Drawing.Point(904, 421);
            ((System.Windows.Forms.Control)lbl_nte).Name = "lbl_nte";
            ((System.Windows.Forms.Control)lbl_nte).Size = new System.Drawing.Size(72, 21);
            ((System.Windows.Forms.Control)lbl_nte).TabIndex = 508;
            ((System.Windows.Forms.Control)lbl_nte).Text = "Nguyên tệ";

            // tn_qt
            appearance30.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(tn_qt)).Appearance = appearance30;
            tn_qt.lke = "TN;QT";
            ((System.Windows.Forms.Control)tn_qt).Location = new System.Drawing.Point(990, 691);
            ((System.Windows.Forms.Control)tn_qt).Name = "tn_qt";
            ((System.Windows.Forms.Control)tn_qt).Size = new System.Drawing.Size(35, 21);
            ((System.Windows.Forms.Control)tn_qt).TabIndex = 509;
            ((System.Windows.Forms.Control)tn_qt).Tag = 0;
            tn_qt.ten = "";
            ((System.Windows.Forms.Control)tn_qt).Text = "TN";
            ((System.Windows.Forms.Control)tn_qt).Visible = false;

            // lbl_den
            ((System.Windows.Forms.Control)lbl_den).Font = new System.Drawing.Font("Times New Roman", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ((System.Windows.Forms.Control)lbl_den).Location = new System.Drawing.Point(1128, 663);
            ((System.Windows.Forms.Control)lbl_den).Name = "lbl_den";
            ((System.Windows.Forms.Control)lbl_den).Size = new System.Drawing.Size(40, 21);
            ((System.Windows.Forms.Control)lbl_den).TabIndex = 510;
            ((System.Windows.Forms.Control)lbl_den).Text = "Đến";
            ((System.Windows.Forms.Control)lbl_den).Visible = false;

            // cuoc_hx
            appearance31.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_hx)).Appearance = appearance31;
            ((System.Windows.Forms.Control)cuoc_hx).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cuoc_hx.gchu = "";
            ((System.Windows.Forms.Control)cuoc_hx).Location = new System.Drawing.Point(1195, 658);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_hx)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)cuoc_hx).Name = "cuoc_hx";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(cuoc_hx)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_hx)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(cuoc_hx)).ReadOnly = true;
            ((System.Windows.Forms.Control)cuoc_hx).Size = new System.Drawing.Size(137, 25);
            cuoc_hx.so_nguyen = 13;
            ((System.Windows.Forms.Control)cuoc_hx).TabIndex = 511;
            ((System.Windows.Forms.Control)cuoc_hx).Visible = false;

            // cuoc_phat
            appearance32.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_phat)).Appearance = appearance32;
            ((System.Windows.Forms.Control)cuoc_phat).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cuoc_phat.gchu = "";
            ((System.Windows.Forms.Control)cuoc_phat).Location = new System.Drawing.Point(1120, 687);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_phat)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)cuoc_phat).Name = "cuoc_phat";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(cuoc_phat)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(cuoc_phat)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(cuoc_phat)).ReadOnly = true;
            ((System.Windows.Forms.Control)cuoc_phat).Size = new System.Drawing.Size(137, 25);
            cuoc_phat.so_nguyen = 13;
            ((System.Windows.Forms.Control)cuoc_phat).TabIndex = 512;
            ((System.Windows.Forms.Control)cuoc_phat).Visible = false;

            // chk_vat
            appearance33.FontData.UnderlineAsString = "True";
            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)(chk_vat)).Appearance = appearance33;
            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)(chk_vat)).Checked = true;
            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)(chk_vat)).CheckState = System.Windows.Forms.CheckState.Checked;
            ((System.Windows.Forms.Control)chk_vat).Location = new System.Drawing.Point(1026, 421);
            ((System.Windows.Forms.Control)chk_vat).Name = "chk_vat";
            ((System.Windows.Forms.Control)chk_vat).Size = new System.Drawing.Size(72, 19);
            ((System.Windows.Forms.Control)chk_vat).TabIndex = 513;
            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)(chk_vat)).Text = "VAT";

            // btnbosung
            ((Infragistics.Win.Misc.UltraButtonBase)(btnbosung)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)btnbosung).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)btnbosung).Location = new System.Drawing.Point(684, 542);
            ((System.Windows.Forms.Control)btnbosung).Name = "btnbosung";
            ((System.Windows.Forms.Control)btnbosung).Size = new System.Drawing.Size(154, 25);
            ((System.Windows.Forms.Control)btnbosung).TabIndex = 29;
            ((System.Windows.Forms.Control)btnbosung).Text = "Bổ sung thông tin";
            ((System.Windows.Forms.Control)btnbosung).Visible = false;

            // gio_nhan
            gio_nhan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            gio_nhan.Location = new System.Drawing.Point(1291, 11);
            gio_nhan.Mask = "90:00";
            gio_nhan.Name = "gio_nhan";
            gio_nhan.Size = new System.Drawing.Size(53, 20);
            gio_nhan.TabIndex = 14;
            gio_nhan.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            gio_nhan.ValidatingType = typeof(System.DateTime);
            gio_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(gio_nhan_KeyPress);
            gio_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(gio_nhan_KeyDown);

            // label13
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.Location = new System.Drawing.Point(1243, 15);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(45, 15);
            label13.TabIndex = 515;
            label13.Text = "Giờ gửi";

            // kh_gui
            kh_gui.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kh_gui.Location = new System.Drawing.Point(68, 131);
            kh_gui.Multiline = true;
            kh_gui.Name = "kh_gui";
            kh_gui.Size = new System.Drawing.Size(168, 49);
            kh_gui.TabIndex = 4;
            kh_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(kh_gui_KeyDown);
            kh_gui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(kh_gui_KeyPress);

            // label21
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Times New Roman", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label21.Location = new System.Drawing.Point(0, 306);
            label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(135, 15);
            label21.TabIndex = 518;
            label21.Text = "2. Thông tin người nhận";

            // dc_gui
            dc_gui.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dc_gui.Location = new System.Drawing.Point(68, 185);
            dc_gui.Multiline = true;
            dc_gui.Name = "dc_gui";
            dc_gui.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dc_gui.Size = new System.Drawing.Size(168, 67);
            dc_gui.TabIndex = 5;
            dc_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(dc_gui_KeyDown);
            dc_gui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dc_gui_KeyPress);

            // txtfileupload
            txtfileupload.Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtfileupload.Location = new System.Drawing.Point(340, 513);
            txtfileupload.Name = "txtfileupload";
            txtfileupload.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtfileupload.Size = new System.Drawing.Size(257, 22);
            txtfileupload.TabIndex = 522;

            // btnchonanh
            ((Infragistics.Win.Misc.UltraButtonBase)(btnchonanh)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)btnchonanh).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)btnchonanh).Location = new System.Drawing.Point(261, 512);
            ((System.Windows.Forms.Control)btnchonanh).Name = "btnchonanh";
            ((System.Windows.Forms.Control)btnchonanh).Size = new System.Drawing.Size(76, 25);
            ((System.Windows.Forms.Control)btnchonanh).TabIndex = 521;
            ((System.Windows.Forms.Control)btnchonanh).Text = "Chọn ảnh";
            ((System.Windows.Forms.Control)btnchonanh).Click += new System.EventHandler(btnchonanh_Click);

            // label37
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Times New Roman", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label37.Location = new System.Drawing.Point(905, 397);
            label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(131, 15);
            label37.TabIndex = 524;
            label37.Text = "5. Thông tin thanh toán";

            // label10
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(1125, 15);
            label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(48, 14);
            label10.TabIndex = 525;
            label10.Text = "Ngày gửi";

            // trang_thai
            appearance34.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(trang_thai)).Appearance = appearance34;
            ((System.Windows.Forms.Control)trang_thai).Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            trang_thai.lke = "Hoàn thành;Treo";
            ((System.Windows.Forms.Control)trang_thai).Location = new System.Drawing.Point(58, 7);
            ((System.Windows.Forms.Control)trang_thai).Name = "trang_thai";
            ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)(trang_thai)).ReadOnly = true;
            ((System.Windows.Forms.Control)trang_thai).Size = new System.Drawing.Size(70, 20);
            ((System.Windows.Forms.Control)trang_thai).TabIndex = 527;
            ((System.Windows.Forms.Control)trang_thai).Tag = 0;
            trang_thai.ten = "";
            ((System.Windows.Forms.Control)trang_thai).Text = "Hoàn thành";

            // label38
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label38.Location = new System.Drawing.Point(1104, 51);
            label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(54, 14);
            label38.TabIndex = 529;
            label38.Text = "Giao nhận";
            label38.Click += new System.EventHandler(label38_Click);

            // dr_dichvu
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dr_dichvu)).AutoCompleteMode = ((Infragistics.Win.AutoCompleteMode)(3));
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dr_dichvu)).AutoSuggestFilterMode = ((Infragistics.Win.AutoSuggestFilterMode)(2));
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Appearance = appearance35;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.GroupByBox)).Appearance = appearance36;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance37;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance38.BackColor2 = System.Drawing.SystemColors.Control;
            appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.GroupByBox.PromptAppearance = appearance38;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.ActiveCellAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.Highlight;
            appearance40.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.ActiveRowAppearance = appearance40;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.CellAppearance = appearance42;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.CellPadding = 0;
            appearance43.BackColor = System.Drawing.SystemColors.Control;
            appearance43.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance43.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.GroupByRowAppearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.HeaderAppearance = appearance44;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.RowAppearance = appearance45;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.Override.TemplateAddRowAppearance = appearance46;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_dichvu)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dr_dichvu)).DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            dr_dichvu.kieu = null;
            ((System.Windows.Forms.Control)dr_dichvu).Location = new System.Drawing.Point(909, 661);
            ((System.Windows.Forms.Control)dr_dichvu).Name = "dr_dichvu";
            ((System.Windows.Forms.Control)dr_dichvu).Size = new System.Drawing.Size(180, 22);
            ((System.Windows.Forms.Control)dr_dichvu).TabIndex = 13;
            dr_dichvu.ten = "";
            ((System.Windows.Forms.Control)dr_dichvu).Visible = false;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dr_dichvu)).ValueChanged += new System.EventHandler(dr_dichvu_ValueChanged);
            ((System.Windows.Forms.Control)dr_dichvu).Leave += new System.EventHandler(dr_dichvu_Leave);

            // gr_lke
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DataSource = ultraDataSource1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)(ultraGridColumn1.Header)).VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)(ultraGridColumn2.Header)).Caption = "Số bill";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)(ultraGridColumn2.Header)).VisiblePosition = 1;
            ultraGridColumn2.Width = 101;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)(ultraGridColumn3.Header)).Caption = "Mã Kh";
            ((Infragistics.Win.UltraWinGrid.HeaderBase)(ultraGridColumn3.Header)).VisiblePosition = 2;
            ((Infragistics.Win.UltraWinGrid.HeaderBase)(ultraGridColumn4.Header)).VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            Band0.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.BandsSerializer.Add(Band0);
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.EmptyRowSettings.Style = ((Infragistics.Win.UltraWinGrid.EmptyRowStyle)(0));
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.GroupByBox)).Hidden = true;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            appearance47.ForeColor = System.Drawing.Color.Black;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.ActiveRowAppearance = appearance47;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.AllowColMoving = ((Infragistics.Win.UltraWinGrid.AllowColMoving)(1));
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.AllowColSwapping = ((Infragistics.Win.UltraWinGrid.AllowColSwapping)(1));
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.FixedRowIndicator = ((Infragistics.Win.UltraWinGrid.FixedRowIndicator)(1));
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.FixedRowSortOrder = ((Infragistics.Win.UltraWinGrid.FixedRowSortOrder)(1));
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.RowFilterAction = ((Infragistics.Win.UltraWinGrid.RowFilterAction)(2));
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.RowSizing = ((Infragistics.Win.UltraWinGrid.RowSizing)(1));
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.Scrollbars = ((Infragistics.Win.UltraWinGrid.Scrollbars)(2));
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(gr_lke)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((System.Windows.Forms.Control)gr_lke).Font = new System.Drawing.Font("Times New Roman", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)gr_lke).Location = new System.Drawing.Point(1106, 79);
            ((System.Windows.Forms.Control)gr_lke).Name = "gr_lke";
            ((System.Windows.Forms.Control)gr_lke).Size = new System.Drawing.Size(236, 504);
            ((System.Windows.Forms.Control)gr_lke).TabIndex = 526;
            gr_lke.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(gr_lke_ClickCell);

            // ma_dtac
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_dtac)).AutoCompleteMode = ((Infragistics.Win.AutoCompleteMode)(3));
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_dtac)).AutoSuggestFilterMode = ((Infragistics.Win.AutoSuggestFilterMode)(2));
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Appearance = appearance48;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.GroupByBox)).Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.ActiveRowAppearance = appearance53;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.CellAppearance = appearance55;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.HeaderAppearance = appearance57;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.RowAppearance = appearance58;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(ma_dtac)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_dtac)).DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ((System.Windows.Forms.Control)ma_dtac).Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ma_dtac.kieu = null;
            ((System.Windows.Forms.Control)ma_dtac).Location = new System.Drawing.Point(1160, 48);
            ((System.Windows.Forms.Control)ma_dtac).Name = "ma_dtac";
            ((System.Windows.Forms.Control)ma_dtac).Size = new System.Drawing.Size(182, 21);
            ((System.Windows.Forms.Control)ma_dtac).TabIndex = 530;
            ma_dtac.ten = "";
            ((System.Windows.Forms.Control)ma_dtac).KeyDown += new System.Windows.Forms.KeyEventHandler(ma_dtac_KeyDown);
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(ma_dtac)).ValueChanged += new System.EventHandler(ma_dtac_ValueChanged);
            ((System.Windows.Forms.Control)ma_dtac).KeyPress += new System.Windows.Forms.KeyPressEventHandler(ma_dtac_KeyPress);

            // dvu
            dvu.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dvu.Location = new System.Drawing.Point(944, 93);
            dvu.Name = "dvu";
            dvu.Size = new System.Drawing.Size(156, 19);
            dvu.TabIndex = 14;
            dvu.KeyDown += new System.Windows.Forms.KeyEventHandler(dvu_KeyDown);
            dvu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dvu_KeyPress);
            dvu.Leave += new System.EventHandler(dvu_Leave);

            // label36
            label36.AutoSize = true;
            label36.Font = new System.Drawing.Font("Times New Roman", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label36.Location = new System.Drawing.Point(902, 288);
            label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(98, 15);
            label36.TabIndex = 532;
            label36.Text = "4. Thông tin cước";

            // label39
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("Times New Roman", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label39.Location = new System.Drawing.Point(545, 48);
            label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(83, 13);
            label39.TabIndex = 534;
            label39.Text = "BILL ĐỐI TÁC";

            // lbltong
            lbltong.AutoSize = true;
            lbltong.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbltong.ForeColor = System.Drawing.Color.Red;
            lbltong.Location = new System.Drawing.Point(275, 11);
            lbltong.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lbltong.Name = "lbltong";
            lbltong.Size = new System.Drawing.Size(46, 13);
            lbltong.TabIndex = 535;
            lbltong.Text = "Tổng số";

            // label40
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label40.Location = new System.Drawing.Point(957, 15);
            label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(56, 14);
            label40.TabIndex = 536;
            label40.Text = "Trạng thái";

            // dr_trangthai
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dr_trangthai)).AutoCompleteMode = ((Infragistics.Win.AutoCompleteMode)(3));
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dr_trangthai)).AutoSuggestFilterMode = ((Infragistics.Win.AutoSuggestFilterMode)(2));
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Appearance = appearance60;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance61.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.GroupByBox)).Appearance = appearance61;
            appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance62;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance63.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance63.BackColor2 = System.Drawing.SystemColors.Control;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.GroupByBox.PromptAppearance = appearance63;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.ActiveCellAppearance = appearance64;
            appearance65.BackColor = System.Drawing.SystemColors.Highlight;
            appearance65.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.ActiveRowAppearance = appearance65;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.CardAreaAppearance = appearance66;
            appearance67.BorderColor = System.Drawing.Color.Silver;
            appearance67.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.CellAppearance = appearance67;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.CellPadding = 0;
            appearance68.BackColor = System.Drawing.SystemColors.Control;
            appearance68.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance68.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance68.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.GroupByRowAppearance = appearance68;
            appearance69.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.HeaderAppearance = appearance69;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.RowAppearance = appearance70;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance71.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.Override.TemplateAddRowAppearance = appearance71;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dr_trangthai)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dr_trangthai)).DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ((System.Windows.Forms.Control)dr_trangthai).Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dr_trangthai.kieu = null;
            ((System.Windows.Forms.Control)dr_trangthai).Location = new System.Drawing.Point(1018, 11);
            ((System.Windows.Forms.Control)dr_trangthai).Name = "dr_trangthai";
            ((System.Windows.Forms.Control)dr_trangthai).Size = new System.Drawing.Size(102, 21);
            ((System.Windows.Forms.Control)dr_trangthai).TabIndex = 537;
            dr_trangthai.ten = "";
            ((System.Windows.Forms.Control)dr_trangthai).KeyDown += new System.Windows.Forms.KeyEventHandler(dr_trangthai_KeyDown);
            ((System.Windows.Forms.Control)dr_trangthai).Leave += new System.EventHandler(dr_trangthai_Leave);

            // nut1
            ((Infragistics.Win.Misc.UltraButtonBase)(nut1)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)nut1).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)nut1).Location = new System.Drawing.Point(598, 514);
            ((System.Windows.Forms.Control)nut1).Name = "nut1";
            ((System.Windows.Forms.Control)nut1).Size = new System.Drawing.Size(75, 25);
            ((System.Windows.Forms.Control)nut1).TabIndex = 538;
            ((System.Windows.Forms.Control)nut1).Text = "Xoay trái ";
            ((System.Windows.Forms.Control)nut1).Click += new System.EventHandler(nut1_Click);

            // nut2
            ((Infragistics.Win.Misc.UltraButtonBase)(nut2)).ButtonStyle = ((Infragistics.Win.UIElementButtonStyle)(20));
            ((System.Windows.Forms.Control)nut2).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ((System.Windows.Forms.Control)nut2).Location = new System.Drawing.Point(682, 514);
            ((System.Windows.Forms.Control)nut2).Name = "nut2";
            ((System.Windows.Forms.Control)nut2).Size = new System.Drawing.Size(82, 25);
            ((System.Windows.Forms.Control)nut2).TabIndex = 539;
            ((System.Windows.Forms.Control)nut2).Text = "Xoay phải";
            ((System.Windows.Forms.Control)nut2).Click += new System.EventHandler(nut2_Click);

            // ptbimage
            ptbimage.Location = new System.Drawing.Point(5, 9);
            ptbimage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            ptbimage.Name = "ptbimage";
            ptbimage.Size = new System.Drawing.Size(641, 393);
            ptbimage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ptbimage.TabIndex = 483;
            ptbimage.TabStop = false;
            ptbimage.Click += new System.EventHandler(ptbimage_Click);
            ptbimage.MouseDown += new System.Windows.Forms.MouseEventHandler(ptbimage_MouseDown);
            ptbimage.MouseHover += new System.EventHandler(ptbimage_MouseHover);
            ptbimage.MouseMove += new System.Windows.Forms.MouseEventHandler(ptbimage_MouseMove);
            ptbimage.MouseUp += new System.Windows.Forms.MouseEventHandler(ptbimage_MouseUp);

            // panel1
            panel1.AutoScroll = true;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(ptbimage);
            panel1.Location = new System.Drawing.Point(242, 69);
            panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(654, 412);
            panel1.TabIndex = 517;
            panel1.Paint += new System.Windows.Forms.PaintEventHandler(panel1_Paint);

            // dc_nhan
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dc_nhan)).AutoCompleteMode = ((Infragistics.Win.AutoCompleteMode)(4));
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dc_nhan)).AutoSuggestFilterMode = ((Infragistics.Win.AutoSuggestFilterMode)(2));
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Appearance = appearance72;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance73.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance73.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance73.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance73.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.GroupByBox)).Appearance = appearance73;
            appearance74.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.GroupByBox.BandLabelAppearance = appearance74;
            ((Infragistics.Win.UltraWinGrid.SpecialBoxBase)(((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.GroupByBox)).BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance75.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance75.BackColor2 = System.Drawing.SystemColors.Control;
            appearance75.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.GroupByBox.PromptAppearance = appearance75;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.MaxRowScrollRegions = 1;
            appearance76.BackColor = System.Drawing.SystemColors.Window;
            appearance76.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.ActiveCellAppearance = appearance76;
            appearance77.BackColor = System.Drawing.SystemColors.Highlight;
            appearance77.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.ActiveRowAppearance = appearance77;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.CardAreaAppearance = appearance78;
            appearance79.BorderColor = System.Drawing.Color.Silver;
            appearance79.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.CellAppearance = appearance79;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.CellPadding = 0;
            appearance80.BackColor = System.Drawing.SystemColors.Control;
            appearance80.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance80.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance80.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance80.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.GroupByRowAppearance = appearance80;
            appearance81.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.HeaderAppearance = appearance81;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            appearance82.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.RowAppearance = appearance82;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance83.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.Override.TemplateAddRowAppearance = appearance83;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)(dc_nhan)).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((Infragistics.Win.UltraWinGrid.UltraCombo)(dc_nhan)).DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            ((System.Windows.Forms.Control)dc_nhan).Font = new System.Drawing.Font("Times New Roman", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dc_nhan.kieu = null;
            ((System.Windows.Forms.Control)dc_nhan).Location = new System.Drawing.Point(70, 484);
            ((System.Windows.Forms.Control)dc_nhan).Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            ((System.Windows.Forms.Control)dc_nhan).Name = "dc_nhan";
            ((System.Windows.Forms.Control)dc_nhan).Size = new System.Drawing.Size(829, 25);
            ((System.Windows.Forms.Control)dc_nhan).TabIndex = 12;
            dc_nhan.ten = "";
            ((System.Windows.Forms.Control)dc_nhan).KeyDown += new System.Windows.Forms.KeyEventHandler(dc_nhan_KeyDown_1);
            ((System.Windows.Forms.Control)dc_nhan).KeyPress += new System.Windows.Forms.KeyPressEventHandler(dc_nhan_KeyPress_1);

            // bill_dtac
            bill_dtac.Font = new System.Drawing.Font("Times New Roman", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            bill_dtac.Location = new System.Drawing.Point(627, 42);
            bill_dtac.Name = "bill_dtac";
            bill_dtac.Size = new System.Drawing.Size(138, 23);
            bill_dtac.TabIndex = 1;

            // so_hieu
            so_hieu.Font = new System.Drawing.Font("Times New Roman", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            so_hieu.Location = new System.Drawing.Point(387, 42);
            so_hieu.Name = "so_hieu";
            so_hieu.Size = new System.Drawing.Size(138, 23);
            so_hieu.TabIndex = 0;
            so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(so_hieu_KeyDown);
            so_hieu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(so_hieu_KeyPress);
            so_hieu.Leave += new System.EventHandler(so_hieu_Leave);

            // dthoai_gui
            dthoai_gui.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dthoai_gui.Location = new System.Drawing.Point(68, 267);
            dthoai_gui.Name = "dthoai_gui";
            dthoai_gui.Size = new System.Drawing.Size(168, 19);
            dthoai_gui.TabIndex = 6;
            dthoai_gui.KeyDown += new System.Windows.Forms.KeyEventHandler(dthoai_gui_KeyDown);
            dthoai_gui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dthoai_gui_KeyPress);

            // dt_nhan
            dt_nhan.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dt_nhan.Location = new System.Drawing.Point(70, 323);
            dt_nhan.Name = "dt_nhan";
            dt_nhan.Size = new System.Drawing.Size(168, 19);
            dt_nhan.TabIndex = 7;
            dt_nhan.KeyDown += new System.Windows.Forms.KeyEventHandler(dt_nhan_KeyDown);
            dt_nhan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dt_nhan_KeyPress);
            dt_nhan.Leave += new System.EventHandler(dt_nhan_Leave);

            // label41
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label41.Location = new System.Drawing.Point(2, 458);
            label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(59, 14);
            label41.TabIndex = 542;
            label41.Text = "Xã/Phường";

            // txtkgia
            appearance84.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(txtkgia)).Appearance = appearance84;
            ((System.Windows.Forms.Control)txtkgia).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtkgia.gchu = "";
            ((System.Windows.Forms.Control)txtkgia).Location = new System.Drawing.Point(944, 177);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(txtkgia)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn";
            ((System.Windows.Forms.Control)txtkgia).Name = "txtkgia";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(txtkgia)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(txtkgia)).PromptChar = ' ';
            ((System.Windows.Forms.Control)txtkgia).Size = new System.Drawing.Size(154, 25);
            txtkgia.so_nguyen = 13;
            ((System.Windows.Forms.Control)txtkgia).TabIndex = 18;
            ((System.Windows.Forms.Control)txtkgia).KeyDown += new System.Windows.Forms.KeyEventHandler(txtkgia_KeyDown);
            ((System.Windows.Forms.Control)txtkgia).KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtkgia_KeyPress);
            ((System.Windows.Forms.Control)txtkgia).Leave += new System.EventHandler(txtkgia_Leave);

            // label42
            label42.AutoSize = true;
            label42.Font = new System.Drawing.Font("Times New Roman", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label42.Location = new System.Drawing.Point(901, 184);
            label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(45, 14);
            label42.TabIndex = 544;
            label42.Text = "Khai giá";

            // txtkgia_bsung
            appearance85.TextHAlignAsString = "Right";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(txtkgia_bsung)).Appearance = appearance85;
            ((System.Windows.Forms.Control)txtkgia_bsung).Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtkgia_bsung.gchu = "";
            ((System.Windows.Forms.Control)txtkgia_bsung).Location = new System.Drawing.Point(766, 509);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(txtkgia_bsung)).MaskInput = "{LOC}n,nnn,nnn,nnn,nnn.nn";
            ((System.Windows.Forms.Control)txtkgia_bsung).Name = "txtkgia_bsung";
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)(txtkgia_bsung)).NumericType = ((Infragistics.Win.UltraWinEditors.NumericType)(1));
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)(txtkgia_bsung)).PromptChar = ' ';
            ((Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase)(txtkgia_bsung)).ReadOnly = true;
            ((System.Windows.Forms.Control)txtkgia_bsung).Size = new System.Drawing.Size(128, 25);
            txtkgia_bsung.so_nguyen = 13;
            txtkgia_bsung.so_tp = 2;
            ((System.Windows.Forms.Control)txtkgia_bsung).TabIndex = 545;
            ((System.Windows.Forms.Control)txtkgia_bsung).Visible = false;

            // ngay_adung
            ngay_adung.Location = new System.Drawing.Point(1175, 14);
            ngay_adung.Mask = "00/00/0000";
            ngay_adung.Name = "ngay_adung";
            ngay_adung.Size = new System.Drawing.Size(68, 20);
            ngay_adung.TabIndex = 546;
            ngay_adung.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ngay_adung.ValidatingType = typeof(System.DateTime);
            ngay_adung.Leave += new System.EventHandler(ngay_adung_Leave);

            appearance86.FontData.UnderlineAsString = "True";

            // drxa_calralix
            ((Infragistics.Win.UltraWinEditors.UltraComboEditor)(drxa_calralix)).DropDownStyle = ((Infragistics.Win.DropDownStyle)(1));
            drxa_calralix.kieu = null;
            ((System.Windows.Forms.Control)drxa_calralix).Location = new System.Drawing.Point(70, 452);
            ((System.Windows.Forms.Control)drxa_calralix).Name = "drxa_calralix";
            ((System.Windows.Forms.Control)drxa_calralix).Size = new System.Drawing.Size(168, 22);
            ((System.Windows.Forms.Control)drxa_calralix).TabIndex = 11;
            drxa_calralix.ten = "";
            ((System.Windows.Forms.Control)drxa_calralix).KeyDown += new System.Windows.Forms.KeyEventHandler(drxa_calralix_KeyDown);
            ((System.Windows.Forms.Control)drxa_calralix).KeyPress += new System.Windows.Forms.KeyPressEventHandler(drxa_calralix_KeyPress);

            appearance99.FontData.UnderlineAsString = "True";

            // frm_bill_le_hx
            ((System.Windows.Forms.ContainerControl)this).AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ((System.Windows.Forms.ContainerControl)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.Windows.Forms.Form)this).ClientSize = new System.Drawing.Size(1109, 566);
            ((System.Windows.Forms.Control)this).Controls.Add(drxa_calralix);
            ((System.Windows.Forms.Control)this).Controls.Add(ngay_adung);
            ((System.Windows.Forms.Control)this).Controls.Add(txtkgia_bsung);
            ((System.Windows.Forms.Control)this).Controls.Add(txtkgia);
            ((System.Windows.Forms.Control)this).Controls.Add(label42);
            ((System.Windows.Forms.Control)this).Controls.Add(label41);
            ((System.Windows.Forms.Control)this).Controls.Add(dr_hang);
            ((System.Windows.Forms.Control)this).Controls.Add(dt_nhan);
            ((System.Windows.Forms.Control)this).Controls.Add(dthoai_gui);
            ((System.Windows.Forms.Control)this).Controls.Add(bill_dtac);
            ((System.Windows.Forms.Control)this).Controls.Add(so_hieu);
            ((System.Windows.Forms.Control)this).Controls.Add(dc_nhan);
            ((System.Windows.Forms.Control)this).Controls.Add(nut2);
            ((System.Windows.Forms.Control)this).Controls.Add(nut1);
            ((System.Windows.Forms.Control)this).Controls.Add(dr_trangthai);
            ((System.Windows.Forms.Control)this).Controls.Add(label40);
            ((System.Windows.Forms.Control)this).Controls.Add(lbltong);
            ((System.Windows.Forms.Control)this).Controls.Add(label39);
            ((System.Windows.Forms.Control)this).Controls.Add(label21);
            ((System.Windows.Forms.Control)this).Controls.Add(label36);
            ((System.Windows.Forms.Control)this).Controls.Add(dvu);
            ((System.Windows.Forms.Control)this).Controls.Add(ma_dtac);
            ((System.Windows.Forms.Control)this).Controls.Add(dr_dichvu);
            ((System.Windows.Forms.Control)this).Controls.Add(label38);
            ((System.Windows.Forms.Control)this).Controls.Add(trang_thai);
            ((System.Windows.Forms.Control)this).Controls.Add(gr_lke);
            ((System.Windows.Forms.Control)this).Controls.Add(label10);
            ((System.Windows.Forms.Control)this).Controls.Add(label37);
            ((System.Windows.Forms.Control)this).Controls.Add(txtfileupload);
            ((System.Windows.Forms.Control)this).Controls.Add(btnchonanh);
            ((System.Windows.Forms.Control)this).Controls.Add(dc_gui);
            ((System.Windows.Forms.Control)this).Controls.Add(panel1);
            ((System.Windows.Forms.Control)this).Controls.Add(kh_gui);
            ((System.Windows.Forms.Control)this).Controls.Add(gio_nhan);
            ((System.Windows.Forms.Control)this).Controls.Add(label13);
            ((System.Windows.Forms.Control)this).Controls.Add(chk_vat);
            ((System.Windows.Forms.Control)this).Controls.Add(cuoc_phat);
            ((System.Windows.Forms.Control)this).Controls.Add(cuoc_hx);
            ((System.Windows.Forms.Control)this).Controls.Add(tn_qt);
            ((System.Windows.Forms.Control)this).Controls.Add(lbl_den);
            ((System.Windows.Forms.Control)this).Controls.Add(ma_nt);
            ((System.Windows.Forms.Control)this).Controls.Add(lbl_nte);
            ((System.Windows.Forms.Control)this).Controls.Add(ppnl);
            ((System.Windows.Forms.Control)this).Controls.Add(label35);
            ((System.Windows.Forms.Control)this).Controls.Add(cuoc_dvu);
            ((System.Windows.Forms.Control)this).Controls.Add(label34);
            ((System.Windows.Forms.Control)this).Controls.Add(dr_phongban);
            ((System.Windows.Forms.Control)this).Controls.Add(label33);
            ((System.Windows.Forms.Control)this).Controls.Add(drhuyenxa);
            ((System.Windows.Forms.Control)this).Controls.Add(label5);
            ((System.Windows.Forms.Control)this).Controls.Add(chon);
            ((System.Windows.Forms.Control)this).Controls.Add(label32);
            ((System.Windows.Forms.Control)this).Controls.Add(nv_gn);
            ((System.Windows.Forms.Control)this).Controls.Add(xem_a5);
            ((System.Windows.Forms.Control)this).Controls.Add(btn_in_a5);
            ((System.Windows.Forms.Control)this).Controls.Add(dthu);
            ((System.Windows.Forms.Control)this).Controls.Add(cuoc_chinh);
            ((System.Windows.Forms.Control)this).Controls.Add(tong_cuoc);
            ((System.Windows.Forms.Control)this).Controls.Add(label31);
            ((System.Windows.Forms.Control)this).Controls.Add(cod);
            ((System.Windows.Forms.Control)this).Controls.Add(label30);
            ((System.Windows.Forms.Control)this).Controls.Add(label29);
            ((System.Windows.Forms.Control)this).Controls.Add(label28);
            ((System.Windows.Forms.Control)this).Controls.Add(ma_kh);
            ((System.Windows.Forms.Control)this).Controls.Add(vat);
            ((System.Windows.Forms.Control)this).Controls.Add(pthuc);
            ((System.Windows.Forms.Control)this).Controls.Add(kluong);
            ((System.Windows.Forms.Control)this).Controls.Add(label27);
            ((System.Windows.Forms.Control)this).Controls.Add(sokien);
            ((System.Windows.Forms.Control)this).Controls.Add(kluong_qd);
            ((System.Windows.Forms.Control)this).Controls.Add(rong);
            ((System.Windows.Forms.Control)this).Controls.Add(cao);
            ((System.Windows.Forms.Control)this).Controls.Add(dai);
            ((System.Windows.Forms.Control)this).Controls.Add(label26);
            ((System.Windows.Forms.Control)this).Controls.Add(nd);
            ((System.Windows.Forms.Control)this).Controls.Add(label25);
            ((System.Windows.Forms.Control)this).Controls.Add(label24);
            ((System.Windows.Forms.Control)this).Controls.Add(label23);
            ((System.Windows.Forms.Control)this).Controls.Add(label22);
            ((System.Windows.Forms.Control)this).Controls.Add(label20);
            ((System.Windows.Forms.Control)this).Controls.Add(ddl_noiphat);
            ((System.Windows.Forms.Control)this).Controls.Add(ret_ma_kh);
            ((System.Windows.Forms.Control)this).Controls.Add(btnbosung);
            ((System.Windows.Forms.Control)this).Controls.Add(label19);
            ((System.Windows.Forms.Control)this).Controls.Add(pt_tt);
            ((System.Windows.Forms.Control)this).Controls.Add(label18);
            ((System.Windows.Forms.Control)this).Controls.Add(label16);
            ((System.Windows.Forms.Control)this).Controls.Add(label4);
            ((System.Windows.Forms.Control)this).Controls.Add(soid);
            ((System.Windows.Forms.Control)this).Controls.Add(label17);
            ((System.Windows.Forms.Control)this).Controls.Add(label15);
            ((System.Windows.Forms.Control)this).Controls.Add(label12);
            ((System.Windows.Forms.Control)this).Controls.Add(kh_nhan);
            ((System.Windows.Forms.Control)this).Controls.Add(label14);
            ((System.Windows.Forms.Control)this).Controls.Add(btn_huy);
            ((System.Windows.Forms.Control)this).Controls.Add(btn_moi);
            ((System.Windows.Forms.Control)this).Controls.Add(btn_luu);
            ((System.Windows.Forms.Control)this).Controls.Add(label11);
            ((System.Windows.Forms.Control)this).Controls.Add(label9);
            ((System.Windows.Forms.Control)this).Controls.Add(label8);
            ((System.Windows.Forms.Control)this).Controls.Add(label6);
            ((System.Windows.Forms.Control)this).Controls.Add(label7);
            ((System.Windows.Forms.Control)this).Controls.Add(label3);
            ((System.Windows.Forms.Control)this).Controls.Add(label2);
            ((System.Windows.Forms.Control)this).Controls.Add(label1);
            this.DoubleBuffered = true;
            ((System.Windows.Forms.Form)this).FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            ((System.Windows.Forms.Form)this).KeyPreview = true;
            ((System.Windows.Forms.Form)this).MaximizeBox = false;
            ((System.Windows.Forms.Control)this).Name = "frm_bill_le_hx";
            ((System.Windows.Forms.Control)this).Text = "Nhập bill lẻ";
            ((System.Windows.Forms.Form)this).Load += new System.EventHandler(frm_bill_le_Load);

            ((System.ComponentModel.ISupportInitialize)(chon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nv_gn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_chinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tong_cuoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sokien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(kluong_qd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ddl_noiphat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(soid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(drhuyenxa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dr_phongban)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_dvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ppnl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tn_qt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_hx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cuoc_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chk_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dr_dichvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gr_lke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dr_trangthai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ptbimage)).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dc_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtkgia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtkgia_bsung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(drxa_calralix)).EndInit();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
            ((System.Windows.Forms.Control)this).PerformLayout();
        }
    }
}
