/*
 * Runs when the report-viewer form loads. It fits the form to the primary screen, then chooses
 * which buttons, filters and labels to show from the report name in m_ten_bao_cao and the unit
 * code in c_nsd.ma_dvi. It then binds the lookup lists and builds the table of print templates for
 * dr_mau, and finally fills in a default date range. All the choices are separate if-blocks run
 * from top to bottom, so a block further down can override a Visible flag, a data source or a row
 * name set by an earlier one. Sizing runs first because the later position and size code reads the
 * form's scaled Height and Width.
 */
using Cthuvien;

using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : Cthuvien.fnhap
    {
        /// <summary>
        /// Load handler. It does all its setup in one pass and takes no input beyond the form's
        /// fields and the screen size. To add a report or unit rule, put its block after any block
        /// it must override. Changing shared control state above can silently undo a later block's
        /// effect.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // The ma_dvi field of c_nsd is the unit code that every unit-specific branch below
            // compares as a string, so "370" and "0370" would not match each other.
            se.se_nsd c_nsd = se.Fse_KTRA();
            int h_screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            int h_form = this.Height;

            // Screens at least 1366 pixels wide get proportional horizontal scaling. Narrower
            // screens take the fixed-size call in the else branch instead.
            if (Screen.PrimaryScreen.Bounds.Width >= 1366)
            {
                // Maps the 1364-pixel design width onto the screen width less a margin. At 1366
                // wide: 1366 * 1351 / 1366 / 1364 = 0.9905, a slight shrink. At 1920 wide: 1920 *
                // 1351 / 1366 / 1364 ≈ 1.392. The quoted literals are parsed as plain float
                // numbers.
                float p_w = (float)Screen.PrimaryScreen.Bounds.Width
                            * (float.Parse("1366") - float.Parse("15")) / float.Parse("1366") / float.Parse("1364");
                // Only the X factor is p_w; the Y factor stays 1, so heights and vertical
                // positions keep their designed values and only widths and left positions stretch.
                SizeF zoom = new SizeF(p_w, 1f);
                this.Scale(zoom);
                // Walks only the form's direct child controls. Controls nested inside containers
                // keep their own fonts and are not visited here.
                foreach (Control ctrl in this.Controls)
                {
                    // Each control's font is replaced by Times New Roman at its current point size
                    // times p_w. For example, 9 pt becomes about 12.5 pt on a 1920-wide screen.
                    ctrl.Font = new Font("Times New Roman", ctrl.Font.SizeInPoints * p_w);
                    if (ctrl is GR_lke)
                    {
                        // Widens every column of band 0 in a GR_lke grid by the same factor,
                        // rounding down. A 100-pixel column becomes floor(100 * 1.392) = 139 at
                        // 1920 wide.
                        for (int c = 0; c < (ctrl as GR_lke).DisplayLayout.Bands[0].Columns.Count; c++)
                        {
                            (ctrl as GR_lke).DisplayLayout.Bands[0].Columns[c].Width = int.Parse(Math.Floor((double)((ctrl as GR_lke).DisplayLayout.Bands[0].Columns[c].Width * p_w)).ToString());
                        }
                    }
                }
            }
            else
            {
                // Below 1366 pixels wide, the form and the design size 1364 by 603 are passed to
                // form.P_KTHUOC, and no p_w scaling or font change happens.
                form.P_KTHUOC(this, 1364, 603);
            }

            // Screen and form sizes are read again after the scaling above. The width adjustments
            // further down use these values as fixed references.
            h_screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            h_form = this.Height;
            int w_screente = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int w_formte = this.Width;
            // Height becomes the screen height minus a margin, because Height + (h_screen - h_form
            // - m) equals h_screen - m. A 768-high screen gives 663, and a 1080-high screen gives
            // 985.
            if (h_screen < 800)
            {
                this.Height = this.Height + (h_screen - h_form - 105);
            }
            else
            {
                this.Height = this.Height + (h_screen - h_form - 95);
            }

            // Width likewise becomes the screen width minus a margin that grows as the screen
            // narrows: 5, 10, 15, 45 or 75. For example, 1366 wide gives 1351. w_formte is read
            // once, so the range tests do not feed into each other.
            if (w_screente >= 1920)
            {
                this.Width = this.Width + (w_screente - w_formte - 5);
            }

            if (w_screente < 1900 & w_screente >= 1600)
            {
                this.Width = this.Width + (w_screente - w_formte - 10);
            }

            if (w_screente < 1600 & w_screente >= 1360)
            {
                this.Width = this.Width + (w_screente - w_formte - 15);
            }

            if (w_screente < 1360 & w_screente >= 1028)
            {
                this.Width = this.Width + (w_screente - w_formte - 45);
            }

            if (w_screente < 1028)
            {
                this.Width = this.Width + (w_screente - w_formte - 75);
            }
            // The form is then pinned to the top-left corner of the screen.
            this.Top = 0;
            this.Left = 0;


            // Report BC37 reveals gr_xem, tt_ct and ultraButton2. No other block in this method
            // touches these three controls.
            if (m_ten_bao_cao == "BC37")
            {
                gr_xem.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // The three debt reports cong_no, cong_no_ps and cong_no_treo share the same export
            // button, the chk_tg check box and the chk_khtong check box. These same three names
            // also select the template-name blocks further down.
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                btn_excel.Visible = true;
                chk_tg.Visible = true;
                // The template selector for these reports appears only when lenh.FQL_KTRA returns
                // exactly "C" for the key "bc_cno_kh". Any other value leaves lbl_mau and dr_mau
                // as they were.
                if (lenh.FQL_KTRA("bc_cno_kh") == "C")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }

                chk_khtong.Visible = true;
            }

            // For doanh_thu and doanh_thu_tct, ultraButton1 is shown only for unit 370 and hidden
            // for every other unit.
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
            {
                btn_excel.Visible = true;
                if (c_nsd.ma_dvi != "370")
                    ultraButton1.Visible = false;
                else
                    ultraButton1.Visible = true;
                // Unit 141 also gets the template selector here. Its two template names for
                // doanh_thu are set later in the dt table.
                if (c_nsd.ma_dvi == "141")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }

            }
            // From here on, most report blocks show btn_excel. Many also force ultraButton1
            // hidden, whatever an earlier block set.
            if (m_ten_bao_cao == "doanh_thu_th")
            {
                btn_excel.Visible = true;
            }
            // cong_no_dtac has a second block further down that additionally shows lbl20 and dvu.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }

            // cn_kh_th gets the export button only for units 960 and 961. Other units leave it as
            // designed.
            if (m_ten_bao_cao == "cn_kh_th" && (c_nsd.ma_dvi == "960" || c_nsd.ma_dvi == "961"))
            {
                btn_excel.Visible = true;
            }
            // For cn_kh_ct, ultraButton1 is shown for units 370 and 610 and hidden for all other
            // units.
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
                if (c_nsd.ma_dvi == "370" || c_nsd.ma_dvi == "610")
                {
                    ultraButton1.Visible = true;
                }
                else
                    ultraButton1.Visible = false;

            }

            if (m_ten_bao_cao == "cong_no_th")
            {
                btn_excel.Visible = true;
            }

            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // For bd3_tinh, ultraButton1 is shown for units 370 and 520 and hidden for all other
            // units.
            if (m_ten_bao_cao == "bd3_tinh")
            {
                btn_excel.Visible = true;
                if (c_nsd.ma_dvi == "370" || c_nsd.ma_dvi == "520")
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
            if (m_ten_bao_cao == "tien_do_bao_phat")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "tien_do_bao_phat_khct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "dt_nvkd_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // bd3_doitac gets export and a hidden ultraButton1 only when the unit is one of the
            // codes listed. Units outside the list leave both controls as designed.
            if (m_ten_bao_cao == "bd3_doitac" && (c_nsd.ma_dvi == "560" || c_nsd.ma_dvi == "200" || c_nsd.ma_dvi == "141"
              || c_nsd.ma_dvi == "148"
                || c_nsd.ma_dvi == "230"
                || c_nsd.ma_dvi == "520" || c_nsd.ma_dvi == "210" || c_nsd.ma_dvi == "250" || c_nsd.ma_dvi == "251" ||
                c_nsd.ma_dvi == "490" || c_nsd.ma_dvi == "610" || c_nsd.ma_dvi == "611"
                || c_nsd.ma_dvi == "101" || c_nsd.ma_dvi == "102" || c_nsd.ma_dvi == "590" || c_nsd.ma_dvi == "640"
                || c_nsd.ma_dvi == "540" || c_nsd.ma_dvi == "530" || c_nsd.ma_dvi == "160" ||
                c_nsd.ma_dvi == "260" || c_nsd.ma_dvi == "261" || c_nsd.ma_dvi== "262"))
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // The else clause hides ma_kh_moi and lbl23 for every other report and unit. They are
            // therefore visible only for bd3_doitac under units 610 and 611.
            if (m_ten_bao_cao == "bd3_doitac" && (c_nsd.ma_dvi == "610" || c_nsd.ma_dvi == "611"))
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
            // This adds the service filter lbl20 and dvu to the export settings made for
            // cong_no_dtac earlier.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                lbl20.Visible = true;
                dvu.Visible= true;
            }
            // tien_do_tong_hop_dtac gets export only under unit 120.
            if (m_ten_bao_cao == "tien_do_tong_hop_dtac" && c_nsd.ma_dvi == "120")
            {
                btn_excel.Visible = true;
            }
            // For unit 640 viewing doanh_thu, the area filter kvuc is shown and bound to the table
            // returned for "CPN_MA_KVUC_KH_XEM".
            if (c_nsd.ma_dvi == "640" && m_ten_bao_cao == "doanh_thu")
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                DataTable b_dt_kvuc = dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = b_dt_kvuc;
                kvuc.DataBind();
            }
            // A subset of the bd3_doitac units also gets the template selector. The row names
            // these units see are set in the dt blocks below.
            if (m_ten_bao_cao == "bd3_doitac" && (c_nsd.ma_dvi == "141" || c_nsd.ma_dvi == "230"|| c_nsd.ma_dvi == "560"
                || c_nsd.ma_dvi == "490" || c_nsd.ma_dvi == "210" || c_nsd.ma_dvi == "610" || c_nsd.ma_dvi == "611"
                || c_nsd.ma_dvi == "640"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }
            // The product-type list gets an extra row with an empty code, labelled "Chọn tất",
            // passed at index 0. The list's code is read from "ma" and its text shown from "ten".
            DataTable b_dt_lbp = dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            bang.P_THEM_HANG(ref b_dt_lbp, new object[] { "", "Chọn tất" }, 0);
            loai_bp.DataSource = b_dt_lbp;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            // Selecting index 0 chooses the first row of the bound table.
            loai_bp.SelectedIndex = 0;
            // dich_vu and gio also start on their first item.
            dich_vu.SelectedIndex = 0;
            gio.SelectedIndex = 0;
            // lbl17 and so_bke follow the m_visible12 flag together.
            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;
            // The shared customer table is copied, so the row and column edits below act on this
            // local copy.
            DataTable b_ma_kh = se.b_dt_ma_kh.Copy();
            // Units 370 and 520 pass ten_tat to P_DOI_VTRI and include ten in the P_BO_COT list.
            // Other units do the reverse, so each branch keeps a different name column beside ma.
            if (c_nsd.ma_dvi == "370" || c_nsd.ma_dvi == "520")
            {
                bang.P_BO_HANG(ref b_ma_kh, "loai", "2");
                bang.P_BO_COT(ref b_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_ma_kh, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_ma_kh, "loai", "2");
                bang.P_BO_COT(ref b_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                bang.P_DOI_VTRI(ref b_ma_kh, "ma", "ten");
            }


            // ma_kh and ma_kh_moi are bound to the same DataTable instance, b_ma_kh.
            ma_kh.DataSource = b_ma_kh;
            ma_kh_moi.DataSource = b_ma_kh;
            // A second copy is filtered on loai with "1" instead of "2". Here only unit 370, not
            // 520, gets the ten_tat layout.
            DataTable b_dt_ma_kh = se.b_dt_ma_kh.Copy();
            if (c_nsd.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "1");
                bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_ma_kh, "loai", "1");
                bang.P_BO_COT(ref b_dt_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat","cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_kh, "ma", "ten");
            }
            ma_dtac.DataSource = b_dt_ma_kh;

            // Unit 230 also shows dr_doitac bound to the partner table, plus a check box whose
            // caption is replaced.
            if (c_nsd.ma_dvi=="230")
            {
                dr_doitac.DataSource = b_dt_ma_kh;
                dr_doitac.Visible = true;
                chk_kh_moi.Visible = true;
                chk_kh_moi.Text = "Lấy cước thầu phụ";
            }
            // For cn_kh_ct_tp, dr_doitac is rebound to the branch table from "CPN_GET_CHINHANH".
            // Because this block runs after the unit-230 block, it replaces that binding when both
            // apply.
            if (m_ten_bao_cao == "cn_kh_ct_tp")
            {
                DataTable dt_chi_nhanh= dbsql.Fdt_LKE("CPN_GET_CHINHANH");
                dr_doitac.DataSource = dt_chi_nhanh;
                dr_doitac.Visible = true;
                lbl5.Text = "Chi nhánh";
                lbl5.Visible = true;
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // Unit 750 viewing dt_nvkd shows the ma_cbo selector with the caption "Mã NV".
            if (c_nsd.ma_dvi == "750" && m_ten_bao_cao == "dt_nvkd")
            {
                ma_cbo.Visible = true;
                lbl16.Text = "Mã NV";
                lbl16.Visible = true;
            }
            // The province table drops ma and kvuc and is passed ma_tinh and ten for tinh_den.
            DataTable b_dt_tinh = se.b_dt_tinh.Copy();
            bang.P_BO_COT(ref b_dt_tinh, new string[] { "ma", "kvuc" });
            bang.P_DOI_VTRI(ref b_dt_tinh, "ma_tinh", "ten");
            tinh_den.DataSource = b_dt_tinh;

            // A third copy follows the same loai "2" rule as b_ma_kh, but only unit 370 gets
            // ten_tat. It is bound to ma_dt.
            DataTable b_dt_ma_dt = se.b_dt_ma_kh.Copy();
            if (c_nsd.ma_dvi == "370")
            {
                bang.P_BO_HANG(ref b_dt_ma_dt, "loai", "2");
                bang.P_BO_COT(ref b_dt_ma_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_dt, "ma", "ten_tat");
            }
            else
            {
                bang.P_BO_HANG(ref b_dt_ma_dt, "loai", "2");
                bang.P_BO_COT(ref b_dt_ma_dt, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat","cong_no" });
                bang.P_DOI_VTRI(ref b_dt_ma_dt, "ma", "ten");
            }

            ma_dt.DataSource = b_dt_ma_dt;

            // ma_cbo is given se.b_dt_cbo after the P_DOI_VTRI call with ma and ten.
            DataTable b_dt_ma_cbo = se.b_dt_cbo;
            bang.P_DOI_VTRI(ref b_dt_ma_cbo, "ma", "ten");
            ma_cbo.DataSource = b_dt_ma_cbo;
            // Default template table: two rows with codes "" and "1" and no names yet. The unit
            // and report blocks below fill in names and may add rows, and the result is bound to
            // dr_mau at the end.
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Rows.Add();
            dt.Rows[0]["ma"] = "";
            dt.Rows.Add();
            dt.Rows[1]["ma"] = "1";

            // The blocks that follow match one or more unit codes, mostly for the three debt
            // reports. When two blocks match the same unit and report, the later block's names win
            // for the rows it writes. Rows an earlier block added stay in the table.
            if (c_nsd.ma_dvi == "141" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                dt.Rows.Add();
                dt.Rows[1]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }
            if (c_nsd.ma_dvi == "110" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê cod";
                dt.Rows[1]["ten"] = "Bảng kê km";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê địa chỉ";
            }

            if ((c_nsd.ma_dvi == "350" || c_nsd.ma_dvi == "550") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }

            if (c_nsd.ma_dvi == "170" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê chung";
                dt.Rows[1]["ten"] = "Bảng kê PPXD";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê ko PPXD";
            }
            if (c_nsd.ma_dvi == "171" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê ghi chú";
            }
            if (c_nsd.ma_dvi == "141" && m_ten_bao_cao == "doanh_thu")
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê nhân viên nhận";
            }

            if (c_nsd.ma_dvi == "630" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê có báo phát";
            }


            // Unit 750 adds a third template row with code "2".
            if (c_nsd.ma_dvi == "750" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê Alpha";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê Beta";
                dr_mau.SelectedIndex = 0;
            }

            // Unit 751 grows the list to five rows, with codes "", "1", "2", "3" and "4".
            if (c_nsd.ma_dvi == "751" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê ck";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê Gamma";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê Delta";
                dt.Rows.Add();
                dt.Rows[4]["ma"] = "4";
                dt.Rows[4]["ten"] = "Bảng kê Đường bộ";
                dr_mau.SelectedIndex = 0;
            }

            // Unit 320 has the longest list, nine rows. Row 6 is added with a name only.
            if (c_nsd.ma_dvi == "320" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê trong nước";
                dt.Rows[1]["ten"] = "Bảng kê quốc tế";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê Epsilon";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê Bộ tài chính";
                dt.Rows.Add();
                dt.Rows[4]["ma"] = "4";
                dt.Rows[4]["ten"] = "Bảng kê Zeta";
                dt.Rows.Add();
                dt.Rows[5]["ma"] = "5";
                dt.Rows[5]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[6]["ten"] = "Bảng kê tách huyện xã";
                dt.Rows.Add();
                dt.Rows[7]["ma"] = "7";
                dt.Rows[7]["ten"] = "Bảng kê Eta";
                dt.Rows.Add();
                dt.Rows[8]["ma"] = "8";
                dt.Rows[8]["ten"] = "Bảng kê Eta QT";
            }

            // Unit 720's four rows split outgoing and incoming goods, domestic and international.
            if (c_nsd.ma_dvi == "720" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Hàng xuất đi ";
                dt.Rows[1]["ten"] = "Hàng lấy về";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Quốc tế xuất đi";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Quốc tế lấy về";

            }

            if (c_nsd.ma_dvi == "570" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê báo phát";

            }

            if (c_nsd.ma_dvi == "530" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê có chiết khấu";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê viết hóa đơn";
            }

            if (c_nsd.ma_dvi == "531" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }

            if (c_nsd.ma_dvi == "532" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (c_nsd.ma_dvi == "760" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (c_nsd.ma_dvi == "761" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }

            if (c_nsd.ma_dvi == "730" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "bảng kê địa chỉ";
            }
            if (c_nsd.ma_dvi == "148" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê huyện xã";
            }

            if (c_nsd.ma_dvi == "360" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[2]["ten"] = "Bảng kê dịch vụ";
            }

            if (c_nsd.ma_dvi == "610" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê bưu điện";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê có báo phát";
            }
            if (c_nsd.ma_dvi == "611" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê COD-ghi chú";
            }
            // For bd3_doitac, units 141, 230 and 560 share one pair of names. The blocks after
            // this give units 490, 210, 640, 610 and 611 their own names.
            if ((c_nsd.ma_dvi == "141" || c_nsd.ma_dvi == "230" || c_nsd.ma_dvi == "560") && (m_ten_bao_cao == "bd3_doitac"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ ";
            }

            if (c_nsd.ma_dvi == "490" && (m_ten_bao_cao == "bd3_doitac"))
            {
                dt.Rows[0]["ten"] = "Bảng kê Xi HCM";
                dt.Rows[1]["ten"] = "Bảng kê ";
            }

            if (c_nsd.ma_dvi == "210" && (m_ten_bao_cao == "bd3_doitac"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê ngày tháng ";
            }

            if (c_nsd.ma_dvi == "640" && (m_ten_bao_cao == "bd3_doitac"))
            {
                dt.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt.Rows[1]["ten"] = "Bảng kê điều hành";
            }

            if (c_nsd.ma_dvi == "610" && (m_ten_bao_cao == "bd3_doitac"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }

            if (c_nsd.ma_dvi == "611" && (m_ten_bao_cao == "bd3_doitac"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }

            if (c_nsd.ma_dvi == "231" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê Theta";
                dt.Rows[1]["ten"] = "Bảng kê Iota";
            }
            // Units 250 and 252 extend the list to five rows, with codes up to "4".
            if ((c_nsd.ma_dvi == "250" || c_nsd.ma_dvi == "252") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê quốc tế";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê rút gọn";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê địa chỉ";
                dt.Rows.Add();
                dt.Rows[4]["ma"] = "4";
                dt.Rows[4]["ten"] = "Bảng kê COD";
            }
            if (c_nsd.ma_dvi == "230" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê người nhận, địa chỉ";
            }
            if (c_nsd.ma_dvi == "490" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê ghi chú";
            }
            if (c_nsd.ma_dvi == "101" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê Omicron";
                dt.Rows[1]["ten"] = "Bảng kê Pi";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê COD";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê chi tiết";
            }
            if (c_nsd.ma_dvi == "141" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê người nhận, COD";
                dt.Rows.Add();
                dt.Rows[1]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê quận/huyện";
            }

            if (c_nsd.ma_dvi == "160" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }
            if (c_nsd.ma_dvi == "360" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê địa chỉ";
            }

            if ((c_nsd.ma_dvi == "740" || c_nsd.ma_dvi == "741") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê đầy đủ";
            }

            // Unit 560 has four debt-report templates, with codes "", "1", "2" and "3".
            if (c_nsd.ma_dvi == "560" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê chiết khấu";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê tổng hợp";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Bảng kê địa chỉ";
            }
            // Units 330 and 300 are not checked against a report name, so their names apply to
            // every report opened under those units.
            if (c_nsd.ma_dvi == "330")
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê VAT";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Bảng kê địa chỉ";
            }
            if (c_nsd.ma_dvi == "300")
            {
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê chi tiết";
            }
            if (c_nsd.ma_dvi == "210" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Mẫu 1 ";
                dt.Rows[1]["ten"] = "Mẫu 2";
            }
            // Unit 320 also reveals the area filter for the debt reports.
            if (c_nsd.ma_dvi == "320" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }
            if (c_nsd.ma_dvi == "780" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê chi tiết";
            }
            if ((c_nsd.ma_dvi == "850" || c_nsd.ma_dvi == "851") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Kappa HCM ";
                dt.Rows[1]["ten"] = "LAMBDA";
            }

            // Units 802, 803 and 804 name their templates as Mẫu variants, with up to four rows
            // for 802.
            if (c_nsd.ma_dvi == "802" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Mẫu 1";
                dt.Rows[1]["ten"] = "Mẫu 2";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Mẫu 3";
                dt.Rows.Add();
                dt.Rows[3]["ma"] = "3";
                dt.Rows[3]["ten"] = "Mẫu 4";
                dr_mau.SelectedIndex = 0;
            }

            if (c_nsd.ma_dvi == "803" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Mẫu chung";
                dt.Rows[1]["ten"] = "Mẫu chi tiết";
                dt.Rows.Add();
                dt.Rows[2]["ma"] = "2";
                dt.Rows[2]["ten"] = "Mẫu khách lẻ";
                dr_mau.SelectedIndex = 0;
            }

            if (c_nsd.ma_dvi == "804" && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Mẫu chung";
                dt.Rows[1]["ten"] = "Mẫu Mu";
                dr_mau.SelectedIndex = 0;
            }

            if ((c_nsd.ma_dvi == "830" || c_nsd.ma_dvi == "831") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê";
                dt.Rows[1]["ten"] = "Bảng kê chi tiết";
                dr_mau.SelectedIndex = 0;
            }
            if ((c_nsd.ma_dvi == "490" || c_nsd.ma_dvi == "491") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt.Rows[1]["ten"] = "Bảng kê ghi chú";
            }

            if ((c_nsd.ma_dvi == "840" || c_nsd.ma_dvi == "841"|| c_nsd.ma_dvi == "842") && (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                dt.Rows[0]["ten"] = "Bảng kê ";
                dt.Rows[1]["ten"] = "Bảng kê Nu hcm";
            }
            // dr_mau is bound only once the table is complete. Its code comes from ma and its text
            // from ten, and index 0 picks the first row.
            dr_mau.DataSource = dt;
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            dr_mau.SelectedIndex = 0;

            // The default range runs from the first day of the current month to today. ngay_d is
            // written as "01/MM/yyyy" and ngay_c as "dd/MM/yyyy".
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // Unit 148 viewing doanh_thu_th repurposes trang_thai as a selector over a copy of
            // se.b_dt_cbo, with its label changed to "NVGN".
            if (c_nsd.ma_dvi == "148" && m_ten_bao_cao == "doanh_thu_th")
            {

                DataTable dt_nvgn = se.b_dt_cbo.Copy();
                bang.P_BO_COT(ref b_ma_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai",
                    "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no","dchi_lh","mat_khau" });
                bang.P_DOI_VTRI(ref dt_nvgn, "ma", "ten");
                lbl21.Text = "NVGN";
                trang_thai.DataSource = dt_nvgn;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";

            }
            else
            {
                // Every other case just starts trang_thai on its first item.
                trang_thai.SelectedIndex = 0;
            }
        }
    }
}
