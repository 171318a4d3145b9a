/*
 * Sets up a report-viewing form when it loads, sizing it to the primary screen and choosing which
 * filter and export controls to show. The choices come from two keys read at load time:
 * m_ten_bao_cao, which names the report, and InThird.ma_dvi, a unit code. The unit code is taken
 * from the se_nsd value returned by se.Fse_KTRA(). Filter lists are filled from copies of the
 * shared tables se.b_dt_ma_kh, se.b_dt_tinh and se.b_dt_cbo, and from lookups run through
 * dbsql.Fdt_LKE. Most blocks are independent if statements run from top to bottom, so when several
 * match the same control, the last one to write it decides its final state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : Cthuvien.fnhap
    {
        /// <summary>
        /// Load handler that runs every layout and binding step in one pass. The order matters in
        /// three places: scaling comes before the size is re-read, visibility blocks come before
        /// the lists are bound, and every template block runs before dr_mau is bound at the end.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // InThird.ma_dvi is compared against literal codes throughout the method, and only
            // exact string matches switch a branch on.
            se.se_nsd InThird;
            InThird = se.Fse_KTRA();
            // These first readings of the screen and form size are read again after scaling,
            // because Scale and P_KTHUOC change this.Height and this.Width.
            int chieucao = Screen.PrimaryScreen.Bounds.Height;
            int chieucao_cu = this.Height;
            int chieurong = Screen.PrimaryScreen.Bounds.Width;
            int chieurong_cu = this.Width;

            // Screens at least 1366 pixels wide are scaled by a computed factor. Narrower screens
            // take the else branch and are sized by Cthuvien.form.P_KTHUOC instead.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // The factor is W × 1351 / 1366 / 1364, where 1351 is the result of 1366 − 15. At
                // W = 1366 it is 1351/1364 ≈ 0.9905, and at W = 1920 it is 1920 × 1351 / 1366 /
                // 1364 ≈ 1.392.
                float new_width = Screen.PrimaryScreen.Bounds.Width * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                float new_height = Screen.PrimaryScreen.Bounds.Height / float.Parse("595");
                // The height factor is fixed at 1F, so Scale only stretches or shrinks horizontal
                // positions and sizes. Vertical fitting is done later by setting Height directly.
                SizeF scale = new SizeF(new_width, 1F);
                this.Scale(scale);

                // Only the form's direct children are visited here. Controls inside containers are
                // not reached by this loop.
                foreach (Control cont in this.Controls)
                {
                    // Every direct child gets a Times New Roman font at its current point size
                    // times the factor. For example, 8.25 pt at a factor of 1.392 becomes about
                    // 11.5 pt, so text grows along with the widths.
                    cont.Font = new Font("Times New Roman", cont.Font.SizeInPoints * new_width);
                    // Grid columns do not follow Scale's horizontal stretch, so they are widened
                    // here by hand. Only band 0 is adjusted.
                    if (cont is GR_lke)
                    {
                        // Each column width is multiplied by the factor and floored to an integer.
                        // For example, 100 px at 1.392 gives 139 px, and 100 px at 0.9905 gives 99
                        // px.
                        for (int i = 0; i < (cont as GR_lke).DisplayLayout.Bands[0].Columns.Count; i++)
                        {
                            (cont as GR_lke).DisplayLayout.Bands[0].Columns[i].Width = int.Parse(Math.Floor(Convert.ToDouble((cont as GR_lke).DisplayLayout.Bands[0].Columns[i].Width * new_width)).ToString());
                        }
                    }
                }
            }
            else
            {
                // On screens narrower than 1366 pixels, the form and the reference size 1364 × 603
                // are handed to Cthuvien.form.P_KTHUOC. The local factors computed here do not
                // feed into that call.
                float new_width;
                float new_height;
                new_width = float.Parse(Screen.PrimaryScreen.Bounds.Width.ToString()) * 1351 / 1366 / 1364;
                new_height = float.Parse(Screen.PrimaryScreen.Bounds.Height.ToString()) * 8 / 10 / 595; // man hinh nho
                Cthuvien.form.P_KTHUOC(this, 1364, 603); // man hinh nho
            }

            // The size is read again here so that the adjustments below start from the size left
            // by scaling, not the designer size.
            chieucao = Screen.PrimaryScreen.Bounds.Height;
            chieucao_cu = this.Height;
            chieurong = Screen.PrimaryScreen.Bounds.Width;
            chieurong_cu = this.Width;

            // Because chieucao_cu equals the current Height, the formula reduces to Height =
            // screen height − 105 below 800 pixels and screen height − 95 otherwise. For example,
            // 768 gives 663 and 1080 gives 985.
            if (chieucao < 800)
            {
                this.Height = this.Height + (chieucao - chieucao_cu - 105);
            }
            else
            {
                this.Height = this.Height + (chieucao - chieucao_cu - 95);
            }
            // The same reduction applies to width: the new Width is the screen width minus a
            // margin that grows as the screen gets narrower. At 1920 pixels, the width becomes
            // 1915.
            if (chieurong >= 1920)
            {
                this.Width = this.Width + (chieurong - chieurong_cu - 5);
            }


            // Covers widths from 1600 to 1899, for example 1680 becomes 1670. Widths from 1900 to
            // 1919 fall outside every range, so those screens keep whatever width scaling
            // produced.
            if ((chieurong < 1900) & (chieurong >= 1600))
            {
                this.Width = this.Width + (chieurong - chieurong_cu - 10);
            }


            // Covers widths from 1360 to 1599, for example 1366 becomes 1351.
            if ((chieurong >= 1360) & (chieurong < 1600))
            {

                this.Width = this.Width + (chieurong - chieurong_cu - 15);
            }

            // Covers widths from 1028 to 1359, for example 1280 becomes 1235.
            if ((chieurong < 1360) & (chieurong >= 1028))
            {

                this.Width = this.Width + (chieurong - chieurong_cu - 45);
            }

            // Covers widths below 1028, for example 1024 becomes 949.
            if (chieurong < 1028)
            {

                this.Width = this.Width + (chieurong - chieurong_cu - 75);
            }
            // The form is pinned to the top-left corner so that the near-full-screen size just set
            // fits on screen.
            this.Top = 0;
            this.Left = 0;
            // The blocks from here on only switch controls to visible, or set ultraButton1 both
            // ways. Any control that no block touches keeps its designer visibility.
            if (m_ten_bao_cao == "BC37")
            {
                this.gr_xem.Visible = true;
                this.tt_ct.Visible = true;
                this.ultraButton2.Visible = true;
            }

            // The three debt reports share the Excel button and two checkboxes. The template
            // picker (lbl_mau and dr_mau) appears only when the permission check returns exactly
            // "C".
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                this.btn_excel.Visible = true;
                chk_tg.Visible = true;
                if (Cthuvien.lenh.FQL_KTRA("bc_cno_kh") == "C")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
                chk_khtong.Visible = true;
            }

            // For the two revenue reports, ultraButton1 is shown only for unit "370" and hidden
            // for every other unit. The template picker is shown for unit "141".
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
            {
                this.btn_excel.Visible = true;
                if (InThird.ma_dvi != "370")
                {
                    this.ultraButton1.Visible = false;
                }

                else this.ultraButton1.Visible = true;
                if (InThird.ma_dvi == "141")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
            }

            if (m_ten_bao_cao == "doanh_thu_th")
            {
                this.btn_excel.Visible = true;

            }

            if (m_ten_bao_cao == "cong_no_dtac")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            // This report shows Excel only for units "960" and "961". Other units get no change
            // from this block.
            if (m_ten_bao_cao == "cn_kh_th" && (InThird.ma_dvi == "960" || InThird.ma_dvi == "961"))
            {
                this.btn_excel.Visible = true;
            }

            // Here ultraButton1 is set explicitly both ways, to visible only for units "370" and
            // "610".
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                this.btn_excel.Visible = true;
                if (InThird.ma_dvi == "370" || InThird.ma_dvi == "610")
                {
                    this.ultraButton1.Visible = true;
                }
                else this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "cong_no_th")
            {
                this.btn_excel.Visible = true;
            }

            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "bd3_tinh")
            {
                this.btn_excel.Visible = true;
                if (InThird.ma_dvi == "370" || InThird.ma_dvi == "520")
                {
                    this.ultraButton1.Visible = true;
                }
                else { this.ultraButton1.Visible = false; }
            }

            if (m_ten_bao_cao == "tt_ct_ngay")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "tt_th_ngay" || m_ten_bao_cao == "tt_th_thang")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "bd3_gchu")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "bk_cl_ngay")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "cn_th_bill")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "tien_do_bao_phat")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "tien_do_bao_phat_khct")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "dt_nvkd_ct")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            // With bools, & is a logical AND that evaluates both sides. Because both sides are
            // plain comparisons, the result is the same as with &&.
            if (m_ten_bao_cao == "bd3_doitac" &
                (InThird.ma_dvi == "560" ||
                InThird.ma_dvi == "200" ||
                InThird.ma_dvi == "141" ||
                InThird.ma_dvi == "148" ||
                InThird.ma_dvi == "230" ||
                InThird.ma_dvi == "520" ||
                InThird.ma_dvi == "210" ||
                InThird.ma_dvi == "250" ||
                InThird.ma_dvi == "251" ||
                InThird.ma_dvi == "490" ||
                InThird.ma_dvi == "610" ||
                InThird.ma_dvi == "611" ||
                InThird.ma_dvi == "101" ||
                InThird.ma_dvi == "102" ||
                InThird.ma_dvi == "590" ||
                InThird.ma_dvi == "640" ||
                InThird.ma_dvi == "530" ||
                InThird.ma_dvi == "160" ||
                InThird.ma_dvi == "260" ||
                InThird.ma_dvi == "261" ||
                InThird.ma_dvi == "262" ||
                InThird.ma_dvi == "540"))
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            // This if/else always writes ma_kh_moi and lbl23. They end up visible only for report
            // bd3_doitac at unit "610" or "611", and hidden for every other report and unit.
            if (m_ten_bao_cao == "bd3_doitac" & (InThird.ma_dvi == "610" || InThird.ma_dvi == "611"))
            {
                this.ma_kh_moi.Visible = true;
                this.lbl23.Visible = true;
            }
            else
            {
                this.ma_kh_moi.Visible = false;
                this.lbl23.Visible = false;
            }
            if (m_ten_bao_cao == "kqkd_ct")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            if (m_ten_bao_cao == "dt_nvkd")
            {
                this.btn_excel.Visible = true;
            }

            if (m_ten_bao_cao == "ck_kh_th")
            {
                this.btn_excel.Visible = true;
                this.ultraButton1.Visible = false;
            }

            // This is a second block for cong_no_dtac. It adds the service filter (lbl20 and dvu)
            // on top of the Excel and button settings made earlier for the same report.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                this.lbl20.Visible = true;
                this.dvu.Visible = true;
            }

            // This block shows Excel only when both conditions hold: report tien_do_tong_hop_dtac
            // and unit "120".
            if (m_ten_bao_cao == "tien_do_tong_hop_dtac" & InThird.ma_dvi == "120")
            {
                this.btn_excel.Visible = true;
            }

            // For unit "640" on the doanh_thu report, the area filter is shown and filled from the
            // CPN_MA_KVUC_KH_XEM lookup. It is bound only in this case.
            if (InThird.ma_dvi == "640" & m_ten_bao_cao == "doanh_thu")
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                DataTable dt_cpn_ma_kvuc_kh_xem = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = dt_cpn_ma_kvuc_kh_xem;
                kvuc.DataBind();
            }

            // The template picker is shown for bd3_doitac at these units. Their template labels
            // are set further down in the dt_mau blocks.
            if (m_ten_bao_cao == "bd3_doitac" &
                (InThird.ma_dvi == "141" ||
                InThird.ma_dvi == "230" ||
                InThird.ma_dvi == "560" ||
                InThird.ma_dvi == "490" ||
                (InThird.ma_dvi == "210") ||
                InThird.ma_dvi == "610" ||
                InThird.ma_dvi == "611" ||
                InThird.ma_dvi == "640"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }


            // The product-type list comes from the CPN_MA_LOAI_SP_XEM lookup. It is filled for
            // every report, not just the ones that show it.
            DataTable dtRoute = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");

            // The extra row holds an empty code and the label "Chọn tất". It is added through
            // bang.P_THEM_HANG with position 0.
            object[] x = { "", "Chọn tất" };
            bang.P_THEM_HANG(ref dtRoute, x, 0);
            loai_bp.DataSource = dtRoute;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            // Selecting index 0 picks the first bound row as the default.
            loai_bp.SelectedIndex = 0;

            // dich_vu and gio get their items elsewhere. Here they are only reset to their first
            // entry.
            dich_vu.SelectedIndex = 0;

            gio.SelectedIndex = 0;
            // The visibility of so_bke and its label follows m_visible12, which is set outside
            // this method.
            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;
            //ma moi
            DataTable dt_ma_kh = se.b_dt_ma_kh.Copy();
            // The customer list is built from a copy, so the column removals below do not alter
            // se.b_dt_ma_kh. Units "370" and "520" keep ten_tat and drop ten. All other units keep
            // ten and drop ten_tat.
            if (InThird.ma_dvi == "370" || InThird.ma_dvi == "520")
            {
                bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                // Every listed column is dropped, which leaves mainly the code and one name column
                // for the dropdown to show.
                bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                           "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                                           "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e","ten","cong_no"});
                // The reorder puts ma next to the name column this branch kept: ten_tat here, ten
                // in the else branch.
                bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_ma_kh, "loai", "2");
                bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                           "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat","cong_no"});
                bang.P_DOI_VTRI(ref dt_ma_kh, "ma", "ten");
            }
            // ma_kh and ma_kh_moi are bound to the same DataTable instance, so both show identical
            // rows.
            ma_kh.DataSource = dt_ma_kh;
            ma_kh_moi.DataSource = dt_ma_kh;
            //ma cu
            DataTable dt_ma_dtac = se.b_dt_ma_kh.Copy();
            if (InThird.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_ma_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                          "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                                          "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e","ten","cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_ma_dtac, "loai", "1");
                bang.P_BO_COT(ref dt_ma_dtac, new string[] { "ma_dvi","dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                          "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                                          "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat","cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_dtac, "ma", "ten");
            }
            ma_dtac.DataSource = dt_ma_dtac;

            // For unit "230", dr_doitac is bound to the partner list and chk_kh_moi is relabelled.
            // Any report that later rebinds dr_doitac replaces this binding.
            if (InThird.ma_dvi == "230")
            {
                dr_doitac.DataSource = dt_ma_dtac;
                dr_doitac.Visible = true;
                chk_kh_moi.Visible = true;
                chk_kh_moi.Text = "Lấy cước thầu phụ";
            }

            // This report rebinds dr_doitac to the CPN_GET_CHINHANH lookup. Because it runs after
            // the unit "230" block, it takes precedence for that unit too.
            if (m_ten_bao_cao == "cn_kh_ct_tp")
            {
                DataTable dt_chinhanh = dbsql.Fdt_LKE("CPN_GET_CHINHANH");
                dr_doitac.DataSource = dt_chinhanh;
                dr_doitac.Visible = true;
                lbl5.Text = "Chi nhánh";
                lbl5.Visible = true;
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }

            // For unit "750" on dt_nvkd, the staff filter is shown with its label changed. ma_cbo
            // is bound a few steps below either way.
            if (InThird.ma_dvi == "750" & m_ten_bao_cao == "dt_nvkd")
            {
                ma_cbo.Visible = true;
                lbl16.Text = "Mã NV";
                lbl16.Visible = true;

            }

            //tinh
            DataTable dt_tinh = se.b_dt_tinh.Copy();

            // The province list is taken from a copy of se.b_dt_tinh. It drops ma and kvuc and
            // moves ma_tinh beside ten before being bound to tinh_den.
            bang.P_BO_COT(ref dt_tinh, new string[] { "ma", "kvuc" });
            bang.P_DOI_VTRI(ref dt_tinh, "ma_tinh", "ten");

            tinh_den.DataSource = dt_tinh;

            //doi tac
            DataTable dt_ma_dt = se.b_dt_ma_kh.Copy();
            if (InThird.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref dt_ma_dt, "loai", "2");
                bang.P_BO_COT(ref dt_ma_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                           "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                                           "giaonhan","loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e","ten","cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_dt, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref dt_ma_dt, "loai", "2");
                bang.P_BO_COT(ref dt_ma_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                           "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                                           "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref dt_ma_dt, "ma", "ten");
            }
            ma_dt.DataSource = dt_ma_dt;

            //can bo      
            DataTable dt_ma_cbo = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref dt_ma_cbo, "ma", "ten");
            ma_cbo.DataSource = dt_ma_cbo;

            //mau

            DataTable dt_mau = new DataTable();
            dt_mau.Columns.Add("ma", typeof(string));
            dt_mau.Columns.Add("ten", typeof(string));
            dt_mau.Rows.Add();
            dt_mau.Rows[0]["ma"] = "";
            dt_mau.Rows.Add();
            dt_mau.Rows[1]["ma"] = "1";

            // Each block that follows renames the two base rows and may append more, coding each
            // new row with its index as a string. Blocks are not exclusive, so a unit that matches
            // several conditions gets their combined effect, applied in file order.
            if (InThird.ma_dvi == "141" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                dt_mau.Rows.Add();
                dt_mau.Rows[1]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (InThird.ma_dvi == "110" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê cod";
                dt_mau.Rows[1]["ten"] = "Bảng kê km";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê địa chỉ";
            }
            if ((InThird.ma_dvi == "350" || InThird.ma_dvi == "550") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }


            if (InThird.ma_dvi == "170" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê chung";
                dt_mau.Rows[1]["ten"] = "Bảng kê PPXD";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê ko PPXD";
            }
            if (InThird.ma_dvi == "171" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê ghi chú";
            }

            if (InThird.ma_dvi == "141" & m_ten_bao_cao == "doanh_thu")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê nhân viên nhận";
            }

            if (InThird.ma_dvi == "630" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê có báo phát";
            }

            if (InThird.ma_dvi == "750" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê Giant";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê TDM";
                dr_mau.SelectedIndex = 0;
            }

            if (InThird.ma_dvi == "751" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê ck";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê VTC";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê Vị Hảo";
                dt_mau.Rows.Add();
                dt_mau.Rows[4]["ma"] = "4";
                dt_mau.Rows[4]["ten"] = "Bảng kê Đường bộ";
                dr_mau.SelectedIndex = 0;
            }

            if (InThird.ma_dvi == "320" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê trong nước";
                dt_mau.Rows[1]["ten"] = "Bảng kê quốc tế";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê YASUDA";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê Bộ tài chính";
                dt_mau.Rows.Add();
                dt_mau.Rows[4]["ma"] = "4";
                dt_mau.Rows[4]["ten"] = "Bảng kê HITACHI";
                dt_mau.Rows.Add();
                dt_mau.Rows[5]["ma"] = "5";
                dt_mau.Rows[5]["ten"] = "Bảng kê địa chỉ";
                dt_mau.Rows.Add();
                dt_mau.Rows[6]["ten"] = "Bảng kê tách huyện xã";
                dt_mau.Rows.Add();
                dt_mau.Rows[7]["ma"] = "7";
                dt_mau.Rows[7]["ten"] = "Bảng kê CEG";
                dt_mau.Rows.Add();
                dt_mau.Rows[8]["ma"] = "8";
                dt_mau.Rows[8]["ten"] = "Bảng kê CEG QT";
            }


            if (InThird.ma_dvi == "720" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Hàng xuất đi ";
                dt_mau.Rows[1]["ten"] = "Hàng lấy về";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Quốc tế xuất đi";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Quốc tế lấy về";
            }

            if (InThird.ma_dvi == "570" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê báo phát";
            }

            if (InThird.ma_dvi == "530" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê có chiết khấu";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê viết hóa đơn";

            }

            if (InThird.ma_dvi == "531" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }

            if (InThird.ma_dvi == "532" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }

            if (InThird.ma_dvi == "760" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }

            if (InThird.ma_dvi == "761" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (InThird.ma_dvi == "730" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "bảng kê địa chỉ";
            }

            if (InThird.ma_dvi == "148" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê huyện xã";
            }

            if (InThird.ma_dvi == "360" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ten"] = "Bảng kê dịch vụ";
            }


            if (InThird.ma_dvi == "610" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê bưu điện";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê có báo phát";
            }

            if (InThird.ma_dvi == "611" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
            }

            if ((InThird.ma_dvi == "141" || InThird.ma_dvi == "230" || InThird.ma_dvi == "560") & m_ten_bao_cao == "bd3_doitac")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê địa chỉ ";
            }
            if (InThird.ma_dvi == "490" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê SPX HCM";
                dt_mau.Rows[1]["ten"] = "Bảng kê ";
            }
            if (InThird.ma_dvi == "210" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_mau.Rows[1]["ten"] = "Bảng kê ngày tháng ";
            }

            if (InThird.ma_dvi == "640" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_mau.Rows[1]["ten"] = "Bảng kê điều hành";
            }

            if (InThird.ma_dvi == "610" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_mau.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }
            if (InThird.ma_dvi == "611" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_mau.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }

            if (InThird.ma_dvi == "231" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê Sunshine";
                dt_mau.Rows[1]["ten"] = "Bảng kê Muôn phương";
            }

            if ((InThird.ma_dvi == "250" || InThird.ma_dvi == "252") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê quốc tế";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê rút gọn";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê địa chỉ";
                dt_mau.Rows.Add();
                dt_mau.Rows[4]["ma"] = "4";
                dt_mau.Rows[4]["ten"] = "Bảng kê COD";
            }

            if (InThird.ma_dvi == "230" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_mau.Rows[1]["ten"] = "Bảng kê người nhận, địa chỉ";
            }

            if (InThird.ma_dvi == "490" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_mau.Rows[1]["ten"] = "Bảng kê ghi chú";
            }

            if (InThird.ma_dvi == "101" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê Ánh sáng";
                dt_mau.Rows[1]["ten"] = "Bảng kê TDT";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê COD";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê chi tiết";
            }

            if (InThird.ma_dvi == "141" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                dt_mau.Rows.Add();
                dt_mau.Rows[1]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }

            if (InThird.ma_dvi == "160" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }

            if (InThird.ma_dvi == "360" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if ((InThird.ma_dvi == "740" || InThird.ma_dvi == "741") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê đầy đủ";
            }

            if (InThird.ma_dvi == "560" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê chiết khấu";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê tổng hợp";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Bảng kê địa chỉ";
            }

            // Unlike most blocks, the ones for unit "330" and unit "300" have no report condition.
            // They relabel the templates for every report opened by that unit.
            if (InThird.ma_dvi == "330")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê VAT";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Bảng kê địa chỉ";
            }

            if (InThird.ma_dvi == "300")
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê chi tiết";
            }

            if (InThird.ma_dvi == "210" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Mẫu 1 ";
                dt_mau.Rows[1]["ten"] = "Mẫu 2";
            }

            // For unit "320" on the debt reports, this block only reveals the area filter and does
            // not touch dt_mau. The kvuc list is bound only in the unit "640" revenue block.
            if (InThird.ma_dvi == "320" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;

            }

            if (InThird.ma_dvi == "780" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê chi tiết";
            }

            if ((InThird.ma_dvi == "850" || InThird.ma_dvi == "851") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bắc hải HCM ";
                dt_mau.Rows[1]["ten"] = "VINCOMMERCE";
            }

            if (InThird.ma_dvi == "802" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Mẫu 1";
                dt_mau.Rows[1]["ten"] = "Mẫu 2";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Mẫu 3";
                dt_mau.Rows.Add();
                dt_mau.Rows[3]["ma"] = "3";
                dt_mau.Rows[3]["ten"] = "Mẫu 4";
                dr_mau.SelectedIndex = 0;
            }

            if (InThird.ma_dvi == "803" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Mẫu chung";
                dt_mau.Rows[1]["ten"] = "Mẫu chi tiết";
                dt_mau.Rows.Add();
                dt_mau.Rows[2]["ma"] = "2";
                dt_mau.Rows[2]["ten"] = "Mẫu khách lẻ";
                dr_mau.SelectedIndex = 0;
            }
            if (InThird.ma_dvi == "804" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Mẫu chung";
                dt_mau.Rows[1]["ten"] = "Mẫu SGS";
                dr_mau.SelectedIndex = 0;
            }

            if ((InThird.ma_dvi == "830" || InThird.ma_dvi == "831") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê";
                dt_mau.Rows[1]["ten"] = "Bảng kê chi tiết";
                dr_mau.SelectedIndex = 0;
            }

            if ((InThird.ma_dvi == "490" || InThird.ma_dvi == "491") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_mau.Rows[1]["ten"] = "Bảng kê ghi chú";

            }

            if ((InThird.ma_dvi == "840" || InThird.ma_dvi == "841" || InThird.ma_dvi == "842") & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {

                dt_mau.Rows[0]["ten"] = "Bảng kê ";
                dt_mau.Rows[1]["ten"] = "Bảng kê Mitsu hcm";

            }
            // Binding happens after every template block, so dr_mau shows the final dt_mau. Each
            // item displays ten and returns ma as its value.
            dr_mau.DataSource = dt_mau;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // The first row is selected by default, which is the base row coded "".
            dr_mau.SelectedIndex = 0;

            // The date range defaults to the first of the current month as the start.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");

            // The end date defaults to today, in day/month/year form.
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // For unit "148" on doanh_thu_th, trang_thai is turned into a staff picker. It is
            // bound to a copy of se.b_dt_cbo reordered to ma and ten, and lbl21 is relabelled.
            if (InThird.ma_dvi == "148" & m_ten_bao_cao == "doanh_thu_th")
            {
                DataTable dt_cbo = new DataTable();
                dt_cbo = se.b_dt_cbo.Copy();

                bang.P_BO_COT(ref dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh",
                                                           "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc",
                                                           "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc","ten_e", 
                                                           "ten","cong_no","dchi_lh","mat_khau"});
                bang.P_DOI_VTRI(ref dt_cbo, "ma", "ten");
                lbl21.Text = "NVGN";
                trang_thai.DataSource = dt_cbo;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";
            }
            else
            {
                // In every other case, trang_thai keeps the items it already has and is reset to
                // its first entry.
                trang_thai.SelectedIndex = 0;
            }
        }
    }
}
