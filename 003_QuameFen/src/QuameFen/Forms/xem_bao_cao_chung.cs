/*
 * Runs once when the report screen loads and turns one shared form into the layout for the
 * requested report. It first scales the form, its fonts and the first-band grid columns to the
 * primary screen's width. It then stretches the grids and the form to fill the screen. Next it
 * applies the caller's m_ label texts and visibility flags. A long series of checks on
 * m_ten_bao_cao and on the ma_dvi of the value returned by se.Fse_KTRA then switches buttons,
 * filters and the visible grid on or off; later checks override earlier ones, so their order
 * matters. Finally it binds the customer, partner, province, staff, template and status lists and
 * sets the default date range.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Cthuvien;
using System.Data.OleDb;
using Infragistics.Documents.Excel;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Load handler: everything is set in one pass, and the m_ fields it reads (labels,
        /// visibility flags, m_ten_bao_cao, default dates) must already be assigned by the caller,
        /// because they are read here only once.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            ultraButton4.Visible = false;
            int sr_h = Screen.PrimaryScreen.Bounds.Height;
            int frm_h = this.Height;
            // The two branches pick different scaling paths. A primary screen narrower than 1366
            // pixels takes the first branch. A screen 1366 or wider takes the second, which scales
            // the whole form by the ratio diff_w.
            if (Screen.PrimaryScreen.Bounds.Width < 1366)
            {
                float diff_w = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1351")) / float.Parse("1366") / float.Parse("1364");
                // Called with the fixed size 1364 by 603 before the grid width is checked against
                // the screen.
                form.P_KTHUOC(this, 1364, 603);
                // Only when gr_xem is wider than the screen minus 20 pixels is its width
                // recomputed. For a 1280-wide screen the factor is 1142/1280*1280/gr_xem.Width, so
                // the new width is floor(gr_xem.Width*1142/gr_xem.Width). That is about 1142
                // pixels, whatever the grid's width was before.
                if (gr_xem.Width > Screen.PrimaryScreen.Bounds.Width - 20)
                {
                    diff_w = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_xem.Width.ToString());
                    gr_xem.Width = int.Parse(Math.Floor(gr_xem.Width * diff_w).ToString());
                }
            }
            else
            {
                // Worked example: for a 1920-wide screen diff_w = 1920*1351/1366/1364, about
                // 1.392. For exactly 1366 it is about 0.990. So the form is only ever stretched or
                // shrunk horizontally around a 1364-pixel design width.
                float diff_w = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * (float.Parse("1351")) / float.Parse("1366") / float.Parse("1364");
                SizeF __Scale = new SizeF(diff_w, 1);
                // Height factor is 1, so Control.Scale changes only horizontal positions and
                // widths of the form and its children; heights are handled further down.
                this.Scale(__Scale);
                // Only direct children of the form are visited. Controls nested inside panels or
                // group boxes keep their fonts, and grids nested inside them keep their column
                // widths.
                foreach (Control __contr in this.Controls)
                {
                    // Every top-level control gets a new Times New Roman font of its current point
                    // size times diff_w, whatever family it had before. For example, 9 pt becomes
                    // about 12.5 pt at 1920 wide.
                    __contr.Font = new Font("Times New Roman", __contr.Font.SizeInPoints * diff_w);
                    // Control.Scale does not resize grid columns, so each column in band 0 is
                    // widened by diff_w here and truncated with Math.Floor. A 100-pixel column
                    // becomes 139 at 1920 wide. Child bands are left unchanged.
                    if (__contr is GR_lke)
                        for (int i = 0; i < (__contr as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                            (__contr as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((((__contr as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * diff_w))).ToString());
                    if (__contr is UltraGrid)
                        for (int i = 0; i < (__contr as UltraGrid).DisplayLayout.Bands[0].Columns.Count; i++)
                            (__contr as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor((((__contr as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width * diff_w))).ToString());
                }
            }
            // Screen and form sizes are read again because the scaling above may have changed the
            // form's width and height.
            sr_h = Screen.PrimaryScreen.Bounds.Height;
            int sr_w = Screen.PrimaryScreen.Bounds.Width;
            frm_h = this.Height;
            int frm_w = this.Width;

            // Both grids grow by screen height minus form height minus 115. With a 1080-high
            // screen and a 603-high form that is 1080-603-115 = 362 pixels. This is 20 pixels less
            // than the form grows below, or 10 less when the screen is under 800 high, which keeps
            // the grids' bottoms inside the form.
            gr_xem.Height = gr_xem.Height + sr_h - frm_h - 115;
            gr_dthu.Height = gr_dthu.Height + sr_h - frm_h - 115;
            gr_xem.Left = 1;
            gr_dthu.Left = 1;
            // Because frm_h equals the current height, the form ends up exactly screen height
            // minus 105 (under 800 pixels) or minus 95. For example, 1080 gives 985.
            if (sr_h < 800) this.Height = this.Height + (sr_h - frm_h - 105); else this.Height = this.Height + (sr_h - frm_h - 95);
            // Each band sets the final width to screen width minus a margin: 5, 10, 15, 45 or 75
            // pixels. Screens from 1900 to 1919 wide match no band, so their width keeps the
            // scaled value. The & operator evaluates both comparisons, which has no side effect
            // here.
            if (sr_w >= 1920) this.Width = this.Width + (sr_w - frm_w - 5);
            if (sr_w < 1900 & sr_w >= 1600) this.Width = this.Width + (sr_w - frm_w - 10);
            if (sr_w >= 1360 & sr_w < 1600) this.Width = this.Width + (sr_w - frm_w - 15);
            if (sr_w < 1360 & sr_w >= 1028) this.Width = this.Width + (sr_w - frm_w - 45);
            if (sr_w < 1028) this.Width = this.Width + (sr_w - frm_w - 75);

            // Pinned to the top-left corner so that the screen-sized height and width above fit on
            // the primary screen.
            this.Top = 0;
            this.Left = 0;
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl5.Text = m_lbl5; chk_tt.Text = m_chk1;
            lbl2.Visible = m_visible1;
            // The dates assigned here are replaced near the end of this method by the first of the
            // current month and today.
            ngay_d.Visible = m_visible1; ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2; ngay_c.Text = m_ngay_c;
            lbl4.Visible = m_visible4;
            // These three reports show gr_dthu instead of the other grids and use noi_den instead
            // of ma_kh. For doanh_thu, ma_kh is shown again by a later check.
            if (m_ten_bao_cao == "doanh_thu_th" || m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "tien_do_tong_hop_tinh")
            {
                ma_kh.Visible = false;
                noi_den.Visible = true;
                gr_dthu.Visible = true; gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_bp_tinh_ctiet.Visible = false;
                gr_cn.Visible = false;
            }
            else
            {
                ma_kh.Visible = m_visible4;
                noi_den.Visible = false;
            }
            // For bd3_tinh the destination province list tinh_den replaces the customer and ma_dt
            // pickers. Every other report hides tinh_den.
            if (m_ten_bao_cao == "bd3_tinh")
            {
                ma_kh.Visible = false;
                ma_dt.Visible = false;
                tinh_den.Visible = true;
            }
            else tinh_den.Visible = false;
            // The Excel button starts hidden, and each report block below turns it back on. A
            // report name matching none of the blocks keeps it hidden.
            btn_excel.Visible = false;
            lbl5.Visible = m_visible5;
            tui_so.Visible = m_visible5;
            chk_tt.Visible = m_visible3;
            // gio is set to its first entry here and again after the product-type list is bound.
            // The second call is the one that stands after all data binding.
            gio.SelectedIndex = 0;
            ma_dtac.Visible = m_visible9;
            lbl11.Visible = m_visible9;
            ma_cbo.Visible = m_visible11;
            lbl16.Visible = m_visible11;
            loai_dt.Visible = m_visible10;
            ma_dt.Visible = m_visible10;
            lbl15.Visible = m_visible10;
            lbl21.Visible = m_visible14;
            trang_thai.Visible = m_visible14;
            lbl22.Visible = m_visible15;
            l_bc.Visible = m_visible15;
            chk_kh_moi.Visible = m_visible16;
            // Fetched once. Its ma_dvi string is compared against fixed codes throughout the rest
            // of the method to vary the layout.
            var dt_ctyN = se.Fse_KTRA();

            if (dt_ctyN.ma_dvi == "130" || dt_ctyN.ma_dvi == "802" || dt_ctyN.ma_dvi == "803")
            {
                ultraButton3.Visible = true;
            }
            // When ma_dvi is 370, the province, service, time, product-type and delivery filters
            // with their labels all follow m_visible8 instead of their defaults.
            if (dt_ctyN.ma_dvi == "370")
            {
                tinh.Visible = m_visible8;
                dich_vu.Visible = m_visible8;
                gio.Visible = m_visible8;
                loai_bp.Visible = m_visible8;
                giao_hang.Visible = m_visible8;
                lbl5.Visible = m_visible8;
                lbl8.Visible = m_visible8;
                lbl7.Visible = m_visible8;
                lbl9.Visible = m_visible8;
                lbl10.Visible = m_visible8;
            }
            lbl18.Visible = m_visible18;
            ma_nv.Visible = m_visible18;
            lbl19.Visible = m_visible18;
            lbl20.Visible = m_visible13;
            dvu.Visible = m_visible13;
            kvuc.Visible = m_visible18;
            kvuc.SelectedIndex = 0;
            chk_tct.Visible = m_visible17;
            // For ma_dvi 750 or 751, chk_tct is forced visible and enabled, overriding m_visible17
            // set just above.
            if(dt_ctyN.ma_dvi == "751" || dt_ctyN.ma_dvi == "750")
            {
                chk_tct.Enabled = true;
                chk_tct.Visible = true;
            }
            if (m_ten_bao_cao == "BC37")
            {
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // The three debt reports share one layout. When ma_dvi is 130 they use gr_xem_klqd
            // instead of gr_xem, so exactly one of the two is visible.
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                btn_excel.Visible = true;
                gr_cn.Visible = false;
                if(dt_ctyN.ma_dvi == "130")
                {
                    gr_xem.Visible = false;
                    gr_xem_klqd.Visible = true;
                }
                else
                {
                    gr_xem.Visible = true;
                    gr_xem_klqd.Visible = false;
                }

                gr_dthu.Visible = false;
                chk_tg.Visible = true;
                lbltong.Visible = true;
                // The template picker appears only when lenh.FQL_KTRA returns "C" for "bc_cno_kh".
                // Otherwise it keeps whatever visibility it had.
                if (lenh.FQL_KTRA("bc_cno_kh") == "C")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
                chk_khtong.Visible = true;
            }
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
            {
                btn_excel.Visible = true;
                // Only ma_dvi 141 gets the template picker on the revenue reports. Every other
                // unit has it hidden.
                if (dt_ctyN.ma_dvi == "141") lbl_mau.Visible = true;
                else lbl_mau.Visible = false;
                if (dt_ctyN.ma_dvi == "141") dr_mau.Visible = true;
                else dr_mau.Visible = false;
            }
            if (m_ten_bao_cao == "doanh_thu_th")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "cn_kh_th" && (dt_ctyN.ma_dvi == "960" || dt_ctyN.ma_dvi == "961"))
            {
                btn_excel.Visible = true;
            }
            // cn_kh_ct shows gr_cn alone among the main grids and relabels lbl4. It also forces
            // ma_kh and loai_dtac visible regardless of the m_visible4 flag.
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_dthu.Visible = false;
                gr_cn.Visible = true;
                lbl4.Text = "Mã CN";
                lbl4.Visible = true;
                loai_dtac.Visible = true;
                ma_kh.Visible = true;
                lbl_mau.Visible = false;
                dr_mau.Visible = false;
            }
            if (m_ten_bao_cao == "cong_no_th")
            {
                btn_excel.Visible = true;
            }
            // tien_do_bao_phat_dtac_ct swaps the partner picker for ma_kh under a new lbl4 text.
            // It shows gr_dtac_ctiet as its only grid; ma_kh is rebound to the partner list
            // further down.
            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                lbl5.Visible = false;
                ma_dtac.Visible = false;
                ma_kh.Visible = true;
                lbl4.Visible = true;
                lbl4.Text = "Tuyến phát";
                gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_dthu.Visible = false;
                gr_cn.Visible = false;
                dr_mau.Visible = false;
                lbl_mau.Visible = false;
                gr_dtac_ctiet.Visible = true;
            }
            if (m_ten_bao_cao == "bd3_tinh")
            {
                btn_excel.Visible = true;
                if (dt_ctyN.ma_dvi == "370" || dt_ctyN.ma_dvi == "520") ultraButton1.Visible = true;
                else ultraButton1.Visible = false;
            }
            // This block and the similar ones that follow only show the Excel button and hide
            // ultraButton1. Their report names need no other layout change.
            if (m_ten_bao_cao == "tt_ct_ngay")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "tt_th_ngay" || m_ten_bao_cao == "tt_th_thang")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "th_no_kh")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "bd3_gchu")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "bk_cl_ngay")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "cn_th_bill")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // Each of these detail reports hides the shared grids and the template picker, then
            // shows its own grid. The grid shown last in code order for a report name is the one
            // the user sees.
            if (m_ten_bao_cao == "tien_do_bao_phat")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_dthu.Visible = false;
                gr_cn.Visible = false;
                dr_mau.Visible = false;
                lbl_mau.Visible = false;
                gr_bp_tinh_ctiet.Visible = true;
            }
			// Invoice payment reuses ma_kh as the customer filter and trang_thai as the
			// payment-status filter. Its status list is bound near the end of this method.
			if (m_ten_bao_cao == "thanh_toan_hoa_don")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_dthu.Visible = false;
                gr_cn.Visible = false;
                dr_mau.Visible = false;
                lbl_mau.Visible = false;
                gr_bp_tinh_ctiet.Visible = false;
                ultraButton3.Visible = false;
                lbl4.Visible = true;
                lbl4.Text = "Khách hàng";
                ma_kh.Visible = true;
                lbl21.Visible = true;
                trang_thai.Visible = true;
                gr_tt_hdon.Visible = true;
            }
			// bcao_thu_chi reuses ma_kh under the label "Loại". Further down, ma_kh is rebound to
			// a three-row receipt/payment list instead of customers.
			if (m_ten_bao_cao == "bcao_thu_chi")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_dthu.Visible = false;
                gr_cn.Visible = false;
                dr_mau.Visible = false;
                lbl_mau.Visible = false;
                gr_bp_tinh_ctiet.Visible = false;
                ultraButton3.Visible = false;
                lbl4.Visible = true;
                lbl4.Text = "Loại";
                ma_kh.Visible = true;
                lbl21.Visible = false;
                trang_thai.Visible = false;
                gr_tt_hdon.Visible = false;
                gr_bc_thu_chi.Visible = true;
            }
            if (m_ten_bao_cao == "tien_do_bao_phat_khct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_dthu.Visible = false;
                gr_cn.Visible = false;
                dr_mau.Visible = false;
                lbl_mau.Visible = false;
                gr_kh_ctiet.Visible = true;
            }
            if (m_ten_bao_cao == "dt_nvkd_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // bd3_doitac shows the Excel button only for the listed ma_dvi codes. Any other unit
            // keeps the earlier state.
            if(m_ten_bao_cao == "bd3_doitac" && (dt_ctyN.ma_dvi == "560" || dt_ctyN.ma_dvi == "200" || dt_ctyN.ma_dvi == "141" || dt_ctyN.ma_dvi == "148" || dt_ctyN.ma_dvi == "230" || dt_ctyN.ma_dvi == "520" || dt_ctyN.ma_dvi == "210" || dt_ctyN.ma_dvi == "250" || dt_ctyN.ma_dvi == "251" || dt_ctyN.ma_dvi == "490" || dt_ctyN.ma_dvi == "610" || dt_ctyN.ma_dvi == "611" || dt_ctyN.ma_dvi == "101" || dt_ctyN.ma_dvi == "102" || dt_ctyN.ma_dvi == "590" || dt_ctyN.ma_dvi == "640" || dt_ctyN.ma_dvi == "530" || dt_ctyN.ma_dvi == "160"|| dt_ctyN.ma_dvi == "260" || dt_ctyN.ma_dvi == "261" || dt_ctyN.ma_dvi == "262"|| dt_ctyN.ma_dvi == "540"))
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // ma_kh_moi and lbl23 are hidden for every case except bd3_doitac at ma_dvi 610 or
            // 611. This overrides any earlier visibility.
            if (m_ten_bao_cao == "bd3_doitac" && (dt_ctyN.ma_dvi == "610" || dt_ctyN.ma_dvi == "611"))
            {
                ma_kh_moi.Visible = true;
                lbl23.Visible = true;
            }
            else
            {
                ma_kh_moi.Visible = false;
                lbl23.Visible = false;
            }
            if (m_ten_bao_cao == "kqkd_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "dt_nvkd")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "ck_kh_th")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // For cong_no_dtac, gr_dthu_dtac becomes the only visible grid. ma_kh is relabelled as
            // the partner filter and is rebound to the partner list further down.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                if (dt_ctyN.ma_dvi == "130")
                {
                    btn_excel.Visible = true;
                    ultraButton1.Visible = true;
                    lbl21.Visible = false;
                    trang_thai.Visible = false;
                    lbl_mau.Visible = false;
                    dr_mau.Visible = false;
                    chk_kh_moi.Visible = false;
                    chk_tct.Visible = false;
                    lbl4.Text = "Đối tác";
                    lbl4.Visible = true;
                    ma_kh.Visible = true;
                    lbl20.Visible = true;
                    dvu.Visible = true;
                    ma_dtac.Visible = false;
                    ultraButton3.Visible = false;
                    gr_bc_thu_chi.Visible = false;
                    gr_bp_tinh_ctiet.Visible = false;
                    gr_cn.Visible = false;
                    gr_kh_ctiet.Visible = false;
                    gr_dthu.Visible = false;
                    gr_xem.Visible = false;
                    gr_dtac_ctiet.Visible = false;
                    gr_tt_hdon.Visible = false;
                    gr_xem_klqd.Visible = false;
                    gr_dthu_dtac.Visible = true;
                }
                else
                {
                    btn_excel.Visible = true;
                    ultraButton1.Visible = true;
                    lbl21.Visible = false;
                    trang_thai.Visible = false;
                    lbl_mau.Visible = false;
                    dr_mau.Visible = false;
                    chk_kh_moi.Visible = false;
                    chk_tct.Visible = false;
                    lbl4.Text = "Đối tác";
                    lbl4.Visible = true;
                    ma_kh.Visible = true;
                    lbl20.Visible = true;
                    dvu.Visible = true;
                    ma_dtac.Visible = false;
                    ultraButton3.Visible = false;
                    gr_bc_thu_chi.Visible = false;
                    gr_bp_tinh_ctiet.Visible = false;
                    gr_cn.Visible = false;
                    gr_kh_ctiet.Visible = false;
                    gr_dthu.Visible = false;
                    gr_xem.Visible = false;
                    gr_dtac_ctiet.Visible = false;
                    gr_tt_hdon.Visible = false;
                    gr_xem_klqd.Visible = false;
                    gr_dthu_dtac.Visible = true;
                }


            }
            if (m_ten_bao_cao == "tien_do_tong_hop_dtac" && dt_ctyN.ma_dvi == "120")
            {
                btn_excel.Visible = true;
            }
            // Only ma_dvi 640 on doanh_thu gets the area filter, bound to the table returned for
            // CPN_MA_KVUC_KH_XEM. For other cases kvuc keeps the visibility from m_visible18.
            if(dt_ctyN.ma_dvi == "640" && m_ten_bao_cao == "doanh_thu")
            {
                kvuc.Visible = true;
                lbl19.Visible = true;

                DataTable dt_kvuc = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = dt_kvuc;
                kvuc.DataBind();
            }
            // Runs after the block near the top that hid ma_kh for doanh_thu, so the customer
            // filter ends up shown for this report.
            if (m_ten_bao_cao == "doanh_thu")
            {
                lbl4.Visible = true;
                lbl4.Text = "Khách hàng";
                ma_kh.Visible = true;
            }
            // These units get the template picker for bd3_doitac. For 490, 210, 640 and 610 the
            // picker's two entry names are filled in further down.
            if(m_ten_bao_cao == "bd3_doitac" && (dt_ctyN.ma_dvi == "141" || dt_ctyN.ma_dvi == "230" || dt_ctyN.ma_dvi == "560" || dt_ctyN.ma_dvi == "490" || dt_ctyN.ma_dvi == "210" || dt_ctyN.ma_dvi == "610" || dt_ctyN.ma_dvi == "611"||dt_ctyN.ma_dvi == "640")) 
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }

            // Product-type list: the returned table is given to bang.P_THEM_HANG with the row {"",
            // "Chọn tất"} and position 0. SelectedIndex 0 then selects the first row, and its
            // value is "ma".
            DataTable dt1 = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            object[] x1 = new object[] { "", "Chọn tất" };
            bang.P_THEM_HANG(ref dt1, x1, 0);
            loai_bp.DataSource = dt1;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;
            dich_vu.SelectedIndex = 0;
            gio.SelectedIndex = 0;
            lbl17.Visible = m_visible12; so_bke.Visible = m_visible12;

            DataTable dt_ma_kh = new DataTable();
            // DataTable.Copy gives an independent table, so the row and column removals below do
            // not touch se.b_dt_ma_kh. The partner and ma_dt lists are built from their own copies
            // of that same table.
            dt_ma_kh = se.b_dt_ma_kh.Copy();

            // Customer list: rows are filtered through P_BO_HANG on loai "2", and unneeded columns
            // are dropped. For ma_dvi 370 and 520 the short name ten_tat is kept. For every other
            // unit the full name ten is kept.
            if (dt_ctyN.ma_dvi == "370" || dt_ctyN.ma_dvi == "520")
            {
                bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref dt_ma_kh, new String[]
                { "ma_dvi", "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt",
                        "bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng",
                        "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten","cong_no",
                        "di_dong","dien_thoai","email" , "dchi_lh","mat_khau","bhoat_dong","mo_ta","nhom","phong"
                        ,"kt_truong","an_cuoc"});
                bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref dt_ma_kh, new String[]
                { "ma_dvi",  "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt",
                        "bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng",
                        "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat","cong_no",
                        "di_dong","dien_thoai","email" , "dchi_lh","mat_khau","bhoat_dong","mo_ta","nhom","phong"
                        ,"kt_truong","an_cuoc"});
                bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten");
            }
            // ma_kh and ma_kh_moi are bound to the same DataTable instance. Several reports rebind
            // ma_kh later, so its final source depends on m_ten_bao_cao.
            ma_kh.DataSource = dt_ma_kh;
            ma_kh_moi.DataSource = dt_ma_kh;
            DataTable dt_ma_dtac = new DataTable();
            dt_ma_dtac = se.b_dt_ma_kh.Copy();

            // Partner list: same column drop as the customer list but filtered on loai "1". Only
            // ma_dvi 370 keeps ten_tat here; unit 520 uses ten.
            if (dt_ctyN.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_ma_dtac, new String[]
                { "ma_dvi",  "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt",
                        "bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng",
                        "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten","cong_no",
                        "di_dong","dien_thoai","email" , "dchi_lh","mat_khau","bhoat_dong","mo_ta","nhom","phong"
                        ,"kt_truong","an_cuoc"});
                bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_ma_dtac, new String[]
                {"ma_dvi",  "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt",
                        "bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng",
                        "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat","cong_no",
                        "di_dong","dien_thoai","email" , "dchi_lh","mat_khau","bhoat_dong","mo_ta","nhom","phong"
                        ,"kt_truong","an_cuoc"});
                bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten");
            }
            
            ma_dtac.DataSource = dt_ma_dtac;

            // Overrides the customer binding above so that the partner filter of cong_no_dtac
            // lists partners.
            if(m_ten_bao_cao == "cong_no_dtac")
            {
                ma_kh.DataSource = dt_ma_dtac;
                ma_kh_moi.DataSource = dt_ma_dtac;
            }
            // For ma_dvi 230, dr_doitac offers the partner list, and chk_kh_moi is made visible
            // with a new caption.
            if (dt_ctyN.ma_dvi == "230")
            {
                dr_doitac.DataSource = dt_ma_dtac;
                dr_doitac.Visible = true;
                chk_kh_moi.Visible = true;
                chk_kh_moi.Text = "Lấy cước thầu phụ";
            }
            // cn_kh_ct_tp reuses dr_doitac for the table returned by CPN_GET_CHINHANH and relabels
            // lbl5 for it.
            if(m_ten_bao_cao == "cn_kh_ct_tp")
            {
                DataTable dt_chinhanh = dbsql.Fdt_LKE("CPN_GET_CHINHANH");
                dr_doitac.DataSource = dt_chinhanh;
                dr_doitac.Visible = true;
                lbl5.Text = "Chi nhánh";
                lbl5.Visible = true;
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }

            // For ma_dvi 750 on dt_nvkd, ma_cbo is shown with a relabelled lbl16, overriding
            // m_visible11.
            if (dt_ctyN.ma_dvi == "750" && m_ten_bao_cao == "dt_nvkd")
            {
                ma_cbo.Visible = true;
                lbl16.Text = "Mã NV";
                lbl16.Visible = true;
            }

            // Province list for tinh_den: ma and kvuc are dropped, so its code column is ma_tinh.
            DataTable dt_ma_tinh = new DataTable();
            dt_ma_tinh = se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref dt_ma_tinh, new String[] { "ma", "kvuc" });
            bang.P_DOI_VTRI(ref dt_ma_tinh, "ma_tinh", "ten");
            tinh_den.DataSource = dt_ma_tinh;

            DataTable dt_ma_cbo = new DataTable();
            dt_ma_cbo = se.b_dt_ma_kh.Copy();
            // Same filtering as the customer list but with a shorter column list, so the contact
            // and login columns stay in the ma_dt source. Only 370 keeps ten_tat.
            if (dt_ctyN.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dt_ma_cbo, "loai", "2");
                bang.P_BO_COT(ref dt_ma_cbo, new String[]
                { "ma_dvi",  "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt",
                        "bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng",
                        "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten","cong_no"});
                bang.P_DOI_VTRI(ref dt_ma_cbo, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_ma_cbo, "loai", "2");
                bang.P_BO_COT(ref dt_ma_cbo, new String[]
                { "ma_dvi",  "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt",
                        "bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng",
                        "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten_tat","cong_no"});
                bang.P_DOI_VTRI(ref dt_ma_cbo, "ma", "ten");
            }
            ma_dt.DataSource = dt_ma_cbo;

            if(m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                ma_kh.DataSource = dt_ma_dtac;
            }
            // For tien_do_bao_phat, ma_kh lists provinces. Here ma_tinh and kvuc are dropped
            // instead, so the code column is ma, unlike tinh_den.
            if (m_ten_bao_cao == "tien_do_bao_phat")
            {
                DataTable dt_ma_kh_new = se.b_dt_tinh.Copy();
                bang.P_BO_COT(ref dt_ma_kh_new, new String[] { "ma_tinh", "kvuc" });
                ma_kh.DataSource = dt_ma_kh_new;
            }

            // dt6 refers to the same table object as se.b_dt_cbo, not a copy, so P_DOI_VTRI
            // receives the shared table itself.
            DataTable dt6 = se.b_dt_cbo; bang.P_DOI_VTRI(ref dt6, "ma", "ten");
            ma_cbo.DataSource = dt6;
            if (m_ten_bao_cao == "th_no_kh")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
                ma_kh.DataSource = dt6;
            }

            // Two-row template list with codes "" and "1". Names are filled only for bd3_doitac at
            // ma_dvi 490, 210, 640 or 610; in every other case both names stay empty.
            DataTable x4 = new DataTable();
            x4.Columns.Add("ma", typeof(String));
            x4.Columns.Add("ten", typeof(String));
            x4.Rows.Add(); x4.Rows[0]["ma"] = "";
            x4.Rows.Add(); x4.Rows[1]["ma"] = "1";
            if (dt_ctyN.ma_dvi == "490" && m_ten_bao_cao == "bd3_doitac")
            {

                x4.Rows[0]["ten"] = "Bảng kê RENTADEX HCM";
                x4.Rows[1]["ten"] = "Bảng kê ";
            }
            if (dt_ctyN.ma_dvi == "210" && m_ten_bao_cao == "bd3_doitac")
            {
                x4.Rows[0]["ten"] = "Bảng kê rút gọn";
                x4.Rows[1]["ten"] = "Bảng kê ngày tháng ";
            }
            if (dt_ctyN.ma_dvi == "640" && m_ten_bao_cao == "bd3_doitac")
            {
                x4.Rows[0]["ten"] = "Bảng kê tuyến phát";
                x4.Rows[1]["ten"] = "Bảng kê điều hành";
            }
            if (dt_ctyN.ma_dvi == "610" && m_ten_bao_cao == "bd3_doitac")
            {
                x4.Rows[0]["ten"] = "Bảng kê rút gọn";
                x4.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }

            object[] dt_tt = new object[] { "cong_no" };

            DataTable __cong_no = new DataTable();
            // The table returned for CPN_LOAI_TIEU_DE with the argument "cong_no" is loaded for
            // every report. Only the three debt reports bind it to dr_mau; all others bind x4.
            __cong_no = dbsql.Fdt_LKE(dt_tt, "CPN_LOAI_TIEU_DE");
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo") dr_mau.DataSource = __cong_no; else dr_mau.DataSource = x4;
            // ma_dvi 320 shows the area filter on the debt reports, next to the doanh_thu case for
            // 640 above.
            if (dt_ctyN.ma_dvi == "320" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }
            // Bindings are set before selecting index 0, so the first template or title row is the
            // default.
            dr_mau.DisplayMember = "ten"; dr_mau.ValueMember = "ma"; dr_mau.SelectedIndex = 0;

            // The default range runs from the first of the current month to today. If today is the
            // 15th of month 03, the range is 01/03/yyyy to 15/03/yyyy. This replaces the m_ngay_d
            // and m_ngay_c values applied earlier.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // For ma_dvi 148 on doanh_thu_th, the status filter is repurposed as a staff filter.
            // It gets a copy of se.b_dt_cbo keyed by ma and lbl21 is relabelled; in every other
            // case the status list keeps its first entry selected.
            if (dt_ctyN.ma_dvi == "148" && m_ten_bao_cao == "doanh_thu_th")
            {
                DataTable dt_trang_thai = se.b_dt_cbo.Copy();
                bang.P_BO_COT(ref dt_ma_kh, new String[]
                { "ma_dvi",  "dchi", "mst","so_dt","cmt","ma_nh","tk_nh","ck","ma_ct","hoahong","ten_npt",
                        "bang_cuoc","mabc","giaonhan","loai","nnhan_hcm","dchi_hcm","dthoai_hcm","nnhan_dng",
                        "dchi_dng","dthoai_dng","lien_he","kvuc","ten_e","ten","cong_no","dchi_lh","mat_khau"});
                bang.P_DOI_VTRI(ref dt_trang_thai, "ma", "ten");
                lbl21.Text = "NVGN";
                trang_thai.DataSource = dt_trang_thai;
                trang_thai.DisplayMember = "ten"; trang_thai.ValueMember = "ma";
            }
            else
            {
                trang_thai.SelectedIndex = 0;
            }

            // Payment-status codes are the strings 1, 0, 2 and 3. Value is set to 3, the code of
            // the fourth row, as the default.
            if (m_ten_bao_cao == "thanh_toan_hoa_don")
            {
                DataTable dt_trang_thai = new DataTable();
                dt_trang_thai.Columns.Add("ma", typeof(String));
                dt_trang_thai.Columns.Add("ten", typeof(String));
                dt_trang_thai.Rows.Add(); dt_trang_thai.Rows[0]["ma"] = "1"; dt_trang_thai.Rows[0]["ten"] = "Đã thanh toán";
                dt_trang_thai.Rows.Add(); dt_trang_thai.Rows[1]["ma"] = "0"; dt_trang_thai.Rows[1]["ten"] = "Chưa thanh toán";
                dt_trang_thai.Rows.Add(); dt_trang_thai.Rows[2]["ma"] = "2"; dt_trang_thai.Rows[2]["ten"] = "Hủy";
                dt_trang_thai.Rows.Add(); dt_trang_thai.Rows[3]["ma"] = "3"; dt_trang_thai.Rows[3]["ten"] = "Toàn bộ";
                trang_thai.DataSource = dt_trang_thai;
                trang_thai.DisplayMember = "ten"; trang_thai.ValueMember = "ma";
                trang_thai.Value = 3;
            }

            // Receipt/payment type codes: "0" for all, "T" and "C" for the two directions. This
            // table replaces whatever ma_kh was bound to earlier, and Value 0 targets the first
            // row.
            if (m_ten_bao_cao == "bcao_thu_chi")
            {
                DataTable dt_bc_thu_chi = new DataTable();
                dt_bc_thu_chi.Columns.Add("ma", typeof(String));
                dt_bc_thu_chi.Columns.Add("ten", typeof(String));
                dt_bc_thu_chi.Rows.Add(); dt_bc_thu_chi.Rows[0]["ma"] = "0"; dt_bc_thu_chi.Rows[0]["ten"] = "Toàn bộ";
                dt_bc_thu_chi.Rows.Add(); dt_bc_thu_chi.Rows[1]["ma"] = "T"; dt_bc_thu_chi.Rows[1]["ten"] = "Thu tiền";
                dt_bc_thu_chi.Rows.Add(); dt_bc_thu_chi.Rows[2]["ma"] = "C"; dt_bc_thu_chi.Rows[2]["ten"] = "Chi tiền";
                ma_kh.DataSource = dt_bc_thu_chi;
                ma_kh.DisplayMember = "ten"; ma_kh.ValueMember = "ma";
                ma_kh.Value = 0;
            }

            // The three delivery-progress reports share one status list with codes 0, 2, 3, 4 and
            // 5; there is no code 1. Value 0 targets the first row.
            if (m_ten_bao_cao == "tien_do_bao_phat" || m_ten_bao_cao == "tien_do_bao_phat_khct"||m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                DataTable dt_bao_phat = new DataTable();
                dt_bao_phat.Columns.Add("ma", typeof(String));
                dt_bao_phat.Columns.Add("ten", typeof(String));
                dt_bao_phat.Rows.Add(); dt_bao_phat.Rows[0]["ma"] = "0"; dt_bao_phat.Rows[0]["ten"] = "Toàn bộ";
                dt_bao_phat.Rows.Add(); dt_bao_phat.Rows[1]["ma"] = "2"; dt_bao_phat.Rows[1]["ten"] = "Đang đi phát";
                dt_bao_phat.Rows.Add(); dt_bao_phat.Rows[2]["ma"] = "3"; dt_bao_phat.Rows[2]["ten"] = "Phát thành công";
                dt_bao_phat.Rows.Add(); dt_bao_phat.Rows[3]["ma"] = "4"; dt_bao_phat.Rows[3]["ten"] = "Chuyển hoàn";
                dt_bao_phat.Rows.Add(); dt_bao_phat.Rows[4]["ma"] = "5"; dt_bao_phat.Rows[4]["ten"] = "BSTT";
                trang_thai.DataSource = dt_bao_phat;
                trang_thai.DisplayMember = "ten"; trang_thai.ValueMember = "ma";
                trang_thai.Value = 0;
            }
        }
    }
}
