using Cthuvien;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class hang_hoa
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.so_hieu = new ma();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.kluong = new ma();
            this.label4 = new System.Windows.Forms.Label();
            this.loai_sp = new ma();
            this.label6 = new System.Windows.Forms.Label();
            this.ma2 = new ma();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ma3 = new ma();
            this.label9 = new System.Windows.Forms.Label();
            this.ma4 = new ma();
            this.label10 = new System.Windows.Forms.Label();
            this.ma5 = new ma();
            this.label11 = new System.Windows.Forms.Label();
            this.ma6 = new ma();
            this.label12 = new System.Windows.Forms.Label();
            this.ma7 = new ma();
            this.label13 = new System.Windows.Forms.Label();
            this.ma8 = new ma();
            this.label5 = new System.Windows.Forms.Label();
            this.ma1 = new ma();
            this.label2 = new System.Windows.Forms.Label();
            this.cpn = new ma();
            this.label14 = new System.Windows.Forms.Label();
            this.ma9 = new ma();
            this.label15 = new System.Windows.Forms.Label();
            this.ma10 = new ma();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_sp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma10)).BeginInit();
            this.SuspendLayout();
            // 
            // so_hieu
            // 
            appearance1.ForeColor = System.Drawing.Color.MediumBlue;
            appearance1.TextHAlignAsString = "Center";
            this.so_hieu.Appearance = appearance1;
            this.so_hieu.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.so_hieu.f_sht_tkhao = "";
            this.so_hieu.f_tkhao = "";
            this.so_hieu.gchu = "";
            this.so_hieu.kt_loc = "/:";
            this.so_hieu.ktra = "";
            this.so_hieu.lke = "";
            this.so_hieu.Location = new System.Drawing.Point(96, 30);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(100, 21);
            this.so_hieu.TabIndex = 0;
            this.so_hieu.ten = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Số hiệu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "K.Lượng";
            // 
            // kluong
            // 
            appearance2.ForeColor = System.Drawing.Color.MediumBlue;
            appearance2.TextHAlignAsString = "Center";
            this.kluong.Appearance = appearance2;
            this.kluong.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.kluong.f_sht_tkhao = "";
            this.kluong.f_tkhao = "";
            this.kluong.gchu = "";
            this.kluong.kt_loc = "/:";
            this.kluong.ktra = "";
            this.kluong.lke = "";
            this.kluong.Location = new System.Drawing.Point(96, 64);
            this.kluong.Name = "kluong";
            this.kluong.Size = new System.Drawing.Size(100, 21);
            this.kluong.TabIndex = 4;
            this.kluong.ten = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(211, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Loại ";
            // 
            // loai_sp
            // 
            appearance3.ForeColor = System.Drawing.Color.MediumBlue;
            appearance3.TextHAlignAsString = "Center";
            this.loai_sp.Appearance = appearance3;
            this.loai_sp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.loai_sp.f_sht_tkhao = "";
            this.loai_sp.f_tkhao = "";
            this.loai_sp.gchu = "";
            this.loai_sp.kt_loc = "/:";
            this.loai_sp.ktra = "";
            this.loai_sp.lke = "";
            this.loai_sp.Location = new System.Drawing.Point(268, 68);
            this.loai_sp.Name = "loai_sp";
            this.loai_sp.Size = new System.Drawing.Size(100, 21);
            this.loai_sp.TabIndex = 6;
            this.loai_sp.ten = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(211, 112);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Địa chỉ";
            // 
            // ma2
            // 
            appearance4.ForeColor = System.Drawing.Color.MediumBlue;
            appearance4.TextHAlignAsString = "Center";
            this.ma2.Appearance = appearance4;
            this.ma2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma2.f_sht_tkhao = "";
            this.ma2.f_tkhao = "";
            this.ma2.gchu = "";
            this.ma2.kt_loc = "/:";
            this.ma2.ktra = "";
            this.ma2.lke = "";
            this.ma2.Location = new System.Drawing.Point(268, 108);
            this.ma2.Name = "ma2";
            this.ma2.Size = new System.Drawing.Size(403, 21);
            this.ma2.TabIndex = 10;
            this.ma2.ten = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(312, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Thông tin chi tiết hàng gửi";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(41, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Lái xe";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // ma3
            // 
            appearance5.ForeColor = System.Drawing.Color.MediumBlue;
            appearance5.TextHAlignAsString = "Center";
            this.ma3.Appearance = appearance5;
            this.ma3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma3.f_sht_tkhao = "";
            this.ma3.f_tkhao = "";
            this.ma3.gchu = "";
            this.ma3.kt_loc = "/:";
            this.ma3.ktra = "";
            this.ma3.lke = "";
            this.ma3.Location = new System.Drawing.Point(96, 148);
            this.ma3.Name = "ma3";
            this.ma3.Size = new System.Drawing.Size(100, 21);
            this.ma3.TabIndex = 13;
            this.ma3.ten = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(210, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Điện thoại";
            // 
            // ma4
            // 
            appearance6.ForeColor = System.Drawing.Color.MediumBlue;
            appearance6.TextHAlignAsString = "Center";
            this.ma4.Appearance = appearance6;
            this.ma4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma4.f_sht_tkhao = "";
            this.ma4.f_tkhao = "";
            this.ma4.gchu = "";
            this.ma4.kt_loc = "/:";
            this.ma4.ktra = "";
            this.ma4.lke = "";
            this.ma4.Location = new System.Drawing.Point(268, 148);
            this.ma4.Name = "ma4";
            this.ma4.Size = new System.Drawing.Size(100, 21);
            this.ma4.TabIndex = 15;
            this.ma4.ten = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(39, 195);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Doanh thu";
            // 
            // ma5
            // 
            appearance7.ForeColor = System.Drawing.Color.MediumBlue;
            appearance7.TextHAlignAsString = "Center";
            this.ma5.Appearance = appearance7;
            this.ma5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma5.f_sht_tkhao = "";
            this.ma5.f_tkhao = "";
            this.ma5.gchu = "";
            this.ma5.kt_loc = "/:";
            this.ma5.ktra = "";
            this.ma5.lke = "";
            this.ma5.Location = new System.Drawing.Point(96, 191);
            this.ma5.Name = "ma5";
            this.ma5.Size = new System.Drawing.Size(100, 21);
            this.ma5.TabIndex = 17;
            this.ma5.ten = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(209, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Chi phí";
            // 
            // ma6
            // 
            appearance8.ForeColor = System.Drawing.Color.MediumBlue;
            appearance8.TextHAlignAsString = "Center";
            this.ma6.Appearance = appearance8;
            this.ma6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma6.f_sht_tkhao = "";
            this.ma6.f_tkhao = "";
            this.ma6.gchu = "";
            this.ma6.kt_loc = "/:";
            this.ma6.ktra = "";
            this.ma6.lke = "";
            this.ma6.Location = new System.Drawing.Point(268, 191);
            this.ma6.Name = "ma6";
            this.ma6.Size = new System.Drawing.Size(100, 21);
            this.ma6.TabIndex = 19;
            this.ma6.ten = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(381, 195);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 22;
            this.label12.Text = "Giảm trừ";
            // 
            // ma7
            // 
            appearance9.ForeColor = System.Drawing.Color.MediumBlue;
            appearance9.TextHAlignAsString = "Center";
            this.ma7.Appearance = appearance9;
            this.ma7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma7.f_sht_tkhao = "";
            this.ma7.f_tkhao = "";
            this.ma7.gchu = "";
            this.ma7.kt_loc = "/:";
            this.ma7.ktra = "";
            this.ma7.lke = "";
            this.ma7.Location = new System.Drawing.Point(434, 191);
            this.ma7.Name = "ma7";
            this.ma7.Size = new System.Drawing.Size(100, 21);
            this.ma7.TabIndex = 21;
            this.ma7.ten = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(375, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "Mô tả";
            // 
            // ma8
            // 
            appearance10.ForeColor = System.Drawing.Color.MediumBlue;
            appearance10.TextHAlignAsString = "Center";
            this.ma8.Appearance = appearance10;
            this.ma8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma8.f_sht_tkhao = "";
            this.ma8.f_tkhao = "";
            this.ma8.gchu = "";
            this.ma8.kt_loc = "/:";
            this.ma8.ktra = "";
            this.ma8.lke = "";
            this.ma8.Location = new System.Drawing.Point(434, 68);
            this.ma8.Name = "ma8";
            this.ma8.Size = new System.Drawing.Size(237, 21);
            this.ma8.TabIndex = 23;
            this.ma8.ten = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Tỉnh đến";
            // 
            // ma1
            // 
            appearance11.ForeColor = System.Drawing.Color.MediumBlue;
            appearance11.TextHAlignAsString = "Center";
            this.ma1.Appearance = appearance11;
            this.ma1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma1.f_sht_tkhao = "";
            this.ma1.f_tkhao = "";
            this.ma1.gchu = "";
            this.ma1.kt_loc = "/:";
            this.ma1.ktra = "";
            this.ma1.lke = "";
            this.ma1.Location = new System.Drawing.Point(96, 108);
            this.ma1.Name = "ma1";
            this.ma1.Size = new System.Drawing.Size(100, 21);
            this.ma1.TabIndex = 27;
            this.ma1.ten = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(212, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "CPN";
            // 
            // cpn
            // 
            appearance12.ForeColor = System.Drawing.Color.MediumBlue;
            appearance12.TextHAlignAsString = "Center";
            this.cpn.Appearance = appearance12;
            this.cpn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cpn.f_sht_tkhao = "";
            this.cpn.f_tkhao = "";
            this.cpn.gchu = "";
            this.cpn.kt_loc = "/:";
            this.cpn.ktra = "";
            this.cpn.lke = "";
            this.cpn.Location = new System.Drawing.Point(268, 34);
            this.cpn.Name = "cpn";
            this.cpn.Size = new System.Drawing.Size(100, 21);
            this.cpn.TabIndex = 29;
            this.cpn.ten = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(209, 239);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 13);
            this.label14.TabIndex = 34;
            this.label14.Text = "Giờ nhận";
            // 
            // ma9
            // 
            appearance13.ForeColor = System.Drawing.Color.MediumBlue;
            appearance13.TextHAlignAsString = "Center";
            this.ma9.Appearance = appearance13;
            this.ma9.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma9.f_sht_tkhao = "";
            this.ma9.f_tkhao = "";
            this.ma9.gchu = "";
            this.ma9.kt_loc = "/:";
            this.ma9.ktra = "";
            this.ma9.lke = "";
            this.ma9.Location = new System.Drawing.Point(268, 235);
            this.ma9.Name = "ma9";
            this.ma9.Size = new System.Drawing.Size(100, 21);
            this.ma9.TabIndex = 33;
            this.ma9.ten = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(39, 239);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 13);
            this.label15.TabIndex = 32;
            this.label15.Text = "Người nhận";
            // 
            // ma10
            // 
            appearance14.ForeColor = System.Drawing.Color.MediumBlue;
            appearance14.TextHAlignAsString = "Center";
            this.ma10.Appearance = appearance14;
            this.ma10.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.ma10.f_sht_tkhao = "";
            this.ma10.f_tkhao = "";
            this.ma10.gchu = "";
            this.ma10.kt_loc = "/:";
            this.ma10.ktra = "";
            this.ma10.lke = "";
            this.ma10.Location = new System.Drawing.Point(96, 235);
            this.ma10.Name = "ma10";
            this.ma10.Size = new System.Drawing.Size(100, 21);
            this.ma10.TabIndex = 31;
            this.ma10.ten = "";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(286, 298);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 35;
            this.button1.Text = "Lưu";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // hang_hoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 394);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.ma9);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.ma10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cpn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ma1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.ma8);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.ma7);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ma6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ma5);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ma4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ma3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ma2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.loai_sp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.so_hieu);
            this.Name = "hang_hoa";
            this.Text = "hang_hoa";
            ((System.ComponentModel.ISupportInitialize)(this.so_hieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_sp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
