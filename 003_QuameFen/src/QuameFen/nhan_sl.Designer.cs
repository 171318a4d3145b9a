namespace QuameFen
{
    partial class nhan_sl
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
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_sl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ca_sl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ngay_sl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ca_sl)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            appearance1.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance1;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(51, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(224, 23);
            this.lbl1.TabIndex = 54;
            this.lbl1.Text = "Lấy số liệu";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(21, 48);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(52, 23);
            this.lbl2.TabIndex = 66;
            this.lbl2.Text = "Ngày kt";
            // 
            // ngay_sl
            // 
            this.ngay_sl.Location = new System.Drawing.Point(68, 44);
            this.ngay_sl.Name = "ngay_sl";
            this.ngay_sl.Size = new System.Drawing.Size(79, 21);
            this.ngay_sl.StyleSetName = "1";
            this.ngay_sl.TabIndex = 67;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(117, 88);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(79, 23);
            this.ultraButton1.TabIndex = 68;
            this.ultraButton1.Text = "Thực hiện";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(174, 48);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(39, 23);
            this.ultraLabel1.TabIndex = 69;
            this.ultraLabel1.Text = "Ca kt";
            // 
            // ca_sl
            // 
            this.ca_sl.Location = new System.Drawing.Point(213, 44);
            this.ca_sl.Name = "ca_sl";
            this.ca_sl.Size = new System.Drawing.Size(79, 21);
            this.ca_sl.StyleSetName = "1";
            this.ca_sl.TabIndex = 70;
            // 
            // nhan_sl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 155);
            this.Controls.Add(this.ca_sl);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ngay_sl);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.KeyPreview = true;
            this.Name = "dongbo_sl";
            this.Text = "Lấy số liệu chuyến thư";
            this.Load += new System.EventHandler(this.dongbo_sl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dongbo_sl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ngay_sl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ca_sl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ngay_sl;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ca_sl;
    }
}
