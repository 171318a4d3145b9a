#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using QuameFen.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Cthuvien;
using System.Diagnostics;
using Infragistics.Win.UltraWinDataSource;
using System.Data.OracleClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Newtonsoft.Json;
using System.Net.Http;
using transporter.Forms;
using System.Web.Services.Description;
using System.Deployment.Application;
using CrystalDecisions.Shared;
using Infragistics.Win.Misc;
using System.Runtime.Remoting.Messaging;


#endregion

namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        private void BC_Click(object sender, EventArgs e)
        {

        }

        private void teamviewer30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Process.Start on a URL hands it to the default browser. Any failure, such as no
            // browser being registered, is swallowed, so the menu item then does nothing visible.
            string url = "http://setup.vendor.example/32bit/TeamViewerQS.exe";

            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception)
            {
            }
        }

        private void ultraviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any failure to launch is ignored, so the click just has no visible effect.
            string url = "http://ultraviewer.net/vi/UltraViewer_setup_5.1_vi.exe";

            try
            {
                System.Diagnostics.Process.Start(url);

            }
            catch (Exception)
            {
            }

        }

        private void HTO_NHAP_BILL_Click(object sender, EventArgs e)
        {
            // Each branch below picks the import template by the user's unit code (ma_dvi); a code
            // not listed falls through to the generic template.
            se.se_nsd ldttk = se.Fse_KTRA();
            String file_path = "";
            if (ldttk.ma_dvi == "650")
            {
                file_path = Application.StartupPath + "\\bc\\file_mau_650.xls";
            }
            else if (ldttk.ma_dvi == "740" || ldttk.ma_dvi == "741" || ldttk.ma_dvi == "170" || ldttk.ma_dvi == "171" || ldttk.ma_dvi == "760" || ldttk.ma_dvi == "110" || ldttk.ma_dvi == "120" || ldttk.ma_dvi == "180" || ldttk.ma_dvi == "181" || ldttk.ma_dvi == "182" || ldttk.ma_dvi == "183" || ldttk.ma_dvi == "184")
            {
                file_path = Application.StartupPath + "\\bc\\file_mau_740.xls";
            }
            else if (ldttk.ma_dvi == "150" )
            {
                file_path = Application.StartupPath + "\\bc\\file_mau_150.xls";
            }
            else if (ldttk.ma_dvi == "680" || ldttk.ma_dvi == "681" || ldttk.ma_dvi == "682" || ldttk.ma_dvi == "683" || ldttk.ma_dvi == "684")
            {
                file_path = Application.StartupPath + "\\bc\\file_mau_680.xls";
            }
            else if (ldttk.ma_dvi == "730")
            {
                file_path = Application.StartupPath + "\\bc\\file_mau_730.xls";
            }
            else
            {
                file_path = Application.StartupPath + "\\bc\\file_mau.xls";

            }

            // First try the shell association so the template opens in whatever program is
            // registered for .xls; only if that throws is Excel driven through COM.
            try
            {
                System.Diagnostics.Process.Start(file_path);

            }
            catch (System.Exception)
            {
                // COM fallback: starts a new Excel instance, opens the template and shows it
                // maximised at 100% zoom. If Excel is not installed, creating the Application
                // object throws, and that exception is rethrown.
                try
                {
                    Microsoft.Office.Interop.Excel.Application excelApp = new
                    Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook wb = excelApp.Workbooks.Open(file_path);

                    excelApp.Visible = true;
                    excelApp.ActiveWindow.Zoom = 100;
                    excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers lets the runtime release COM
                    // wrappers that are no longer referenced. The Excel window stays open because
                    // the user owns it from here on.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // Even when the COM fallback succeeds, the original shell exception is rethrown,
                // so the click handler always ends in an exception once the first attempt has
                // failed.
                throw;
            }
            finally
            {
            }

        }

        private void HTO_BILL_DTAC_Click(object sender, EventArgs e)
        {
            se.se_nsd ldttk = se.Fse_KTRA();
            String file_path = "";
            // The template path is fixed, so every unit gets the same file. The session object
            // read above is not used in this handler.
            file_path = Application.StartupPath + "\\bc\\bill_dtac_mau.xls";

            // Same open order as the bill template: shell association first, then Excel through
            // COM.
            try
            {
                System.Diagnostics.Process.Start(file_path);

            }
            catch (System.Exception)
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application excelApp = new
                    Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook wb = excelApp.Workbooks.Open(file_path);

                    excelApp.Visible = true;
                    excelApp.ActiveWindow.Zoom = 100;
                    excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // The original failure is rethrown after the fallback, whether or not Excel opened
                // the file.
                throw;
            }
            finally
            {
            }

        }

        private void HTO_BA_PHAT_Click(object sender, EventArgs e)
        {
            se.se_nsd ldttk = se.Fse_KTRA();
            String file_path = "";
            // The template path is fixed, so every unit gets the same file. The session object
            // read above is not used in this handler.
            file_path = Application.StartupPath + "\\bc\\bao_phat_mau.xls";

            try
            {
                System.Diagnostics.Process.Start(file_path);

            }
            catch (System.Exception)
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application excelApp = new
                    Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook wb = excelApp.Workbooks.Open(file_path);

                    excelApp.Visible = true;
                    excelApp.ActiveWindow.Zoom = 100;
                    excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // The original failure is rethrown after the fallback, whether or not Excel opened
                // the file.
                throw;
            }
            finally
            {
            }
            
        }

        private void TCT_DT_Click(object sender, EventArgs e)
        {


            // The rights check returns a table whose first cell is empty when access is granted
            // and holds the refusal message otherwise. Reading Rows[0] assumes at least one row is
            // always returned.
            DataTable TABLE = P_KTRA_QU("BC", "BDT", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao frm = new QuameFen.Forms.xem_bao_cao();
                frm.lable1 = "Doanh thu tổng hợp";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.visible5 = true;
                frm.visible7 = false;
                frm.lable5 = "Đơn vị";
                frm.lable4 = "Nơi đến";
                se.se_nsd ldttk = se.Fse_KTRA();
                // Users of unit 370 get an extra filter (visible8). Within that unit, the login
                // "HCM" is refused outright even though it passed the rights check.
                if (ldttk.ma_dvi == "370")
                {
                    if (ldttk.nsd == "HCM")
                    {
                        // Returning here drops the viewer form that was already built, without
                        // showing it.
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    frm.visible8 = true;
                }
                // The report name is the key the viewer uses to choose which report to run. The
                // labels above only set captions.
                frm.ten_bao_cao = "doanh_thu_th_cd";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }



        }

        private void TCN_CN_Click(object sender, EventArgs e)
        {

            // Debt reports are gated by the BCN right, while revenue reports use BDT.
            DataTable TABLE = P_KTRA_QU("BC", "BCN", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao frm = new QuameFen.Forms.xem_bao_cao();
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.lable1 = "Công nợ tổng hợp TCT theo đối tượng ";
                frm.visible5 = false;
                frm.visible4 = false;
                frm.check1 = "Khách hàng công nợ";
                frm.visible3 = true;
                frm.visible9 = false;
                frm.visible10 = true;
                frm.ten_bao_cao = "cn_kh_th_tct";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }


        }

        private void TCT_DT_CT_Click(object sender, EventArgs e)
        {
            // The session is read before the rights check, so both branches below can use the unit
            // code.
            DataTable TABLE = P_KTRA_QU("BC", "BDT", "X");
            se.se_nsd ldttk = se.Fse_KTRA();
            if (TABLE.Rows[0][0].ToString() == "")
            {
                // Unit 720 gets a different viewer class with a fixed filter layout. Every other
                // unit shares the generic viewer, with per-unit extra controls.
                if (ldttk.ma_dvi != "720")
                {
                    QuameFen.Forms.xem_bao_cao frm = new QuameFen.Forms.xem_bao_cao();
                    frm.lable1 = "Doanh thu chi tiết theo ngày ";
                    frm.lable2 = "Từ ngày";
                    frm.lable3 = "Đến ngày";
                    if (ldttk.ma_dvi == "250")
                    {
                        // Only unit 250 sees the visible17 control.
                        frm.visible17 = true;
                    }
                    frm.ten_bao_cao = "doanh_thu_tct";
                    // For unit 370, the fifth filter becomes a delivery selector and the
                    // destination filter is hidden. Other units get a user (NSD) filter and a
                    // destination filter.
                    if (ldttk.ma_dvi == "370")
                    {
                        if (ldttk.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        frm.visible8 = true;
                        frm.visible4 = true;
                        frm.visible5 = false;
                        frm.lable5 = "Giao hàng";
                    }
                    else
                    {
                        frm.visible5 = true;
                        frm.visible13 = true;
                        // Only unit 682 sees the visible18 control.
                        if (ldttk.ma_dvi == "682")
                        {
                            frm.visible18 = true;
                        }
                        frm.lable5 = "NSD";
                        frm.lable4 = "Nơi đến";

                    }
                    frm.Show();
                }
                else
                {
                    QuameFen.Forms.xem_bao_cao_dthu frm = new QuameFen.Forms.xem_bao_cao_dthu();
                    frm.lable1 = "Doanh thu chi tiết theo ngày ";
                    frm.lable2 = "Từ ngày";
                    frm.lable3 = "Đến ngày";
                    frm.ten_bao_cao = "doanh_thu_tct";
                    frm.visible5 = true;
                    frm.visible13 = true;
                    frm.lable5 = "NSD";
                    frm.lable4 = "Nơi đến";
                    frm.Show();

                }
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }


        }


        private void XN_HO_Click(object sender, EventArgs e)
        {
            // Ff_MO returns an already-open instance with that name, if there is one, so repeated
            // clicks reuse a single MDI child. A new form is created only when it returns null.
            xac_nhan_ho frm = (xac_nhan_ho)Cthuvien.form2.Ff_MO("xac_nhan_ho");
            if (frm == null) frm = new xac_nhan_ho();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void Bill_dtac_bill_goc_Click(object sender, EventArgs e)
        {
            transporter.Forms.KH.tien_ich frm = (transporter.Forms.KH.tien_ich)Cthuvien.form2.Ff_MO("tien_ich");
            if (frm == null) frm = new transporter.Forms.KH.tien_ich();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void billĐốiTácbillGốcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            se.se_nsd ldttk = se.Fse_KTRA();
            String file_path = "";
            // This template is an .xlsx file, unlike the other .xls templates, so the shell
            // association for .xlsx decides the first attempt.
            file_path = Application.StartupPath + "\\bc\\bill_dtac_bill_goc.xlsx";

            try
            {
                System.Diagnostics.Process.Start(file_path);

            }
            catch (System.Exception)
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Application excelApp = new
                    Microsoft.Office.Interop.Excel.Application();
                    Microsoft.Office.Interop.Excel._Workbook wb = excelApp.Workbooks.Open(file_path);

                    excelApp.Visible = true;
                    excelApp.ActiveWindow.Zoom = 100;
                    excelApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    excelApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                }
                catch (System.Exception)
                {
                    throw;
                }
                finally
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                // The original failure is rethrown after the fallback, whether or not Excel opened
                // the file.
                throw;
            }
            finally
            {
            }
        }

        private void CPHI_Click(object sender, EventArgs e)
        {
            
            
        }
  
        private void tổngHợpToolStripMenuItem_Click(object sender, EventArgs e)
        {

            
        }

        private void VTAI_LOAI_XE_Click(object sender, EventArgs e)
        {
            VTAI_LOAI_XE frm = (VTAI_LOAI_XE)Cthuvien.form2.Ff_MO("VTAI_LOAI_XE");
            if (frm == null) frm = new VTAI_LOAI_XE();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void VTAI_TEN_XE_Click(object sender, EventArgs e)
        {
            VTAI_TEN_XE frm = (VTAI_TEN_XE)Cthuvien.form2.Ff_MO("VTAI_TEN_XE");
            if (frm == null) frm = new VTAI_TEN_XE();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void noi_dong_Click(object sender, EventArgs e)
        {
            VTAI_KHO frm = (VTAI_KHO)Cthuvien.form2.Ff_MO("VTAI_KHO");
            if (frm == null) frm = new VTAI_KHO();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void GD_Click(object sender, EventArgs e)
        {

        }

        private void vậnTảiToolStripMenuItem_Click(object sender, EventArgs e)
        {

            

           
        }

        private void LX_CHAM_CONG_Click(object sender, EventArgs e)
        {
            // Timesheet, complaint, warehouse-entry and pickup-status screens are gated by the
            // CPN/KTC right, not by the report rights.
            DataTable TABLE = P_KTRA_QU("CPN", "KTC", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao_khai_thac frm = new Forms.xem_bao_cao_khai_thac();
                frm.lable1 = "Bảng chấm công";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.visible3 = true;
                frm.ten_bao_cao = "lai_xe_cham_cong";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }

        }

        private void COD_HOAN_UNG_Click(object sender, EventArgs e)
        {
            // The COD advance-return report is gated by the revenue (BDT) right.
            DataTable TABLE = P_KTRA_QU("BC", "BDT", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao_cod frm = new Forms.xem_bao_cao_cod();
                frm.lable1 = "Báo Cáo hoàn ứng tiền hàng";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.visible5 = true;
                frm.visible7 = false;
                frm.lable4 = "Mã kh";
                frm.visible4 = true;
                frm.visible10 = true;
                se.se_nsd ldttk = se.Fse_KTRA();
                if (ldttk.ma_dvi == "370")
                {
                    if (ldttk.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    frm.visible8 = true;
                }
                frm.ten_bao_cao = "hoan_ung_cod";
                frm.Show();

            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }
        }

        private void BILL_TREO_Click(object sender, EventArgs e)
        {
            // No rights check is made before this report opens, unlike the other report menu
            // items.
            Forms.xem_bao_cao_khai_thac frm = new Forms.xem_bao_cao_khai_thac();
            frm.lable1 = "Bill chưa hoàn thành";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.visible3 = true;
            frm.ten_bao_cao = "bill_treo";
            frm.Show();

        }

        private void CHI_PHI_Click(object sender, EventArgs e)
        {
            
            
        }

        private void KNAI_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("CPN", "KTC", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao_khai_thac frm = new Forms.xem_bao_cao_khai_thac();
                frm.lable1 = "Báo cáo khiếu nại";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                se.se_nsd ldttk = se.Fse_KTRA();
                if (ldttk.ma_dvi == "370")
                {
                    if (ldttk.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    frm.visible8 = true;
                }

                frm.ten_bao_cao = "knai_ct";
                frm.Show();

            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }
        }

        private void LOGIN_Click(object sender, EventArgs e)
        {
            // A new login window is opened and the main window is only hidden, not closed, so the
            // process keeps running while Login is shown.
            Login fr = new Login();
            fr.Show();
            this.Visible = false;
            
        }

        private void hoaHồngChiếtKhấuToolStripMenuItem_Click(object sender, EventArgs e)
        {
          

        }

        private void bill_le_Click(object sender, EventArgs e)
        {
            se.se_nsd ldttk = se.Fse_KTRA();
            // The bill-entry form depends on the unit: units 990 to 992 and unit 130 each have
            // their own form, and all other units share the default one.
            if (ldttk.ma_dvi == "990" || ldttk.ma_dvi == "991" || ldttk.ma_dvi == "992")
            {
                frm_bill_le_hx frm = (frm_bill_le_hx)Cthuvien.form2.Ff_MO("frm_bill_le_hx");
                if (frm == null) frm = new frm_bill_le_hx();
                frm.MdiParent = this;
                frm.Show();
                frm.Activate();
            }
            else if(ldttk.ma_dvi == "130")
            {
                frm_bill_le_huyen_xa frm = (frm_bill_le_huyen_xa)Cthuvien.form2.Ff_MO("frm_bill_le_huyen_xa");
                if (frm == null) frm = new frm_bill_le_huyen_xa();
                frm.MdiParent = this;
                frm.Show();
                frm.Activate();
            }
            else
            {
                frm_bill_le frm = (frm_bill_le)Cthuvien.form2.Ff_MO("frm_bill_le");
                if (frm == null) frm = new frm_bill_le();
                frm.MdiParent = this;
                frm.Show();
                frm.Activate();
            }
            
            

        }

        private void CHOT_SL_Click(object sender, EventArgs e)
        {
            Express.Forms.GD.van_tai_tke frm = (Express.Forms.GD.van_tai_tke)Cthuvien.form2.Ff_MO("van_tai_tke");
            if (frm == null) frm = new Express.Forms.GD.van_tai_tke();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void BC_CONGNO_Click(object sender, EventArgs e)
        {
            
        }

        private void cn_phai_tra_cn_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("BC", "BCN", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao frm = new QuameFen.Forms.xem_bao_cao();
                frm.lable1 = "Công nợ phải trả chi nhánh ";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.visible5 = false;
                frm.visible4 = false;
                // This viewer is set as an MDI child of the main window. Report viewers opened
                // without MdiParent show as separate top-level windows.
                frm.MdiParent = this;
                frm.visible9 = false;
                frm.visible10 = false;

                frm.ten_bao_cao = "cn_kh_ct_tp";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }

        }

        private void kho_ct_nh_Click(object sender, EventArgs e)
        {
            
        }

        private void kho_Click(object sender, EventArgs e)
        {
            bp_kho_nh frm = (bp_kho_nh)Cthuvien.form2.Ff_MO("bp_kho_nh");
            if (frm == null) frm = new bp_kho_nh();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

   

        private void điềuHànhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No rights check is made before this report opens.
            Forms.xem_bao_cao_khai_thac frm = new Forms.xem_bao_cao_khai_thac();
            frm.lable1 = "Báo cáo mẫu số điều hành";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.visible3 = true;

            frm.MdiParent = this;
            frm.ten_bao_cao = "ma_so_dh";
            frm.Show();
        }

        private void đốiSoátYCKHToolStripMenuItem_Click(object sender, EventArgs e)
        {

            transporter.Forms.KT.bke_kh_temp_yc frm = (transporter.Forms.KT.bke_kh_temp_yc)Cthuvien.form2.Ff_MO("bke_kh_temp_yc");
            if (frm == null) frm = new transporter.Forms.KT.bke_kh_temp_yc();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void nhap_kho_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("CPN", "KTC", "X");
            // The session value read here is not used afterwards; access depends only on the
            // rights table.
            se.se_nsd ldttk = se.Fse_KTRA();
            if (TABLE.Rows[0][0].ToString() == "")
            {
                transporter.Forms.KT.nhap_kho frm = (transporter.Forms.KT.nhap_kho)Cthuvien.form2.Ff_MO("nhap_kho");
                if (frm == null) frm = new transporter.Forms.KT.nhap_kho();
                frm.MdiParent = this;
                frm.Show();
                frm.Activate();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }
        }

        private void doanhThuTheoTuyếnPhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("BC", "BDT", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                se.se_nsd ldttk = se.Fse_KTRA();
                // The 370/HCM refusal is checked before the viewer is created, so nothing is built
                // when access is refused.
                if (ldttk.ma_dvi == "370")
                {
                    if (ldttk.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao_kh frm = new QuameFen.Forms.xem_bao_cao_kh();
                frm.lable1 = "Doanh thu tổng hợp theo tuyến phát";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.lable4 = "Mã Đ.Tác";
                frm.visible4 = true;
                frm.visible6 = true;
                frm.ten_bao_cao = "cong_no_th_tuyenphat";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }


        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // This detail report opens without a rights check, unlike the summary reports next to
            // it that require BDT.
            QuameFen.Forms.xem_bao_cao_kh frm = new QuameFen.Forms.xem_bao_cao_kh();
            frm.lable1 = "Doanh thu chi tiết theo NVGN";
            frm.lable2 = "Từ ngày";
            frm.lable3 = "Đến ngày";
            frm.lable4 = "Mã NVGN";
            frm.visible4 = true;
            frm.visible6 = true;
            frm.ten_bao_cao = "cong_no_nvgn_ct";
            frm.Show();
        }
        private void doanhThuTheoNVGNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("BC", "BDT", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                se.se_nsd ldttk = se.Fse_KTRA();
                if (ldttk.ma_dvi == "370")
                {
                    if (ldttk.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                QuameFen.Forms.xem_bao_cao_kh frm = new QuameFen.Forms.xem_bao_cao_kh();
                frm.lable1 = "Doanh thu tổng hợp theo giao nhận";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.lable4 = "Mã Đ.Tác";
                frm.visible4 = true;
                frm.visible6 = true;
                frm.ten_bao_cao = "cong_no_th_tuyennhan";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }


        }

        private void sMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Express.Forms.GD.sms frm = (Express.Forms.GD.sms)Cthuvien.form2.Ff_MO("sms");
            if (frm == null) frm = new Express.Forms.GD.sms();
            frm.MdiParent = this;
            frm.Show();
            frm.Activate();
        }

        private void tổngHợpNợKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("BC", "BCN", "X");
            // There is no else branch here: when the rights check fails, nothing is shown and the
            // refusal message is not displayed.
            if (TABLE.Rows[0][0].ToString() == "")
            {
                QuameFen.Forms.xem_bao_cao frm = new QuameFen.Forms.xem_bao_cao();
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.lable4 = "Mã CN";
                frm.lable1 = "Tổng hợp nợ khách hàng";
                se.se_nsd ldttk = se.Fse_KTRA();
                // Here visible8 is set before the HCM check, but the form is discarded on refusal
                // anyway, so the order has no visible effect.
                if (ldttk.ma_dvi == "370")
                {
                    frm.visible8 = true;
                    if (ldttk.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                frm.visible5 = false;
                frm.visible3 = true;
                frm.ten_bao_cao = "th_no_kh";
                frm.Show();

            }
        }

        private void thốngKêTrạngTháiPhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("CPN", "KTC", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                Forms.xem_bao_cao_khai_thac frm = new Forms.xem_bao_cao_khai_thac();
                frm.lable1 = "Báo cáo tình trạng bill đi lấy";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.visible3 = true;
                // The session value read here is not used in this handler.
                se.se_nsd ldttk = se.Fse_KTRA();
                frm.MdiParent = this;

                frm.ten_bao_cao = "tinh_trang_bill";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }
        }

        private void báoCáoThuChiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("BC", "BCN", "X");
            if (TABLE.Rows[0][0].ToString() == "")
            {
                // The cash-flow and invoice-payment reports use the shared viewer class and are
                // gated by the debt (BCN) right.
                QuameFen.Forms.xem_bao_cao_chung frm = new QuameFen.Forms.xem_bao_cao_chung();
                frm.lable1 = "Báo cáo thu chi";
                frm.lable2 = "Từ ngày";
                frm.lable3 = "Đến ngày";
                frm.visible5 = false;
                frm.visible4 = false;
                frm.MdiParent = this;
                frm.visible9 = false;
                frm.visible10 = true;
                frm.ten_bao_cao = "bcao_thu_chi";
                frm.Show();
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }
        }

        private void thanhToánHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataTable TABLE = P_KTRA_QU("BC", "BCN", "X");
            if (TABLE.Rows[0][0].ToString() == "")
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
            }
            else
            {
                MessageBox.Show(TABLE.Rows[0][0].ToString());
            }
        }
    }
}
