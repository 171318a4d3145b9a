/*
 * Menu and timer handlers on the main MDI window open report viewers, data-entry forms and
 * template files, and raise desktop alerts. Most report handlers follow one path. P_KTRA_QU checks
 * the menu permission, and Cthuvien.se.Fse_KTRA supplies the session's ma_dvi and nsd. A viewer
 * form is then configured through its lable, visible and check properties plus ten_bao_cao, and
 * shown. Plain forms open through MoFormMdi<T>, and Excel templates through MoFileMauTrongBc.
 * timer1_Tick polls stored queries through Cthuvien.dbsql.Fdt_LKE and feeds alert1 and alert2,
 * guarded by the _dangChayTimer flag and the b_hien_tbao latch.
 */
using QuameFen.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Sockets;
using DevComponents.DotNetBar;
using Infragistics.Win.Misc;
using transporter.Forms.KT;
using transporter.Forms.KH;

namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Opens the viewer for the cong_no_treo report. The P_KTRA_QU result must have at least
        /// one row, since cell [0][0] is read directly. An empty string there grants access, and
        /// any other text is shown to the user as the refusal message. Sessions with ma_dvi "370"
        /// and nsd "HCM" are stopped before the form is built.
        /// </summary>
        private void toolStripMenuItem4_Click_1(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370" && nsd.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
                xem_bao_cao_chung fm = new xem_bao_cao_chung();
                fm.visible3 = true;
                fm.visible6 = true;
                fm.visible7 = false;
                // Only ma_dvi codes "250" through "255" turn on visible17; every other code leaves
                // it at the form's default.
                if (nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "252" || nsd.ma_dvi == "253"
                   || nsd.ma_dvi == "254" || nsd.ma_dvi == "255"
                    )
                {
                fm.visible17 = true;
                }

                fm.lable2 = "Từ ngày";
                fm.lable3 = "Đến ngày";
                fm.lable4 = "Mã KH";
                fm.lable5 = "Nơi phát";
                fm.check1 = "Bill chưa thanh toán";
                fm.lable1 = "Doanh thu khách hàng Treo chi tiết ";
                fm.ten_bao_cao = "cong_no_treo";
                // No MdiParent is set, so this viewer opens as a separate top-level window and is
                // not among the MdiChildren that LOGIN_Click closes.
                fm.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }
        /// <summary>
        /// Same BC/BDT gate and "370"/"HCM" block as the handler above, but uses the xem_bao_cao_kh
        /// viewer keyed cong_no_th_tinh with visible4 and visible6 on.
        /// </summary>
        private void BC_DT_TINH_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370" && nsd.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
                xem_bao_cao_kh fm = new xem_bao_cao_kh();
                fm.lable1 = "Doanh thu tổng hợp theo tỉnh";
                fm.lable2 = "Từ ngày";
                fm.lable3 = "Đến ngày";
                fm.visible4 = true;
                fm.visible6 = true;
                fm.ten_bao_cao = "cong_no_th_tinh";
                fm.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// Runs on each tick of timer1. _dangChayTimer keeps a tick from entering the body while an
        /// earlier one is still inside it, and a hidden window skips the work entirely. The inner
        /// catch discards any error from the session lookup, queries or alerts, so a failed poll
        /// just waits for the next tick. The finally clears the flag even then; otherwise every
        /// later tick would return at once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this._dangChayTimer || !this.Visible) return;
            this._dangChayTimer = true;
            try
            {
            try
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                // The first group of ma_dvi codes polls cpn_chat_moi and raises one alert1 popup
                // per returned row, titled with that row's nsd and showing its nd column. The two
                // code lists share no value, so a session runs at most one of the two blocks.
                if (nsd.ma_dvi == "650" || nsd.ma_dvi == "680" || nsd.ma_dvi == "350"
                    || nsd.ma_dvi == "150" || nsd.ma_dvi == "590" || nsd.ma_dvi == "591"
                    )
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE("cpn_chat_moi");
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            alert1.Show("Khách hàng " + dt.Rows[i]["nsd"].ToString(), dt.Rows[i]["nd"].ToString());
                        }
                    }             
                }
                if (nsd.ma_dvi == "780" || nsd.ma_dvi == "200" || nsd.ma_dvi == "830" || nsd.ma_dvi == "831")
                {   
                    //show nhung bill moi nhat phat sinh:
                    string chot = DateTime.Now.ToString("mm");
                    // b_hien_tbao latches so the new-order alert fires once per matching minute
                    // even if the timer ticks several times within it. At 10:15:05 the minute is
                    // "15" and the latch is "K", so the alert shows and the latch becomes "C". A
                    // tick at 10:15:40 sees "C" and skips. The first tick at 10:16 resets it to
                    // "K", ready for 10:30. If no tick lands inside a matching minute, that
                    // quarter shows nothing.
                    if (chot == "00" || chot == "15" || chot == "30" || chot == "45")
                    {
                        if (b_hien_tbao == "K")
                        {
                            BANG_THONG_BAO_KH_TAO_DON();
                            b_hien_tbao = "C";
                        }
                    }
                    else
                    {
                        b_hien_tbao = "K";
                    }
                }
            }
            catch
            {
            }
            }
            finally
            {
                this._dangChayTimer = false;
            }
        }
        /// <summary>
        /// Builds one alert2 window listing every row of cpn_kh_ngung_dv as a "ma_kh (so_ngay)"
        /// line ended by &lt;br/&gt;. A null table ends the method with no alert, while an empty
        /// table still shows the window with only its caption. The loop takes every returned row,
        /// so how many lines appear depends on the query.
        /// </summary>
        private void KH_NGUNG_DV()
        {
            DataTable dt_do = Cthuvien.dbsql.Fdt_LKE(0, "cpn_kh_ngung_dv");
            if (dt_do == null) return;
            UltraDesktopAlertShowWindowInfo showInfo = new UltraDesktopAlertShowWindowInfo();
            // The caption and the <br/> separators are markup strings handed to the Infragistics
            // desktop alert as formatted text.
            showInfo.Caption = "<span style=\"font-weight:bold_x003B_\">Top 30 khách hàng không phát sinh dịch vụ</span><br/>";
            for (int i = 0; i < dt_do.Rows.Count; i++)
            {
                showInfo.Text = showInfo.Text + dt_do.Rows[i]["ma_kh"].ToString() + " (" + dt_do.Rows[i]["so_ngay"].ToString() + ")<br/>";
            }

            this.alert2.Show(showInfo);
        }

        /// <summary>
        /// Shows a two-line summary from the first row of CPN_TBAO_TH, using its treo and chua_phat
        /// columns; later rows are ignored. The null and zero-row check comes first, so Rows[0] is
        /// never read from an empty table.
        /// </summary>
        private void BANG_THONG_BAO()
        {
            DataTable dt_do = Cthuvien.dbsql.Fdt_LKE("CPN_TBAO_TH");
            if (dt_do == null || dt_do.Rows.Count == 0) return;
            UltraDesktopAlertShowWindowInfo showInfo = new UltraDesktopAlertShowWindowInfo();
            showInfo.Caption = "<span style=\"font-weight:bold_x003B_\">Bảng thông tin tổng hợp 30 Ngày</span><br/>";
            showInfo.Text = showInfo.Text + "Bill treo:" + dt_do.Rows[0]["treo"].ToString() + "<br/>";
            showInfo.Text = showInfo.Text + "Bill chưa phát hơn 4 ngày:" + dt_do.Rows[0]["chua_phat"].ToString() + "<br/>";


            this.alert2.Show(showInfo);
        }
        /// <summary>
        /// Called from timer1_Tick at quarter-hour minutes. CloseAll runs first and removes any
        /// alert2 windows still on screen, so repeated quarters do not pile up. Each row of
        /// cpn_kh_tao_don_moi becomes a "ma_kh (tong)" line, and the window height grows with the
        /// row count.
        /// </summary>
        private void BANG_THONG_BAO_KH_TAO_DON()
        {
            this.alert2.CloseAll();
            DataTable dt_do = Cthuvien.dbsql.Fdt_LKE("cpn_kh_tao_don_moi");
            // The null return comes after CloseAll, so earlier alerts are already gone even when
            // no new one is shown.
            if (dt_do == null) return;
            UltraDesktopAlertShowWindowInfo showInfo = new UltraDesktopAlertShowWindowInfo();
            showInfo.Caption = "<span style=\"font-weight:bold_x003B_\">Đơn Mới</span><br/>";
            for (int i = 0; i < dt_do.Rows.Count; i++)
            {
                showInfo.Text = showInfo.Text + dt_do.Rows[i]["ma_kh"].ToString() + " (" + dt_do.Rows[i]["tong"].ToString() + ")<br/>";
            }
            // width doubles as the base height: height is 50 plus 15 per row, capped at 600, and
            // the window is 150 wide. 10 rows give 50 + 150 = 200; 40 rows give 650, cut to 600;
            // zero rows leave it at 50.
            int width = 50;
            int height_moi_dong = 15;
            int height = width + dt_do.Rows.Count * height_moi_dong;
            if (height > 600) height = 600;
            this.alert2.FixedSize = new Size(width + 100, height);
            this.alert2.Show(showInfo);
        }
        /// <summary>
        /// Monthly payment summary tt_th_thang under the BC/BCN permission. This handler sets
        /// MdiParent, so the viewer lives inside the main window and is closed by LOGIN_Click.
        /// visible8 is set for any "370" session, but the "HCM" user returns before Show, so only
        /// other "370" users see that control.
        /// </summary>
        private void CN_PTTT_THANG_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BCN", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_cn m_chuc_nang = new xem_bao_cao_cn();
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.lable4 = "Mã CN";
                m_chuc_nang.lable1 = "Tổng hợp doanh thu thanh toán theo tháng";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    m_chuc_nang.visible8 = true;
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }

                }
                m_chuc_nang.MdiParent = this;
                m_chuc_nang.visible5 = false;
                m_chuc_nang.visible3 = true;
                m_chuc_nang.ten_bao_cao = "tt_th_thang";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }
        /// <summary>
        /// SO_PHAT and BILL_HT open their forms through MoFormMdi with no P_KTRA_QU call in the
        /// handler.
        /// </summary>
        private void SO_PHAT_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<transporter.Forms.KT.so_phat>()) return; 
        }
        private void BILL_HT_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<transporter.Forms.KT.bke_hoan_thanh>()) return;
        }

        /// <summary>
        /// Detail report sl_hoan_ct in xem_bao_cao_khai_thac, gated by CPN/KTC rather than the BC
        /// codes. The "HCM" check runs after the form is constructed, so a blocked user leaves that
        /// instance unshown.
        /// </summary>
        private void HOAN_CT_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("CPN", "KTC", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_khai_thac m_chuc_nang = new xem_bao_cao_khai_thac();
                m_chuc_nang.lable1 = "Báo cáo hoàn chi tiết";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.visible3 = true;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    m_chuc_nang.visible8 = true;
                }

                m_chuc_nang.MdiParent = this;
                m_chuc_nang.ten_bao_cao = "sl_hoan_ct";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// kqkd_ct here and kqkd_th below share the xem_bao_cao_kqkd form class and differ only in
        /// lable1 and ten_bao_cao. Both turn on visible8 for "370" sessions that pass the "HCM"
        /// block.
        /// </summary>
        private void DT_CP_CT_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_kqkd m_chuc_nang = new xem_bao_cao_kqkd();
                m_chuc_nang.lable1 = "Báo Cáo KQKD chi tiết";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    m_chuc_nang.visible8 = true;
                }
                m_chuc_nang.ten_bao_cao = "kqkd_ct";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        private void DT_CP_TH_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_kqkd m_chuc_nang = new xem_bao_cao_kqkd();
                m_chuc_nang.lable1 = "Báo Cáo KQKD tổng hợp";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    m_chuc_nang.visible8 = true;
                }
                m_chuc_nang.ten_bao_cao = "kqkd_th";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());

        }

        private void BC_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hands a download link to the shell through Process.Start. Any exception, such as no
        /// registered handler, is swallowed, so a failure leaves no message.
        /// </summary>
        private void teamviewer30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://setup.support.example/32bit/TeamViewerQS.exe");
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the handler above with a different link.
        /// </summary>
        private void ultraviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://ultraviewer.net/vi/UltraViewer_setup_5.1_vi.exe");
            }
            catch { }
        }

        /// <summary>
        /// Picks the bill import template from the session's ma_dvi and passes its file name to
        /// MoFileMauTrongBc. The if tests run in sequence and no code appears in two lists, so at
        /// most one replaces the default. For example "681" yields file_mau_680.xls, "171" yields
        /// file_mau_740.xls, and any unlisted code keeps file_mau.xls.
        /// </summary>
        private void HTO_NHAP_BILL_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            string tentl = "file_mau.xls";
            if (nsd.ma_dvi == "650")
                tentl = "file_mau_650.xls";
            if (nsd.ma_dvi == "740" || nsd.ma_dvi == "741" || nsd.ma_dvi == "170" ||
                nsd.ma_dvi == "171" || nsd.ma_dvi == "760" || nsd.ma_dvi == "110"
                || nsd.ma_dvi == "120" || nsd.ma_dvi == "180"
                || nsd.ma_dvi == "181" || nsd.ma_dvi == "182" || nsd.ma_dvi == "183"
                || nsd.ma_dvi == "184"
                )

                tentl = "file_mau_740.xls";
            if (nsd.ma_dvi == "150")
                tentl = "file_mau_150.xls";
            if (nsd.ma_dvi == "680" || nsd.ma_dvi == "681" || nsd.ma_dvi == "682" || nsd.ma_dvi == "683" || nsd.ma_dvi == "684")
                tentl = "file_mau_680.xls";
            if (nsd.ma_dvi == "730")
                tentl = "file_mau_730.xls";
            MoFileMauTrongBc(tentl);
        }

        /// <summary>
        /// Fixed template name with no ma_dvi lookup or permission query; HTO_BA_PHAT below works
        /// the same way.
        /// </summary>
        private void HTO_BILL_DTAC_Click(object sender, EventArgs e)
        {
            MoFileMauTrongBc("bill_dtac_mau.xls");

        }

        private void HTO_BA_PHAT_Click(object sender, EventArgs e)
        {
            MoFileMauTrongBc("bao_phat_mau.xls");

        }

        /// <summary>
        /// doanh_thu_th_cd report in the general xem_bao_cao viewer, with visible5 on and visible7
        /// off, plus the usual "370"/"HCM" handling.
        /// </summary>
        private void TCT_DT_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao m_chuc_nang = new xem_bao_cao();
                m_chuc_nang.lable1 = "Doanh thu tổng hợp";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.visible5 = true;
                m_chuc_nang.visible7 = false;
                m_chuc_nang.lable5 = "Đơn vị";
                m_chuc_nang.lable4 = "Nơi đến";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    m_chuc_nang.visible8 = true;
                }
                
                m_chuc_nang.ten_bao_cao = "doanh_thu_th_cd";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// cn_kh_th_tct report under BC/BCN. There is no ma_dvi branching, so every permitted
        /// session gets the same layout with visible3 and visible10 on.
        /// </summary>
        private void TCN_CN_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BCN", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao m_chuc_nang = new xem_bao_cao();
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.lable1 = "Công nợ tổng hợp TCT theo đối tượng ";
                m_chuc_nang.visible5 = false;
                m_chuc_nang.visible4 = false;
                m_chuc_nang.check1 = "Khách hàng công nợ";
                m_chuc_nang.visible3 = true;
                m_chuc_nang.visible9 = false;
                m_chuc_nang.visible10 = true;

                m_chuc_nang.ten_bao_cao = "cn_kh_th_tct";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// The session is read before the permission check, and both inner branches depend on
        /// ma_dvi. "720" gets the separate xem_bao_cao_dthu viewer with fixed settings, and all
        /// other codes share xem_bao_cao keyed doanh_thu_tct. Within that, "250" adds visible17,
        /// and "370" turns on visible8 and visible4 with visible5 off. The rest get visible5,
        /// visible13 and, for "682" only, visible18.
        /// </summary>
        private void TCT_DT_CT_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                if (nsd.ma_dvi != "720")
                {
                    xem_bao_cao m_chuc_nang = new xem_bao_cao();
                    m_chuc_nang.lable1 = "Doanh thu chi tiết theo ngày ";
                    m_chuc_nang.lable2 = "Từ ngày";
                    m_chuc_nang.lable3 = "Đến ngày";
                    if (nsd.ma_dvi == "250")
                    {
                        m_chuc_nang.visible17 = true;
                    }
                    m_chuc_nang.ten_bao_cao = "doanh_thu_tct";
                    if (nsd.ma_dvi == "370")
                    {
                        if (nsd.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        m_chuc_nang.visible8 = true;
                        m_chuc_nang.visible4 = true;
                        m_chuc_nang.visible5 = false;
                        m_chuc_nang.lable5 = "Giao hàng";

                    }
                    else
                    {
                        m_chuc_nang.visible5 = true;
                        m_chuc_nang.visible13 = true;
                        if (nsd.ma_dvi == "682")
                        {
                            m_chuc_nang.visible18 = true;
                        }
                        m_chuc_nang.lable5 = "NSD";

                        m_chuc_nang.lable4 = "Nơi đến";
                    }
                    m_chuc_nang.Show();
                }
                else
                {
                    xem_bao_cao_dthu m_chuc_nang = new xem_bao_cao_dthu();
                    m_chuc_nang.lable1 = "Doanh thu chi tiết theo ngày ";
                    m_chuc_nang.lable2 = "Từ ngày";
                    m_chuc_nang.lable3 = "Đến ngày";
                    m_chuc_nang.ten_bao_cao = "doanh_thu_tct";
                    m_chuc_nang.visible5 = true;
                    m_chuc_nang.visible13 = true;
                    m_chuc_nang.lable5 = "NSD";

                    m_chuc_nang.lable4 = "Nơi đến";
                    
                    m_chuc_nang.Show();
                }
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// These handlers open their forms through MoFormMdi without a P_KTRA_QU check.
        /// </summary>
        private void XN_HO_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<xac_nhan_ho>()) return;
        }

        private void Bill_dtac_bill_goc_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<transporter.Forms.KH.tien_ich>()) return;
        }

        private void billĐốiTácbillGốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoFileMauTrongBc("bill_dtac_bill_goc.xlsx");

        }

        private void CPHI_Click(object sender, EventArgs e)
        {
        }

        private void tổngHợpToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// VTAI_LOAI_XE, VTAI_TEN_XE and VTAI_KHO each open through MoFormMdi with no permission
        /// query.
        /// </summary>
        private void VTAI_LOAI_XE_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<VTAI_LOAI_XE>()) return;
        }

        private void VTAI_TEN_XE_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<VTAI_TEN_XE>()) return;
        }

        private void noi_dong_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<VTAI_KHO>()) return;
        }

        private void GD_Click(object sender, EventArgs e)
        {

        }

        private void vậnTảiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// lai_xe_cham_cong report gated by CPN/KTC, with no ma_dvi handling in this handler.
        /// </summary>
        private void LX_CHAM_CONG_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("CPN", "KTC", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_khai_thac m_chuc_nang = new xem_bao_cao_khai_thac();
                m_chuc_nang.lable1 = "Bảng chấm công";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.visible3 = true;
                m_chuc_nang.ten_bao_cao = "lai_xe_cham_cong";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// hoan_ung_cod report in xem_bao_cao_cod, with visible4, visible5 and visible10 on and
        /// visible7 off, plus visible8 for permitted "370" sessions.
        /// </summary>
        private void COD_HOAN_UNG_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_cod m_chuc_nang = new xem_bao_cao_cod();
                m_chuc_nang.lable1 = "Báo Cáo hoàn ứng tiền hàng";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.visible5 = true;
                m_chuc_nang.visible7 = false;
                m_chuc_nang.lable4 = "Mã kh";
                m_chuc_nang.visible4 = true;
                m_chuc_nang.visible10 = true;
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    m_chuc_nang.visible8 = true;
                }
                
                m_chuc_nang.ten_bao_cao = "hoan_ung_cod";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// Opens the bill_treo report directly; this handler neither calls P_KTRA_QU nor reads the
        /// session.
        /// </summary>
        private void BILL_TREO_Click(object sender, EventArgs e)
        {
            xem_bao_cao_khai_thac m_chuc_nang = new xem_bao_cao_khai_thac();
            m_chuc_nang.lable1 = "Bill chưa hoàn thành";
            m_chuc_nang.lable2 = "Từ ngày";
            m_chuc_nang.lable3 = "Đến ngày";
            m_chuc_nang.visible3 = true;
            m_chuc_nang.ten_bao_cao = "bill_treo";
            m_chuc_nang.Show();
        }

        private void CHI_PHI_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// knai_ct report under CPN/KTC; only the "370" branch changes the form, turning on
        /// visible8 for users other than "HCM".
        /// </summary>
        private void KNAI_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("CPN", "KTC", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_khai_thac m_chuc_nang = new xem_bao_cao_khai_thac();
                m_chuc_nang.lable1 = "Báo cáo khiếu nại";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

                if (nsd.ma_dvi == "370")
                {
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    m_chuc_nang.visible8 = true;
                }
                m_chuc_nang.ten_bao_cao = "knai_ct";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }
        /// <summary>
        /// Returns to the login screen. timer1 stops first, so no tick polls or raises alerts
        /// during the switch. Each MDI child is closed in its own try, so a child that throws while
        /// closing does not keep the rest open. The main window is hidden rather than closed, and
        /// viewers opened without MdiParent are not in MdiChildren, so they stay open.
        /// </summary>
        private void LOGIN_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            foreach (Form m_chuc_nang in this.MdiChildren)
            {
                try
                {
                    m_chuc_nang.Close();
                }
                catch { }
            }
            Login f = new Login();
            f.Show();
            this.Visible = false;
        }

        private void hoaHồngChiếtKhấuToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses the bill form by ma_dvi: "990" to "992" get frm_bill_le_hx, "130" gets
        /// frm_bill_le_huyen_xa, and every other code falls through to frm_bill_le.
        /// </summary>
        private void bill_le_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd info = Cthuvien.se.Fse_KTRA();
            if (info.ma_dvi == "990" || info.ma_dvi == "991" || info.ma_dvi == "992")
            {
                if (MoFormMdi<frm_bill_le_hx>()) return;
            }
            else
                if (info.ma_dvi == "130")
            {
                if (MoFormMdi<frm_bill_le_huyen_xa>()) return;
            }
            else
            {
                if (MoFormMdi<frm_bill_le>()) return;
            }
        }

        /// <summary>
        /// Opens van_tai_tke from the Express.Forms.GD namespace through MoFormMdi.
        /// </summary>
        private void CHOT_SL_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<Express.Forms.GD.van_tai_tke>()) return;
        }

        private void BC_CONGNO_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// cn_kh_ct_tp report as an MDI child under BC/BCN, with visible4, visible5, visible9 and
        /// visible10 all off and no ma_dvi check.
        /// </summary>
        private void cn_phai_tra_cn_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BCN", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao m_chuc_nang = new xem_bao_cao();
                m_chuc_nang.lable1 = "Công nợ phải trả chi nhánh ";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.visible5 = false;
                m_chuc_nang.visible4 = false;
                m_chuc_nang.MdiParent = this;
                m_chuc_nang.visible9 = false;
                m_chuc_nang.visible10 = false;
                m_chuc_nang.ten_bao_cao = "cn_kh_ct_tp";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        private void kho_ct_nh_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens bp_kho_nh through MoFormMdi with no permission query.
        /// </summary>
        private void kho_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<bp_kho_nh>()) return;
        }

        /// <summary>
        /// ma_so_dh report as an MDI child, opened without P_KTRA_QU or a session lookup.
        /// </summary>
        private void điềuHànhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao_khai_thac m_chuc_nang = new xem_bao_cao_khai_thac();
            m_chuc_nang.lable1 = "Báo cáo mẫu số điều hành";
            m_chuc_nang.lable2 = "Từ ngày";
            m_chuc_nang.lable3 = "Đến ngày";
            m_chuc_nang.visible3 = true;
            m_chuc_nang.MdiParent = this;
            m_chuc_nang.ten_bao_cao = "ma_so_dh";
            m_chuc_nang.Show();
        }

        private void đốiSoátYCKHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<transporter.Forms.KT.bke_kh_temp_yc>()) return;
        }

        #region báo cáo qly kho chuyển phát
        /// <summary>
        /// Opens nhap_kho only when the CPN/KTC check returns an empty first cell; otherwise the
        /// returned text is shown.
        /// </summary>
        void nhap_kho_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("CPN", "KTC", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                if (MoFormMdi<transporter.Forms.KT.nhap_kho>()) return;
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }
        #endregion

        /// <summary>
        /// Same flow as BC_DT_TINH_Click, differing in lable1, the lable4 caption and ten_bao_cao
        /// cong_no_th_tuyenphat.
        /// </summary>
        private void doanhThuTheoTuyếnPhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370" && nsd.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
                xem_bao_cao_kh fm = new xem_bao_cao_kh();
                fm.lable1 = "Doanh thu tổng hợp theo tuyến phát";
                fm.lable2 = "Từ ngày";
                fm.lable3 = "Đến ngày";
                fm.lable4 = "Mã Đ.Tác";
                fm.visible4 = true;
                fm.visible6 = true;
                fm.ten_bao_cao = "cong_no_th_tuyenphat";
                fm.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// cong_no_nvgn_ct report in xem_bao_cao_kh, with no permission query and no ma_dvi check.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            xem_bao_cao_kh fm = new xem_bao_cao_kh();
            fm.lable1 = "Doanh thu chi tiết theo NVGN";
            fm.lable2 = "Từ ngày";
            fm.lable3 = "Đến ngày";
            fm.lable4 = "Mã NVGN";
            fm.visible4 = true;
            fm.visible6 = true;
            fm.ten_bao_cao = "cong_no_nvgn_ct";
            fm.Show();
        }

        /// <summary>
        /// Same flow as the route handler above, keyed cong_no_th_tuyennhan.
        /// </summary>
        private void doanhThuTheoNVGNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BDT", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370" && nsd.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                    return;
                }
                xem_bao_cao_kh fm = new xem_bao_cao_kh();
                fm.lable1 = "Doanh thu tổng hợp theo giao nhận";
                fm.lable2 = "Từ ngày";
                fm.lable3 = "Đến ngày";
                fm.lable4 = "Mã Đ.Tác";
                fm.visible4 = true;
                fm.visible6 = true;
                fm.ten_bao_cao = "cong_no_th_tuyennhan";
                fm.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// Opens the sms form from Express.Forms.GD through MoFormMdi.
        /// </summary>
        private void sMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MoFormMdi<Express.Forms.GD.sms>()) return;
        }

        /// <summary>
        /// Same setup as CN_PTTT_THANG_Click but in the xem_bao_cao viewer keyed th_no_kh, without
        /// MdiParent.
        /// </summary>
        private void tổngHợpNợKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BCN", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao m_chuc_nang = new xem_bao_cao();
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.lable4 = "Mã CN";
                m_chuc_nang.lable1 = "Tổng hợp nợ khách hàng";

                Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
                if (nsd.ma_dvi == "370")
                {
                    m_chuc_nang.visible8 = true;
                    if (nsd.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }

                }
                m_chuc_nang.visible5 = false;
                m_chuc_nang.visible3 = true;
                m_chuc_nang.ten_bao_cao = "th_no_kh"; 
                m_chuc_nang.Show();
            }
        }

        /// <summary>
        /// tinh_trang_bill report as an MDI child under CPN/KTC, with no ma_dvi handling.
        /// </summary>
        private void thốngKêTrạngTháiPhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("CPN", "KTC", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_khai_thac m_chuc_nang = new xem_bao_cao_khai_thac();
                m_chuc_nang.lable1 = "Báo cáo tình trạng bill đi lấy";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.visible3 = true;
                m_chuc_nang.MdiParent = this;
                m_chuc_nang.ten_bao_cao = "tinh_trang_bill";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

        /// <summary>
        /// bcao_thu_chi report in xem_bao_cao_chung as an MDI child under BC/BCN, with visible10 on
        /// and visible4, visible5 and visible9 off.
        /// </summary>
        private void báoCáoThuChiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable dt_qlyq = P_KTRA_QU("BC", "BCN", "X");
            if (dt_qlyq.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_chung m_chuc_nang = new xem_bao_cao_chung();
                m_chuc_nang.lable1 = "Báo cáo thu chi";
                m_chuc_nang.lable2 = "Từ ngày";
                m_chuc_nang.lable3 = "Đến ngày";
                m_chuc_nang.visible5 = false;
                m_chuc_nang.visible4 = false;
                m_chuc_nang.MdiParent = this;
                m_chuc_nang.visible9 = false;
                m_chuc_nang.visible10 = true;
                m_chuc_nang.ten_bao_cao = "bcao_thu_chi";
                m_chuc_nang.Show();
            }
            else MessageBox.Show(dt_qlyq.Rows[0][0].ToString());
        }

    }
}
