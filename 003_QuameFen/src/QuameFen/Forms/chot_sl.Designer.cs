namespace QuameFen.Forms
{
    partial class chot_sl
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.bt_chot_sl = new Infragistics.Win.Misc.UltraButton();
            this.lbl_chot_sl = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_kt = new Infragistics.Win.Misc.UltraLabel();
            this.ton_dc = new Infragistics.Win.Misc.UltraLabel();
            this.ton_cc = new Infragistics.Win.Misc.UltraLabel();
            this.ca_kt = new Infragistics.Win.Misc.UltraLabel();
            this.nhap_gc = new Infragistics.Win.Misc.UltraLabel();
            this.xuat_gc = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.so_ct_dong = new Infragistics.Win.Misc.UltraLabel();
            this.so_ct_mo = new Infragistics.Win.Misc.UltraLabel();
            this.so_dong_dd = new Infragistics.Win.Misc.UltraLabel();
            this.so_mo_dd = new Infragistics.Win.Misc.UltraLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(60, 72);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel3.TabIndex = 13;
            this.ultraLabel3.Text = "Ngày khai thác";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(329, 72);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel2.TabIndex = 15;
            this.ultraLabel2.Text = "Ca khai thác";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(60, 184);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel4.TabIndex = 17;
            this.ultraLabel4.Text = "Tồn đầu ca";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(329, 184);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel5.TabIndex = 19;
            this.ultraLabel5.Text = "Nhập trong ca";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(331, 226);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(97, 23);
            this.ultraLabel6.TabIndex = 21;
            this.ultraLabel6.Text = "Xuất trong ca";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(60, 226);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(84, 23);
            this.ultraLabel7.TabIndex = 23;
            this.ultraLabel7.Text = "Tồn cuối ca";
            // 
            // bt_chot_sl
            // 
            this.bt_chot_sl.Location = new System.Drawing.Point(191, 353);
            this.bt_chot_sl.Name = "bt_chot_sl";
            this.bt_chot_sl.Size = new System.Drawing.Size(85, 23);
            this.bt_chot_sl.TabIndex = 1;
            this.bt_chot_sl.Text = "Chốt ca";
            this.bt_chot_sl.Click += new System.EventHandler(this.bt_chot_sl_Click);
            // 
            // lbl_chot_sl
            // 
            appearance1.ForeColor = System.Drawing.Color.SeaGreen;
            appearance1.TextHAlignAsString = "Center";
            this.lbl_chot_sl.Appearance = appearance1;
            this.lbl_chot_sl.Location = new System.Drawing.Point(168, 12);
            this.lbl_chot_sl.Name = "lbl_chot_sl";
            this.lbl_chot_sl.Size = new System.Drawing.Size(251, 42);
            this.lbl_chot_sl.TabIndex = 29;
            this.lbl_chot_sl.Text = "Chưa chốt ca !!!";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(372, 2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(150, 23);
            this.ultraLabel1.TabIndex = 1;
            // 
            // ultraLabel8
            // 
            appearance2.ForeColor = System.Drawing.Color.SeaGreen;
            this.ultraLabel8.Appearance = appearance2;
            this.ultraLabel8.Location = new System.Drawing.Point(29, 12);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(331, 33);
            this.ultraLabel8.TabIndex = 30;
            this.ultraLabel8.Text = "Chốt ca sẽ khóa ca làm việc.  Dữ liệu khai thác sẽ được truyền đi. Thông tin chuyến thư sẽ không khai thác lại được nữa.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel8);
            this.panel1.Location = new System.Drawing.Point(94, 276);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(382, 60);
            this.panel1.TabIndex = 31;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(60, 111);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(127, 23);
            this.ultraLabel9.TabIndex = 32;
            this.ultraLabel9.Text = "Số CT  đóng hoàn thành";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(60, 147);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(115, 24);
            this.ultraLabel10.TabIndex = 33;
            this.ultraLabel10.Text = "Các CT đóng dở dang";
            // 
            // ngay_kt
            // 
            this.ngay_kt.Location = new System.Drawing.Point(192, 72);
            this.ngay_kt.Name = "ngay_kt";
            this.ngay_kt.Size = new System.Drawing.Size(84, 23);
            this.ngay_kt.TabIndex = 34;
            // 
            // ton_dc
            // 
            this.ton_dc.Location = new System.Drawing.Point(192, 184);
            this.ton_dc.Name = "ton_dc";
            this.ton_dc.Size = new System.Drawing.Size(84, 23);
            this.ton_dc.TabIndex = 35;
            // 
            // ton_cc
            // 
            this.ton_cc.Location = new System.Drawing.Point(192, 226);
            this.ton_cc.Name = "ton_cc";
            this.ton_cc.Size = new System.Drawing.Size(84, 23);
            this.ton_cc.TabIndex = 36;
            // 
            // ca_kt
            // 
            this.ca_kt.Location = new System.Drawing.Point(447, 72);
            this.ca_kt.Name = "ca_kt";
            this.ca_kt.Size = new System.Drawing.Size(84, 23);
            this.ca_kt.TabIndex = 37;
            // 
            // nhap_gc
            // 
            this.nhap_gc.Location = new System.Drawing.Point(449, 184);
            this.nhap_gc.Name = "nhap_gc";
            this.nhap_gc.Size = new System.Drawing.Size(84, 23);
            this.nhap_gc.TabIndex = 38;
            // 
            // xuat_gc
            // 
            this.xuat_gc.Location = new System.Drawing.Point(449, 226);
            this.xuat_gc.Name = "xuat_gc";
            this.xuat_gc.Size = new System.Drawing.Size(84, 23);
            this.xuat_gc.TabIndex = 39;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(331, 111);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(127, 23);
            this.ultraLabel11.TabIndex = 40;
            this.ultraLabel11.Text = "Số CT  mở  hoàn thành";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(331, 147);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(107, 23);
            this.ultraLabel12.TabIndex = 41;
            this.ultraLabel12.Text = "Các CT mở dở dang";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(294, 353);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(85, 23);
            this.ultraButton1.TabIndex = 2;
            this.ultraButton1.Text = "Quay lại";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // so_ct_dong
            // 
            this.so_ct_dong.Location = new System.Drawing.Point(192, 111);
            this.so_ct_dong.Name = "so_ct_dong";
            this.so_ct_dong.Size = new System.Drawing.Size(84, 23);
            this.so_ct_dong.TabIndex = 43;
            // 
            // so_ct_mo
            // 
            this.so_ct_mo.Location = new System.Drawing.Point(449, 111);
            this.so_ct_mo.Name = "so_ct_mo";
            this.so_ct_mo.Size = new System.Drawing.Size(84, 23);
            this.so_ct_mo.TabIndex = 44;
            // 
            // so_dong_dd
            // 
            this.so_dong_dd.Location = new System.Drawing.Point(192, 147);
            this.so_dong_dd.Name = "so_dong_dd";
            this.so_dong_dd.Size = new System.Drawing.Size(124, 38);
            this.so_dong_dd.TabIndex = 45;
            // 
            // so_mo_dd
            // 
            this.so_mo_dd.Location = new System.Drawing.Point(449, 147);
            this.so_mo_dd.Name = "so_mo_dd";
            this.so_mo_dd.Size = new System.Drawing.Size(143, 23);
            this.so_mo_dd.TabIndex = 46;
            // 
            // chot_sl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 412);
            this.Controls.Add(this.so_mo_dd);
            this.Controls.Add(this.so_dong_dd);
            this.Controls.Add(this.so_ct_mo);
            this.Controls.Add(this.so_ct_dong);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel12);
            this.Controls.Add(this.ultraLabel11);
            this.Controls.Add(this.xuat_gc);
            this.Controls.Add(this.nhap_gc);
            this.Controls.Add(this.ca_kt);
            this.Controls.Add(this.ton_cc);
            this.Controls.Add(this.ton_dc);
            this.Controls.Add(this.ngay_kt);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbl_chot_sl);
            this.Controls.Add(this.bt_chot_sl);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel1);
            this.KeyPreview = true;
            this.Name = "chot_sl";
            this.Text = "Chốt ca";
            this.Load += new System.EventHandler(this.chot_sl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chot_sl_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraButton bt_chot_sl;
        private Infragistics.Win.Misc.UltraLabel lbl_chot_sl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ngay_kt;
        private Infragistics.Win.Misc.UltraLabel ton_dc;
        private Infragistics.Win.Misc.UltraLabel ton_cc;
        private Infragistics.Win.Misc.UltraLabel ca_kt;
        private Infragistics.Win.Misc.UltraLabel nhap_gc;
        private Infragistics.Win.Misc.UltraLabel xuat_gc;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel so_ct_dong;
        private Infragistics.Win.Misc.UltraLabel so_ct_mo;
        private Infragistics.Win.Misc.UltraLabel so_dong_dd;
        private Infragistics.Win.Misc.UltraLabel so_mo_dd;
    }
}
