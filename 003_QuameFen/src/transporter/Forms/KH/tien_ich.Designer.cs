namespace transporter.Forms.KH
{
    partial class tien_ich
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
            this.btn_dtac_goc = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_dtac_goc
            // 
            this.btn_dtac_goc.Location = new System.Drawing.Point(24, 18);
            this.btn_dtac_goc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_dtac_goc.Name = "btn_dtac_goc";
            this.btn_dtac_goc.Size = new System.Drawing.Size(223, 28);
            this.btn_dtac_goc.TabIndex = 1;
            this.btn_dtac_goc.Text = "Phân tích bill đối tác - Bill gốc";
            this.btn_dtac_goc.UseVisualStyleBackColor = true;
            this.btn_dtac_goc.Click += new System.EventHandler(this.btn_dtac_goc_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(24, 64);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(223, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "Phân tích bill gốc - Bill đối tác";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tien_ich
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 320);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_dtac_goc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.Name = "tien_ich";
            this.Text = "Tiện ích";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_dtac_goc;
        private System.Windows.Forms.Button button1;
    }
}
