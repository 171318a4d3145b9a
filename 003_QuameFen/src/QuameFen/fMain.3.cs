/*
 * Menu click handlers of the main MDI window that open report viewers and data-entry forms. Most
 * handlers first call P_KTRA_QU with a module code, a function code and "X". An empty first cell
 * in the returned table means the action may go ahead; any other text in that cell is shown to the
 * user and nothing opens. The session user from Cthuvien.se.Fse_KTRA then picks, by unit code
 * ma_dvi and sometimes user name nsd, which form class opens and which options it shows. Report
 * handlers fill a viewer's captions, visibility flags and ten_bao_cao, then call Show; the other
 * handlers pass a form type to MoFormMdi.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using DevComponents.DotNetBar;
using QuameFen.Forms;
using QuameFen.Forms.GD;
using transporter.Forms.KH;
using transporter.Forms.KT;
using transporter.Forms.GD;
using System.Data.SqlClient;
using transporter.Forms;
using Express.Forms.GD;

namespace QuameFen
{
    public partial class fMain : Office2007Form
    {

        /// <summary>
        /// Opens the detailed daily revenue report, and the unit code picks the viewer. Unit "720"
        /// gets xem_bao_cao_dthu. Every other unit gets xem_bao_cao_chung, with extra options for
        /// units "250", "370" and "682". User "HCM" of unit "370" is refused.
        /// </summary>
        private void DT_CT_NGAY_Click(object sender, EventArgs e)
        {
            // Permission check for module "BC", function "BDT". Every handler here reads Rows[0]
            // without checking the row count, so each one needs P_KTRA_QU to return at least one
            // row.
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            // The session user is read before the permission result is known. Its unit code ma_dvi
            // and user name nsd drive all the branching below.
            Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
            // An empty first cell means the user is allowed. Any other value is treated as a
            // message and shown in the else branch.
            if (dt.Rows[0][0].ToString() == "")
            {
                // Every unit other than "720" gets the shared detail viewer. The "720" branch
                // further down uses a different viewer class.
                if (nd3.ma_dvi != "720")
                {
                    // The viewer is configured through its lable and visible members before Show.
                    // The same instance is later given this window as its MDI parent.
                    xem_bao_cao_chung tt_cthu_ngay = new xem_bao_cao_chung();
                    tt_cthu_ngay.lable1 = "Doanh thu chi tiết theo ngày ";
                    tt_cthu_ngay.lable2 = "Từ ngày";
                    tt_cthu_ngay.lable3 = "Đến ngày";
                    tt_cthu_ngay.visible11 = true;
                    // Only unit "250" gets visible17 turned on in this report. The customer report
                    // further down turns it on for the wider range "250" to "255".
                    if (nd3.ma_dvi == "250")
                        tt_cthu_ngay.visible17 = true;
                    // ten_bao_cao is the report key handed to the viewer. The customer detail
                    // report uses "cong_no" and the daily summary uses "doanh_thu_th".
                    tt_cthu_ngay.ten_bao_cao = "doanh_thu";
                    // Unit "370" gets a different option layout from the other units. Inside it,
                    // user "HCM" is turned away before the viewer is shown.
                    if (nd3.ma_dvi == "370")
                    {
                        // This refusal happens after the viewer has been built and partly
                        // configured. The return drops that instance without showing it.
                        if (nd3.nsd == "HCM")
                        {
                            MessageBox.Show("loi:khong vuot quyen:loi");
                            return;
                        }
                        tt_cthu_ngay.visible8 = true;
                        tt_cthu_ngay.visible4 = true;
                        // For unit "370", visible5 is off and lable5 reads "Giao hàng". The else
                        // branch turns visible5 on and captions it "NSD" instead.
                        tt_cthu_ngay.visible5 = false;
                        tt_cthu_ngay.lable5 = "Giao hàng";

                    }
                    else
                    {
                        // This is the layout for units other than "370" and "720". visible5 and
                        // visible13 are on here, and unit "682" also gets visible18.
                        tt_cthu_ngay.visible5 = true;
                        tt_cthu_ngay.visible13 = true;
                        if (nd3.ma_dvi == "682")
                        {
                            tt_cthu_ngay.visible18 = true;
                        }
                        tt_cthu_ngay.lable5 = "NSD";
                        tt_cthu_ngay.lable4 = "Nơi đến";
                    }
                    // The MDI parent is set just before Show, so the viewer opens as a child of
                    // this main window.
                    tt_cthu_ngay.MdiParent = this;
                    tt_cthu_ngay.Show();
                }
                else
                {
                    // Unit "720" gets xem_bao_cao_dthu. It uses the same captions and report key
                    // "doanh_thu" as the other units, but no MdiParent is set, so it opens as a
                    // separate top-level window.
                    xem_bao_cao_dthu tt_cthu_ngay = new xem_bao_cao_dthu();
                    tt_cthu_ngay.lable1 = "Doanh thu chi tiết theo ngày ";
                    tt_cthu_ngay.lable2 = "Từ ngày";
                    tt_cthu_ngay.lable3 = "Đến ngày";
                    tt_cthu_ngay.ten_bao_cao = "doanh_thu";
                    tt_cthu_ngay.visible5 = true;
                    tt_cthu_ngay.visible13 = true;
                    tt_cthu_ngay.lable5 = "NSD";
                    tt_cthu_ngay.lable4 = "Nơi đến";
                    tt_cthu_ngay.Show();
                }
            }
            else
            {
                // This shows the text P_KTRA_QU put in the first cell of its result, unchanged.
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the detailed customer revenue report under the same "BC"/"BDT" permission. Unit
        /// "5900" gets a grid viewer and returns early. Other units get the shared viewer with a
        /// customer code field and a "Bill chưa thanh toán" checkbox caption.
        /// </summary>
        private void DT_CT_KH_Click(object sender, EventArgs e)
        {

            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                // Here the session user is read only after permission is granted. User "HCM" of
                // unit "370" is refused before any form is created.
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else
                {
                    // Unit "5900" skips all the caption setup below. It gets xem_bao_cao_grid with
                    // only the report key "cong_no" and the MDI parent set.
                    if (nd3.ma_dvi == "5900")
                    {
                        xem_bao_cao_grid tt_cthu_ngay_gr = new xem_bao_cao_grid();
                        tt_cthu_ngay_gr.ten_bao_cao = "cong_no";
                        tt_cthu_ngay_gr.MdiParent = this;
                        tt_cthu_ngay_gr.Show();
                        // This return keeps the shared viewer below from also opening for unit
                        // "5900".
                        return;
                    }
                    xem_bao_cao_chung tt_cthu_ngay = new xem_bao_cao_chung();
                    tt_cthu_ngay.visible3 = true;
                    tt_cthu_ngay.visible6 = true;
                    tt_cthu_ngay.visible7 = false;
                    // The six unit codes "250" through "255" are compared one by one as exact
                    // strings. A unit such as "256" would not get visible17.
                    if (nd3.ma_dvi == "250" || nd3.ma_dvi == "251" || nd3.ma_dvi == "252" || nd3.ma_dvi == "253" || nd3.ma_dvi == "254" || nd3.ma_dvi == "255")
                        tt_cthu_ngay.visible17 = true;
                    tt_cthu_ngay.lable2 = "Từ ngày";
                    tt_cthu_ngay.lable3 = "Đến ngày";
                    tt_cthu_ngay.lable4 = "Mã KH";
                    tt_cthu_ngay.check1 = "Bill chưa thanh toán";
                    tt_cthu_ngay.MdiParent = this;
                    tt_cthu_ngay.lable1 = "Doanh thu khách hàng chi tiết ";
                    // The key "cong_no" is the same one the grid viewer uses for unit "5900". Only
                    // the viewer class differs between the two paths.
                    tt_cthu_ngay.ten_bao_cao = "cong_no";
                    tt_cthu_ngay.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the partner cost detail report under permission "BC"/"BCP". The date range is
        /// preset from the first day of the current month to today.
        /// </summary>
        private void CP_DTAC_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao tt_cthu_ngay = new xem_bao_cao();
                // This builds the first day of the current month. On day 15 of month 03, ngay_dau
                // becomes "01/03/" plus the year and ngay_cuoi becomes "15/03/" plus the year. In
                // a .NET format string the "/" is the culture's date separator, so only the
                // literal "01/" prefix is fixed.
                tt_cthu_ngay.ngay_dau = "01/" + DateTime.Now.ToString("MM/yyyy");
                tt_cthu_ngay.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                tt_cthu_ngay.visible4 = false;
                tt_cthu_ngay.visible5 = false;
                tt_cthu_ngay.visible6 = false;
                tt_cthu_ngay.visible9 = true;
                tt_cthu_ngay.lable2 = "Từ ngày";
                tt_cthu_ngay.lable3 = "Đến ngày";
                tt_cthu_ngay.lable4 = "Đối tác";
                tt_cthu_ngay.lable1 = "Chi phí đối tác chi tiết ";
                tt_cthu_ngay.ten_bao_cao = "cong_no_dtac";
                tt_cthu_ngay.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the daily revenue summary report, keyed "doanh_thu_th". User "HCM" of unit "370"
        /// is refused. For other users, unit "370" and unit "250" get their own option flags.
        /// </summary>
        private void DT_NGAY_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else
                {

                    xem_bao_cao tt_cthu_ngay = new xem_bao_cao();
                    tt_cthu_ngay.lable1 = "Doanh thu tổng hợp theo ngày";
                    tt_cthu_ngay.lable2 = "Từ ngày";
                    tt_cthu_ngay.lable3 = "Đến ngày";
                    tt_cthu_ngay.visible5 = true;
                    tt_cthu_ngay.lable5 = "NSD";
                    tt_cthu_ngay.visible7 = false;
                    if (nd3.ma_dvi == "250")
                        tt_cthu_ngay.visible17 = true;
                    // For unit "370", visible4 is off and lable4 is never set. Every other unit
                    // keeps visible4 unchanged and captions it "Nơi đến".
                    if (nd3.ma_dvi == "370")
                    {
                        tt_cthu_ngay.visible8 = true;
                        tt_cthu_ngay.visible4 = false;
                    }
                    else
                    {
                        tt_cthu_ngay.lable4 = "Nơi đến";
                    }
                    // visible15 and visible16 are set for every unit that gets this far, whatever
                    // the unit branch above chose.
                    tt_cthu_ngay.visible15 = true;
                    tt_cthu_ngay.visible16 = true;

                    tt_cthu_ngay.ten_bao_cao = "doanh_thu_th";
                    tt_cthu_ngay.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the customer revenue summary in xem_bao_cao_kh, keyed "cong_no_th", with a
        /// customer code field. It uses the same "BC"/"BDT" check and the same refusal of user
        /// "HCM" of unit "370".
        /// </summary>
        private void DT_KH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else
                {
                    xem_bao_cao_kh doanh_thu_kh = new xem_bao_cao_kh();
                    doanh_thu_kh.lable1 = "Doanh thu tổng hợp theo khách hàng";
                    doanh_thu_kh.lable2 = "Từ ngày";
                    doanh_thu_kh.lable3 = "Đến ngày";
                    doanh_thu_kh.lable4 = "Mã KH";
                    doanh_thu_kh.visible4 = true;
                    doanh_thu_kh.visible6 = true;
                    doanh_thu_kh.ten_bao_cao = "cong_no_th";
                    doanh_thu_kh.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the summary cost list, keyed "BKE_CP_TH", and checks permission under "BC"/"BDT".
        /// Unit "370" gets visible8, except its user "HCM", who is refused.
        /// </summary>
        private void CP_DTAC_TH_Click(object sender, EventArgs e)
        {

            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_cp bien_nhan_th = new xem_bao_cao_cp();
                bien_nhan_th.lable1 = "Bảng kê chi phí tổng hợp";
                bien_nhan_th.lable2 = "Từ ngày";
                bien_nhan_th.lable3 = "Đến ngày";
                bien_nhan_th.visible6 = true;
                bien_nhan_th.visible7 = false;
                // The session user is read after the viewer has been partly configured. A refusal
                // below leaves that instance unshown.
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370")
                {
                    if (nd3.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    bien_nhan_th.visible8 = true;

                }

                bien_nhan_th.ten_bao_cao = "BKE_CP_TH";
                bien_nhan_th.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the delivery progress summary by province, keyed "tien_do_tong_hop_tinh", under
        /// permission "BC"/"BBP". It sets a single date caption and clears lable5. There are no
        /// unit-specific branches.
        /// </summary>
        private void BPHAT_TINH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao bc_phat_tinh_th = new xem_bao_cao();
                bc_phat_tinh_th.lable2 = "Ngày";
                bc_phat_tinh_th.lable5 = "";
                bc_phat_tinh_th.lable4 = "Mã tỉnh";
                bc_phat_tinh_th.lable1 = "Tổng hợp tiến độ phát theo tỉnh";
                bc_phat_tinh_th.ten_bao_cao = "tien_do_tong_hop_tinh";
                bc_phat_tinh_th.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the delivery progress summary by customer, keyed "tien_do_tong_hop_kh", under
        /// permission "BC"/"BBP". Its captions match the province summary except lable4 reads "Đơn
        /// vị".
        /// </summary>
        private void BPHAT_KH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao bc_phat_kh_th = new xem_bao_cao();
                bc_phat_kh_th.lable2 = "Ngày";
                bc_phat_kh_th.lable5 = "";
                bc_phat_kh_th.lable4 = "Đơn vị";
                bc_phat_kh_th.lable1 = "Tổng hợp tiến độ báo phát theo khách hàng";
                bc_phat_kh_th.ten_bao_cao = "tien_do_tong_hop_kh";
                bc_phat_kh_th.Show();

            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the delivery-entry progress detail by province in the shared viewer, keyed
        /// "tien_do_bao_phat", with a status caption on lable5. There are no unit-specific
        /// branches.
        /// </summary>
        private void BPHAT_TINH_CT_Click(object sender, EventArgs e)
        {

            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_chung bc_phat_ct = new xem_bao_cao_chung();
                bc_phat_ct.lable2 = "Từ ngày";
                bc_phat_ct.lable3 = "Đến ngày";
                bc_phat_ct.lable5 = "Trạng thái";
                bc_phat_ct.visible5 = false;
                bc_phat_ct.visible14 = true;
                bc_phat_ct.lable4 = "Tỉnh";
                bc_phat_ct.lable1 = "Tiến độ nhập báo phát theo tỉnh";
                bc_phat_ct.ten_bao_cao = "tien_do_bao_phat";
                bc_phat_ct.Show();

            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the delivery-entry progress detail by customer, keyed "tien_do_bao_phat_khct".
        /// Unit "682" also gets visible18, as it does in the daily revenue detail.
        /// </summary>
        private void BPHAT_KH_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_chung bc_phat_kh_ct = new xem_bao_cao_chung();
                bc_phat_kh_ct.lable2 = "Ngày ";
                bc_phat_kh_ct.lable5 = "";
                bc_phat_kh_ct.visible8 = false;
                bc_phat_kh_ct.visible5 = false;
                bc_phat_kh_ct.visible14 = true;
                bc_phat_kh_ct.visible13 = true;
                bc_phat_kh_ct.lable4 = "Mã KH";
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "682")
                {
                    bc_phat_kh_ct.visible18 = true;
                }
                bc_phat_kh_ct.lable1 = "Tiến độ nhập báo phát";
                bc_phat_kh_ct.ten_bao_cao = "tien_do_bao_phat_khct";
                bc_phat_kh_ct.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }

        }
        /// <summary>
        /// Opens the tracking form for the user's unit. Unit "120" gets Tracking_120, unit "200"
        /// gets dinhvi_200, and every other unit gets dinhvi. No permission check runs first.
        /// </summary>
        private void DINH_VI_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
            if (nd3.ma_dvi == "120")
                MoFormMdi<QuameFen.Forms.Tracking_120>();
            else if (nd3.ma_dvi == "200")
                MoFormMdi<QuameFen.Forms.dinhvi_200>();
            else
                MoFormMdi<dinhvi>();
        }
        /// <summary>
        /// Opens the search form for the user's unit without a permission check. Unit "751" gets
        /// Timkiem_751; "850", "851" and "200" share tim_kiem_850; "430" and "431" get Timkiem430;
        /// all others get Timkiem.
        /// </summary>
        private void TIM_KIEM_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
            if (nd3.ma_dvi == "751")
                MoFormMdi<Timkiem_751>();
            else if (nd3.ma_dvi == "850" || nd3.ma_dvi == "851" || nd3.ma_dvi == "200")
                MoFormMdi<tim_kiem_850>();
            else if (nd3.ma_dvi == "430" || nd3.ma_dvi == "431")
                MoFormMdi<QuameFen.Forms.Timkiem430>();
            else
                MoFormMdi<Timkiem>();
        }

        /// <summary>
        /// Opens the outgoing province list, keyed "bd3_tinh", under permission "BKE"/"BKE", with
        /// today's date preset. Unlike the handlers around it, this one does not refuse user "HCM"
        /// of unit "370".
        /// </summary>
        private void BK_TINH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "BKE", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao bp_ban_ke = new xem_bao_cao();
                bp_ban_ke.lable2 = "Ngày CT";
                // These flags are set first for every unit. The unit "370" block below then
                // overrides visible7 back to true and visible2 to false.
                bp_ban_ke.visible5 = false;
                bp_ban_ke.visible6 = false;
                bp_ban_ke.visible7 = false;
                bp_ban_ke.visible9 = true;
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370")
                {
                    bp_ban_ke.visible7 = true;
                    bp_ban_ke.visible5 = false;
                    bp_ban_ke.visible8 = true;
                    bp_ban_ke.visible2 = false;
                }
                bp_ban_ke.lable5 = "Túi số";
                // Only ngay_dau is preset here, to today's date formatted as day/month/year.
                bp_ban_ke.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                bp_ban_ke.lable1 = "Bản kê đi tỉnh";
                bp_ban_ke.ten_bao_cao = "bd3_tinh";
                bp_ban_ke.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the customer list, keyed "bd3_kh", with a send date, a bag number and a customer
        /// code. User "HCM" of unit "370" is refused with the shared message.
        /// </summary>
        private void BK_KH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "BKE", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else
                {
                    xem_bao_cao ban_ke_kh = new xem_bao_cao();
                    ban_ke_kh.lable2 = "Ngày gửi";
                    ban_ke_kh.visible2 = false;
                    ban_ke_kh.visible5 = true;
                    ban_ke_kh.visible6 = false;
                    ban_ke_kh.lable5 = "Túi số";
                    ban_ke_kh.lable4 = "Mã KH";
                    ban_ke_kh.lable1 = "Bản kê khách hàng";
                    ban_ke_kh.ten_bao_cao = "bd3_kh";
                    ban_ke_kh.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the partner list, keyed "bd3_doitac", under permission "BKE"/"DTC". Both ends of
        /// the date range are preset to today.
        /// </summary>
        private void BK_DTAC_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "DTC", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else
                {
                    xem_bao_cao doi_tac = new xem_bao_cao();
                    doi_tac.lable2 = "Từ ngày";
                    doi_tac.lable3 = "Đến ngày";
                    doi_tac.visible2 = true;
                    doi_tac.visible5 = true;
                    doi_tac.visible6 = false;
                    doi_tac.visible4 = false;
                    doi_tac.visible9 = true;
                    doi_tac.visible12 = true;
                    doi_tac.visible13 = true;
                    doi_tac.visible18 = true;
                    doi_tac.lable5 = "Chuyến thư";
                    doi_tac.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
                    doi_tac.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                    doi_tac.lable1 = "Bản kê đối tác";
                    doi_tac.ten_bao_cao = "bd3_doitac";
                    doi_tac.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the list of bills with notes, keyed "bd3_gchu". Its date range runs from the first
        /// of the current month to today, as in the partner cost detail.
        /// </summary>
        private void BK_GCHU_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BKE", "BKE", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                // User "HCM" of unit "370" is turned away here with no message at all, unlike the
                // handlers that show the refusal text.
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                    return;
                xem_bao_cao baoke_ghichu = new xem_bao_cao();
                baoke_ghichu.lable2 = "Từ ngày";
                baoke_ghichu.visible2 = true;
                baoke_ghichu.ngay_dau = "01/" + DateTime.Now.ToString("MM/yyyy");
                baoke_ghichu.ngay_cuoi = DateTime.Now.ToString("dd/MM/yyyy");
                baoke_ghichu.lable4 = "";
                baoke_ghichu.lable1 = "Bản kê có ghi chú";
                baoke_ghichu.ten_bao_cao = "bd3_gchu";
                baoke_ghichu.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the unit code form through MoFormMdi without a permission check.
        /// </summary>
        private void MA_DVI_Click(object sender, EventArgs e)
        {
            MoFormMdi<QuameFen.Forms.HT_ma_dvi>();
        }

        private void VUNG_CUOC_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the cod form through MoFormMdi without a permission check.
        /// </summary>
        private void MC_COD_Click(object sender, EventArgs e)
        {
            MoFormMdi<transporter.Forms.GD.cod>();
        }

        /// <summary>
        /// The service zone form opens only when the "HT"/"HHT" check returns an empty first cell.
        /// </summary>
        private void VUNG_DV_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("HT", "HHT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                MoFormMdi<transporter.Forms.Ma.cpn_ma_vung_dv>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the service rate form after the "CPN"/"NTN" check. Units "230" and "239" get
        /// kh_cuoc_dv_vtai, and all others get kh_cuoc_dv.
        /// </summary>
        private void CUOC_DV_Click(object sender, EventArgs e)
        {
            // The session user is read before the permission check. It is only used for the form
            // choice once the check passes.
            Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
            System.Data.DataTable dt = P_KTRA_QU("CPN", "NTN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nd3.ma_dvi == "230" || nd3.ma_dvi == "239")
                    MoFormMdi<transporter.Forms.KH.kh_cuoc_dv_vtai>();
                else MoFormMdi<transporter.Forms.KH.kh_cuoc_dv>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens kieu_ql through MoFormMdi without a permission check.
        /// </summary>
        private void KIEU_QL_Click(object sender, EventArgs e)
        {
            MoFormMdi<transporter.Forms.Ma.kieu_ql>();
        }

        private void THANH_TOAN_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the user management form after the "HT"/"HND" check. Unit "120" gets
        /// bp_ma_nsd_120, and all others get bp_ma_nsd.
        /// </summary>
        private void HT_NSD_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
            System.Data.DataTable dt = P_KTRA_QU("HT", "HND", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nd3.ma_dvi == "120")
                    MoFormMdi<bp_ma_nsd_120>();
                else
                    MoFormMdi<bp_ma_nsd>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// After the "CPN"/"KTC" check, opens an outgoing list form chosen by unit. Units "190",
        /// "239", "660" and "920" each get their own class, and any other unit gets bke_di.
        /// </summary>
        private void SL_DEN_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("CPN", "KTC", "X");
            Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
            if (dt.Rows[0][0].ToString() == "")
            {
                if (nd3.ma_dvi == "190")
                    MoFormMdi<transporter.Forms.KT.bke_di_raldavex>();
                else if (nd3.ma_dvi == "239")
                    MoFormMdi<transporter.Forms.KT.bke_di_239>();
                else if (nd3.ma_dvi == "660")
                    MoFormMdi<transporter.Forms.KT.bke_di_660>();
                else if (nd3.ma_dvi == "920")
                    MoFormMdi<transporter.Forms.KT.bke_di_920>();
                else
                    MoFormMdi<transporter.Forms.KT.bke_di>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens revenue by sales staff, keyed "dt_nvkd". lable5 captions a month count field. User
        /// "HCM" of unit "370" is sent back silently, as in the noted bills list.
        /// </summary>
        private void DT_NV_KD_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                    return;
                xem_bao_cao ttdt_nvkd = new xem_bao_cao();
                ttdt_nvkd.lable2 = "Từ ngày";
                ttdt_nvkd.lable3 = "Đến ngày";
                ttdt_nvkd.lable4 = "Mã KH";
                ttdt_nvkd.visible16 = true;
                ttdt_nvkd.lable1 = "Doanh thu theo nvkd ";
                ttdt_nvkd.lable5 = "Số tháng";
                ttdt_nvkd.visible5 = true;
                ttdt_nvkd.ten_bao_cao = "dt_nvkd";
                ttdt_nvkd.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the debt summary by party in xem_bao_cao_cn under permission "BC"/"BCN". It has a
        /// "Khách hàng công nợ" checkbox caption and this window as MDI parent. There are no
        /// unit-specific branches.
        /// </summary>
        private void CN_KH_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_cn phieu_cn = new xem_bao_cao_cn();
                phieu_cn.lable2 = "Từ ngày";
                phieu_cn.lable3 = "Đến ngày";
                phieu_cn.lable1 = "Công nợ tổng hợp theo đối tượng ";
                phieu_cn.visible5 = false;
                phieu_cn.visible4 = false;
                phieu_cn.check1 = "Khách hàng công nợ";
                phieu_cn.visible3 = true;
                phieu_cn.visible9 = false;
                phieu_cn.MdiParent = this;
                phieu_cn.visible10 = true;
                phieu_cn.ten_bao_cao = "cn_kh_th";
                phieu_cn.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the debt detail by party in the shared viewer, keyed "cn_kh_ct". It hides
        /// visible4, visible5 and visible9 and shows visible10, the same settings as the summary.
        /// </summary>
        private void CN_KH_CT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_chung phieu_cn = new xem_bao_cao_chung();
                phieu_cn.lable1 = "Công nợ chi tiết theo đối tượng ";
                phieu_cn.lable2 = "Từ ngày";
                phieu_cn.lable3 = "Đến ngày";
                phieu_cn.visible5 = false;
                phieu_cn.visible4 = false;
                phieu_cn.MdiParent = this;
                phieu_cn.visible9 = false;
                phieu_cn.visible10 = true;
                phieu_cn.ten_bao_cao = "cn_kh_ct";
                phieu_cn.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the internal debt summary, keyed "cn_nb_th", as an MDI child. User "HCM" of unit
        /// "370" is refused with the shared message.
        /// </summary>
        private void CN_NB_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else
                {
                    xem_bao_cao_cn cn_nb = new xem_bao_cao_cn();
                    cn_nb.lable2 = "Từ ngày";
                    cn_nb.lable3 = "Đến ngày";
                    cn_nb.lable4 = "Mã";
                    cn_nb.MdiParent = this;
                    cn_nb.lable1 = "Công nợ nội bộ tổng hợp";
                    cn_nb.visible5 = false;
                    cn_nb.ten_bao_cao = "cn_nb_th";
                    cn_nb.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the internal debt entry form cn_nb after the "CPN"/"NCN" check. There are no unit
        /// branches.
        /// </summary>
        private void CN_NB_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("CPN", "NCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                MoFormMdi<QuameFen.Forms.KH.cn_nb>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the payment form cpn_tt under the same "CPN"/"NCN" permission as internal debt
        /// entry. User "HCM" of unit "370" is refused.
        /// </summary>
        private void THANHTOAN_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("CPN", "NCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else

                    MoFormMdi<QuameFen.Forms.GD.cpn_tt>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens revenue summary by service, keyed "dt_nv_th". It sets only the title and the date
        /// captions. User "HCM" of unit "370" is refused.
        /// </summary>
        private void DT_NV_TH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370" && nd3.nsd == "HCM")
                {
                    MessageBox.Show("loi:khong vuot quyen:loi");
                }
                else
                {
                    xem_bao_cao ttdt_nghiepvu = new xem_bao_cao();
                    ttdt_nghiepvu.lable1 = "Doanh thu tổng hợp theo nghiệp vụ";
                    ttdt_nghiepvu.lable2 = "Từ ngày";
                    ttdt_nghiepvu.lable3 = "Đến ngày";
                    ttdt_nghiepvu.ten_bao_cao = "dt_nv_th";
                    ttdt_nghiepvu.Show();
                }
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Chooses the air/transport entry form by unit with no permission check. Units "230" and
        /// "235" get van_tai_nhap, "239" gets van_tai_nhap_239, and all others get hang_khong_460.
        /// </summary>
        private void HANG_KHONG_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
            if (nd3.ma_dvi == "230" || nd3.ma_dvi == "235")
                MoFormMdi<transporter.Forms.GD.van_tai_nhap>();
            else if (nd3.ma_dvi == "239")
                MoFormMdi<Express.Forms.GD.van_tai_nhap_239>();
            else MoFormMdi<QuameFen.Forms.GD.hang_khong_460>();
        }

        /// <summary>
        /// Opens dchinh_tgia through MoFormMdi without a permission check.
        /// </summary>
        private void DC_TGIA_Click(object sender, EventArgs e)
        {
            MoFormMdi<transporter.Forms.KH.dchinh_tgia>();
        }

        /// <summary>
        /// Opens the revenue summary keyed "doanh_thu_th_cd", with lable5 captioned "Đơn vị". Unit
        /// "370" gets visible8, except its user "HCM", who is refused after the viewer has been
        /// built.
        /// </summary>
        private void TH_CD_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BDT", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao tt_cthu_ngay = new xem_bao_cao();
                tt_cthu_ngay.lable1 = "Doanh thu tổng hợp";
                tt_cthu_ngay.lable2 = "Từ ngày";
                tt_cthu_ngay.lable3 = "Đến ngày";
                tt_cthu_ngay.visible5 = true;
                tt_cthu_ngay.visible7 = false;
                tt_cthu_ngay.lable5 = "Đơn vị";
                tt_cthu_ngay.lable4 = "Nơi đến";
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370")
                {
                    if (nd3.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    tt_cthu_ngay.visible8 = true;
                }
                tt_cthu_ngay.ten_bao_cao = "doanh_thu_th_cd";
                tt_cthu_ngay.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the route form lo_trinh only after the "CPN"/"NBP" check returns an empty first
        /// cell.
        /// </summary>
        private void LO_TRINH_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("CPN", "NBP", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                MoFormMdi<lo_trinh>();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }

        /// <summary>
        /// Opens the chi_phi form through MoFormMdi without a permission check.
        /// </summary>
        private void CP_NHOM_Click(object sender, EventArgs e)
        {
            MoFormMdi<chi_phi>();
        }

        /// <summary>
        /// Opens the payment revenue summary, keyed "tt_th_ngay", in xem_bao_cao_cn with a branch
        /// code field. For unit "370", visible8 is set before the "HCM" check, so the refusal
        /// return drops an already configured viewer.
        /// </summary>
        private void CN_PTTT_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_cn thpttt = new xem_bao_cao_cn();
                thpttt.lable2 = "Từ ngày";
                thpttt.lable3 = "Đến ngày";
                thpttt.lable4 = "Mã CN";
                thpttt.lable1 = "Tổng hợp doanh thu thanh toán";
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370")
                {
                    thpttt.visible8 = true;
                    if (nd3.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                }
                thpttt.MdiParent = this;
                thpttt.visible5 = false;
                thpttt.visible3 = true;
                thpttt.ten_bao_cao = "tt_th_ngay";
                thpttt.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
        /// <summary>
        /// Opens the payment revenue detail, keyed "tt_ct_ngay", with the same fields as the
        /// summary above. Here the "HCM" refusal of unit "370" is checked before visible8 is set.
        /// </summary>
        private void TT_CT_NGAY_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = P_KTRA_QU("BC", "BCN", "X");
            if (dt.Rows[0][0].ToString() == "")
            {
                xem_bao_cao_cn tt_cthu_ngay = new xem_bao_cao_cn();
                tt_cthu_ngay.lable2 = "Từ ngày";
                tt_cthu_ngay.lable3 = "Đến ngày";
                tt_cthu_ngay.lable4 = "Mã CN";
                tt_cthu_ngay.lable1 = "Chi tiết doanh thu thanh toán";
                tt_cthu_ngay.visible5 = false;
                Cthuvien.se.se_nsd nd3 = Cthuvien.se.Fse_KTRA();
                if (nd3.ma_dvi == "370")
                {
                    if (nd3.nsd == "HCM")
                    {
                        MessageBox.Show("loi:khong vuot quyen:loi");
                        return;
                    }
                    tt_cthu_ngay.visible8 = true;
                }
                // MdiParent is set only after the unit checks have passed, so a refused user's
                // viewer is never attached to this window.
                tt_cthu_ngay.MdiParent = this;
                tt_cthu_ngay.visible3 = true;
                tt_cthu_ngay.ten_bao_cao = "tt_ct_ngay";
                tt_cthu_ngay.Show();
            }
            else
            {
                MessageBox.Show(dt.Rows[0][0].ToString());
            }
        }
    }
}
