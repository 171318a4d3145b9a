/*
 * Menu click handlers on the main form open report viewers and data-entry forms. Most report
 * handlers first call P_KTRA_QU with three codes and continue only when the first cell of the
 * returned table's first row is empty. Otherwise that cell's text is shown in a message box and
 * nothing opens. After that, ma_dvi and nsd from se.Fse_KTRA() decide which form or which controls
 * appear: most handlers turn away ma_dvi "370" combined with nsd "HCM", and some other ma_dvi
 * values select alternative forms or extra controls. Each viewer is set up through its lable,
 * visible, check1 and ten_bao_cao properties before Show() is called, while the simpler handlers
 * pass a form type to MoFormMdi.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabbedMdi;

using transporter.Forms;
using System.Diagnostics;
using Newtonsoft.Json.Linq;
using System.IO;
using Newtonsoft.Json;

namespace QuameFen
{
    public partial class fMain : Office2007Form
    {

        /// <summary>
        /// There is no P_KTRA_QU gate in this handler, so the unit check is the only condition
        /// before the viewer opens. The caption properties are filled first, then visible5 is
        /// hidden. For ma_dvi "370", visible8 is turned on before nsd is tested.
        /// </summary>
        private void BK_CL_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
            f.lable2 = "Từ ngày";
            f.lable3 = "Đến ngày";
            f.lable4 = "Mã CN";
            f.lable1 = "BẢNG KÊ CẮT LẠI";
            f.visible5 = false;
            se.se_nsd dvunsd = se.Fse_KTRA();
            if (dvunsd.ma_dvi == "370")
            {
                f.visible8 = true;
               
                // With ma_dvi "370" and nsd "HCM" the handler returns without a message, so the
                // configured form is simply never shown. Every other user, including "370" with
                // any other nsd, continues to visible3 and Show().
                if (dvunsd.nsd == "HCM")
                    return;
            }
            f.visible3 = true;
            // ten_bao_cao is the only property here that differs per report kind. The viewer
            // receives "bk_cl_ngay", and it must be set before Show() so it is in place when the
            // form starts.
            f.ten_bao_cao = "bk_cl_ngay";
            f.Show();
        }

        /// <summary>
        /// This handler picks between two setups of xem_bao_cao_cn, gated by P_KTRA_QU with codes
        /// "CPN", "NTN", "X". The tests run in order: "370" with "HCM" is refused with a message,
        /// ma_dvi "802" gets the "th_no_kh" report, and every other user gets "cn_th_bill".
        /// </summary>
        private void CN_TH_BILL_Click(object sender, EventArgs e)
        {
            // Rows[0][0] is read directly, so this step expects P_KTRA_QU to return at least one
            // row. An empty string there lets the handler continue, and any other text becomes the
            // message shown in the else branch.
            System.Data.DataTable hu = P_KTRA_QU("CPN", "NTN", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370" && dvunsd.nsd == "HCM")
                { MessageBox.Show("loi:khong vuot quyen:loi"); }
                else if (dvunsd.ma_dvi == "802")
                {
                    // The "802" setup assigns no check1 caption. Apart from that and its own
                    // lable1 and ten_bao_cao, it matches the default branch below.
                    QuameFen.Forms.xem_bao_cao_cn f = new QuameFen.Forms.xem_bao_cao_cn();
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    f.lable4 = "Mã CN";
                    f.lable1 = "Tổng hợp nợ khách hàng";
                    f.visible5 = false;
                    f.visible3 = true;
                    f.ten_bao_cao = "th_no_kh";
                    // MdiParent is assigned before Show(), so the viewer opens as an MDI child of
                    // this form rather than as a separate window.
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    QuameFen.Forms.xem_bao_cao_cn f = new QuameFen.Forms.xem_bao_cao_cn();
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    f.lable4 = "Mã CN";
                    f.lable1 = "Công nợ tổng hợp theo ngày nhập bill ";
                    f.visible5 = false;
                    // check1 is given a caption only in this default branch, so only non-"802"
                    // users see that option labelled.
                    f.check1 = "Khách hàng công nợ";
                    f.visible3 = true;
                    f.ten_bao_cao = "cn_th_bill";
                    f.MdiParent = this;
                    f.Show();
                }
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void DC_PHI_Click(object sender, EventArgs e)
        {
            MoFormMdi<transporter.Forms.KH.dchinh_phi>();
        }

        private void COD_Click(object sender, EventArgs e)
        {
            // The COD report uses the gate codes "BC", "BDT", "X", the same as most revenue and
            // cost reports in this file.
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                // The viewer is created and fully configured, including MdiParent and visible10,
                // before the unit check runs. In the refused case it is therefore built but never
                // shown.
                QuameFen.Forms.xem_bao_cao_cod f = new QuameFen.Forms.xem_bao_cao_cod();
                f.lable1 = "Báo Cáo COD";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible5 = true;
                f.visible7 = false;
                f.lable4 = "Mã kh";
                f.visible4 = true;
                f.MdiParent = this;
                f.visible10 = true;
                se.se_nsd dvunsd = se.Fse_KTRA();
                // For example, ma_dvi "370" with nsd "KT" skips the refusal, gets visible8 = true
                // and opens "doanh_thu_cod". Ma_dvi "370" with nsd "HCM" gets the message and an
                // early return, and any other ma_dvi opens the report without visible8.
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "doanh_thu_cod";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void CP_PBO_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.GD.cpn_pbo_cp>();
        }
        private void CHI_KHAC_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.cp_nh>();
        }

        /// <summary>
        /// The refusal for "370"/"HCM" happens before the viewer is even created, and it returns
        /// silently without a message. visible8 is set to false for every user, so the extra
        /// control that other handlers enable for "370" stays hidden here.
        /// </summary>
        private void DT_NVKD_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370" && dvunsd.nsd == "HCM") return;
                QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible11 = true;
                f.visible5 = false;
                // visible11 on and visible5 and visible8 off give this viewer a different set of
                // filters from the shared date-range layout.
                f.visible8 = false;
                f.lable1 = "Doanh thu chi tiết theo nvkd ";
                f.ten_bao_cao = "dt_nvkd_ct";
                f.Show();

            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This handler gives the same viewer type, captions, visibility flags and ten_bao_cao
        /// "BKE_CP_CT" as BKE_CP_CT_Click further down. Both handlers produce an identical window.
        /// </summary>
        private void CHI_PHI_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cp f = new QuameFen.Forms.xem_bao_cao_cp();
                f.lable1 = "Bảng kê chi phí chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                se.se_nsd dvunsd = se.Fse_KTRA();
                // Inside "370", only nsd "HCM" is refused with a message. Other "370" users
                // additionally get visible8 before the report opens.
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BKE_CP_CT";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void KHIEU_NAI_Click(object sender, EventArgs e)
        {
        }

        private void KT_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ten_bao_cao "kqkd_ct" is assigned before the unit branch, so both branches open the same
        /// report with different filter layouts.
        /// </summary>
        private void KQKD_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                f.lable1 = "KQKD chi tiết theo ngày ";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.ten_bao_cao = "kqkd_ct";
                se.se_nsd dvunsd = se.Fse_KTRA();
                // Users of ma_dvi "370" (other than "HCM") get visible8 and visible4 shown,
                // visible5 hidden and their own lable5 caption. All other units instead get
                // visible5 shown, a different lable5 caption and a lable4 caption, which the "370"
                // branch never assigns.
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                    f.visible4 = true;
                    f.visible5 = false;
                    f.lable5 = "Giao hàng";
                }
                else
                {
                    f.visible5 = true;
                    f.lable5 = "NSD";
                    f.lable4 = "Nơi đến";
                }
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This handler refuses "370"/"HCM" silently before building the viewer. It sets only
        /// captions and ten_bao_cao and changes no visible flags, so the viewer keeps whatever
        /// visibility it has by default.
        /// </summary>
        private void CK_KH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370" && dvunsd.nsd == "HCM") return;
                QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.lable4 = "Mã KH";
                f.lable1 = "Chiết khấu khách hàng tổng hợp ";
                f.ten_bao_cao = "ck_kh_th";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The gate here uses "BBP" instead of "BDT", and no unit check follows. Every user who
        /// passes the gate gets the same single-date layout, with visible4 hidden, visible9 shown
        /// and lable5 cleared.
        /// </summary>
        private void BPHAT_DTAC_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BBP", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao f = new QuameFen.Forms.xem_bao_cao();
                f.lable2 = "Ngày";
                f.lable5 = "";
                f.visible4 = false;
                f.visible9 = true;
                f.lable1 = "Tổng hợp tiến độ báo phát theo đối tác";
                f.ten_bao_cao = "tien_do_tong_hop_dtac";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This handler shares the "BBP" gate with the handler above but uses xem_bao_cao_chung. It
        /// hides visible5 and visible4 and shows visible9 and visible14 for the detailed report
        /// "tien_do_bao_phat_dtac_ct".
        /// </summary>
        private void BPHAT_DTAC_DT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BBP", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_chung f = new QuameFen.Forms.xem_bao_cao_chung();
                f.lable2 = "Ngày ";
                f.visible5 = false;
                f.visible4 = false;
                f.visible9 = true;
                f.visible14 = true;
                f.lable1 = "Tiến độ nhập báo phát";
                f.ten_bao_cao = "tien_do_bao_phat_dtac_ct";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Unlike the report handlers, this one reads the unit before the gate and then chooses
        /// between three forms, with no "370"/"HCM" refusal. Ma_dvi "830" or "831" opens
        /// bke_den_830, "120" opens bke_den_120, and any other value opens bke_den.
        /// </summary>
        private void SL_DI_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            se.se_nsd dvunsd = se.Fse_KTRA();
            if (hu.Rows[0][0].ToString() == "")
            {
                if (dvunsd.ma_dvi == "830" || dvunsd.ma_dvi == "831") {MoFormMdi<transporter.Forms.KT.bke_den_830>();}
                else if (dvunsd.ma_dvi == "120") {MoFormMdi<transporter.Forms.KT.bke_den_120>();}
                else MoFormMdi<transporter.Forms.KT.bke_den>();

            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void CAP_PHAT_MA_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.ac_ma>();
        }

        private void CAP_PHAT_NH_Click(object sender, EventArgs e)
        {
            MoFormMdi<Express.Forms.AC.ac_ct_web>();
        }

        /// <summary>
        /// This handler configures xem_bao_cao_hd with visible6 shown and visible7 hidden.
        /// NGAY_TON_Click reuses the same layout but flips visible7 to true.
        /// </summary>
        private void HD_QT_CN_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd f = new QuameFen.Forms.xem_bao_cao_hd();
                f.lable1 = "Tình hình sử dụng hóa đơn toàn hệ thống";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BC_HD_QTOAN";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void IN_BILL_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.ac_in>();
        }

        /// <summary>
        /// Here the "370"/"HCM" refusal, with a message, comes before the viewer is created.
        /// Passing users get a form with visible1 and visible2 hidden and visible4 shown.
        /// </summary>
        private void BC_TANG_TRUONG_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370" && dvunsd.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
                QuameFen.Forms.xem_bao_cao_kh f = new QuameFen.Forms.xem_bao_cao_kh();
                f.lable1 = "Doanh thu tăng trưởng tổng hợp";
                f.visible1 = false;
                f.visible2 = false;
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible4 = true;
                f.visible6 = false;
                f.ten_bao_cao = "tang_truong_dt_kh_th";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The exploitation reports below all share the "CPN", "KTC", "X" gate and the
        /// xem_bao_cao_khai_thac viewer. They differ only in lable1, ten_bao_cao, visible3 and
        /// where MdiParent is assigned.
        /// </summary>
        private void SL_KTHAC_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac f = new QuameFen.Forms.xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";

                // MdiParent is assigned before the unit check, so a refused "370"/"HCM" user
                // leaves behind a configured child form that is never shown.
                f.MdiParent = this;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "sl_khai_thac_th";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }


        /// <summary>
        /// This handler uses the same setup as HD_QT_CN_Click except that visible7 is true and the
        /// report is "BC_HD_TON".
        /// </summary>
        private void NGAY_TON_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd f = new QuameFen.Forms.xem_bao_cao_hd();
                f.lable1 = "Tổng hợp tồn bill theo số ngày tồn";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = true;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BC_HD_TON";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void thToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The setup matches SL_KTHAC_TH_Click step for step. Only the caption and ten_bao_cao
        /// "sl_khai_thac_di_th" differ.
        /// </summary>
        private void KTHAC_DI_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac f = new QuameFen.Forms.xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đi";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";

                f.MdiParent = this;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "sl_khai_thac_di_th";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This detailed variant adds visible3, and it assigns MdiParent only after the unit check
        /// has passed, just before Show().
        /// </summary>
        private void KTHAC_DI_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac f = new QuameFen.Forms.xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đi chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_di_ct";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void CKHAU_KH_TH_Click(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// This summary variant shows no visible3, so the viewer keeps its default visibility for
        /// that control. MdiParent is set after the unit check.
        /// </summary>
        private void KTHAC_DEN_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac f = new QuameFen.Forms.xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đến";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_den_th";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The setup matches KTHAC_DI_CT_Click with visible3 shown, but targets
        /// "sl_khai_thac_den_ct".
        /// </summary>
        private void KTHAC_DEN_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac f = new QuameFen.Forms.xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đến chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_den_ct";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void đồngBộToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        private void TRACKING_UPDATE_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.tracking_update>();
        }

       
        /// <summary>
        /// visible8 is set to true for every unit before the unit check. For this report the "370"
        /// branch therefore only contributes the "HCM" refusal, and visible8 is on for all users
        /// who reach Show().
        /// </summary>
        private void NGAY_TON_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd f = new QuameFen.Forms.xem_bao_cao_hd();
                f.lable1 = "Chi tiết tồn bill theo số ngày tồn";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible8 = true;
                f.visible7 = false;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BC_HD_TON_CT";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This detail report follows the same structure as KTHAC_DI_CT_Click (visible3, refusal,
        /// MdiParent after the check) with ten_bao_cao "sl_khai_thac_di_den_ct".
        /// </summary>
        private void DI_DEN_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac f = new QuameFen.Forms.xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đi - đến chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_di_den_ct";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The setup is again identical to the other detail exploitation reports. It differs only
        /// in caption and in ten_bao_cao "sl_khai_thac_den_di_ct_2".
        /// </summary>
        private void DEN_DI_CT_2_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac f = new QuameFen.Forms.xem_bao_cao_khai_thac();
                f.lable1 = "Báo cáo khai thác đến - xác nhận - đi chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible3 = true;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.MdiParent = this;
                f.ten_bao_cao = "sl_khai_thac_den_di_ct_2";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This handler does nothing when the executable at the fixed path is missing. Otherwise it
        /// ends any running processes with the matched name and then starts the executable with a
        /// fixed argument string.
        /// </summary>
        private void teamviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
           string path = @"C:\TeamViewerQS.exe";
                  if (System.IO.File.Exists(path) == false)
                      return;
             try
                    {
                        Process[] myProcess = Process.GetProcessesByName("TeamViewer");
                        // Each Kill() has its own empty catch, so a process that cannot be ended
                        // does not stop the loop from trying the rest.
                        foreach (Process mp in myProcess)
                        { try { mp.Kill(); } catch { } }
                        Process start = new Process();
                        start.EnableRaisingEvents = false;
                        start.StartInfo.FileName = path;
                        start.StartInfo.Arguments = "Teamview4_support";
                        // Any failure while starting, or while listing processes, is absorbed by
                        // the outer empty catch. The user gets no message either way.
                        start.Start();
                    }
                    catch
                    { }

           
        }

        /// <summary>
        /// visible8 is turned on for every user here. For "370"/"HCM" the message is shown and the
        /// form is never opened; everyone else gets "BC_HD_QTOAN_KH".
        /// </summary>
        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd f = new QuameFen.Forms.xem_bao_cao_hd();
                f.lable1 = "Tình hình sử dụng bill theo khách hàng";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                f.visible8 = true;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370" && dvunsd.nsd == "HCM")
                { MessageBox.Show("loi:khong vuot quyen:loi"); }
                else
                {
                    f.ten_bao_cao = "BC_HD_QTOAN_KH";
                    f.Show();
                }
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void bảngKêChiPhíChiTiếtToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler produces the same viewer setup as CHI_PHI_TH_Click. CP_TH_Click below
        /// differs only by its lable1 caption and ten_bao_cao "BKE_CP_TH".
        /// </summary>
        private void BKE_CP_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cp f = new QuameFen.Forms.xem_bao_cao_cp();
                f.lable1 = "Bảng kê chi phí chi tiết";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BKE_CP_CT";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The summary cost report reuses the detailed layout: visible6 is shown, visible7 is
        /// hidden, and visible8 is added for "370" users other than "HCM".
        /// </summary>
        private void CP_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cp f = new QuameFen.Forms.xem_bao_cao_cp();
                f.lable1 = "Bảng kê chi phí tổng hợp";
                f.lable2 = "Từ ngày";
                f.lable3 = "Đến ngày";
                f.visible6 = true;
                f.visible7 = false;
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370")
                {
                    if (dvunsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    f.visible8 = true;
                }
                f.ten_bao_cao = "BKE_CP_TH";
                f.Show();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void HD_IN_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.hd_in>();
        }

        /// <summary>
        /// Only the "CPN", "KTC", "X" gate guards this form. There is no unit check, so any user
        /// who passes the gate reaches MoFormMdi.
        /// </summary>
        private void BILL_HOAN_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {

                MoFormMdi<transporter.Forms.KT.bke_hoan>();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void BILL_KH_TEMP_Click(object sender, EventArgs e)
        {
          
            // The unit is read before the gate, but it is used only after the gate passes. Ma_dvi
            // "650" or "651" opens bke_kh_temp_1, and every other unit opens bke_kh_temp.
            se.se_nsd dvunsd = se.Fse_KTRA();
            System.Data.DataTable hu = P_KTRA_QU("CPN", "KTC", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                if (dvunsd.ma_dvi == "650" || dvunsd.ma_dvi == "651") MoFormMdi<transporter.Forms.KT.bke_kh_temp_1>();
                else MoFormMdi<transporter.Forms.KT.bke_kh_temp>();
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }

        private void BCAO_MAU_Click(object sender, EventArgs e)
        {
            MoFormMdi<transporter.Forms.KH.kh_mau_bc>();
        }

        private void BK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler configures xem_bao_cao_chung for report "cong_no_ps" after the "BC", "BDT",
        /// "X" gate. A "370"/"HCM" user gets a message and no form.
        /// </summary>
        private void BC_DTPS_KH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable hu = P_KTRA_QU("BC", "BDT", "X");
            if (hu.Rows[0][0].ToString() == "")
            {
                se.se_nsd dvunsd = se.Fse_KTRA();
                if (dvunsd.ma_dvi == "370" && dvunsd.nsd == "HCM")
                { MessageBox.Show("loi:khong vuot quyen:loi"); }
                else
                {
                    QuameFen.Forms.xem_bao_cao_chung f = new QuameFen.Forms.xem_bao_cao_chung();
                    f.visible3 = true;
                    f.visible6 = true;
                    f.visible7 = false;
                    // visible17 is turned on only for the six ma_dvi values "250" through "255".
                    // For example, "253" shows the extra control, while "256" or "370" leave it at
                    // the viewer's default.
                    if (dvunsd.ma_dvi == "250" || dvunsd.ma_dvi == "251" ||
                        dvunsd.ma_dvi == "252" || dvunsd.ma_dvi == "253" || dvunsd.ma_dvi == "254" || dvunsd.ma_dvi == "255")
                    { f.visible17 = true; }
                    f.lable2 = "Từ ngày";
                    f.lable3 = "Đến ngày";
                    f.lable4 = "Mã KH";
                    f.lable5 = "Nơi phát";
                    // check1 captions a checkbox option on the viewer. Like the other captions, it
                    // is assigned before Show() so the form displays it from the start.
                    f.check1 = "Bill chưa thanh toán";
                    f.lable1 = "Doanh thu phát sinh khách hàng chi tiết ";
                    f.ten_bao_cao = "cong_no_ps";
                    f.Show();
                }
            }
            else
            {
                MessageBox.Show(hu.Rows[0][0].ToString());
            }
        }
    }
}
