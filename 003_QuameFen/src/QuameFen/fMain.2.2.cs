using System;
using DevComponents.DotNetBar;
using Cthuvien;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using System.Data;
using QuameFen.Forms.KH;
using Express.Forms.Ma;
using QuameFen.Forms.Ma;
using QuameFen.Forms.GD;
using QuameFen.Forms;

namespace QuameFen
{
    public partial class fMain : Office2007Form
    {
        System.Windows.Forms.ToolStripMenuItem GD;
        #region Button Click : GD
        /// <summary>
        /// Opens the shipment-entry screen that fits the user's branch, after the right check for
        /// code pair "CPN"/"NBO" passes. Branches are tested in order and the first match wins, so
        /// a branch code listed in more than one group only ever reaches the earliest one.
        /// </summary>
        private void GD_N_Click(object sender, EventArgs e)
        {
            // Service type from two setup flags. Stays empty when neither flag is "C", and then
            // only the branch code decides the screen.
            string kieu_dv = "";
            // A failed flag lookup is swallowed and leaves kieu_dv as it was, so a missing flag
            // behaves like a flag that is not "C".
            try
            {
                if (lenh.FQL_KTRA("kieu_560") == "C") { 
                kieu_dv = "560";
                }
            }
            catch
            {

            }

            // Checked after "kieu_560", so when both flags are "C" the value "195" replaces "560".
            try
            {
                if (lenh.FQL_KTRA("kieu_195") == "C")
                {
                    kieu_dv = "195";
                }
            }
            catch { 
            
            }

            se.se_nsd p_nsd = se.Fse_KTRA();
            // The right check returns a table whose first cell is empty when access is allowed and
            // holds the refusal text otherwise. The code reads row 0 directly, so the table must
            // always have at least one row.
            DataTable tbl = P_KTRA_QU("CPN", "NBO", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                if (p_nsd.ma_dvi == "190")
                {
                    // The form lookup returns the open instance of that screen, or null. On null a
                    // new one is created, so repeated clicks reuse one window instead of stacking
                    // copies.
                    giao_dich_raldavex frmDSNhap = (giao_dich_raldavex)form2.Ff_MO("giao_dich_raldavex");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_raldavex();
                    // Setting the MDI parent before Show keeps the screen inside the main window
                    // rather than opening it as a separate top-level form.
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "290")
                {
                    giao_dich_ds frmDSNhap = (giao_dich_ds)form2.Ff_MO("giao_dich_ds");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_ds();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "640" || p_nsd.ma_dvi == "641" || p_nsd.ma_dvi == "642") {
                    giao_dich_toancau frmDSNhap = (giao_dich_toancau)form2.Ff_MO("giao_dich_toancau");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_toancau();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "510" || p_nsd.ma_dvi == "511" || p_nsd.ma_dvi == "512" || p_nsd.ma_dvi == "513")
                {
                    giao_dich_dropship frmDSNhap = (giao_dich_dropship)form2.Ff_MO("giao_dich_dropship");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_dropship();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "300" || p_nsd.ma_dvi == "770" || p_nsd.ma_dvi == "234" || p_nsd.ma_dvi == "992")
                {
                    giao_dich_300 frmDSNhap = (giao_dich_300)form2.Ff_MO("giao_dich_300");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_300();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "410" || p_nsd.ma_dvi == "411" || p_nsd.ma_dvi == "415"){
                    giao_dich_kg frmDSNhap = (giao_dich_kg)form2.Ff_MO("giao_dich_kg");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_kg();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "620" || p_nsd.ma_dvi == "990" || p_nsd.ma_dvi == "991" || p_nsd.ma_dvi == "992" || p_nsd.ma_dvi == "993" || p_nsd.ma_dvi == "994")
                {
                    giao_dich_620 frmDSNhap = (giao_dich_620)form2.Ff_MO("giao_dich_620");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_620();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "200")
                {
                    giao_dich_200 frmDSNhap = (giao_dich_200)form2.Ff_MO("giao_dich_200");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_200();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "900")
                {
                    giao_dich_900 frmDSNhap = (giao_dich_900)form2.Ff_MO("giao_dich_900");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_900();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "920")
                {
                    giao_dich_hoptien frmDSNhap = (giao_dich_hoptien)form2.Ff_MO("giao_dich_hoptien");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_hoptien();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "850" || p_nsd.ma_dvi == "851" || p_nsd.ma_dvi == "841" || p_nsd.ma_dvi == "840" || p_nsd.ma_dvi == "842" || p_nsd.ma_dvi == "860" || p_nsd.ma_dvi == "861" || p_nsd.ma_dvi == "780")
                {
                    giao_dich_850 frmDSNhap = (giao_dich_850)form2.Ff_MO("giao_dich_850");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_850();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "590" || p_nsd.ma_dvi == "591")
                {
                    giao_dich_selsavan frmDSNhap = (giao_dich_selsavan)form2.Ff_MO("giao_dich_selsavan");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_selsavan();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (kieu_dv == "560" || p_nsd.ma_dvi == "330" || p_nsd.ma_dvi == "805")
                {
                    giao_dich_ad frmDSNhap = (giao_dich_ad)form2.Ff_MO("giao_dich_ad");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_ad();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (kieu_dv == "195")
                {
                    giao_dich_dha frmDSNhap = (giao_dich_dha)form2.Ff_MO("giao_dich_dha");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_dha();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "580")
                {
                    giao_dich_580 frmDSNhap = (giao_dich_580)form2.Ff_MO("giao_dich_580");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich_580();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else
                {
                    // Fallback for any branch code and service type not matched above.
                    giao_dich frmDSNhap = (giao_dich)form2.Ff_MO("giao_dich");
                    if (frmDSNhap == null) frmDSNhap = new giao_dich();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }

            }
            else
            {
                // Shows the refusal text from the right check, and no screen opens.
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }

        private void HT_MC_Click(object sender, EventArgs e)
        {

        }
        #endregion

        private void côngNợToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Report viewers are created fresh on each click and are not MDI children, so several
            // can be open at once and they sit outside the main window. ten_bao_cao picks the
            // report, and the lable fields caption the filter inputs.
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Từ ngày";
            bc.lable3 = "Đến ngày";
            bc.lable4 = "Mã KH";
            bc.lable1 = "Doanh thu khách hàng ";
            bc.ten_bao_cao = "cong_no";
            bc.Show();
        }

        private void doanhThuToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable1 = "Doanh thu tổng hợp theo ngày";
            bc.lable2 = "Từ ngày";
            bc.lable3 = "Đến ngày";
            bc.ten_bao_cao = "doanh_thu_th";
            bc.Show();
        }

        private void côngNợToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable1 = "Doanh thu tổng hợp theo khách hàng";
            bc.lable2 = "Từ ngày";
            bc.lable3 = "Đến ngày";
            bc.ten_bao_cao = "cong_no_th";
            bc.Show();
        }

        private void bảnKêTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày CT";
            // Hides the second date input, so this report takes a single voucher date.
            bc.visible2 = false;
            // Pre-fills the date with today in day/month/year form, for example 05/03/2024.
            bc.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
            bc.lable4 = "Mã đơn vị";
            bc.lable1 = "Bản kê đi tỉnh";
            bc.ten_bao_cao = "bd3_tinh";
            bc.Show();
        }

        private void bảnKêCpnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày gửi";
            bc.visible2 = false;
            bc.lable4 = "Mã KH";
            bc.lable1 = "Bản kê khách hàng";
            bc.ten_bao_cao = "bd3_kh";
            bc.Show();
        }

        /// <summary>
        /// Same report key as toolStripMenuItem3. This one sets no partner caption, so it gives
        /// totals across partners, and the other filters by one partner.
        /// </summary>
        private void sToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable1 = "Chi phí tổng hợp theo đối tác";
            bc.lable2 = "Từ ngày";
            bc.lable3 = "Đến ngày";
            bc.ten_bao_cao = "cong_no_dtac";
            bc.Show();
        }

        private void tiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void bC37ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày CT";

            
            // An empty caption for input 5 leaves that input unlabeled for this report.
            bc.lable5 = "";
            bc.lable4 = "Đơn vị";
            bc.lable1 = "Phiếu giao túi gói";
            bc.ten_bao_cao = "BC37";
            bc.Show();
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

        }

        private void tổngHợpTheoTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày";

           
            bc.lable5 = "";
            bc.lable4 = "Đơn vị";
            bc.lable1 = "Tổng hợp tiến độ phát theo tỉnh";
            bc.ten_bao_cao = "tien_do_tong_hop_tinh";
            bc.Show();
        }

        private void chiTiếtTheoTỉnhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày kiểm tra";


            bc.lable5 = "Trạng thái";
            // An empty caption for input 4 leaves the unit filter unlabeled, and the status
            // caption on input 5 labels the remaining filter.
            bc.lable4 = "";
            bc.lable1 = "Tiến độ nhập báo phát";
            bc.ten_bao_cao = "tien_do_bao_phat";
            bc.Show();
        }

        private void tổngHợpTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày";
            bc.lable5 = "";
            bc.lable4 = "Đơn vị";
            bc.lable1 = "Tổng hợp tiến độ báo phát theo khách hàng";
            bc.ten_bao_cao = "tien_do_tong_hop_kh";
            bc.Show();
        }

        private void chiTiếtTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày ";
            bc.lable5 = "Trạng thái";
            bc.lable4 = "";
            bc.lable1 = "Tiến độ nhập báo phát";
            bc.ten_bao_cao = "tien_do_bao_phat_khct";
            bc.Show();
        }

        private void báoCáoDoanhThuTheoKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the per-customer rate screen with no right check, unlike MA_CUOC_CT_Click,
            // which checks "CPN"/"NTN" first.
            kh_bangcuoc frmDSNhap = (kh_bangcuoc)form2.Ff_MO("kh_bangcuoc");
            if (frmDSNhap == null) frmDSNhap = new kh_bangcuoc();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }
             

        private void thamSốChungToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Opens the shared-parameters screen with no right check. MA_DV_Click opens the same
            // screen only after the "HT"/"HHT" check.
            BP_THAM_SO_CHUNG frmDSNhap = (BP_THAM_SO_CHUNG)form2.Ff_MO("BP_THAM_SO_CHUNG");
            if (frmDSNhap == null) frmDSNhap = new BP_THAM_SO_CHUNG();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }

        private void loạiBảngCướcToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BP_MA_LOAI_BCUOC frmDSNhap = (BP_MA_LOAI_BCUOC)form2.Ff_MO("BP_MA_LOAI_BCUOC");
            if (frmDSNhap == null) frmDSNhap = new BP_MA_LOAI_BCUOC();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }

        private void côngNợToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            kh_congno frmDSNhap = (kh_congno)form2.Ff_MO("kh_congno");
            if (frmDSNhap == null) frmDSNhap = new kh_congno();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }

        private void tỷGiáToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same exchange-rate screen as MA_TG_Click. Both use the same lookup name, so the two
            // menu entries share one window.
            BP_TYGIA frmDSNhap = (BP_TYGIA)form2.Ff_MO("BP_TYGIA");
            if (frmDSNhap == null) frmDSNhap = new BP_TYGIA();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }

        private void bảnKêĐốiTácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Ngày CT";
            bc.visible2 = false;
            bc.ngay_dau = DateTime.Now.ToString("dd/MM/yyyy");
            bc.lable4 = "Mã đối tác";
            bc.lable1 = "Bản kê đối tác";
            bc.ten_bao_cao = "bd3_doitac";
            bc.Show();
        }

        private void phòngBanKháchHàngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            kh_ma_pb frmDSNhap = (kh_ma_pb)form2.Ff_MO("kh_ma_pb");
            if (frmDSNhap == null) frmDSNhap = new kh_ma_pb();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }

        private void mãNướcToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            BP_MA_QUOC_GIA frmDSNhap = (BP_MA_QUOC_GIA)form2.Ff_MO("BP_MA_QUOC_GIA");
            if (frmDSNhap == null) frmDSNhap = new BP_MA_QUOC_GIA();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }
        
        #region Button Click : GD : Báo Phát

        /// <summary>
        /// Opens delivery-confirmation entry only when the right check for "CPN"/"NBP" passes.
        /// Otherwise the refusal text is shown.
        /// </summary>
        private void GD_P_Click(object sender, EventArgs e)
        {
            DataTable tbl = P_KTRA_QU("CPN", "NBP", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                frmNhapBaoPhat frmDSNhap = (frmNhapBaoPhat)form2.Ff_MO("frmNhapBaoPhat");
                if (frmDSNhap == null) frmDSNhap = new frmNhapBaoPhat();
                frmDSNhap.MdiParent = this;
                frmDSNhap.Show();
                frmDSNhap.Activate();
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion

        #region Button Click : DM : Khu Vuc
        private void KVUC_Click(object sender, EventArgs e)
        {
            // The lookup name passed here is not the type name, and the result is cast to
            // cpn_ma_kv. Changing either one alone changes whether an open window is found and
            // reused.
            cpn_ma_kv frmDSNhap = (cpn_ma_kv)form2.Ff_MO("cpn_ma_kvuc");
            if (frmDSNhap == null) frmDSNhap = new cpn_ma_kv();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }
        #endregion
                
        #region Button Click : DM : Ma Huyen
        private void MC_HUYEN_Click(object sender, EventArgs e)
        {
            VTAI_MA_HUYEN frmDSNhap = (VTAI_MA_HUYEN)form2.Ff_MO("VTAI_MA_HUYEN");
            if (frmDSNhap == null) frmDSNhap = new VTAI_MA_HUYEN();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }
        #endregion
        
        /// <summary>
        /// Partner cost report filtered by the partner code entered in input 4.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            xem_bao_cao bc = new xem_bao_cao();
            bc.lable2 = "Từ ngày";
            bc.lable3 = "Đến ngày";
            bc.lable4 = "Đối tác";
            bc.lable1 = "Chi phí đối tác ";
            bc.ten_bao_cao = "cong_no_dtac";
            bc.Show();
        }
                
        #region Button Click : DM : Ma Tinh
        private void MA_TINH_Click(object sender, EventArgs e)
        {
            BP_ma_tinh frmDSNhap = (BP_ma_tinh)form2.Ff_MO("BP_ma_tinh");
            if (frmDSNhap == null) frmDSNhap = new BP_ma_tinh();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }
        #endregion

        #region Button Click : DM : Ma Vung
        /// <summary>
        /// Region catalogue, behind the system-admin right "HT"/"HHT". Branches 230 and 239 get the
        /// vtai_ma_vung screen, and every other branch gets cpn_ma_vung.
        /// </summary>
        private void MA_VUNG_Click(object sender, EventArgs e)
        {
            // The user session is read before the right check, although it is used only when
            // access is granted.
            se.se_nsd p_nsd = se.Fse_KTRA();
            DataTable tbl = P_KTRA_QU("HT", "HHT", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                if(p_nsd.ma_dvi=="230" || p_nsd.ma_dvi=="239"){          
                    vtai_ma_vung frmDSNhap = (vtai_ma_vung)form2.Ff_MO("vtai_ma_vung");
                    if (frmDSNhap == null) frmDSNhap = new vtai_ma_vung();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }else{
                cpn_ma_vung frmDSNhap = (cpn_ma_vung)form2.Ff_MO("cpn_ma_vung");
                if (frmDSNhap == null) frmDSNhap = new cpn_ma_vung();
                frmDSNhap.MdiParent = this;
                frmDSNhap.Show();
                frmDSNhap.Activate();
                }
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion

        #region Button Click : DM : Ma Nuoc
        private void MA_NUOC(object sender, EventArgs e)
        {
            BP_MA_NUOC frmDSNhap = (BP_MA_NUOC)form2.Ff_MO("BP_MA_NUOC");
            if (frmDSNhap == null) frmDSNhap = new BP_MA_NUOC();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }
        #endregion

        #region Button Click : DM : Loai San Pham
        /// <summary>
        /// Main product-type catalogue, opened only after the system-admin right check passes.
        /// </summary>
        private void MA_SP_Click(object sender, EventArgs e)
        {
            DataTable tbl = P_KTRA_QU("HT", "HHT", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                BP_MA_LOAI_SP_CHINH frmDSNhap = (BP_MA_LOAI_SP_CHINH)form2.Ff_MO("BP_MA_LOAI_SP_CHINH");
                if (frmDSNhap == null) frmDSNhap = new BP_MA_LOAI_SP_CHINH();
                frmDSNhap.MdiParent = this;
                frmDSNhap.Show();
                frmDSNhap.Activate();
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion
                
        #region Button Click : DM : Loại Bảng Cuoc
        /// <summary>
        /// Rate-type catalogue behind the system-admin right. loạiBảngCướcToolStripMenuItem_Click
        /// opens the same screen with no check.
        /// </summary>
        private void MA_BCUOC_Click(object sender, EventArgs e)
        {
            DataTable tbl = P_KTRA_QU("HT", "HHT", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                BP_MA_LOAI_BCUOC frmDSNhap = (BP_MA_LOAI_BCUOC)form2.Ff_MO("BP_MA_LOAI_BCUOC");
                if (frmDSNhap == null) frmDSNhap = new BP_MA_LOAI_BCUOC();
                frmDSNhap.MdiParent = this;
                frmDSNhap.Show();
                frmDSNhap.Activate();
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion

        #region Button Click : DM : Ma Cuoc Chi tiet theo khach hang
        /// <summary>
        /// Per-customer rate detail behind the right "CPN"/"NTN". The screen depends on the branch:
        /// 230, 235 and 239 get kh_bangcuoc_vtai_ct, 510 to 512 get kh_bangcuoc_drop, and all
        /// others get kh_bangcuoc.
        /// </summary>
        private void MA_CUOC_CT_Click(object sender, EventArgs e)
        {
            se.se_nsd p_nsd = se.Fse_KTRA();
            DataTable tbl = P_KTRA_QU("CPN", "NTN", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                if (p_nsd.ma_dvi == "230" || p_nsd.ma_dvi == "235" || p_nsd.ma_dvi == "239") 
                {
                    kh_bangcuoc_vtai_ct frmDSNhap = (kh_bangcuoc_vtai_ct)form2.Ff_MO("kh_bangcuoc_vtai_ct");
                    if (frmDSNhap == null) frmDSNhap = new kh_bangcuoc_vtai_ct();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else if (p_nsd.ma_dvi == "510" || p_nsd.ma_dvi == "511" || p_nsd.ma_dvi == "512")
                {
                    kh_bangcuoc_drop frmDSNhap = (kh_bangcuoc_drop)form2.Ff_MO("kh_bangcuoc_drop");
                    if (frmDSNhap == null) frmDSNhap = new kh_bangcuoc_drop();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
                else{
                    kh_bangcuoc frmDSNhap = (kh_bangcuoc)form2.Ff_MO("kh_bangcuoc");
                    if (frmDSNhap == null) frmDSNhap = new kh_bangcuoc();
                    frmDSNhap.MdiParent = this;
                    frmDSNhap.Show();
                    frmDSNhap.Activate();
                }
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion

        #region Button Click : DM : Ma Don Vi
        /// <summary>
        /// Opens the shared-parameters screen after the system-admin right check passes.
        /// </summary>
        private void MA_DV_Click(object sender, EventArgs e)
        {
            DataTable tbl = P_KTRA_QU("HT", "HHT", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                BP_THAM_SO_CHUNG frmDSNhap = (BP_THAM_SO_CHUNG)form2.Ff_MO("BP_THAM_SO_CHUNG");
                if (frmDSNhap == null) frmDSNhap = new BP_THAM_SO_CHUNG();
                frmDSNhap.MdiParent = this;
                frmDSNhap.Show();
                frmDSNhap.Activate();
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion

        #region Button Click : DM : Ty Gia
        /// <summary>
        /// No right check, so any user can open the exchange-rate catalogue from here.
        /// </summary>
        private void MA_TG_Click(object sender, EventArgs e)
        {
            BP_TYGIA frmDSNhap = (BP_TYGIA)form2.Ff_MO("BP_TYGIA");
            if (frmDSNhap == null) frmDSNhap = new BP_TYGIA();
            frmDSNhap.MdiParent = this;
            frmDSNhap.Show();
            frmDSNhap.Activate();
        }
        #endregion

        #region Button Click : DM : Phong Ban
        /// <summary>
        /// Department catalogue, behind the system-admin right.
        /// </summary>
        private void MA_PHONG_Click(object sender, EventArgs e)
        {
            DataTable tbl = P_KTRA_QU("HT", "HHT", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                ht_ma_phong frmDSNhap = (ht_ma_phong)form2.Ff_MO("ht_ma_phong");
                if (frmDSNhap == null) frmDSNhap = new ht_ma_phong();
                frmDSNhap.MdiParent = this;
                frmDSNhap.Show();
                frmDSNhap.Activate();
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion

        #region Button Click : DM : Can Bo
        /// <summary>
        /// Staff catalogue, behind the system-admin right. The same "HT"/"HHT" pair guards every
        /// catalogue that changes users or shared setup.
        /// </summary>
        private void MA_CB_Click(object sender, EventArgs e)
        {
            DataTable tbl = P_KTRA_QU("HT", "HHT", "X");
            if (tbl.Rows[0][0].ToString() == "")
            {
                ht_ma_nsd frmDSNhap = (ht_ma_nsd)form2.Ff_MO("ht_ma_nsd");
                if (frmDSNhap == null) frmDSNhap = new ht_ma_nsd();
                frmDSNhap.MdiParent = this;
                frmDSNhap.Show();
                frmDSNhap.Activate();
            }
            else
            {
                MessageBox.Show(tbl.Rows[0][0].ToString());
            }
        }
        #endregion

    }
}
