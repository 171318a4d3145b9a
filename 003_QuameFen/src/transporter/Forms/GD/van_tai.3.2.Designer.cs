using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace transporter.Forms.GD
{
	public partial class van_tai : fnhap
	{
		private void InitializeComponentPart5()
		{
//
// thu_khay
//
			thu_khay.UseVisualStyleBackColor = true;
			thu_khay.CheckedChanged += thu_khay_CheckedChanged;
//
// label49
//
			label49.AutoSize = true;
			label49.Location = new Point(289, 172);
			label49.Margin = new Padding(2, 0, 2, 0);
			label49.Name = "label49";
			label49.Size = new Size(51, 14);
			label49.TabIndex = 472;
			label49.Text = "Thu khay";
//
// van_tai
//
			AutoScaleDimensions = new SizeF(6F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1344, 623);
			Controls.Add(thu_khay);
			Controls.Add(label49);
			Controls.Add(khong_tai);
			Controls.Add(label48);
			Controls.Add(quay_xe);
			Controls.Add(label47);
			Controls.Add(boc_xep);
			Controls.Add(label46);
			Controls.Add(p_ktra);
			Controls.Add(gio_thuong);
			Controls.Add(label44);
			Controls.Add(gio_nghi);
			Controls.Add(label43);
			Controls.Add(ngay_nghi);
			Controls.Add(label42);
			Controls.Add(diem_rot);
			Controls.Add(label41);
			Controls.Add(bill_tong);
			Controls.Add(so_hieu);
			Controls.Add(btnchon);
			Controls.Add(panel3);
			Controls.Add(label14);
			Controls.Add(lbl_loi);
			Controls.Add(dr_den);
			Controls.Add(ky_thue);
			Controls.Add(kem_nguoi);
			Controls.Add(dia_chi);
			Controls.Add(label34);
			Controls.Add(label12);
			Controls.Add(loai_xe);
			Controls.Add(label2);
			Controls.Add(dr_hang);
			Controls.Add(label28);
			Controls.Add(bill_dtac);
			Controls.Add(label15);
			Controls.Add(kluong);
			Controls.Add(ma1);
			Controls.Add(label1);
			Controls.Add(ma_kh);
			Controls.Add(nha_thau);
			Controls.Add(bien_xe);
			Controls.Add(panel2);
			Controls.Add(panel1);
			Controls.Add(lbl_so_rot);
			Controls.Add(dr_rot);
			Controls.Add(dr_tt);
			Controls.Add(label37);
			Controls.Add(ten_kh);
			Controls.Add(label36);
			Controls.Add(ma_dtac);
			Controls.Add(label35);
			Controls.Add(dc_nhan);
			Controls.Add(nd);
			Controls.Add(ddl_noiphat);
			Controls.Add(label16);
			Controls.Add(kh_gui);
			Controls.Add(so_luong);
			Controls.Add(label13);
			Controls.Add(gio);
			Controls.Add(label33);
			Controls.Add(chon);
			Controls.Add(trang_thai);
			Controls.Add(label32);
			Controls.Add(dr_giaonhan);
			Controls.Add(sokien);
			Controls.Add(rong);
			Controls.Add(cao);
			Controls.Add(dai);
			Controls.Add(label26);
			Controls.Add(label25);
			Controls.Add(label24);
			Controls.Add(label23);
			Controls.Add(label22);
			Controls.Add(label21);
			Controls.Add(label20);
			Controls.Add(ret_ma_kh);
			Controls.Add(pt_tt);
			Controls.Add(label18);
			Controls.Add(label4);
			Controls.Add(soid);
			Controls.Add(trong_tai);
			Controls.Add(label17);
			Controls.Add(kh_nhan);
			Controls.Add(ngay_adung);
			Controls.Add(dt_nhan);
			Controls.Add(label9);
			Controls.Add(label8);
			Controls.Add(dthoai_gui);
			Controls.Add(label6);
			Controls.Add(label7);
			Controls.Add(label5);
			Controls.Add(label3);
			esc = true;
			Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			KeyPreview = true;
			Margin = new Padding(2, 3, 2, 3);
			MaximizeBox = false;
			Name = "van_tai";
			RightToLeftLayout = true;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Thông tin chuyến hàng";
			Load += van_tai_Load;
			((ISupportInitialize)dr_den).EndInit();
			((ISupportInitialize)dr_rot).EndInit();
			((ISupportInitialize)chon).EndInit();
			((ISupportInitialize)trang_thai).EndInit();
			((ISupportInitialize)soid).EndInit();
			((ISupportInitialize)bill_dtac).EndInit();
			((ISupportInitialize)ultraDataSource1).EndInit();
			((ISupportInitialize)tien_tt).EndInit();
			((ISupportInitialize)cuoc_chinh).EndInit();
			((ISupportInitialize)dthu).EndInit();
			((ISupportInitialize)dvu_db).EndInit();
			((ISupportInitialize)ma_kh).EndInit();
			((ISupportInitialize)giamgia).EndInit();
			((ISupportInitialize)sokien).EndInit();
			((ISupportInitialize)kluong_qd).EndInit();
			((ISupportInitialize)rong).EndInit();
			((ISupportInitialize)cao).EndInit();
			((ISupportInitialize)dai).EndInit();
			((ISupportInitialize)dt_nhan).EndInit();
			((ISupportInitialize)dthoai_gui).EndInit();
			((ISupportInitialize)gio).EndInit();
			((ISupportInitialize)so_luong).EndInit();
			((ISupportInitialize)kh_gui).EndInit();
			((ISupportInitialize)diem_rot).EndInit();
			((ISupportInitialize)ultraDataSource2).EndInit();
			((ISupportInitialize)ma_dtac).EndInit();
			((ISupportInitialize)ddl_noiphat).EndInit();
			((ISupportInitialize)nha_thau).EndInit();
			((ISupportInitialize)dr_tt).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((ISupportInitialize)gr_lke).EndInit();
			((ISupportInitialize)bien_xe).EndInit();
			((ISupportInitialize)ma1).EndInit();
			((ISupportInitialize)kluong).EndInit();
			((ISupportInitialize)loai_xe).EndInit();
			((ISupportInitialize)kem_nguoi).EndInit();
			((ISupportInitialize)ky_thue).EndInit();
			((ISupportInitialize)cuoc_lx).EndInit();
			((ISupportInitialize)pp_lx).EndInit();
			((ISupportInitialize)tong_lx).EndInit();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			((ISupportInitialize)gio_nghi).EndInit();
			((ISupportInitialize)gio_thuong).EndInit();
			p_ktra.ResumeLayout(false);
			p_ktra.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
