/*
 * Configures a report-parameter form and starts the chosen report. On load, it sets label texts
 * and shows or hides inputs and buttons from the m_ flags, the report key in m_ten_bao_cao and the
 * unit code ma_dvi returned by Cthuvien.se.Fse_KTRA(). It then binds the lookup lists to copies of
 * shared session tables that are reshaped per unit. chon_bc later branches on the same report key,
 * and sometimes on ma_dvi or dr_mau's selected index, to pick the builder method, passing along a
 * print-kind string. The m_ fields are only read here, so they must be assigned before the form
 * loads.
 */
using System;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
        /// <summary>
        /// Load handler. It first applies the generic m_visible flags, then the per-report and
        /// per-unit overrides, so the last assignment to a control decides its state. Moving a
        /// flag-driven line below an override would undo that override. For example, ma_dt is
        /// hidden for "bd3_tinh" but then reassigned from m_visible10 a few lines later, so that
        /// flag decides its final state.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // r is filled only after the flag-driven visibility block, once Fse_KTRA is called;
            // every unit-code check below reads r.ma_dvi.
            Cthuvien.se.se_nsd r;
            // Label captions come from the caller's m_lbl fields; lbl5 and lbl16 can be retitled
            // later for specific report and unit pairs.
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl5.Text = m_lbl5;

            chk_tt.Text = m_chk1;

            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            // This text is overwritten near the end of the method with the first day of the
            // current month, so m_ngay_d does not survive the load.
            ngay_d.Text = m_ngay_d;

            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            // Likewise replaced later by today's date.
            ngay_c.Text = m_ngay_c;

            lbl4.Visible = m_visible4;
            // For these three report keys the customer picker gives way to noi_den, whatever
            // m_visible4 says; every other key lets m_visible4 drive ma_kh and hides noi_den.
            if (m_ten_bao_cao == "doanh_thu_th" || m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "tien_do_tong_hop_tinh")
            {
                ma_kh.Visible = false;
                noi_den.Visible = true;
            }
            else
            {
                ma_kh.Visible = m_visible4;
                noi_den.Visible = false;
            }

            // Only "bd3_tinh" shows the tinh_den picker; every other key hides it.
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

            // The Excel button starts hidden, and each per-report block below turns it back on for
            // its own keys.
            btn_excel.Visible = false;

            // lbl5 follows m_visible5 here, but for unit "370" it is reassigned from m_visible8
            // below.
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

            // Session data for the current unit; the ma_dvi string comparisons below depend on it.
            r = Cthuvien.se.Fse_KTRA();
            // Only for unit "370" do these ten controls follow m_visible8. Other units keep the
            // state those controls already had.
            if (r.ma_dvi == "370")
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
            // lbl18, ma_nv, lbl19 and kvuc all share m_visible18.
            lbl18.Visible = m_visible18;
            ma_nv.Visible = m_visible18;
            lbl19.Visible = m_visible18;

            lbl20.Visible = m_visible13;
            dvu.Visible = m_visible13;

            kvuc.Visible = m_visible18;
            kvuc.SelectedIndex = 0;
            // chk_tct follows m_visible17, except that units "751" and "750" always get it visible
            // and enabled.
            chk_tct.Visible = m_visible17;
            if (r.ma_dvi == "751" || r.ma_dvi == "750")
            {
                chk_tct.Enabled = true;
                chk_tct.Visible = true;

            }

            if (m_ten_bao_cao == "BC37")
            {
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }

            // The cong_no family shows Excel export and the extra checkboxes. The template picker
            // appears only when FQL_KTRA with key "bc_cno_kh" returns "C". ultraButton1 is shown
            // only for the four listed units and hidden for all others.
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                btn_excel.Visible = true;
                chk_tg.Visible = true;
                if (Cthuvien.lenh.FQL_KTRA("bc_cno_kh") == "C")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
                chk_khtong.Visible = true;
                if (r.ma_dvi == "370" || r.ma_dvi == "530" || r.ma_dvi == "531" || r.ma_dvi == "532")
                {
                    ultraButton1.Visible = true;
                }
                else
                {
                    ultraButton1.Visible = false;
                }
            }
            // Both doanh_thu keys show Excel. ultraButton1 is shown only for unit "370"; the
            // template picker is shown only for unit "141".
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
            {
                btn_excel.Visible = true;
                if (r.ma_dvi != "370")
                {
                    ultraButton1.Visible = false;
                }
                else
                    ultraButton1.Visible = true;

                if (r.ma_dvi == "141")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
            }
            // Some report keys only reveal Excel and leave ultraButton1 as it already was. The
            // keys that also hide ultraButton1 leave Excel as the only way to run them from this
            // form.
            if (m_ten_bao_cao == "doanh_thu_th")
            {
                btn_excel.Visible = true;
            }
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // "cn_kh_th" gets Excel only for the three listed units.
            if (m_ten_bao_cao == "cn_kh_th" && (r.ma_dvi == "960" || r.ma_dvi == "961" || r.ma_dvi == "130"))
            {
                btn_excel.Visible = true;
            }
            // "cn_kh_ct" keeps ultraButton1 only for units "370" and "610".
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
                if (r.ma_dvi == "370" || r.ma_dvi == "610")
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
            // "bd3_tinh" keeps ultraButton1 only for units "370" and "520".
            if (m_ten_bao_cao == "bd3_tinh")
            {
                btn_excel.Visible = true;
                if (r.ma_dvi == "370" || r.ma_dvi == "520")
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

            // For "bd3_doitac" with a listed unit, Excel replaces ultraButton1; units not listed
            // keep both buttons as they were.
            if (m_ten_bao_cao == "bd3_doitac" & (r.ma_dvi == "560" || r.ma_dvi == "200" || r.ma_dvi == "141" || r.ma_dvi == "148" || r.ma_dvi == "230" || r.ma_dvi == "520" || r.ma_dvi == "210" || r.ma_dvi == "250" || r.ma_dvi == "251" || r.ma_dvi == "490" || r.ma_dvi == "610" || r.ma_dvi == "611" || r.ma_dvi == "101" || r.ma_dvi == "102" || r.ma_dvi == "590" || r.ma_dvi == "640" || r.ma_dvi == "530" || r.ma_dvi == "160" || r.ma_dvi == "260" || r.ma_dvi == "261" || r.ma_dvi == "262" || r.ma_dvi == "540"))
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }

            // The second customer picker appears only for "bd3_doitac" with unit "610" or "611";
            // in every other case it is explicitly hidden.
            if (m_ten_bao_cao == "bd3_doitac" & (r.ma_dvi == "610" || r.ma_dvi == "611"))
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

            // "cong_no_dtac" always shows the dvu filter, overriding m_visible13.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                lbl20.Visible = true;
                dvu.Visible = true;
            }
            // "tien_do_tong_hop_dtac" gets Excel only for unit "120", the same unit that chon_bc
            // routes to the overload that takes a print kind.
            if (m_ten_bao_cao == "tien_do_tong_hop_dtac" & r.ma_dvi == "120")
            {
                btn_excel.Visible = true;
            }

            // Only unit "640" running "doanh_thu" rebinds kvuc to the CPN_MA_KVUC_KH_XEM list.
            // Other cases keep kvuc's existing items, on which SelectedIndex 0 was already set
            // above.
            if (r.ma_dvi == "640" & m_ten_bao_cao == "doanh_thu")
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                System.Data.DataTable kv;
                kv = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = kv;
                kvuc.DataBind();
            }

            // Template picker for "bd3_doitac" at the listed units; its rows come from dt_bc,
            // which is built further down.
            if (m_ten_bao_cao == "bd3_doitac" & (r.ma_dvi == "141" || r.ma_dvi == "230"|| r.ma_dvi == "560" || r.ma_dvi == "490" || r.ma_dvi == "210" || r.ma_dvi == "610" || r.ma_dvi == "611" || r.ma_dvi == "640"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
            }

            System.Data.DataTable dt_tinh = new System.Data.DataTable(), dt_kh, dt_kh1, dt_dtac, dt_tinh1, dt_cbo, dt_cno = new System.Data.DataTable();
            // Product-type list for loai_bp. P_THEM_HANG is called with the pair {"", "Chọn tất"}
            // and index 0, matching the ma/ten columns bound below, before index 0 is selected.
            dt_tinh = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            object[] m_arr = { "", "Chọn tất" };
            Cthuvien.bang.P_THEM_HANG(ref dt_tinh, m_arr, 0);

            loai_bp.DataSource = dt_tinh;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;

            // gio's index is set to 0 a second time here, after its visibility may have changed in
            // the unit "370" block.
            dich_vu.SelectedIndex = 0;
            gio.SelectedIndex = 0;
            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;

            // Copy() gives this form its own table, so the column and row edits below leave the
            // shared b_dt_ma_kh untouched. Both branches pass loai "2". Units "370" and "520" keep
            // ten_tat and drop ten; all others do the reverse. The kept name column is passed to
            // P_DOI_VTRI together with ma.
            dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            if (r.ma_dvi == "370" || r.ma_dvi == "520")
            {
                Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_kh, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_kh, "ma", "ten");
            }


            // ma_kh and ma_kh_moi share the same DataTable instance.
            ma_kh.DataSource = dt_kh;
            ma_kh_moi.DataSource = dt_kh;

            // Same reshaping with loai "1" for the partner picker. Here only unit "370" keeps
            // ten_tat; unit "520" takes the ten branch.
            dt_kh1 = Cthuvien.se.b_dt_ma_kh.Copy();
            if (r.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref dt_kh1, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref dt_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_kh1, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_kh1, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref dt_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_kh1, "ma", "ten");
            }
            ma_dtac.DataSource = dt_kh1;

            // For unit "230", dr_doitac lists the same loai "1" rows, and chk_kh_moi is shown with
            // a new caption whatever m_visible16 said.
            if (r.ma_dvi == "230")
            {
                dr_doitac.DataSource = dt_kh1;
                dr_doitac.Visible = true;
                chk_kh_moi.Visible = true;
                chk_kh_moi.Text = "Lấy cước thầu phụ";
            }
            // "cn_kh_ct_tp" rebinds dr_doitac to the CPN_GET_CHINHANH result. Because this runs
            // after the unit "230" block, it replaces that binding when both apply, and lbl5 is
            // renamed to label it.
            if (m_ten_bao_cao == "cn_kh_ct_tp")
            {
                System.Data.DataTable dt_cn = Cthuvien.dbsql.Fdt_LKE("CPN_GET_CHINHANH");
                dr_doitac.DataSource = dt_cn;

                dr_doitac.Visible = true;
                lbl5.Text = "Chi nhánh";
                lbl5.Visible = true;
                btn_excel.Visible = true;
                ultraButton1.Visible = false;

            }
            // Unit "750" on "dt_nvkd" shows the staff picker regardless of m_visible11 and
            // retitles its label.
            if (r.ma_dvi == "750" & m_ten_bao_cao == "dt_nvkd")
            {
                ma_cbo.Visible = true;
                lbl16.Text = "Mã NV";
                lbl16.Visible = true;
            }

            // Province list for tinh_den: a copy of b_dt_tinh, with P_BO_COT called on ma and kvuc
            // and P_DOI_VTRI on ma_tinh and ten.
            dt_tinh1 = Cthuvien.se.b_dt_tinh.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_tinh1, new string[] { "ma", "kvuc" });
            Cthuvien.bang.P_DOI_VTRI(ref dt_tinh1, "ma_tinh", "ten");
            tinh_den.DataSource = dt_tinh1;


            // Built like dt_kh with loai "2", but only unit "370" uses ten_tat; unit "520" gets
            // the ten branch here.
            dt_dtac = Cthuvien.se.b_dt_ma_kh.Copy();
            if (r.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref dt_dtac, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_dtac, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_dtac, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_dtac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_dtac, "ma", "ten");
            }
            ma_dt.DataSource = dt_dtac;

            // Unlike the other lists, b_dt_cbo is assigned without Copy(), so dt_cbo refers to the
            // shared table when it is passed to P_DOI_VTRI and bound to ma_cbo.
            dt_cbo = Cthuvien.se.b_dt_cbo;
            Cthuvien.bang.P_DOI_VTRI(ref dt_cbo, "ma", "ten");
            ma_cbo.DataSource = dt_cbo;

            //Loai bang ke
            System.Data.DataTable dt_bc = new System.Data.DataTable();
            // Two-row template list with codes "" and "1". chon_bc reads dr_mau.SelectedIndex == 1
            // for units "141" and "230", so the row order is significant.
            dt_bc.Columns.Add("ma", typeof(string));
            dt_bc.Columns.Add("ten", typeof(string));

            dt_bc.Rows.Add();
            dt_bc.Rows[0]["ma"] = "";

            dt_bc.Rows.Add();
            dt_bc.Rows[1]["ma"] = "1";


            // Display names are filled only for units "490", "210", "640" and "610" on
            // "bd3_doitac"; in every other case the ten cells stay null.
            if (r.ma_dvi == "490" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_bc.Rows[0]["ten"] = "Bảng kê SPX HCM";
                dt_bc.Rows[1]["ten"] = "Bảng kê ";
            }
            if ((r.ma_dvi == "210") & m_ten_bao_cao == "bd3_doitac")
            {
                dt_bc.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_bc.Rows[1]["ten"] = "Bảng kê ngày tháng ";

            }
            if (r.ma_dvi == "640" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_bc.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_bc.Rows[1]["ten"] = "Bảng kê điều hành";

            }

            if (r.ma_dvi == "610" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_bc.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_bc.Rows[1]["ten"] = "Bảng kê tổng hợp ";

            }
            // Header-type list queried from CPN_LOAI_TIEU_DE with parameter "cong_no" on every
            // load, but bound to dr_mau only for the three cong_no keys; every other report uses
            // dt_bc.
            object[] p1 = { "cong_no" };
            System.Data.DataTable dt_bc1 = new System.Data.DataTable();
            dt_bc1 = Cthuvien.dbsql.Fdt_LKE(p1, @"CPN_LOAI_TIEU_DE");

            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                dr_mau.DataSource = dt_bc1;
            }
            else
                dr_mau.DataSource = dt_bc;
            // Unit "320" additionally shows the kvuc filter for the cong_no family.
            if (r.ma_dvi == "320" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }
            // Member names are set after DataSource; dt_bc always has two rows, so index 0 exists
            // for that source.
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            dr_mau.SelectedIndex = 0;
            // The "01/" prefix is literal, while the "/" inside the format strings is the current
            // culture's date separator. ngay_d becomes the first day of the current month and
            // ngay_c becomes today, in dd/MM/yyyy order.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");

            // Unit "148" on "doanh_thu_th" repurposes the trang_thai picker and relabels lbl21. It
            // fills trang_thai with a copy of the staff table, passed to P_DOI_VTRI with ma and
            // ten. All other cases just select trang_thai's first existing item.
            if (r.ma_dvi == "148" & m_ten_bao_cao == "doanh_thu_th")
            {
                System.Data.DataTable nvgn = new System.Data.DataTable();
                nvgn = Cthuvien.se.b_dt_cbo.Copy();
                Cthuvien.bang.P_BO_COT(ref dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh","mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref nvgn, "ma", "ten");
                lbl21.Text = "NVGN";
                trang_thai.DataSource = nvgn;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";
            }           
            else
            {
                trang_thai.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs the report matching m_ten_bao_cao, passing b_kieu_in to the builders that accept
        /// it. Keys not listed in the switch do nothing. Some builders ignore b_kieu_in entirely,
        /// and the cod_ct cases always pass "E".
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            // Unit code is re-read here rather than kept from load, and decides the builder for
            // the bd3_tinh, bd3_doitac, tien_do_tong_hop_dtac and dt_nvkd_ct keys.
            Cthuvien.se.se_nsd r;
            r = Cthuvien.se.Fse_KTRA();
            switch (m_ten_bao_cao)
            {

                case "BC31":

                    BC_31();
                    break;
                case "BC37":

                    BC_37();
                    break;
                case "BC28":

                    BC_28();
                    break;
                case "BC29":

                    BC_29();
                    break;
                case "BC29gui":

                    BC_29_gui();
                    break;
                case "BC30":


                    BC_30();
                    break;
                // Both doanh_thu keys use the same builder; the key itself stays in m_ten_bao_cao
                // for that method to read.
                case "doanh_thu":

                    doanh_thu(b_kieu_in);
                    break;
                case "doanh_thu_tct":

                    doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":

                    kqkd_ct(b_kieu_in);
                    break;
                // All three cong_no keys share one builder.
                case "cong_no":

                    cong_no(b_kieu_in);
                    break;
                case "cong_no_ps":

                    cong_no(b_kieu_in);
                    break;
                case "cong_no_treo":

                    cong_no(b_kieu_in);
                    break;
                case "cong_no_dtac":

                    cong_no_dtac(b_kieu_in);
                    break;
                case "doanh_thu_th":

                    doanh_thu_th(b_kieu_in);
                    break;
                case "doanh_thu_th_cd":

                    doanh_thu_th_cd();
                    break;
                case "cong_no_th":

                    cong_no_th(b_kieu_in);
                    break;
                // Unit "370" uses the bd3_tinh_hk variant. Otherwise unit "590" passes mode 1 and
                // every other unit passes mode 2.
                case "bd3_tinh":
                    if (r.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else
                    {
                        if (r.ma_dvi == "590")
                        {
                            bd3_tinh(b_kieu_in, 1);
                        }
                        else
                            bd3_tinh(b_kieu_in, 2);
                    }
                    break;
                case "bd3_kh":

                    bd3_kh(b_kieu_in);
                    break;
                // Checks run in order, and the first match wins. Units in the first list always
                // get mode 1. Units "141" and "230" get mode 1 when dr_mau's second row (code "1")
                // is selected. The third list then gives mode 1 to "141" whatever is selected. So
                // "230" with index 0 falls through to mode 2, while "141" with index 0 still gets
                // mode 1.
                case "bd3_doitac":
                    if (r.ma_dvi == "200" || r.ma_dvi == "210" || r.ma_dvi == "251" || r.ma_dvi == "250" || r.ma_dvi == "490" || r.ma_dvi == "610" || r.ma_dvi == "101" || r.ma_dvi == "102" || r.ma_dvi == "590" || r.ma_dvi == "640" || r.ma_dvi == "530" || r.ma_dvi == "160" || r.ma_dvi == "260" || r.ma_dvi == "261" || r.ma_dvi == "262" || r.ma_dvi == "540")
                    {

                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if ((r.ma_dvi == "141" || r.ma_dvi == "230") & dr_mau.SelectedIndex == 1)
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if (r.ma_dvi == "560" || r.ma_dvi == "610" || r.ma_dvi == "590" || r.ma_dvi == "141" || r.ma_dvi == "148" || r.ma_dvi == "142")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else
                        bd3_doitac(b_kieu_in, 2);
                    break;
                case "bd3_gchu":
                    bd3_ghichu(b_kieu_in);
                    break;
                case "tien_do_bao_phat":

                    tien_do_bao_phat(b_kieu_in);
                    break;
                case "tien_do_tong_hop_tinh":
                    tien_do_bao_phat_th();
                    break;
                case "tien_do_tong_hop_kh":
                    tien_do_bao_phat_kh();
                    break;
                // Unit "120" calls the overload that takes the print kind; other units call the
                // parameterless one.
                case "tien_do_tong_hop_dtac":
                    if (r.ma_dvi == "120")
                    {
                        tien_do_bao_phat_dtac(b_kieu_in);
                    }
                    else
                        tien_do_bao_phat_dtac();
                    break;
                case "tien_do_bao_phat_khct":
                    tien_do_bao_phat_khct(b_kieu_in);
                    break;
                case "tien_do_bao_phat_dtac_ct":
                    tien_do_bao_phat_dtac_ct(b_kieu_in);
                    break;

                case "dt_nvkd":
                    doanh_thu_nvkd_th(b_kieu_in);
                    break;
                case "ck_kh_th":
                    ck_kh_th(b_kieu_in);
                    break;
                case "dt_nvkd_ct":
                    // Unit "230" routes this key to cong_no_nvkd instead of doanh_thu_nvkd_ct.
                    if (r.ma_dvi == "230")
                    {
                        cong_no_nvkd(b_kieu_in);
                    }
                    else
                        doanh_thu_nvkd_ct(b_kieu_in);
                    break;
                case "cn_kh_th":
                    cn_kh_th(b_kieu_in);
                    break;
                case "cn_kh_th_tct":
                    cn_kh_th_tct();
                    break;
                case "cn_kh_ct":
                    cn_kh_ct(b_kieu_in);
                    break;
                case "cn_kh_ct_tp":
                    cn_kh_ct_tp(b_kieu_in);
                    break;
                case "cn_nb_th":
                    cn_nb_th();
                    break;
                case "dt_nv_th":
                    dt_nv_th();
                    break;
                case "tt_ct_ngay":
                    tt_ct_ngay(b_kieu_in);
                    break;
                case "tt_th_ngay":
                    tt_th_ngay(b_kieu_in);
                    break;
                case "th_no_kh":
                    th_no_kh(b_kieu_in);
                    break;
                case "tt_th_thang":
                    tt_th_thang(b_kieu_in);
                    break;
                case "bk_cl_ngay":
                    bk_cl_ngay(b_kieu_in);
                    break;
                case "cn_th_bill":
                    cn_th_bill(b_kieu_in);
                    break;
                // These two keys ignore b_kieu_in and always pass "E" to cod_ct.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
            }
        }
        /// <summary>
        /// Runs the selected report with an empty print kind. Load hides this button for many
        /// report keys, so Excel is often the only way those reports are started from this form.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.chon_bc("");
        }
        private void BC_31()
        {
        }
    }
}
