/*
 * Finishes building the receipt form's layout: fills the bottom panel, sets three hidden controls,
 * adds every control to the form, and hooks up the load, key and resize handlers.
 */
using Cthuvien;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System;
using System.ComponentModel;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Management;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {
        /// <summary>
        /// EndInit and ResumeLayout run only after all properties and children are set, so layout
        /// is computed once with the final values.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.panel1.Controls.Add(this.btn_nhap_file);
            this.panel1.Controls.Add(this.btn_in);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.chk_dtac);
            this.panel1.Controls.Add(this.knoi);
            this.panel1.Controls.Add(this.lbl_tp);
            this.panel1.Controls.Add(this.ma_bcuoc);
            this.panel1.Controls.Add(this.lbl_cso);
            this.panel1.Controls.Add(this.tui_so);
            this.panel1.Controls.Add(this.lbl_knoi);
            this.panel1.Location = new System.Drawing.Point(2, 465);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1267, 70);
            this.panel1.TabIndex = 217;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(625, 22);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(61, 21);
            this.ultraLabel1.TabIndex = 218;
            this.ultraLabel1.Text = "Bill tổng";
            this.ultraLabel1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(676, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(105, 20);
            this.textBox1.TabIndex = 219;
            this.textBox1.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(383, 284);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(263, 23);
            this.progressBar1.TabIndex = 222;
            this.progressBar1.Visible = false;
            // 
            // giao_dich_850
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1028, 590);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.so_hieu);
            this.Controls.Add(this.gr_lke);
            this.Controls.Add(this.phong);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.kluong_qd);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gio_nh);
            this.Controls.Add(this.dr_ten_nhan);
            this.Controls.Add(this.thong_tin_chung);
            this.Controls.Add(this.dchi);
            this.Controls.Add(this.tn_qt);
            this.Controls.Add(this.lbl_den);
            this.Controls.Add(this.dr_kh);
            this.Controls.Add(this.cod);
            this.Controls.Add(this.kluong);
            this.Controls.Add(this.ma_nt);
            this.Controls.Add(this.ten_ctu);
            this.Controls.Add(this.lbl_ct);
            this.Controls.Add(this.chk_vat);
            this.Controls.Add(this.dr_dchi_ct);
            this.Controls.Add(this.dr_dchi);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.tinh_gui);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.ng_phat);
            this.Controls.Add(this.ng_nhan);
            this.Controls.Add(this.gr_ctu);
            this.Controls.Add(this.btn_ktra_bill);
            this.Controls.Add(this.dr_den);
            this.Controls.Add(this.chk_bill_td);
            this.Controls.Add(this.ghi_chu);
            this.Controls.Add(this.huyen);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.dr_ttoan);
            this.Controls.Add(this.pt_tt);
            this.Controls.Add(this.tu_dvi);
            this.Controls.Add(this.dthu);
            this.Controls.Add(this.lbl_nte);
            this.Controls.Add(this.ty_gia);
            this.Controls.Add(this.lbl_tg);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.bill_dtac);
            this.Controls.Add(this.nguoi_nhan);
            this.Controls.Add(this.lbl_gnhan);
            this.Controls.Add(this.lbl_nsd);
            this.Controls.Add(this.ret_cod);
            this.Controls.Add(this.cuoc_tong);
            this.Controls.Add(this.bs_tong);
            this.Controls.Add(this.cc_tong);
            this.Controls.Add(this.kl_tong);
            this.Controls.Add(this.dr_tinh);
            this.Controls.Add(this.chk_nt);
            this.Controls.Add(this.dr_phong);
            this.Controls.Add(this.dr_kh_cu);
            this.Controls.Add(this.ten_huyen);
            this.Controls.Add(this.ret_tinh);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.ngay_nh);
            this.Controls.Add(this.loai_bp);
            this.Controls.Add(this.ten_kh);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.cuoc_bs);
            this.Controls.Add(this.cuoc_chinh);
            this.Controls.Add(this.tinh);
            this.Controls.Add(this.vung_sau);
            this.DoubleBuffered = true;
            this.esc = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "giao_dich_850";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nhận bưu phẩm";
            this.Load += new System.EventHandler(this.giao_dich_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.giao_dich_KeyDown);
            this.Resize += new System.EventHandler(this.giao_dich_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ten_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi_ct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_chinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vung_sau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_kh_cu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_phong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cuoc_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cc_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kl_tong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bill_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_vat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tu_dvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pt_tt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_ttoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tn_qt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.huyen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ghi_chu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_bill_td)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kluong_qd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_nhan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ng_phat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_gui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio_nh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ten_ctu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_dchi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_lke)).EndInit();
            this.thong_tin_chung.ResumeLayout(false);
            this.thong_tin_chung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_ngay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_in)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mau_in)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
