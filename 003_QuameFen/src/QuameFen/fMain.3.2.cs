using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Infragistics.Win.UltraWinTabbedMdi;
namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Revenue-by-salesperson report. A unit 370 user "HCM" is turned away here with no
        /// message, unlike the sibling handlers that show the rights error first.
        /// </summary>
        private void DT_NV_KD_Click(object sender, EventArgs e)
        {// Báo cáo doanh thu theo kd

            // P_KTRA_QU returns a one-row table whose first cell is empty when the right is
            // granted. Any other text is shown to the user as the refusal. Reading Rows[0] assumes
            // at least one row always comes back, otherwise this throws.
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                // The unit and user check runs only after the general right check passes. A user
                // without the right gets the right-check message, never the unit block.
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    // Silent return: nothing tells the user why the report did not open.
                    if (nsd.nsd == "HCM") return;
                }

                // This report form is shown without MdiParent, so it opens as a top-level window
                // rather than inside the main window.
                QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable4 = "Mã KH";
                f1.visible16 = true;
                f1.lable1 = "Doanh thu theo nvkd ";
                f1.lable5 = "Số tháng";
                f1.visible5 = true;
                // ten_bao_cao selects which report the shared viewer runs. The labels and visibleN
                // flags above only shape its input fields, so they must match what that report
                // expects.
                f1.ten_bao_cao = "dt_nvkd";
                f1.Show();

            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
            
        }

        /// <summary>
        /// Receivables summary by party, gated by the "BCN" report right. There is no unit 370 /
        /// "HCM" block here, unlike the internal-receivables handlers.
        /// </summary>
        private void CN_KH_TH_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BCN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cn f1 = new QuameFen.Forms.xem_bao_cao_cn();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable1 = "Công nợ tổng hợp theo đối tượng ";
                f1.visible5 = false;
                f1.visible4 = false;
                f1.check1 = "Khách hàng công nợ";
                f1.visible3 = true;
                f1.visible9 = false;
                // Setting MdiParent before Show makes the viewer a child tab of this window.
                f1.MdiParent = this;
                f1.visible10 = true;
                f1.ten_bao_cao = "cn_kh_th";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        private void CN_KH_CT_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BCN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_chung f1 = new QuameFen.Forms.xem_bao_cao_chung();
                f1.lable1 = "Công nợ chi tiết theo đối tượng ";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible5 = false;
                f1.visible4 = false;
                f1.MdiParent = this;
                f1.visible9 = false;
                f1.visible10 = true;
                f1.ten_bao_cao = "cn_kh_ct";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Internal receivables summary. Unit 370 user "HCM" is blocked with the rights message
        /// before any form is built.
        /// </summary>
        private void CN_NB_TH_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BCN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao_cn f1 = new QuameFen.Forms.xem_bao_cao_cn();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable4 = "Mã";
                f1.MdiParent = this;
                f1.lable1 = "Công nợ nội bộ tổng hợp";
                f1.visible5 = false;
                f1.ten_bao_cao = "cn_nb_th";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the internal-receivables entry form under the "CPN"/"NCN" right.
        /// </summary>
        private void CN_NB_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("CPN", "NCN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {

                // Ff_MO is asked for an existing form by name. A null result means a new instance
                // is created, and an existing one is reused and brought forward by Activate. The
                // cast assumes the name maps to this exact type, and a mismatch throws
                // InvalidCastException.
                transporter.Forms.KH.cn_noibo f1 = (transporter.Forms.KH.cn_noibo)Cthuvien.form2.Ff_MO("cn_noibo");
                if (f1 == null)
                    f1 = new transporter.Forms.KH.cn_noibo();
                f1.MdiParent = this;
                f1.Show();
                f1.Activate();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Payment form, under the same right as internal receivables. Unit 370 user "HCM" is also
        /// refused here.
        /// </summary>
        private void THANHTOAN_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("CPN", "NCN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.GD.cpn_tt f1 = (QuameFen.Forms.GD.cpn_tt)Cthuvien.form2.Ff_MO("cpn_tt");
                if (f1 == null)
                    f1 = new QuameFen.Forms.GD.cpn_tt();
                f1.MdiParent = this;
                f1.Show();
                f1.Activate();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Revenue summary by service type. Like the other xem_bao_cao uses here, it opens without
        /// an MDI parent.
        /// </summary>
        private void DT_NV_TH_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
                f1.lable1 = "Doanh thu tổng hợp theo nghiệp vụ";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.ten_bao_cao = "dt_nv_th";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Inbound air-transport form, chosen by unit with no right check at all. Units 230 and 235
        /// share one form, 239 has its own, and every other unit gets hang_khong_460.
        /// </summary>
        private void HANG_KHONG_Click(object sender, EventArgs e)
        {
             
                Cthuvien.se.se_nsd frm = Cthuvien.se.Fse_KTRA();
                // The unit code is compared as an exact string, so a value with padding or
                // different formatting falls through to the else branch.
                if (frm.ma_dvi == "230" || frm.ma_dvi == "235")
                {
                    transporter.Forms.GD.van_tai_nhap f1 = (transporter.Forms.GD.van_tai_nhap)Cthuvien.form2.Ff_MO("van_tai_nhap");
                    if (f1 == null)
                        f1 = new transporter.Forms.GD.van_tai_nhap();
                    f1.MdiParent = this;
                    f1.Show();
                    f1.Activate();
                }
                else if (frm.ma_dvi == "239")
                {
                    Express.Forms.GD.van_tai_nhap_239 f1 = (Express.Forms.GD.van_tai_nhap_239)Cthuvien.form2.Ff_MO("van_tai_nhap_239");
                    if (f1 == null)
                        f1 = new Express.Forms.GD.van_tai_nhap_239();
                    f1.MdiParent = this;
                    f1.Show();
                    f1.Activate();
                }
                else
                {
                    QuameFen.Forms.GD.hang_khong_460 bc = (QuameFen.Forms.GD.hang_khong_460)Cthuvien.form2.Ff_MO("hang_khong_460");
                    if (bc == null)
                        bc = new QuameFen.Forms.GD.hang_khong_460();
                    bc.MdiParent = this;
                    bc.Show();
                    bc.Activate();
                }
            
        }

        /// <summary>
        /// The rate-adjustment form opens with no right check.
        /// </summary>
        private void DC_TGIA_Click(object sender, EventArgs e)
        {
            transporter.Forms.KH.dchinh_tgia bc = (transporter.Forms.KH.dchinh_tgia)Cthuvien.form2.Ff_MO("dchinh_tgia");
            if (bc == null)
                bc = new transporter.Forms.KH.dchinh_tgia();
            bc.MdiParent = this;
            bc.Show();
            bc.Activate();
        }

        /// <summary>
        /// Summary revenue report. The form is created and labelled before the unit check, so a
        /// blocked "HCM" user leaves an unshown form behind. That is harmless because it is never
        /// displayed.
        /// </summary>
        private void TH_CD_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
                f1.lable1 = "Doanh thu tổng hợp";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible5 = true;
                f1.visible7 = false;
                f1.lable5 = "Đơn vị";
                f1.lable4 = "Nơi đến";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    // Only unit 370 users who pass the block get the extra field controlled by
                    // visible8.
                    f1.visible8 = true;
                }
                f1.ten_bao_cao = "doanh_thu_th_cd";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Route form, gated by the "CPN"/"NBP" right.
        /// </summary>
        private void LO_TRINH_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("CPN", "NBP", "X");
            if (dhd.Rows[0][0].ToString() == "")
            { 

                QuameFen.Forms.lo_trinh f1 = (QuameFen.Forms.lo_trinh)Cthuvien.form2.Ff_MO("lo_trinh");
                if (f1 == null)
                    f1 = new QuameFen.Forms.lo_trinh();
                f1.MdiParent = this;
                f1.Show();
                f1.Activate();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The cost-group form is looked up under the name "nhom_cp", which differs from its type
        /// name chi_phi. The lookup and the cast depend on that pairing.
        /// </summary>
        private void CP_NHOM_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.chi_phi f1 = (QuameFen.Forms.chi_phi)Cthuvien.form2.Ff_MO("nhom_cp");
            if (f1 == null)
                f1 = new QuameFen.Forms.chi_phi();
            f1.MdiParent = this;
            f1.Show();
            f1.Activate();
        }

        /// <summary>
        /// Payment revenue summary. visible8 is set before the "HCM" check, but the return makes
        /// that irrelevant for a blocked user.
        /// </summary>
        private void CN_PTTT_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BCN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cn f1 = new QuameFen.Forms.xem_bao_cao_cn();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable4 = "Mã CN";
                f1.lable1 = "Tổng hợp doanh thu thanh toán";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    f1.visible8 = true;
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                f1.MdiParent = this;
                f1.visible5 = false;
                f1.visible3 = true;
                f1.ten_bao_cao = "tt_th_ngay";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        private void TT_CT_NGAY_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BCN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cn f1 = new QuameFen.Forms.xem_bao_cao_cn();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable4 = "Mã CN";
                f1.lable1 = "Chi tiết doanh thu thanh toán";
                f1.visible5 = false;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f1.visible8 = true;
                }
                f1.MdiParent = this;
                f1.visible3 = true;
                f1.ten_bao_cao = "tt_ct_ngay";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The recut list opens with no P_KTRA_QU right check. Only the unit 370 / "HCM" silent
        /// block applies.
        /// </summary>
        private void BK_CL_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
            f1.lable2 = "Từ ngày";
            f1.lable3 = "Đến ngày";
            f1.lable4 = "Mã CN";
            f1.lable1 = "BẢNG KÊ CẮT LẠI";
            f1.visible5 = false;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (nsd.ma_dvi == "370")
            {
                f1.visible8 = true;
                if (nsd.nsd == "HCM") return;
            }
            f1.visible3 = true;
            f1.ten_bao_cao = "bk_cl_ngay";
            f1.Show();
        }

        /// <summary>
        /// Receivables by bill entry date. Unit 802 is diverted to the customer-debt summary
        /// "th_no_kh" and returns early, so it never reaches the default report below.
        /// </summary>
        private void CN_TH_BILL_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("CPN", "NTN", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                // This runs after the 370 block, so the order of the two unit checks does not
                // matter: a user has only one ma_dvi.
                if (nsd.ma_dvi == "802")
                {
                    QuameFen.Forms.xem_bao_cao_cn f2 = new QuameFen.Forms.xem_bao_cao_cn();
                    f2.lable2 = "Từ ngày";
                    f2.lable3 = "Đến ngày";
                    f2.lable4 = "Mã CN";
                    f2.lable1 = "Tổng hợp nợ khách hàng";
                    f2.visible5 = false;
                    f2.visible3 = true;
                    f2.ten_bao_cao = "th_no_kh";
                    f2.MdiParent = this;
                    f2.Show();
                    return;
                }
                QuameFen.Forms.xem_bao_cao_cn f1 = new QuameFen.Forms.xem_bao_cao_cn();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable4 = "Mã CN";
                f1.lable1 = "Công nợ tổng hợp theo ngày nhập bill ";
                f1.visible5 = false;
                f1.check1 = "Khách hàng công nợ";
                f1.visible3 = true;
                f1.ten_bao_cao = "cn_th_bill";
                f1.MdiParent = this;
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The fee-adjustment form opens with no right check.
        /// </summary>
        private void DC_PHI_Click(object sender, EventArgs e)
        {
            transporter.Forms.KH.dchinh_phi bc = (transporter.Forms.KH.dchinh_phi)Cthuvien.form2.Ff_MO("dchinh_phi");
            if (bc == null)
                bc = new transporter.Forms.KH.dchinh_phi();
            bc.MdiParent = this;

            bc.Show();
            bc.Activate();

        }

        /// <summary>
        /// COD report. visible8 is set only for unit 370 users who are not "HCM".
        /// </summary>
        private void COD_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cod f1 = new QuameFen.Forms.xem_bao_cao_cod();
                f1.lable1 = "Báo Cáo COD";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible5 = true;
                f1.visible7 = false;
                f1.lable4 = "Mã kh";
                f1.visible4 = true;
                f1.MdiParent = this;
                f1.visible10 = true;

                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f1.visible8 = true;
                }
                f1.ten_bao_cao = "doanh_thu_cod";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The cost-allocation form opens with no right check.
        /// </summary>
        private void CP_PBO_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.GD.cpn_pbo_cp f1 = (QuameFen.Forms.GD.cpn_pbo_cp)Cthuvien.form2.Ff_MO("cpn_pbo_cp");
            if (f1 == null)
                f1 = new QuameFen.Forms.GD.cpn_pbo_cp();
            f1.MdiParent = this;
            f1.Show();
            f1.Activate();
        }

        /// <summary>
        /// The other-expenses form opens with no right check.
        /// </summary>
        private void CHI_KHAC_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.cp_nh bc = (QuameFen.Forms.cp_nh)Cthuvien.form2.Ff_MO("cp_nh");
            if (bc == null)
                bc = new QuameFen.Forms.cp_nh();
            bc.MdiParent = this;
            bc.Show();
            bc.Activate();
        }

        /// <summary>
        /// Revenue detail by salesperson. The unit 370 user "HCM" is turned back silently, as in
        /// DT_NV_KD_Click.
        /// </summary>
        private void DT_NVKD_CT_Click(object sender, EventArgs e)
        {

            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") return;
                }
                QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible11 = true;
                f1.visible5 = false;
                f1.visible8 = false;
                f1.lable1 = "Doanh thu chi tiết theo nvkd ";
                f1.ten_bao_cao = "dt_nvkd_ct";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This cost listing uses the revenue right "BDT", not a separate cost right.
        /// </summary>
        private void CHI_PHI_TH_Click(object sender, EventArgs e)
        {

            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cp f1 = new QuameFen.Forms.xem_bao_cao_cp();
                f1.lable1 = "Bảng kê chi phí chi tiết";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible6 = true;
                f1.visible7 = false;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f1.visible8 = true;
                }
                f1.ten_bao_cao = "BKE_CP_CT";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        private void KHIEU_NAI_Click(object sender, EventArgs e)
        {

        }

        private void KT_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Detailed business-results report. Unit 370 gets a different field layout: visible4 is
        /// on, visible5 is off, and field 5 is relabelled "Giao hàng". Every other unit gets the
        /// "NSD" and "Nơi đến" fields instead.
        /// </summary>
        private void KQKD_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
                f1.lable1 = "KQKD chi tiết theo ngày ";
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.ten_bao_cao = "kqkd_ct";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f1.visible8 = true;
                    f1.visible4 = true;
                    f1.visible5 = false;
                    f1.lable5 = "Giao hàng";
                }
                else
                {
                    f1.visible5 = true;
                    f1.lable5 = "NSD";
                    f1.lable4 = "Nơi đến";
                }
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }

        }

        /// <summary>
        /// Customer discount summary, with a silent block for unit 370 user "HCM".
        /// </summary>
        private void CK_KH_TH_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM") return;
                }
                QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.lable4 = "Mã KH";
                f1.lable1 = "Chiết khấu khách hàng tổng hợp ";
                f1.ten_bao_cao = "ck_kh_th";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Delivery-progress summary by partner, under the "BBP" right. It takes a single date, so
        /// only the lable2 date field is labelled.
        /// </summary>
        private void BPHAT_DTAC_TH_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BBP", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao f1 = new QuameFen.Forms.xem_bao_cao();
                f1.lable2 = "Ngày";
                // lable5 is cleared explicitly, so the viewer shows no caption for field 5 in this
                // report.
                f1.lable5 = ""; f1.visible4 = false;
                f1.visible9 = true;
                f1.lable1 = "Tổng hợp tiến độ báo phát theo đối tác";
                f1.ten_bao_cao = "tien_do_tong_hop_dtac";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Detailed delivery-progress entry report, using the shared general viewer with a single
        /// date field.
        /// </summary>
        private void BPHAT_DTAC_DT_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BBP", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_chung f1 = new QuameFen.Forms.xem_bao_cao_chung();
                f1.lable2 = "Ngày ";
                f1.visible5 = false;
                f1.visible4 = false;
                f1.visible9 = true;
                f1.visible14 = true;
                f1.lable1 = "Tiến độ nhập báo phát";
                f1.ten_bao_cao = "tien_do_bao_phat_dtac_ct";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Arrival list form, chosen by unit: units 830 and 831 share one variant, 120 has its own,
        /// and all others use bke_den. The session is read before the right check, unlike the other
        /// handlers, but it is only used once the right passes.
        /// </summary>
        private void SL_DI_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("CPN", "KTC", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dhd.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
                {
                    transporter.Forms.KT.bke_den_830 f1 = (transporter.Forms.KT.bke_den_830)Cthuvien.form2.Ff_MO("bke_den_830");
                    if (f1 == null)
                        f1 = new transporter.Forms.KT.bke_den_830();
                    f1.MdiParent = this;
                    f1.Show();
                    f1.Activate();

                }
                else if (nsd.ma_dvi == "120")
                {
                    transporter.Forms.KT.bke_den_120 f1 = (transporter.Forms.KT.bke_den_120)Cthuvien.form2.Ff_MO("bke_den_120");
                    if (f1 == null)
                        f1 = new transporter.Forms.KT.bke_den_120();
                    f1.MdiParent = this;
                    f1.Show();
                    f1.Activate();
                }
                else
                {
                    transporter.Forms.KT.bke_den f1 = (transporter.Forms.KT.bke_den)Cthuvien.form2.Ff_MO("bke_den");
                    if (f1 == null)
                        f1 = new transporter.Forms.KT.bke_den();
                    f1.MdiParent = this;
                    f1.Show();
                    f1.Activate();
                }

            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The bill code issuing form opens with no right check.
        /// </summary>
        private void CAP_PHAT_MA_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.ac_ma f1 = (QuameFen.Forms.ac_ma)Cthuvien.form2.Ff_MO("ac_ma");
            if (f1 == null)
                f1 = new QuameFen.Forms.ac_ma();
            f1.MdiParent = this;
            f1.Show();
            f1.Activate();
        }

        /// <summary>
        /// The detailed code issuing form opens with no right check.
        /// </summary>
        private void CAP_PHAT_NH_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.ac_ct f1 = (QuameFen.Forms.ac_ct)Cthuvien.form2.Ff_MO("ac_ct");
            if (f1 == null)
                f1 = new QuameFen.Forms.ac_ct();
            f1.MdiParent = this;
            f1.Show();
            f1.Activate();
        }

        /// <summary>
        /// Invoice usage report for the whole system. It is gated by the revenue right "BDT" and by
        /// the unit 370 / "HCM" block.
        /// </summary>
        private void HD_QT_CN_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd f2 = new QuameFen.Forms.xem_bao_cao_hd();
                f2.lable1 = "Tình hình sử dụng hóa đơn toàn hệ thống";
                f2.lable2 = "Từ ngày";
                f2.lable3 = "Đến ngày";
                f2.visible6 = true;
                f2.visible7 = false;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f2.visible8 = true;
                }
                f2.ten_bao_cao = "BC_HD_QTOAN";
                f2.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The bill printing form opens with no right check.
        /// </summary>
        private void IN_BILL_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.ac_in f1 = (QuameFen.Forms.ac_in)Cthuvien.form2.Ff_MO("ac_in");
            if (f1 == null)
                f1 = new QuameFen.Forms.ac_in();
            f1.MdiParent = this;
            f1.Show();
            f1.Activate();
        }


        /// <summary>
        /// Growth revenue summary. visible1 and visible2 are turned off, so only the date range and
        /// field 4 are offered.
        /// </summary>
        private void BC_TANG_TRUONG_Click(object sender, EventArgs e)
        {
            DataTable dhd = P_KTRA_QU("BC", "BDT", "X");
            if (dhd.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao_kh f1 = new QuameFen.Forms.xem_bao_cao_kh();
                f1.lable1 = "Doanh thu tăng trưởng tổng hợp";
                f1.visible1 = false;
                f1.visible2 = false;
                f1.lable2 = "Từ ngày";
                f1.lable3 = "Đến ngày";
                f1.visible4 = true;
                f1.visible6 = false;
                f1.ten_bao_cao = "tang_truong_dt_kh_th";
                f1.Show();
            }
            else
            {
                MessageBox.Show(dhd.Rows[0][0].ToString());
            }
        }

    }
}
