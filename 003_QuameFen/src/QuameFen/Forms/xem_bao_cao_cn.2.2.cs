/*
 * Sets up and drives the report viewer form xem_bao_cao_cn. On load, xem_bao_cao_Load copies the
 * m_ label texts and m_visible flags onto the controls. It then applies overrides keyed on the
 * report name m_ten_bao_cao and on se_nsd.ma_dvi, binds the lookup lists and fills the date range.
 * When a control is assigned more than once, the later assignment wins, so the order of the blocks
 * decides the final layout. chon_bc reads the same two keys, and in one case dr_mau.SelectedIndex,
 * to pick the report routine; ultraButton1_Click runs it with an empty print kind.
 */
using System;
using System.Data;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {
        /// <summary>
        /// Builds the form in a fixed order: generic visibility from the m_ fields first, then
        /// report-specific and unit-specific overrides, then data binding, then default selections.
        /// Moving a block earlier can let a generic assignment undo an override.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // Captions come from fields set before the form loads; lbl5 may be relabelled later
            // for cn_kh_ct_tp.
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl5.Text = m_lbl5;
            chk_tt.Text = m_chk1;
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            // These two texts are replaced near the end of the method by the current-month range,
            // so the value from m_ngay_d and m_ngay_c does not survive the load.
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            lbl4.Visible = m_visible4;
            // For the three totals-style reports, the noi_den picker takes the place of ma_kh. For
            // every other report, ma_kh follows m_visible4 and noi_den is hidden.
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
            // bd3_tinh swaps in the tinh_den picker. The ma_dt hide here is later replaced by the
            // m_visible10 assignment below, so ma_dt ends up following m_visible10 regardless.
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
            // btn_excel starts hidden, and the report checks further down switch it back on. This
            // reset must stay ahead of them.
            btn_excel.Visible = false;
            // For unit "370", lbl5 is assigned again from m_visible8 a few lines below, and that
            // later value wins.
            lbl5.Visible = m_visible5;
            tui_so.Visible = m_visible5;
            chk_tt.Visible = m_visible3;
            gio.SelectedIndex = 0;
            ma_dtac.Visible = m_visible9;
            lbl11.Visible = m_visible9;
            ma_cbo.Visible = m_visible11;
            lbl16.Visible = m_visible11;
            loai_dt.Visible = m_visible10;
            // This runs after the bd3_tinh branch, so it overrides the hide done there.
            ma_dt.Visible = m_visible10;
            lbl15.Visible = m_visible10;
            lbl21.Visible = m_visible14;
            trang_thai.Visible = m_visible14;
            lbl22.Visible = m_visible15;
            l_bc.Visible = m_visible15;
            chk_kh_moi.Visible = m_visible16;
            // se_nsd.ma_dvi from this call is the unit code that every unit-specific branch in
            // this method and in chon_bc compares against.
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
            // Only unit "370" ties these pickers and labels to m_visible8. Other units keep
            // whatever visibility they already have.
            if (se_nsd.ma_dvi == "370")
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
            // Selecting index 0 assumes kvuc already holds at least one item at this point. For
            // unit "640" with doanh_thu, it is rebound further down.
            kvuc.SelectedIndex = 0;
            chk_tct.Visible = m_visible17;
            // Units "751" and "750" always get chk_tct, enabled and shown, whatever m_visible17
            // says.
            if (se_nsd.ma_dvi == "751" || se_nsd.ma_dvi == "750")
            {
                chk_tct.Enabled = true;
                chk_tct.Visible = true;
            }
            // BC37 shows its extra group and buttons; no other report hides them here.
            if (m_ten_bao_cao == "BC37")
            {
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // The three cong_no variants share one layout and are also routed to the same cong_no
            // routine in chon_bc.
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                btn_excel.Visible = true;
                chk_tg.Visible = true;
                // The template picker appears only when the "bc_cno_kh" check returns "C"; its
                // list is bound to CPN_LOAI_TIEU_DE further down.
                if (Cthuvien.lenh.FQL_KTRA("bc_cno_kh") == "C")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
                chk_khtong.Visible = true;
                // ultraButton1 is shown here only for units "370", "530", "531" and "532"; the
                // other report checks set it explicitly or leave it as is.
                if (se_nsd.ma_dvi == "370" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "531" || se_nsd.ma_dvi == "532")
                {
                    ultraButton1.Visible = true;
                }
                else
                {
                    ultraButton1.Visible = false;
                }
            }
            // doanh_thu and doanh_thu_tct share this block. ultraButton1 is shown only for unit
            // "370", and the template picker only for unit "141".
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
            {
                btn_excel.Visible = true;
                if (se_nsd.ma_dvi != "370")
                {
                    ultraButton1.Visible = false;
                }
                else ultraButton1.Visible = true;
                if (se_nsd.ma_dvi == "141") { lbl_mau.Visible = true; dr_mau.Visible = true; }
            }
            if (m_ten_bao_cao == "doanh_thu_th") btn_excel.Visible = true;
            if (m_ten_bao_cao == "cong_no_dtac") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            // cn_kh_th gets the Excel button only for units "960", "961" and "130".
            if (m_ten_bao_cao == "cn_kh_th" && (se_nsd.ma_dvi == "960" || se_nsd.ma_dvi == "961" || se_nsd.ma_dvi == "130"))
            {
                btn_excel.Visible = true;
            }
            // cn_kh_ct shows ultraButton1 only for units "370" and "610".
            if (m_ten_bao_cao == "cn_kh_ct") { btn_excel.Visible = true;
                if (se_nsd.ma_dvi == "370" || se_nsd.ma_dvi == "610")
                {
                    ultraButton1.Visible = true;
                }
                else ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "cong_no_th") btn_excel.Visible = true;
            if (m_ten_bao_cao == "tien_do_bao_phat_dtac_ct") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            // For bd3_tinh, only units "370" and "520" keep ultraButton1. chon_bc then sends "370"
            // to bd3_tinh_hk and the others to bd3_tinh.
            if (m_ten_bao_cao == "bd3_tinh")
            {
                btn_excel.Visible = true;
                if (se_nsd.ma_dvi == "370" || se_nsd.ma_dvi == "520")
                {
                    ultraButton1.Visible = true;
                }
                else
                {
                    ultraButton1.Visible = false;
                }
            }
            if (m_ten_bao_cao == "tt_ct_ngay") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "tt_th_ngay" || m_ten_bao_cao == "tt_th_thang")
            {
                btn_excel.Visible = true; ultraButton1.Visible = false;
            }
            if (m_ten_bao_cao == "th_no_kh") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "bd3_gchu") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "bk_cl_ngay") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "cn_th_bill") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "tien_do_bao_phat") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "tien_do_bao_phat_khct") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "dt_nvkd_ct") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            // The unit list here controls only the Excel button. The set of units that reach
            // bd3_doitac with argument 1 in chon_bc is a separate list.
            if ((m_ten_bao_cao == "bd3_doitac") & (se_nsd.ma_dvi == "560" || se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "141"||se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "520" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "101" || se_nsd.ma_dvi == "102" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "640"|| se_nsd.ma_dvi == "530"|| se_nsd.ma_dvi == "160"|| se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "540"))
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // Only units "610" and "611" on bd3_doitac get the second customer picker ma_kh_moi.
            // It shares its data table with ma_kh.
            if (m_ten_bao_cao == "bd3_doitac" & (se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611"))
            {
                ma_kh_moi.Visible = true;
                lbl23.Visible = true;
            }
            else
            {
                ma_kh_moi.Visible = false;
                lbl23.Visible = false;
            }
            if (m_ten_bao_cao == "kqkd_ct") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            if (m_ten_bao_cao == "dt_nvkd") { btn_excel.Visible = true;}
            if (m_ten_bao_cao == "ck_kh_th") { btn_excel.Visible = true; ultraButton1.Visible = false; }
            // cong_no_dtac forces the service picker on, overriding the m_visible13 value applied
            // earlier.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                lbl20.Visible = true;
                dvu.Visible = true;
            }
            if (m_ten_bao_cao == "tien_do_tong_hop_dtac" & se_nsd.ma_dvi == "120") { btn_excel.Visible = true; }
            // For unit "640" on doanh_thu, kvuc is shown and rebound to the CPN_MA_KVUC_KH_XEM
            // list, replacing whatever it held when SelectedIndex 0 was set above.
            if (se_nsd.ma_dvi == "640" & m_ten_bao_cao == "doanh_thu")
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                DataTable kvuc1 = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = kvuc1;
                kvuc.DataBind();
            }
            // These units get the template picker on bd3_doitac. For "490", "210", "640" and
            // "610", the picker's two rows receive captions further down.
            if (m_ten_bao_cao == "bd3_doitac" & (se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "230" || se_nsd.ma_dvi == "560" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "611" || se_nsd.ma_dvi == "640"))
            { lbl_mau.Visible = true; dr_mau.Visible = true; }
            // An extra row with empty "ma" is added with position argument 0. SelectedIndex 0 then
            // selects the first row of the bound list.
            DataTable loai = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            Cthuvien.bang.P_THEM_HANG(ref loai, new object[] { "", "Chọn tất" }, 0);
            loai_bp.DataSource = loai;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;
            dich_vu.SelectedIndex = 0;
            gio.SelectedIndex = 0;
            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;
            // Three customer tables are built from b_dt_ma_kh by the same steps. ma_kh1 and
            // ma_dt_kh pass "loai","2", while ma_dt1 passes "1". Where the unit branch applies,
            // the column list keeps "ten_tat" paired with "ma"; otherwise it keeps "ten". For
            // ma_kh1 the "ten_tat" branch covers units "370" and "520", but ma_dt_kh uses it only
            // for "370".
            DataTable ma_kh1 = Cthuvien.se.b_dt_ma_kh.Copy();
            if (se_nsd.ma_dvi == "370" || se_nsd.ma_dvi == "520")
            {
                Cthuvien.bang.P_BO_HANG(ref ma_kh1, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref ma_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref ma_kh1, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref ma_kh1, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref ma_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref ma_kh1, "ma", "ten");
            }
            // ma_kh and ma_kh_moi are bound to the same DataTable instance ma_kh1.
            ma_kh.DataSource = ma_kh1;
            ma_kh_moi.DataSource = ma_kh1;
            DataTable ma_dt1 = Cthuvien.se.b_dt_ma_kh.Copy();
            if (se_nsd.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref ma_dt1, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref ma_dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref ma_dt1, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref ma_dt1, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref ma_dt1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref ma_dt1, "ma", "ten");
            }
            ma_dtac.DataSource = ma_dt1;
            // Unit "230" shows dr_doitac on the ma_dt1 list and relabels chk_kh_moi.
            if (se_nsd.ma_dvi == "230")
            {
                dr_doitac.DataSource = ma_dt1;
                dr_doitac.Visible = true;
                chk_kh_moi.Visible = true;
                chk_kh_moi.Text = "Lấy cước thầu phụ";
            }
            // This check runs after the unit "230" block, so for cn_kh_ct_tp the CPN_GET_CHINHANH
            // list replaces ma_dt1 in dr_doitac and lbl5 gets a new caption.
            if (m_ten_bao_cao == "cn_kh_ct_tp")
            {
                DataTable ma_dt2 = Cthuvien.dbsql.Fdt_LKE("CPN_GET_CHINHANH");
                dr_doitac.DataSource = ma_dt2;
                dr_doitac.Visible = true;
                lbl5.Text = "Chi nhánh";
                lbl5.Visible = true;
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // Unit "750" on dt_nvkd shows ma_cbo with an "Mã NV" caption, overriding m_visible11.
            if (se_nsd.ma_dvi == "750" & m_ten_bao_cao == "dt_nvkd")
            {
                ma_cbo.Visible = true;
                lbl16.Text = "Mã NV";
                lbl16.Visible = true;
            }
            // The province list pairs "ma_tinh" with "ten" for tinh_den, the picker bd3_tinh
            // shows.
            DataTable tinh1 = Cthuvien.se.b_dt_tinh.Copy();
            Cthuvien.bang.P_BO_COT(ref tinh1, new string[] { "ma", "kvuc" });
            Cthuvien.bang.P_DOI_VTRI(ref tinh1, "ma_tinh", "ten");
            tinh_den.DataSource = tinh1;
            DataTable ma_dt_kh = Cthuvien.se.b_dt_ma_kh.Copy();
            if (se_nsd.ma_dvi == "370")
            {
                Cthuvien.bang.P_BO_HANG(ref ma_dt_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref ma_dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref ma_dt_kh, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref ma_dt_kh, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref ma_dt_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref ma_dt_kh, "ma", "ten");
            }
            ma_dt.DataSource = ma_dt_kh;
            DataTable ma_cbo1 = Cthuvien.se.b_dt_cbo;
            Cthuvien.bang.P_DOI_VTRI(ref ma_cbo1, "ma", "ten");
            ma_cbo.DataSource = ma_cbo1;
            // This two-row option table has "ma" values "" and "1". Its "ten" captions are filled
            // only for units "490", "210", "640" and "610" on bd3_doitac; for any other unit they
            // stay unset. chon_bc reads row index 1 of this list for units "141" and "230".
            DataTable dr = new DataTable();
            dr.Columns.Add("ma", typeof(string));
            dr.Columns.Add("ten", typeof(string));
            dr.Rows.Add();
            dr.Rows[0]["ma"] = "";
            dr.Rows.Add();
            dr.Rows[1]["ma"] = "1";
            if ((se_nsd.ma_dvi == "490") && (m_ten_bao_cao == "bd3_doitac")) { dr.Rows[0]["ten"] = "Bảng kê SPX HCM"; dr.Rows[1]["ten"] = "Bảng kê "; }
            if ((se_nsd.ma_dvi == "210") && (m_ten_bao_cao == "bd3_doitac")) { dr.Rows[0]["ten"] = "Bảng kê rút gọn"; dr.Rows[1]["ten"] = "Bảng kê ngày tháng "; }
            if ((se_nsd.ma_dvi == "640") && (m_ten_bao_cao == "bd3_doitac")) { dr.Rows[0]["ten"] = "Bảng kê tuyến phát"; dr.Rows[1]["ten"] = "Bảng kê điều hành"; }
            if ((se_nsd.ma_dvi == "610") && (m_ten_bao_cao == "bd3_doitac")) { dr.Rows[0]["ten"] = "Bảng kê rút gọn"; dr.Rows[1]["ten"] = "Bảng kê tổng hợp "; }
            object[] dsMa = { "cong_no" };
            DataTable dr_mau1 = new DataTable();
            // The CPN_LOAI_TIEU_DE list is loaded with the parameter "cong_no" on every load, but
            // it is bound only for the three cong_no variants. Every other report gets the two-row
            // table.
            dr_mau1 = Cthuvien.dbsql.Fdt_LKE(dsMa, "CPN_LOAI_TIEU_DE");
            if (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo")
            {
                dr_mau.DataSource = dr_mau1;
            }
            else
            {
                dr_mau.DataSource = dr;
            }
            // Unit "320" on the cong_no variants also shows the area picker.
            if (se_nsd.ma_dvi == "320" & (m_ten_bao_cao == "cong_no" || m_ten_bao_cao == "cong_no_ps" || m_ten_bao_cao == "cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            // The first row is preselected. On bd3_doitac for units "141" and "230", that is index
            // 0, which chon_bc does not treat as the index-1 case.
            dr_mau.SelectedIndex = 0;
            // ngay_d becomes the first day of the current month and ngay_c today. For example, day
            // 15 of month 07 gives "01/07/yyyy" to "15/07/yyyy".
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // Unit "148" on doanh_thu_th turns trang_thai into a picker bound to a copy of
            // b_dt_cbo, with "ma" as value and "ten" as text. In all other cases it only selects
            // index 0.
            if (se_nsd.ma_dvi == "148" & m_ten_bao_cao == "doanh_thu_th")
            {
                DataTable cbo = Cthuvien.se.b_dt_cbo.Copy();
                Cthuvien.bang.P_BO_COT(ref ma_kh1, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "dchi_lh", "mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref cbo, "ma", "ten");
                lbl21.Text = "NVGN";
                trang_thai.DataSource = cbo;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";
            }
            else
            {
                trang_thai.SelectedIndex = 0;
            }
            
        }
        /// <summary>
        /// Dispatches on m_ten_bao_cao. Several names share one routine, some branches also depend
        /// on se_nsd.ma_dvi, and a name with no matching case does nothing because the switch has
        /// no default.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            Cthuvien.se.se_nsd se_nsd = Cthuvien.se.Fse_KTRA();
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
                // doanh_thu and doanh_thu_tct run the same routine with the same print kind.
                case "doanh_thu":
                    doanh_thu(b_kieu_in);
                    break;
                case "doanh_thu_tct":
                    doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;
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
                // Unit "370" uses bd3_tinh_hk. Unit "590" calls bd3_tinh with 1, and every other
                // unit calls it with 2.
                case "bd3_tinh":
                    if (se_nsd.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else
                    {
                        if(se_nsd.ma_dvi == "590")
                            bd3_tinh(b_kieu_in,1);
                        else
                            bd3_tinh(b_kieu_in,2);
                    }
                    break;
                case "bd3_kh":
                    bd3_kh(b_kieu_in);
                    break;
                // The first matching tier wins. For example, unit "230" gets 1 only when dr_mau is
                // at index 1; at index 0 it falls through to 2. Unit "141" reaches 1 through the
                // third tier even at index 0. Units absent from all tiers, such as "520", get 2.
                case "bd3_doitac":
                    if (se_nsd.ma_dvi == "200" || se_nsd.ma_dvi == "210" || se_nsd.ma_dvi == "251" || se_nsd.ma_dvi == "250" || se_nsd.ma_dvi == "490" || se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "101" || se_nsd.ma_dvi == "102" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "640" || se_nsd.ma_dvi == "530" || se_nsd.ma_dvi == "160" || se_nsd.ma_dvi == "260" || se_nsd.ma_dvi == "261" || se_nsd.ma_dvi == "262" || se_nsd.ma_dvi == "540")
                    {
                        bd3_doitac(b_kieu_in,1);
                    }
                    else if ((se_nsd.ma_dvi == "141" || se_nsd.ma_dvi=="230") && dr_mau.SelectedIndex == 1)
                    {
                        bd3_doitac(b_kieu_in,1);
                    }
                    else if(se_nsd.ma_dvi == "560" ||se_nsd.ma_dvi == "610" || se_nsd.ma_dvi == "590" || se_nsd.ma_dvi == "141" || se_nsd.ma_dvi == "148" || se_nsd.ma_dvi == "142")
                    {
                        bd3_doitac(b_kieu_in,1);
                    }
                    else
                    {
                        bd3_doitac(b_kieu_in,2);
                    }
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
                // Only unit "120" passes the print kind here; in Load it is also the only unit
                // that gets the Excel button for this report.
                case "tien_do_tong_hop_dtac":
                    if (se_nsd.ma_dvi == "120")
                    {
                        tien_do_bao_phat_dtac(b_kieu_in);
                    }
                    else
                    {
                        tien_do_bao_phat_dtac();
                    }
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
                // Unit "230" runs cong_no_nvkd for this report name; every other unit runs
                // doanh_thu_nvkd_ct.
                case "dt_nvkd_ct":
                    if(se_nsd.ma_dvi=="230")
                        cong_no_nvkd(b_kieu_in);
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
                // Both names call cod_ct with "E" and ignore b_kieu_in.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;

            }
        }
        /// <summary>
        /// ultraButton1 runs the selected report with an empty print kind. Load decides which
        /// reports show this button.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");

        }
        private void BC_31()
        {
           
        }
    }
}
