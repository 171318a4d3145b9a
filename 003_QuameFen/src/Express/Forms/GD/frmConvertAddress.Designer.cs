namespace Express.Forms.GD
{
    partial class frmConvertAddress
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnChonFile = new System.Windows.Forms.Button();
            this.txtChonFile = new System.Windows.Forms.TextBox();
            this.txtPhanTich = new System.Windows.Forms.TextBox();
            this.btnPhanTich = new System.Windows.Forms.Button();
            this.btnXuatExcel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnChonFile
            // 
            this.btnChonFile.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChonFile.Location = new System.Drawing.Point(12, 43);
            this.btnChonFile.Name = "btnChonFile";
            this.btnChonFile.Size = new System.Drawing.Size(122, 49);
            this.btnChonFile.TabIndex = 0;
            this.btnChonFile.Text = "Chọn file";
            this.btnChonFile.UseVisualStyleBackColor = true;
            this.btnChonFile.Click += new System.EventHandler(this.btnChonFile_Click);
            // 
            // txtChonFile
            // 
            this.txtChonFile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChonFile.Location = new System.Drawing.Point(140, 43);
            this.txtChonFile.Multiline = true;
            this.txtChonFile.Name = "txtChonFile";
            this.txtChonFile.Size = new System.Drawing.Size(560, 49);
            this.txtChonFile.TabIndex = 2;
            // 
            // txtPhanTich
            // 
            this.txtPhanTich.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhanTich.Location = new System.Drawing.Point(140, 119);
            this.txtPhanTich.Multiline = true;
            this.txtPhanTich.Name = "txtPhanTich";
            this.txtPhanTich.Size = new System.Drawing.Size(560, 49);
            this.txtPhanTich.TabIndex = 3;
            // 
            // btnPhanTich
            // 
            this.btnPhanTich.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPhanTich.Location = new System.Drawing.Point(12, 119);
            this.btnPhanTich.Name = "btnPhanTich";
            this.btnPhanTich.Size = new System.Drawing.Size(122, 49);
            this.btnPhanTich.TabIndex = 4;
            this.btnPhanTich.Text = "Phân tích";
            this.btnPhanTich.UseVisualStyleBackColor = true;
            this.btnPhanTich.Click += new System.EventHandler(this.btnPhanTich_Click);
            // 
            // btnXuatExcel
            // 
            this.btnXuatExcel.Enabled = false;
            this.btnXuatExcel.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXuatExcel.Location = new System.Drawing.Point(140, 200);
            this.btnXuatExcel.Name = "btnXuatExcel";
            this.btnXuatExcel.Size = new System.Drawing.Size(417, 49);
            this.btnXuatExcel.TabIndex = 5;
            this.btnXuatExcel.Text = "Xuất excel kết quả";
            this.btnXuatExcel.UseVisualStyleBackColor = true;
            this.btnXuatExcel.Click += new System.EventHandler(this.btnXuatExcel_Click);
            // 
            // frmConvertAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 278);
            this.Controls.Add(this.btnXuatExcel);
            this.Controls.Add(this.btnPhanTich);
            this.Controls.Add(this.txtPhanTich);
            this.Controls.Add(this.txtChonFile);
            this.Controls.Add(this.btnChonFile);
            this.Name = "frmConvertAddress";
            this.Text = "Chuyển đổi địa chỉ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnChonFile;
        private System.Windows.Forms.TextBox txtChonFile;
        private System.Windows.Forms.TextBox txtPhanTich;
        private System.Windows.Forms.Button btnPhanTich;
        private System.Windows.Forms.Button btnXuatExcel;
    }
}
