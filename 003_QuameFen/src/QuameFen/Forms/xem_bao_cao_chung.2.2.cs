/*
 * Sets up the shared report-viewing form when it loads. It first stretches the form, its fonts and
 * its grid columns to the primary screen, then sizes the two main grids and the form to fill the
 * screen. It then decides which filters, buttons and grids are shown for the report named in
 * m_ten_bao_cao. Visibility depends on the m_visible and m_lbl fields, on the report name and on
 * the unit code read from the session object. Later assignments override earlier ones, so the
 * order of the blocks matters. The combo boxes are bound to filtered copies of session tables and
 * to small in-memory tables, one of which, _dt1, is rewritten in place by several reports.
 */
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs once when the form loads. Every layout step reads Screen.PrimaryScreen, so sizes
        /// are correct only for the primary monitor.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {

            // No later line in this method shows this button again, so it stays hidden for every
            // report.
            ultraButton4.Visible = false;
            int x1 = Screen.PrimaryScreen.Bounds.Height;
            int y1 = this.Height;

            // Screens 1366 pixels wide or more take this branch and scale the whole form
            // horizontally. Narrower screens take the else branch, which shrinks only gr_xem.
            if (!(Screen.PrimaryScreen.Bounds.Width < 1366))
            {
                // Horizontal factor = screen width × 1351 / 1366 / 1364. A 1920-pixel screen gives
                // 1920 × 0.98902 / 1364 ≈ 1.392. A screen of exactly 1366 pixels gives 1351 / 1364
                // ≈ 0.990, so the form shrinks slightly.
                float f1 = (Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364"));

                float f2 = (Screen.PrimaryScreen.Bounds.Height) / float.Parse("595");

                // The vertical factor stays 1, so only widths and left positions change here.
                // Heights are fitted to the screen further down instead.
                SizeF v1 = new SizeF(f1, 1);
                this.Scale(v1);
                // This loop visits only the form's direct child controls; controls nested inside
                // containers are not reached by it.
                foreach (Control c1 in this.Controls)
                {
                    // Each top-level control gets Times New Roman at its current point size times
                    // f1. For example, 9 points becomes about 12.5 points on a 1920-pixel screen.
                    // The original font family is not kept.
                    c1.Font = new Font("Times New Roman", (float)(c1.Font.SizeInPoints * f1));

                    // Only band 0 columns are widened. Each width is multiplied by f1 and floored
                    // through Math.Floor, ToString and int.Parse, so a 100-pixel column becomes
                    // 139 at f1 ≈ 1.392. Other bands keep their designed widths.
                    if ((c1) is GR_lke)
                    {
                        for (int i1 = 0; i1 < ((UltraGridBase)(c1 as GR_lke)).DisplayLayout.Bands[0].Columns.Count; i1++)
                        {
                            ((UltraGridBase)(c1 as GR_lke)).DisplayLayout.Bands[0].Columns[i1].Width = int.Parse((Math.Floor((double)(((UltraGridBase)(c1 as GR_lke)).DisplayLayout.Bands[0].Columns[i1].Width * f1))).ToString());
                        }
                    }

                    // Plain UltraGrid controls get the same band-0 column scaling with the same
                    // floor rule.
                    if ((c1) is UltraGrid)
                    {
                        for (int i1 = 0; i1 < ((UltraGridBase)(c1 as UltraGrid)).DisplayLayout.Bands[0].Columns.Count; i1++)
                        {
                            ((UltraGridBase)(c1 as UltraGrid)).DisplayLayout.Bands[0].Columns[i1].Width = int.Parse((Math.Floor((double)(((UltraGridBase)(c1 as UltraGrid)).DisplayLayout.Bands[0].Columns[i1].Width * f1))).ToString());
                        }
                    }
                }

            }
            else
            {
                float f1 = (float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * float.Parse("1351") / float.Parse("1366") / float.Parse("1364"));
                float f2 = (float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * float.Parse("8") / float.Parse("10") / float.Parse("595"));
                // On narrower screens the helper is given the design size 1364 × 603, and the form
                // is not scaled by f1.
                form.P_KTHUOC(this, 1364f, 603f);

                // gr_xem is resized only when it is wider than the screen minus 20 pixels.
                // Otherwise it keeps its designed width.
                if (gr_xem.Width>(Screen.PrimaryScreen.Bounds.Width-20))
                {
                    // The factor is picked so that gr_xem.Width × f1 equals 1142/1280 of the
                    // screen width, whatever the old grid width was. On a 1280-pixel screen the
                    // grid becomes about 1142 pixels.
                    f1 = float.Parse("1142") / float.Parse("1280.000") * float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) / float.Parse(gr_xem.Width.ToString());
                    gr_xem.Width =int.Parse((Math.Floor((double)(gr_xem.Width * f1))).ToString());
                }
            }
            
            // Screen height and form height are read again because the scaling above may have
            // changed the form's size. The values read before scaling are not used.
            x1 = Screen.PrimaryScreen.Bounds.Height;
            y1 = this.Height;

            // Each main grid grows by the gap between screen height and form height, minus 115
            // pixels for the rest of the window. For example, a 768-pixel screen and a 603-pixel
            // form add 50 pixels. A form taller than the screen makes this negative and shrinks
            // the grids.
            gr_xem.Height = gr_xem.Height + (x1 - y1) - 115;
            gr_dthu.Height = gr_dthu.Height + (x1 - y1) - 115;
            gr_xem.Left = 1;
            gr_dthu.Left = 1;
            // h1 holds the current form width, so adding w1 − h1 below turns each width into the
            // screen width minus a margin.
            int w1 = Screen.PrimaryScreen.Bounds.Width;
            int h1 = this.Width;
            // The form grows by the same height gap minus 105 on screens under 800 pixels tall, or
            // minus 95 otherwise. With 768 and 603 the form becomes 603 + 165 − 105 = 663 pixels
            // tall.
            if (x1 < 800)
            {
                this.Height = this.Height + (x1 - y1) - 105;
            }
            else
            {
                this.Height = this.Height + (x1 - y1) - 95;
            }
            // The margins grow as the screen narrows: 5, 10, 15, 45 or 75 pixels. A 1366-pixel
            // screen falls in the 1360–1599 band and gives a form width of 1351.
            if (!(w1 < 1920))
            {
                this.Width = this.Width + w1 - h1 - 5;
            }
            if (w1 < 1900 & w1 >= 1600)
            {
                this.Width = this.Width + w1 - h1 - 10;
            }
            if (w1 >= 1360 & w1 < 1600)
            {
                this.Width = this.Width + (w1 - h1) - 15;
            }
            if (w1 < 1360 & w1 >= 1028)
            {
                this.Width = this.Width + (w1 - h1) - 45;
            }
            if (w1 < 1028)
            {
                this.Width = this.Width + (w1 - h1) - 75;
            }
            // The form is pinned to the top-left corner so the screen-sized form fits without
            // overlapping the edges.
            this.Top = 0;
            this.Left = 0;
            // Captions come from the m_lbl and m_chk fields, so the same labels carry
            // report-specific text.
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl5.Text = m_lbl5;
            chk_tt.Text = m_chk1;

            // Each date picker and its label share one visibility flag.
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            // These start values are replaced near the end of the method by the first day of the
            // current month and today's date.
            ngay_d.Text = m_ngay_d;

            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;

            lbl4.Visible = m_visible4;
           // bao cáo để hiển thị gr_dthu phải bổ xung vào dưới đây
            if (m_ten_bao_cao == "doanh_thu_th" || m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "tien_do_tong_hop_tinh")
            {
                
                // For these three reports the revenue grid gr_dthu replaces gr_xem, and noi_den
                // replaces the customer picker. A later block shows ma_kh again for doanh_thu
                // only.
                ma_kh.Visible = false;
                noi_den.Visible = true;
                gr_dthu.Visible = true; gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;

                gr_bp_tinh_ctiet.Visible = false;
                gr_cn.Visible = false;
            }             
            else
            {
                // All other reports show the customer picker according to m_visible4.
                ma_kh.Visible = m_visible4;
                noi_den.Visible = false;
            }
            // bd3_tinh swaps the customer and ma_dt pickers for tinh_den. A few lines down, ma_dt
            // is set again from m_visible10, and that later assignment wins.
            if (m_ten_bao_cao == "bd3_tinh")
            {
                ma_kh.Visible = false;
                ma_dt.Visible = false;
                tinh_den.Visible = true;
            }
            else
            {
                tinh_den.Visible = false;
            }

            // The Excel button starts hidden, and the report-name blocks below turn it on report
            // by report.
            btn_excel.Visible = false;

            lbl5.Visible = m_visible5;
            tui_so.Visible = m_visible5;
            chk_tt.Visible = m_visible3;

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

            // The session object supplies the unit code ma_dvi. The comparisons against specific
            // codes below switch on controls and lists for particular units.
            se.se_nsd s1 = Cthuvien.se.Fse_KTRA();

            if (s1.ma_dvi == "130" || s1.ma_dvi == "802" || s1.ma_dvi == "803")
            { ultraButton3.Visible = true; }

            // For unit 370 these filters follow m_visible8. That overrides the m_visible5 setting
            // just made for lbl5.
            if (s1.ma_dvi == "370")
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
            dvu.Visible = m_visible13;
            lbl20.Visible = m_visible13;
            // kvuc follows the staff-filter flag m_visible18, not m_visible13, and starts on its
            // first entry.
            kvuc.Visible = m_visible18;
            kvuc.SelectedIndex = 0;

            chk_tct.Visible = m_visible17;
            // For units 750 and 751, chk_tct is forced visible and enabled whatever m_visible17
            // says.
            if (s1.ma_dvi == "751" || s1.ma_dvi == "750")
            {
                chk_tct.Enabled = true;
                chk_tct.Visible = true;
            }
            if (m_ten_bao_cao == "BC37")
            {
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // The three debt reports use gr_xem, except unit 130, which shows gr_xem_klqd in its
            // place.
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {

                btn_excel.Visible = true;
                gr_cn.Visible = false;
                if (s1.ma_dvi == "130")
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

                chk_tg.Visible = true; lbltong.Visible = true;

                // The template picker appears only when this check on "bc_cno_kh" returns "C". For
                // these reports its list is the _dtm table bound further down.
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


                // For these revenue reports only unit 141 gets the template picker here.
                // bd3_doitac has its own unit list further down.
                if (s1.ma_dvi == "141")
                {

                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
                else
                {
                    lbl_mau.Visible = false;
                    dr_mau.Visible = false;

                }

            }
            if (m_ten_bao_cao == "doanh_thu_th")
            {
                btn_excel.Visible = true;

            }
            

            // & evaluates both operands. Because both sides are plain comparisons, the result is
            // the same as with &&.
            if (m_ten_bao_cao == "cn_kh_th" & (s1.ma_dvi == "960" || s1.ma_dvi == "961"))
            {
                btn_excel.Visible = true;

            }
            // cn_kh_ct switches to the gr_cn grid and relabels lbl4, so ma_kh and loai_dtac act as
            // the branch filters.
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                gr_xem.Visible = false;
                gr_xem_klqd.Visible = false;
                gr_dthu.Visible = false;
                gr_cn.Visible = true;


                lbl4.Text = "Mã CN"; lbl4.Visible = true; ;
                loai_dtac.Visible = true; ma_kh.Visible = true;

                lbl_mau.Visible = false;
                dr_mau.Visible = false;
            }
            if (m_ten_bao_cao == "cong_no_th")
            {
                btn_excel.Visible = true;

            }
            // This report shows gr_dtac_ctiet and reuses ma_kh as the route filter. ma_kh is
            // rebound to the _dtk1 partner list later.
            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = true;
                lbl5.Visible = false;
                ma_dtac.Visible = false;
                ma_kh.Visible = true;
                lbl4.Visible = true; lbl4.Text = "Tuyến phát";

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
                if (s1.ma_dvi == "370" || s1.ma_dvi == "520")
                {
                    ultraButton1.Visible = true;
                }
                else
                {
                    ultraButton1.Visible = false;
                }
            }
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
            // gr_bp_tinh_ctiet is the only grid left visible. ma_kh is later bound to a province
            // list, and trang_thai to the five-row status list.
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
            // gr_tt_hdon is shown, with ma_kh as the customer filter and trang_thai as the status
            // filter. Both are filled at the end of the method.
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

                lbl4.Visible = true; lbl4.Text = "Khách hàng";
                ma_kh.Visible = true;
                lbl21.Visible = true;
                trang_thai.Visible = true;
                gr_tt_hdon.Visible = true;
            }


            // ma_kh becomes the type filter for gr_bc_thu_chi and is given the three-row list
            // built at the end.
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

                lbl4.Visible = true; lbl4.Text = "Loại";
                ma_kh.Visible = true;

                lbl21.Visible = false;
                trang_thai.Visible = false;
                gr_tt_hdon.Visible = false;

                gr_bc_thu_chi.Visible = true;
            }
            // gr_kh_ctiet is the only grid shown for this report.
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
            // For bd3_doitac, Excel export is enabled only for the unit codes listed here.
            if (m_ten_bao_cao == "bd3_doitac" && (s1.ma_dvi == "560" || s1.ma_dvi == "200" || s1.ma_dvi == "141" || s1.ma_dvi == "148" || s1.ma_dvi == "230" || s1.ma_dvi == "520" || s1.ma_dvi == "210" || s1.ma_dvi == "250" || s1.ma_dvi == "251" || s1.ma_dvi == "490" || s1.ma_dvi == "610" || s1.ma_dvi == "611" || s1.ma_dvi == "101" || s1.ma_dvi == "102" || s1.ma_dvi == "590" || s1.ma_dvi == "640" || s1.ma_dvi == "530" || s1.ma_dvi == "160" || s1.ma_dvi == "260" || s1.ma_dvi == "261" || s1.ma_dvi == "262" || s1.ma_dvi == "540"))
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // ma_kh_moi is shown only for bd3_doitac at units 610 and 611, and is hidden
            // explicitly in every other case.
            if (m_ten_bao_cao == "bd3_doitac" && (s1.ma_dvi == "610" || s1.ma_dvi == "611"))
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
                ultraButton1.Visible = false; ;

            }
            
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                // Each unit-code branch hides every other grid and the unrelated filters, then
                // shows gr_dthu_dtac. ma_kh acts as the partner filter and is rebound to _dtk1
                // below.
                if (s1.ma_dvi == "130")
                {
                    btn_excel.Visible = true;
                    ultraButton1.Visible = true;
                    lbl21.Visible = false; trang_thai.Visible = false;
                    lbl_mau.Visible = false; dr_mau.Visible = false;
                    chk_kh_moi.Visible = false; chk_tct.Visible = false;
                    lbl4.Text = "Đối tác"; lbl4.Visible = true;
                    ma_kh.Visible = true;
                    lbl20.Visible = true; dvu.Visible = true;
                    ma_dtac.Visible = false; ultraButton3.Visible = false;
                    gr_bc_thu_chi.Visible = false; gr_bp_tinh_ctiet.Visible = false;
                    gr_cn.Visible = false;
                    gr_kh_ctiet.Visible = false; gr_dthu.Visible = false; gr_xem.Visible = false;
                    gr_dtac_ctiet.Visible = false; gr_tt_hdon.Visible = false;
                    gr_xem_klqd.Visible = false;

                    gr_dthu_dtac.Visible = true;
                }
                else
                {
                    btn_excel.Visible = true;
                    ultraButton1.Visible = true;
                    lbl21.Visible = false; trang_thai.Visible = false;
                    lbl_mau.Visible = false; dr_mau.Visible = false;
                    chk_kh_moi.Visible = false; chk_tct.Visible = false;
                    lbl4.Text = "Đối tác"; lbl4.Visible = true;
                    ma_kh.Visible = true;
                    lbl20.Visible = true; dvu.Visible = true;
                    ma_dtac.Visible = false; ultraButton3.Visible = false;
                    gr_bc_thu_chi.Visible = false; gr_bp_tinh_ctiet.Visible = false;
                    gr_cn.Visible = false;
                    gr_kh_ctiet.Visible = false; gr_dthu.Visible = false; gr_xem.Visible = false;
                    gr_dtac_ctiet.Visible = false; gr_tt_hdon.Visible = false;
                    gr_xem_klqd.Visible = false;

                    gr_dthu_dtac.Visible = true;
                }


            }


            if (m_ten_bao_cao == "tien_do_tong_hop_dtac" && s1.ma_dvi == "120")
            {
                btn_excel.Visible = true;
            }

            // Unit 640 on doanh_thu gets an area list loaded through Fdt_LKE and bound with
            // DataBind.
            if (s1.ma_dvi == "640" && m_ten_bao_cao == "doanh_thu")
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                DataTable _dtk = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = _dtk;
                kvuc.DataBind();
            }
            // This overrides the earlier hiding of ma_kh for doanh_thu, so the customer picker is
            // visible for that report.
            if (m_ten_bao_cao == "doanh_thu")
            {
                lbl4.Visible = true; lbl4.Text = "Khách hàng";
                ma_kh.Visible = true;
            }
            // Enables the template picker for these units. Its rows are the two-row _dt1 list,
            // whose captions are set per unit further down.
            if (m_ten_bao_cao == "bd3_doitac" && (s1.ma_dvi == "141" || s1.ma_dvi == "230" || s1.ma_dvi == "560" || s1.ma_dvi == "490" || s1.ma_dvi == "210" || s1.ma_dvi == "610" || s1.ma_dvi == "611" || s1.ma_dvi == "640"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;

            }
            DataTable _dt = new DataTable();

            // A row with an empty code is inserted at position 0 of the product-type lookup.
            // Selecting index 0 makes that row the default filter.
            _dt = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            string[] st4 = { "", "Chọn tất" };
            bang.P_THEM_HANG(ref _dt, st4, 0);
            loai_bp.DataSource = _dt;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;

            dich_vu.SelectedIndex = 0;
            gio.SelectedIndex = 0;

            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;

            DataTable _dtk0 = new DataTable();

            // The session customer table is copied with DataTable.Copy(), so dropping rows and
            // columns here leaves the shared table unchanged. The rows are filtered on the loai
            // column with value "2".
            _dtk0 = Cthuvien.se.b_dt_ma_kh.Copy();

            // Units 370 and 520 keep the short name ten_tat and drop ten. Other units keep ten and
            // drop ten_tat. P_DOI_VTRI then receives ma with whichever name column was kept.
            if (s1.ma_dvi == "370" || s1.ma_dvi == "520")
            {
                bang.P_BO_HANG(ref _dtk0, "loai", "2");
                bang.P_BO_COT(ref _dtk0, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "di_dong", "dien_thoai", "email",
                    "dchi_lh", "mat_khau", "bhoat_dong", "mo_ta", "nhom", "phong", "kt_truong", "an_cuoc");
                bang.P_DOI_VTRI(ref _dtk0, "ma", "ten_tat");

            }
            else
            {
                bang.P_BO_HANG(ref _dtk0, "loai", "2");
                bang.P_BO_COT(ref _dtk0, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "di_dong", "dien_thoai", "email",
                    "dchi_lh", "mat_khau", "bhoat_dong", "mo_ta", "nhom", "phong", "kt_truong", "an_cuoc");
                bang.P_DOI_VTRI(ref _dtk0, "ma", "ten");
            }

            // Both pickers are bound to the same table instance, so a change to it shows in both.
            ma_kh.DataSource = _dtk0;
            ma_kh_moi.DataSource = _dtk0;



            // Same treatment with loai value "1" for the partner picker ma_dtac. Here only unit
            // 370 keeps ten_tat, unlike the 370/520 rule for _dtk0.
            DataTable _dtk1 = new DataTable();
            _dtk1 = Cthuvien.se.b_dt_ma_kh.Copy();
            if (s1.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref _dtk1, "loai", "1");
                bang.P_BO_COT(ref _dtk1, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "di_dong", "dien_thoai", "email",
                    "dchi_lh", "mat_khau", "bhoat_dong", "mo_ta", "nhom", "phong", "kt_truong", "an_cuoc");
                bang.P_DOI_VTRI(ref _dtk1, "ma", "ten_tat");
            }
            else
            {


                bang.P_BO_HANG(ref _dtk1, "loai", "1");
                bang.P_BO_COT(ref _dtk1, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "di_dong", "dien_thoai", "email",
                    "dchi_lh", "mat_khau", "bhoat_dong", "mo_ta", "nhom", "phong", "kt_truong", "an_cuoc");
                bang.P_DOI_VTRI(ref _dtk1, "ma", "ten");
            }
            ma_dtac.DataSource = _dtk1;

            // For cong_no_dtac the customer pickers are rebound to this partner list.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                ma_kh.DataSource = _dtk1;
                ma_kh_moi.DataSource = _dtk1;
            }

            // Unit 230 also shows the partner drop-down and repurposes chk_kh_moi with a new
            // caption.
            if (s1.ma_dvi == "230")
            {

                dr_doitac.DataSource = _dtk1;
                dr_doitac.Visible = true;
                chk_kh_moi.Visible = true; chk_kh_moi.Text = "Lấy cước thầu phụ";
            }

            // For cn_kh_ct_tp, dr_doitac is rebound to the branch list, overriding the unit-230
            // binding above, and lbl5 is relabelled for it.
            if (m_ten_bao_cao == "cn_kh_ct_tp")
            {
                DataTable _dtk2 = new DataTable();
                _dtk2 = Cthuvien.dbsql.Fdt_LKE("CPN_GET_CHINHANH");
                dr_doitac.DataSource = _dtk2;
                dr_doitac.Visible = true;
                lbl5.Text = "Chi nhánh"; lbl5.Visible = true;
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }


            if (s1.ma_dvi == "750" && m_ten_bao_cao == "dt_nvkd")
            {
                ma_cbo.Visible = true;
                lbl16.Text = "Mã NV";
                lbl16.Visible = true;
            }

            // The province table is copied, ma and kvuc are dropped, and ma_tinh and ten are
            // passed to P_DOI_VTRI. The result feeds tinh_den, which only bd3_tinh shows.
            DataTable _dtk3 = new DataTable();
            _dtk3 = Cthuvien.se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref _dtk3, "ma", "kvuc");
            bang.P_DOI_VTRI(ref _dtk3, "ma_tinh", "ten");
            tinh_den.DataSource = _dtk3;

            // Built like _dtk0 for customers with loai "2", but its drop list ends at cong_no, so
            // the later contact columns stay in this copy. It is bound to ma_dt.
            DataTable _dtk5 = new DataTable();

            _dtk5 = Cthuvien.se.b_dt_ma_kh.Copy();

            if (s1.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref _dtk5, "loai", "2");
                bang.P_BO_COT(ref _dtk5, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no");
                bang.P_DOI_VTRI(ref _dtk5, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref _dtk5, "loai", "2");
                bang.P_BO_COT(ref _dtk5, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no");
                bang.P_DOI_VTRI(ref _dtk5, "ma", "ten");
            }

            ma_dt.DataSource = _dtk5;

            // The rebinds of ma_kh here and below come after the customer binding, so they
            // override it for their reports.
            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                ma_kh.DataSource = _dtk1;
            }
            if (m_ten_bao_cao == "tien_do_bao_phat")
            {
                // For tien_do_bao_phat the filter lists provinces, with ma_tinh and kvuc dropped
                // from the copy.
                DataTable so = Cthuvien.se.b_dt_tinh.Copy();
                bang.P_BO_COT(ref so, "ma_tinh", "kvuc");
                ma_kh.DataSource = so;
            }

            DataTable _dt7 = new DataTable();
            // _dt7 is assigned from the session staff table without Copy(), unlike the other
            // lookup lists in this method.
            _dt7 = Cthuvien.se.b_dt_cbo;
            bang.P_DOI_VTRI(ref _dt7, "ma", "ten");
            ma_cbo.DataSource = _dt7;

            if (m_ten_bao_cao == "th_no_kh")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
                ma_kh.DataSource = _dt7;
            }

            // _dt1 starts with two rows coded "" and "1". Captions are set only for bd3_doitac at
            // units 490, 210, 640 and 610. Elsewhere the ten column stays DBNull.
            DataTable _dt1 = new DataTable();
            _dt1.Columns.Add("ma", typeof(string));
            _dt1.Columns.Add("ten", typeof(string));

            _dt1.Rows.Add();
            _dt1.Rows[0]["ma"] = "";
            _dt1.Rows.Add();
            _dt1.Rows[1]["ma"] = "1";
            if (s1.ma_dvi == "490" && m_ten_bao_cao == "bd3_doitac")
            {
                _dt1.Rows[0]["ten"] = "Bảng kê SPX HCM";
                _dt1.Rows[1]["ten"] = "Bảng kê ";
            }
            if (s1.ma_dvi == "210" && m_ten_bao_cao == "bd3_doitac")
            {
                _dt1.Rows[0]["ten"] = "Bảng kê rút gọn";
                _dt1.Rows[1]["ten"] = "Bảng kê ngày tháng ";
            }
            if (s1.ma_dvi == "640" && m_ten_bao_cao == "bd3_doitac")
            {
                _dt1.Rows[0]["ten"] = "Bảng kê tuyến phát";
                _dt1.Rows[1]["ten"] = "Bảng kê điều hành";
            }

            if (s1.ma_dvi == "610" && m_ten_bao_cao == "bd3_doitac")
            {
                _dt1.Rows[0]["ten"] = "Bảng kê rút gọn";
                _dt1.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }

            // Template titles are fetched with the parameter "cong_no" for every report, but they
            // are bound to dr_mau only for the three debt reports.
            object[] so_ck = { "cong_no" };
            DataTable _dtm = new DataTable();
            _dtm = dbsql.Fdt_LKE(so_ck, "CPN_LOAI_TIEU_DE");

            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {

                dr_mau.DataSource = _dtm;
            }
            else
            {
                dr_mau.DataSource = _dt1;
            }

            // Unit 320 also shows the area filter on the debt reports.
            if (s1.ma_dvi == "320" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }


            // The display and value columns are ten and ma, whichever of _dtm or _dt1 was bound.
            // Index 0 selects its first row.
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            dr_mau.SelectedIndex = 0;
            // The date range defaults to the month so far: from 01/MM/yyyy of the current month to
            // today as dd/MM/yyyy. This replaces the m_ngay_d and m_ngay_c values set earlier.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // Unit 148 on doanh_thu_th turns trang_thai into a delivery-staff picker, built from a
            // copy of the staff table. All other cases select the first entry, and the blocks
            // below may still rebind it.
            if (s1.ma_dvi == "148" & m_ten_bao_cao == "doanh_thu_th")
            {
                DataTable dt_nvgn = Cthuvien.se.b_dt_cbo.Copy();
                bang.P_BO_COT(ref _dtk0, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm",
                    "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau");
                bang.P_DOI_VTRI(ref dt_nvgn, "ma", "ten");
                lbl21.Text = "NVGN"; trang_thai.DataSource = dt_nvgn;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";
            }
            else
                trang_thai.SelectedIndex = 0;

            // _dt1 grows here from two rows to four, with each Rows.Add() making room for the next
            // index. The codes end as "1", "0", "2", "3". _dt1 is the same instance bound to
            // dr_mau above for non-debt reports, so these rows replace that list's content too.
            // trang_thai then gets Value 3.
            if (m_ten_bao_cao == "thanh_toan_hoa_don")
            {
                DataTable dt_ttoan = new DataTable();
                dt_ttoan.Columns.Add("ma", typeof(string));
                dt_ttoan.Columns.Add("ten", typeof(string));

                dt_ttoan.Rows.Add();

                _dt1.Rows[0]["ma"] = "1";
                _dt1.Rows[0]["ten"] = "Đã thanh toán";
                _dt1.Rows.Add();

                _dt1.Rows[1]["ma"] = "0";
                _dt1.Rows[1]["ten"] = "Chưa thanh toán";
                _dt1.Rows.Add();

                _dt1.Rows[2]["ma"] = "2";
                _dt1.Rows[2]["ten"] = "Hủy";
                _dt1.Rows.Add();

                _dt1.Rows[3]["ma"] = "3";
                _dt1.Rows[3]["ten"] = "Toàn bộ";

                trang_thai.DataSource = _dt1;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";
                trang_thai.Value = 3;
            }

            // _dt1 ends with three rows, coded "0", "T" and "C", before ma_kh is bound to it with
            // Value 0. dr_mau, hidden for this report, shares the same table.
            if (m_ten_bao_cao == "bcao_thu_chi")
            {
                DataTable dt_thuchi = new DataTable();
                dt_thuchi.Columns.Add("ma", typeof(string));
                dt_thuchi.Columns.Add("ten", typeof(string));

                dt_thuchi.Rows.Add();

                _dt1.Rows[0]["ma"] = "0";
                _dt1.Rows[0]["ten"] = "Toàn bộ";
                _dt1.Rows.Add();

                _dt1.Rows[1]["ma"] = "T";
                _dt1.Rows[1]["ten"] = "Thu tiền";
                _dt1.Rows.Add();

                _dt1.Rows[2]["ma"] = "C";
                _dt1.Rows[2]["ten"] = "Chi tiền";

                ma_kh.DataSource = _dt1;
                ma_kh.DisplayMember = "ten";
                ma_kh.ValueMember = "ma";
                ma_kh.Value = 0;
            }

            // _dt1 grows from two rows to five, coded "0", "2", "3", "4", "5", because three
            // Rows.Add() calls follow the two original rows. trang_thai is bound to it with Value
            // 0, while the hidden dr_mau shares the same table.
            if (m_ten_bao_cao == "tien_do_bao_phat" || m_ten_bao_cao == "tien_do_bao_phat_khct" || m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                DataTable ttt = new DataTable();
                ttt.Columns.Add("ma", typeof(string));
                ttt.Columns.Add("ten", typeof(string));

                ttt.Rows.Add();

                _dt1.Rows[0]["ma"] = "0";
                _dt1.Rows[0]["ten"] = "Toàn bộ";
                _dt1.Rows.Add();

                _dt1.Rows[1]["ma"] = "2";
                _dt1.Rows[1]["ten"] = "Đang đi phát";
                _dt1.Rows.Add();

                _dt1.Rows[2]["ma"] = "3";
                _dt1.Rows[2]["ten"] = "Phát thành công";
                _dt1.Rows.Add();

                _dt1.Rows[3]["ma"] = "4";
                _dt1.Rows[3]["ten"] = "Chuyển hoàn";

                _dt1.Rows.Add();

                _dt1.Rows[4]["ma"] = "5";
                _dt1.Rows[4]["ten"] = "BSTT";

                trang_thai.DataSource = _dt1;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";
                trang_thai.Value = 0;
            }
        }
    }
}
