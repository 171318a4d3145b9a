using System;
using System.Windows.Forms;

namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Opens the operations summary report after the permission check and the per-unit refusal.
        /// </summary>
        private void SL_KTHAC_TH_Click(object sender, EventArgs e)
        {
            // The permission lookup returns a message in the first cell of the first row. An empty
            // string means access is allowed; any other text is the refusal, shown at the else
            // branch. The table must have at least one row.
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo khai thác";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.MdiParent = this;
                    // The session is read after the permission check. It decides both the extra
                    // refusal and which fields the report form shows.
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    // For unit "370", user "HCM" is refused even after passing the permission
                    // check. Every other user of that unit gets the extra field visible8.
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            // Returning here abandons the report form that was created above
                            // without ever showing it.
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    // ten_bao_cao selects which report the viewer produces. The labels above only
                    // set the captions the user sees.
                    withBlock.ten_bao_cao = "sl_khai_thac_th";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void NGAY_TON_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            // An empty first cell means allowed; any other text is shown at the else branch.
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd fbc = new QuameFen.Forms.xem_bao_cao_hd();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Tổng hợp tồn bill theo số ngày tồn";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    // visible6 and visible7 switch optional input fields on the viewer form. This
                    // summary shows both of them.
                    withBlock.visible6 = true;
                    withBlock.visible7 = true;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.ten_bao_cao = "BC_HD_TON";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void thToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The outgoing operations summary uses the same checks as the general summary, with a
        /// different report name.
        /// </summary>
        private void KTHAC_DI_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo khai thác đi";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.MdiParent = this;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.ten_bao_cao = "sl_khai_thac_di_th";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The detail reports also show visible3, an extra input field on the operations viewer.
        /// </summary>
        private void KTHAC_DI_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo khai thác đi chi tiết";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible3 = true;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.MdiParent = this;
                    withBlock.ten_bao_cao = "sl_khai_thac_di_ct";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void CKHAU_KH_TH_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The incoming summary differs from the outgoing one only in its report name and caption.
        /// </summary>
        private void KTHAC_DEN_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo khai thác đến";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.MdiParent = this;
                    withBlock.ten_bao_cao = "sl_khai_thac_den_th";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void KTHAC_DEN_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo khai thác đến chi tiết";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible3 = true;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.MdiParent = this;
                    withBlock.ten_bao_cao = "sl_khai_thac_den_ct";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void đồngBộToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void TRACKING_UPDATE_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.tracking_update frm;
            // Ff_MO looks up an already-open form by name. If one is found, it is reused and
            // brought to the front, so only one instance is shown; otherwise a new one is created.
            frm = (QuameFen.Forms.tracking_update)(Cthuvien.form2.Ff_MO("tracking_update"));
            if (frm == null)
                frm = new QuameFen.Forms.tracking_update();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void NGAY_TON_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd fbc = new QuameFen.Forms.xem_bao_cao_hd();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Chi tiết tồn bill theo số ngày tồn";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible6 = true;
                    // visible8 is set to true here for every unit, so the check for unit "370"
                    // below only adds the refusal for "HCM".
                    withBlock.visible8 = true;
                    // Unlike the summary version of this report, the detail version hides
                    // visible7.
                    withBlock.visible7 = false;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }

                    withBlock.ten_bao_cao = "BC_HD_TON_CT";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The outgoing-to-incoming detail report opens in the same operations viewer as the
        /// others, with its own report name.
        /// </summary>
        private void DI_DEN_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo khai thác đi - đến chi tiết";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible3 = true;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.MdiParent = this;
                    withBlock.ten_bao_cao = "sl_khai_thac_di_den_ct";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// The incoming, confirmed and outgoing detail report uses report name
        /// sl_khai_thac_den_di_ct_2 in the same viewer.
        /// </summary>
        private void DEN_DI_CT_2_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo khai thác đến - xác nhận - đi chi tiết";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible3 = true;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.MdiParent = this;
                    withBlock.ten_bao_cao = "sl_khai_thac_den_di_ct_2";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void teamviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var FileName = @"C:\TeamViewerQS.exe";

            // Every running process named TeamViewer is closed before the quick-support tool
            // starts, so only the newly started session remains.
            System.Diagnostics.Process[] process_all = System.Diagnostics.Process.GetProcessesByName("TeamViewer");  // đóng tất cả quyền điều khiển
            foreach (System.Diagnostics.Process PROCESS in process_all)
                PROCESS.Kill();

            // If the executable is missing or fails to start, the error is dropped and nothing is
            // shown to the user.
            try
            {
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                myProcess.EnableRaisingEvents = false;
                myProcess.StartInfo.FileName = FileName;
                // This fixed argument string is passed unchanged to the executable.
                myProcess.StartInfo.Arguments = "Teamview4_user01";
                myProcess.Start();
            }
            catch (System.Exception)
            { }
            finally
            { }
        }

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_hd fbc = new QuameFen.Forms.xem_bao_cao_hd();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Tình hình sử dụng bill theo khách hàng";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible6 = true;
                    withBlock.visible7 = false;
                    // visible8 is always shown for this report. The check for unit "370" below
                    // only refuses user "HCM".
                    withBlock.visible8 = true;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                    }
                    withBlock.ten_bao_cao = "BC_HD_QTOAN_KH";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void bảngKêChiPhíChiTiếtToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The cost detail and cost summary reports share xem_bao_cao_cp and differ only in their
        /// report name.
        /// </summary>
        private void BKE_CP_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cp fbc = new QuameFen.Forms.xem_bao_cao_cp();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Bảng kê chi phí chi tiết";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible6 = true;
                    withBlock.visible7 = false;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.ten_bao_cao = "BKE_CP_CT";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void CP_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cp fbc = new QuameFen.Forms.xem_bao_cao_cp();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Bảng kê chi phí tổng hợp";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible6 = true;
                    withBlock.visible7 = false;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.ten_bao_cao = "BKE_CP_TH";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void HD_IN_Click(object sender, EventArgs e)
        {
            QuameFen.Forms.hd_in frm;

            frm = (QuameFen.Forms.hd_in)(Cthuvien.form2.Ff_MO("hd_in"));
            if (frm == null)
                frm = new QuameFen.Forms.hd_in();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void BILL_HOAN_Click(object sender, EventArgs e)
        {
            // Only the page-level permission gates this list; there is no per-unit refusal here.
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                transporter.Forms.KT.bke_hoan frm;

                frm = (transporter.Forms.KT.bke_hoan)(Cthuvien.form2.Ff_MO("bke_hoan"));
                if (frm == null)
                    frm = new transporter.Forms.KT.bke_hoan();
                frm.MdiParent = this;
                frm.Show();
                frm.Activate();
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void BILL_KH_TEMP_Click(object sender, EventArgs e)
        {
            // The session is read before the permission check because the unit decides which of
            // two forms opens.
            Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                // Units "650" and "651" get the bke_hoan_thanh-style variant bke_kh_temp_1; all
                // other units get bke_kh_temp. Each variant is reused if it is already open.
                if (r_se.ma_dvi == "650" | r_se.ma_dvi == "651")
                {
                    transporter.Forms.KT.bke_kh_temp_1 frm;
                    frm = (transporter.Forms.KT.bke_kh_temp_1)(Cthuvien.form2.Ff_MO("bke_kh_temp_1"));
                    if (frm == null)
                        frm = new transporter.Forms.KT.bke_kh_temp_1();
                    frm.MdiParent = this;
                    frm.Show();
                    frm.Activate();
                }
                else
                {
                    transporter.Forms.KT.bke_kh_temp frm;

                    frm = (transporter.Forms.KT.bke_kh_temp)(Cthuvien.form2.Ff_MO("bke_kh_temp"));
                    if (frm == null)
                        frm = new transporter.Forms.KT.bke_kh_temp();
                    frm.MdiParent = this;
                    frm.Show();
                    frm.Activate();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void BCAO_MAU_Click(object sender, EventArgs e)
        {
            transporter.Forms.KH.kh_mau_bc frm;

            frm = (transporter.Forms.KH.kh_mau_bc)(Cthuvien.form2.Ff_MO("kh_mau_bc"));
            if (frm == null)
                frm = new transporter.Forms.KH.kh_mau_bc();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void BK_Click(object sender, EventArgs e)
        {
        }

        private void BC_DTPS_KH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                // Here the refusal runs before the viewer is created, so a refused user never
                // causes a form to be built.
                Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                if (r_se.ma_dvi == "370")
                {
                    if (r_se.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao_chung fbc = new QuameFen.Forms.xem_bao_cao_chung();
                {
                    var withBlock = fbc;
                    withBlock.visible3 = true;
                    withBlock.visible6 = true;
                    withBlock.visible7 = false;
                    // Units 250 through 255 get the extra field visible17. The single | evaluates
                    // every comparison, which gives the same result as || for these string tests.
                    if (r_se.ma_dvi == "250" | r_se.ma_dvi == "251" | r_se.ma_dvi == "252" | r_se.ma_dvi == "253" | r_se.ma_dvi == "254" | r_se.ma_dvi == "255")
                    {
                        withBlock.visible17 = true;
                    }
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.lable4 = "Mã KH";
                    withBlock.lable5 = "Nơi phát";
                    // check1 labels a checkbox on the viewer form that limits the report to unpaid
                    // bills.
                    withBlock.check1 = "Bill chưa thanh toán";
                    withBlock.lable1 = "Doanh thu phát sinh khách hàng chi tiết ";
                    withBlock.ten_bao_cao = "cong_no_ps";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void toolStripMenuItem4_Click_1(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                if (r_se.ma_dvi == "370")
                {
                    if (r_se.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao_chung fbc = new QuameFen.Forms.xem_bao_cao_chung();
                {
                    var withBlock = fbc;
                    withBlock.visible3 = true;
                    withBlock.visible6 = true;
                    withBlock.visible7 = false;
                    if (r_se.ma_dvi == "250" | r_se.ma_dvi == "251" | r_se.ma_dvi == "252" | r_se.ma_dvi == "253" | r_se.ma_dvi == "254" | r_se.ma_dvi == "255")
                    {
                        withBlock.visible17 = true;
                    }
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.lable4 = "Mã KH";
                    withBlock.lable5 = "Nơi phát";
                    withBlock.check1 = "Bill chưa thanh toán";
                    withBlock.lable1 = "Doanh thu khách hàng Treo chi tiết ";
                    withBlock.ten_bao_cao = "cong_no_treo";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void BC_DT_TINH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                if (r_se.ma_dvi == "370")
                {
                    if (r_se.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }

                // This viewer gets visible4 and visible6 and no per-unit visible8.
                QuameFen.Forms.xem_bao_cao_kh frm = new QuameFen.Forms.xem_bao_cao_kh();
                {
                    var withBlock = frm;
                    withBlock.lable1 = "Doanh thu tổng hợp theo tỉnh";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible4 = true;
                    withBlock.visible6 = true;
                    withBlock.ten_bao_cao = "cong_no_th_tinh";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// This timer polls for new customer chats and drives the quarter-hourly new-order alert.
        /// Which of the two runs depends on the user's unit.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
            // Any failure while polling, such as a lookup error or a missing column, is dropped so
            // that the timer keeps firing on later ticks.
            try
            {
                // Only these units are polled for new customer chats. Each row returned becomes
                // its own alert window, so a burst of chats opens one window per row.
                if (r_se.ma_dvi == "650" | r_se.ma_dvi == "680" | r_se.ma_dvi == "350" | r_se.ma_dvi == "150" | r_se.ma_dvi == "590" | r_se.ma_dvi == "591")
                {
                    System.Data.DataTable mData;
                    mData = Cthuvien.dbsql.Fdt_LKE("cpn_chat_moi");
                    if (mData.Rows.Count > 0)
                    {
                        for (int i = 0; i <= mData.Rows.Count - 1; i++)
                        {
                            alert1.Show("Khách hàng " + mData.Rows[i]["nsd"].ToString(), mData.Rows[i]["nd"].ToString());
                        }
                    }
                }
                // Only these units get the quarter-hourly new-order pop-up.
                if (r_se.ma_dvi == "780" | r_se.ma_dvi == "200")
                {
                    // The "mm" format yields the minute of the hour as two digits, not the month,
                    // so the pop-up is due at minutes 00, 15, 30 and 45 of every hour.
                    string bc = DateTime.Now.ToString("mm");
                    if (bc == "00" | bc == "15" | bc == "30" | bc == "45")
                    {
                        // b_hien_tbao latches to "C" after the first tick inside a due minute, so
                        // the alert is shown once per due minute however often the timer fires in
                        // that minute. It resets to "K" on the first tick outside one.
                        if (b_hien_tbao == "K")
                        {
                            BANG_THONG_BAO_KH_TAO_DON();
                            b_hien_tbao = "C";
                        }
                    }
                    else
                    {
                        // Resetting here, and only in a minute that is not due, re-arms the alert
                        // for the next quarter hour. If the timer interval were longer than a
                        // minute, a due minute could be skipped entirely.
                        b_hien_tbao = "K";
                    }
                }
            }

            catch
            { }
        }

        /// <summary>
        /// Lists customers with no service activity, one line per row, in the second alert window.
        /// </summary>
        private void KH_NGUNG_DV()
        {
            System.Data.DataTable mData;
            mData = Cthuvien.dbsql.Fdt_LKE(0, "cpn_kh_ngung_dv");
            Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo p = new Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo();
            p.Caption = "<span style=\"font-weight:bold_x003B_\">Top 30 khách hàng không phát sinh dịch vụ</span><br/>";
            // With no rows, the alert shows only its caption.
            for (int i = 0; i <= mData.Rows.Count - 1; i++)
                p.Text += mData.Rows[i]["ma_kh"].ToString() + " (" + mData.Rows[i]["so_ngay"].ToString() + ")<br/>";
            alert2.Show(p);
        }
        /// <summary>
        /// Shows the 30-day totals of hanging bills and of bills undelivered for more than 4 days.
        /// </summary>
        private void BANG_THONG_BAO()
        {
            System.Data.DataTable mData;
            mData = Cthuvien.dbsql.Fdt_LKE("CPN_TBAO_TH");
            Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo p = new Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo();
            p.Caption = "<span style=\"font-weight:bold_x003B_\">Bảng thông tin tổng hợp 30 Ngày</span><br/>";
            // Only the first row is read, so the lookup must return at least one row or this
            // throws.
            p.Text += "Bill treo:" + mData.Rows[0]["treo"].ToString() + "<br/>";
            p.Text += "Bill chưa phát hơn 4 ngày:" + mData.Rows[0]["chua_phat"].ToString() + "<br/>";
            alert2.Show(p);
        }
        /// <summary>
        /// Replaces the new-order alert with a fresh list sized to its row count.
        /// </summary>
        private void BANG_THONG_BAO_KH_TAO_DON()
        {
            // Earlier alert windows are closed first, so each quarter hour replaces the previous
            // new-order list instead of stacking on top of it.
            alert2.CloseAll();
            System.Data.DataTable mData;
            mData = Cthuvien.dbsql.Fdt_LKE("cpn_kh_tao_don_moi");
            Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo p = new Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo();
            p.Caption = "<span style=\"font-weight:bold_x003B_\">Đơn Mới</span><br/>";
            // Each row is appended as "code (count)" followed by a line break. With no rows, only
            // the caption is shown, at the minimum height of 50.
            for (int i = 0; i <= mData.Rows.Count - 1; i++)
                p.Text += mData.Rows[i]["ma_kh"].ToString() + " (" + mData.Rows[i]["tong"].ToString() + ")<br/>";
            // The window height grows with the row count and is capped. For example, 10 rows give
            // 50 + 10 * 15 = 200 pixels, while 37 rows would give 605, which is clamped to 600.
            int min, row_height, h;
            min = 50;
            row_height = 15;
            h = min + mData.Rows.Count * row_height;
            if (h > 600)
            {
                h = 600;
            }
            // FixedSize is set before Show, so this window uses the height computed for this list.
            alert2.FixedSize = new System.Drawing.Size(150, h);
            alert2.Show(p);
        }
        private void CN_PTTT_THANG_Click(object sender, EventArgs e)
        {
            // This report is gated by its own permission code, "BCN", rather than the "BDT" used
            // by the other revenue reports.
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BCN", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_cn fbc = new QuameFen.Forms.xem_bao_cao_cn();
                {
                    var withBlock = fbc;
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.lable4 = "Mã CN";
                    withBlock.lable1 = "Tổng hợp doanh thu thanh toán theo tháng";
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        // Here visible8 is set before the "HCM" refusal. A refused user returns
                        // anyway, so the form is never shown.
                        withBlock.visible8 = true;
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                    }

                    withBlock.MdiParent = this;
                    // visible5 is hidden and visible3 is shown, so this report takes a branch code
                    // ("Mã CN") but not the fifth field.
                    withBlock.visible5 = false;
                    withBlock.visible3 = true;
                    withBlock.ten_bao_cao = "tt_th_thang";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void SO_PHAT_Click(object sender, EventArgs e)
        {
            transporter.Forms.KT.so_phat frm;

            frm = (transporter.Forms.KT.so_phat)(Cthuvien.form2.Ff_MO("so_phat"));
            if (frm == null)
                frm = new transporter.Forms.KT.so_phat();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void BILL_HT_Click(object sender, EventArgs e)
        {
            transporter.Forms.KT.bke_hoan_thanh frm;

            frm = (transporter.Forms.KT.bke_hoan_thanh)(Cthuvien.form2.Ff_MO("bke_hoan_thanh"));
            if (frm == null)
                frm = new transporter.Forms.KT.bke_hoan_thanh();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// The detailed return report uses the operations viewer with report name sl_hoan_ct.
        /// </summary>
        private void HOAN_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("CPN", "KTC", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_khai_thac fbc = new QuameFen.Forms.xem_bao_cao_khai_thac();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo cáo hoàn chi tiết";
                    withBlock.lable2 = "Từ ngày";
                    withBlock.lable3 = "Đến ngày";
                    withBlock.visible3 = true;
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.MdiParent = this;
                    withBlock.ten_bao_cao = "sl_hoan_ct";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void DT_CP_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                // The KQKD viewer only receives a caption and a report name; the date labels are
                // left at the viewer's defaults.
                QuameFen.Forms.xem_bao_cao_kqkd fbc = new QuameFen.Forms.xem_bao_cao_kqkd();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo Cáo KQKD chi tiết";
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    // kqkd_ct and kqkd_th share one viewer form and differ only in the report name
                    // and the caption.
                    withBlock.ten_bao_cao = "kqkd_ct";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }

        private void DT_CP_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable t_from = P_KTRA_QU("BC", "BDT", "X");
            if (t_from.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao_kqkd fbc = new QuameFen.Forms.xem_bao_cao_kqkd();
                {
                    var withBlock = fbc;
                    withBlock.lable1 = "Báo Cáo KQKD tổng hợp";
                    Cthuvien.se.se_nsd r_se = Cthuvien.se.Fse_KTRA();
                    if (r_se.ma_dvi == "370")
                    {
                        if (r_se.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        withBlock.visible8 = true;
                    }
                    withBlock.ten_bao_cao = "kqkd_th";
                    withBlock.Show();
                }
            }
            else
            {
                MessageBox.Show(t_from.Rows[0][0].ToString());
            }
        }
    }
}
