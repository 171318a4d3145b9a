using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen
{
    partial class fMain
    {
        private void thanhToánHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DataTable dt = P_KTRA_QU("BC", "BCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                
                QuameFen.Forms.xem_bao_cao_chung frm = new QuameFen.Forms.xem_bao_cao_chung();

                frm.lable1 = "Thanh toán hóa đơn chi tiết";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";

                frm.visible5 = false;
                frm.visible4 = false;

      frm.MdiParent = this;
                frm.visible9 = false;
                frm.visible10 = true;

                frm.ten_bao_cao = "thanh_toan_hoa_don";

                frm.Show();
            
            }else
                MessageBox.Show(dt.Rows[0][0].ToString());

        }
       
        private void sảnLượngThựcHiệnToolStripMenuItem_Click(object sender, EventArgs e)
        {


            QuameFen.Forms.xem_bao_cao_sms frm = new QuameFen.Forms.xem_bao_cao_sms();

            frm.lable1 = "Sản lượng SMS trong kỳ";
            frm.ten_bao_cao = "sms";

            frm.Show();

        }
        
        private void lươngLáiXeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<transporter.Forms.KT.VTAI_XN_CHI_PHI_PHAT>();
        }
        
        private void phụPhíXăngDầuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<Express.Forms.Ma.VTAI_PHI_XANG_DAU>();
        }
        
        private void lịchSửSửaBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.GD.Thong_tin_nhap_bill>();
        }
        
        private void điềuPhốiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if(nsd.ma_dvi== "239")
                MoFormMdi<transporter.Forms.KT.dieu_phoi_239>();
            else
                MoFormMdi<transporter.Forms.KT.dieu_phoi>();
        }
        private void quan_ly_email_Click(object sender, EventArgs e)
        {
            MoFormMdi<Express.Forms.KT.Quan_ly_gui_email>();
        }
        private void khiếuNạiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.GD.frmKhieunai>();
        }
        private void doi_soat_ntien_Click(object sender, EventArgs e)
        {
            MoFormMdi<transporter.Forms.KH.Doi_soat_nap_tien>();
        }
       
        private void chấmCôngLáiXeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void menu_cap_phat_bill_Click(object sender, EventArgs e)
        {
            MoFormMdi<Express.Forms.AC.ac_ct_web>();
        }

        private void tổngHợpLạiCướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFormMdi<Express.Forms.GD.frmTongHopCuoc>();
        }

        private void KHO_XUAT_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.GD.giao_dich_hoptien_kt>();
                }
        /// <summary>
        /// Clean up any resources being used.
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

    }
}
