using System;
using System.Windows.Forms;

namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        private void sảnLượngThựcHiệnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened as a top-level window, not an MDI child, so it sits outside this main window
            // and each click opens another copy.
            QuameFen.Forms.xem_bao_cao_sms frm = new QuameFen.Forms.xem_bao_cao_sms();
            // The caption and report key are set before Show so the form has them when it first
            // loads.
            frm.lable1 = "Sản lượng SMS trong kỳ";
            frm.ten_bao_cao = "sms";
            frm.Show();
        }

        private void lươngLáiXeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            transporter.Forms.KT.VTAI_XN_CHI_PHI_PHAT frm = new transporter.Forms.KT.VTAI_XN_CHI_PHI_PHAT();
            // These screens open a fresh child on every click, unlike the ones looked up through
            // Ff_MO.
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void phụPhíXăngDầuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Express.Forms.Ma.VTAI_PHI_XANG_DAU frm = new Express.Forms.Ma.VTAI_PHI_XANG_DAU();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void lịchSửSửaBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.GD.Thong_tin_nhap_bill frm = new QuameFen.Forms.GD.Thong_tin_nhap_bill();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void điềuPhốiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The signed-in user's unit code picks the dispatch screen, so users of unit "239" get
            // their own screen and all others share one.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "239")
            {
                transporter.Forms.KT.dieu_phoi_239 frm239 = new transporter.Forms.KT.dieu_phoi_239();
                frm239.MdiParent = this;
                frm239.Show();
                frm239.Activate();
            }
            else
            {
                transporter.Forms.KT.dieu_phoi frm = new transporter.Forms.KT.dieu_phoi();
                frm.MdiParent = this;
                frm.Show();
                frm.Activate();
            }
        }

        private void quan_ly_email_Click(object sender, EventArgs e)
        {
            Express.Forms.KT.Quan_ly_gui_email frm = new Express.Forms.KT.Quan_ly_gui_email();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void khiếuNạiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ff_MO is asked for a form by name first; only when it returns null is a new form
            // built, which lets an open screen be reused rather than opened twice.
            QuameFen.Forms.GD.frmKhieunai frm = (QuameFen.Forms.GD.frmKhieunai)Cthuvien.form2.Ff_MO("frmKhieunai");
            if (frm == null) frm = new QuameFen.Forms.GD.frmKhieunai();
            // Setting MdiParent again on a reused form keeps it inside this main window.
            frm.MdiParent = this;
            frm.Show();
            // Activate brings the screen to the front, which matters when Ff_MO returned a form
            // that was already open behind others.
            frm.Activate();
        }

        private void doi_soat_ntien_Click(object sender, EventArgs e)
        {
            transporter.Forms.KH.Doi_soat_nap_tien frm = (transporter.Forms.KH.Doi_soat_nap_tien)Cthuvien.form2.Ff_MO("Doi_soat_nap_tien");
            if (frm == null) frm = new transporter.Forms.KH.Doi_soat_nap_tien();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void chấmCôngLáiXeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void menu_cap_phat_bill_Click(object sender, EventArgs e)
        {
            Express.Forms.AC.ac_ct_web frm = (Express.Forms.AC.ac_ct_web)Cthuvien.form2.Ff_MO("ac_ct_web");
            if (frm == null) frm = new Express.Forms.AC.ac_ct_web();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void tổngHợpLạiCướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Express.Forms.GD.frmTongHopCuoc frm = (Express.Forms.GD.frmTongHopCuoc)Cthuvien.form2.Ff_MO("frmTongHopCuoc");
            if (frm == null) frm = new Express.Forms.GD.frmTongHopCuoc();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void KHO_XUAT_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.GD.giao_dich_hoptien_kt frm = (QuameFen.Forms.GD.giao_dich_hoptien_kt)Cthuvien.form2.Ff_MO("giao_dich_hoptien_kt");
            if (frm == null) frm = new QuameFen.Forms.GD.giao_dich_hoptien_kt();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not when called
            // from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
