namespace QuameFen.Forms.KT
{
    partial class bao_cao_hang_khong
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
            this.lbl4 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_c = new System.Windows.Forms.MaskedTextBox();
            this.ngay_d = new System.Windows.Forms.MaskedTextBox();
            this.lbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.dr_trangthai = new Cthuvien.DR_nhap();
            this.ma_kh = new Cthuvien.ma();
            this.lbltenbaocao = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(19, 84);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(83, 23);
            this.lbl4.TabIndex = 78;
            this.lbl4.Text = "Mã Tỉnh";
            // 
            // ngay_c
            // 
            this.ngay_c.Location = new System.Drawing.Point(269, 44);
            this.ngay_c.Mask = "00/00/0000";
            this.ngay_c.Name = "ngay_c";
            this.ngay_c.Size = new System.Drawing.Size(68, 20);
            this.ngay_c.TabIndex = 77;
            this.ngay_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_c.ValidatingType = typeof(System.DateTime);
            this.ngay_c.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_c_KeyDown);
            // 
            // ngay_d
            // 
            this.ngay_d.Location = new System.Drawing.Point(106, 44);
            this.ngay_d.Mask = "00/00/0000";
            this.ngay_d.Name = "ngay_d";
            this.ngay_d.Size = new System.Drawing.Size(68, 20);
            this.ngay_d.TabIndex = 76;
            this.ngay_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ngay_d.ValidatingType = typeof(System.DateTime);
            this.ngay_d.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ngay_d_KeyDown);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(193, 47);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(61, 23);
            this.lbl3.TabIndex = 75;
            this.lbl3.Text = "Đến ngày";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(19, 47);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(83, 23);
            this.lbl2.TabIndex = 74;
            this.lbl2.Text = "Từ ngày";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(193, 84);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(61, 23);
            this.ultraLabel1.TabIndex = 80;
            this.ultraLabel1.Text = "Dịch vụ";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(153, 132);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(92, 23);
            this.ultraButton1.TabIndex = 82;
            this.ultraButton1.Text = "Xem  báo cáo";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // dr_trangthai
            // 
            this.dr_trangthai.FormattingEnabled = true;
            this.dr_trangthai.kieu = null;
            this.dr_trangthai.Location = new System.Drawing.Point(269, 81);
            this.dr_trangthai.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dr_trangthai.Name = "dr_trangthai";
            this.dr_trangthai.Size = new System.Drawing.Size(93, 21);
            this.dr_trangthai.TabIndex = 81;
            this.dr_trangthai.ten = "";
            this.dr_trangthai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dr_trangthai_KeyDown);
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
            this.ma_kh.Location = new System.Drawing.Point(106, 80);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(68, 21);
            this.ma_kh.TabIndex = 79;
            this.ma_kh.ten = "";
            this.ma_kh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ma_kh_KeyDown);
            // 
            // lbltenbaocao
            // 
            this.lbltenbaocao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltenbaocao.Location = new System.Drawing.Point(55, 12);
            this.lbltenbaocao.Name = "lbltenbaocao";
            this.lbltenbaocao.Size = new System.Drawing.Size(344, 23);
            this.lbltenbaocao.TabIndex = 83;
            this.lbltenbaocao.Text = "Từ ngày";
            // 
            // bao_cao_hang_khong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 196);
            this.Controls.Add(this.lbltenbaocao);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.dr_trangthai);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Name = "bao_cao_hang_khong";
            this.Text = "Báo cáo bản kê hàng không";
            this.Load += new System.EventHandler(this.bao_cao_hang_khong_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Cthuvien.ma ma_kh;
        private Infragistics.Win.Misc.UltraLabel lbl4;
        private System.Windows.Forms.MaskedTextBox ngay_c;
        private System.Windows.Forms.MaskedTextBox ngay_d;
        private Infragistics.Win.Misc.UltraLabel lbl3;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Cthuvien.DR_nhap dr_trangthai;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel lbltenbaocao;
    }
}
