/*
 * Sets up a report-parameter form when it loads. Captions, visibility flags and default values
 * come from the form's m_ fields. Controls are then shown or hidden by report name (m_ten_bao_cao)
 * and by the ma_dvi of the record from Cthuvien.se.Fse_KTRA(). Lookup combos are bound to copies
 * of shared session tables or to lists fetched by Cthuvien.dbsql.Fdt_LKE. The blocks run top to
 * bottom and many set the same property, so where conditions overlap the last block to run
 * decides; moving a block can change what a given unit sees.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using Infragistics.Win.Misc;
using System.Security.Policy;

using Cthuvien;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// Load handler, so every m_ field it reads must already be assigned before the form is
        /// shown; later changes to those fields are not picked up.
        /// </summary>
        private void xem_bao_cao_Load(object sender, EventArgs e)
        {
            // Labels and the chk_tt checkbox take their text straight from the m_lbl1 to m_lbl5
            // and m_chk1 fields.
            lbl1.Text = m_lbl1;
            lbl2.Text = m_lbl2;
            lbl3.Text = m_lbl3;
            lbl4.Text = m_lbl4;
            lbl5.Text = m_lbl5;
            chk_tt.Text = m_chk1;
            // Each flag drives a label together with its input, for example m_visible1 shows both
            // lbl2 and the ngay_d date box.
            lbl2.Visible = m_visible1;
            ngay_d.Visible = m_visible1;
            // Both date boxes are given new values further down (first of the month and today), so
            // these m_ngay_d and m_ngay_c values only hold until then.
            ngay_d.Text = m_ngay_d;
            lbl3.Visible = m_visible2;
            ngay_c.Visible = m_visible2;
            ngay_c.Text = m_ngay_c;
            lbl4.Visible = m_visible4;
            
            // For these three reports noi_den replaces ma_kh; for every other report ma_kh follows
            // m_visible4 and noi_den is hidden.
            if(m_ten_bao_cao=="doanh_thu_th" || m_ten_bao_cao== "doanh_thu" || m_ten_bao_cao == "tien_do_tong_hop_tinh")
            {
                ma_kh.Visible = false;
                noi_den.Visible = true;
            }
            else
            {
                ma_kh.Visible = m_visible4;
                noi_den.Visible = false;
            }
            // ma_kh stays hidden after this block, but ma_dt is reassigned from m_visible10 a few
            // lines below, so the tinh_den and ma_kh settings are what survive here.
            if(m_ten_bao_cao == "bd3_tinh")
            {
                ma_kh.Visible = false;
                ma_dt.Visible = false;
                tinh_den.Visible = true;
            }
            else
            {
                tinh_den.Visible = false;
            }    
            // The Excel button starts hidden; the report-specific blocks further down turn it back
            // on.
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
            // The session user record; its ma_dvi code is what every unit-specific branch below
            // compares against.
            Cthuvien.se.se_nsd v_nsd = Cthuvien.se.Fse_KTRA();
            // For unit 370 the m_visible8 flag overrides these controls, including lbl5, which was
            // already set from m_visible5 above.
            if (v_nsd.ma_dvi == "370")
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
            // m_visible18 controls lbl18, ma_nv, lbl19 and kvuc together, while lbl20 and dvu use
            // m_visible13.
            lbl18.Visible = m_visible18;
            ma_nv.Visible = m_visible18;
            lbl19.Visible = m_visible18;
            lbl20.Visible = m_visible13;
            dvu.Visible = m_visible13;
            kvuc.Visible = m_visible18;
            kvuc.SelectedIndex = 0;
            // chk_tct follows m_visible17, except that units 751 and 750 always get it visible and
            // enabled.
            chk_tct.Visible = m_visible17;
            if(v_nsd.ma_dvi=="751" || v_nsd.ma_dvi == "750")
            {
                chk_tct.Enabled = true;
                chk_tct.Visible = true;
            }    
            // This block only turns controls on; for other reports gr_bc37, tt_ct and ultraButton2
            // keep whatever visibility they had before.
            if (m_ten_bao_cao == "BC37")
            {
                gr_bc37.Visible = true;
                tt_ct.Visible = true;
                ultraButton2.Visible = true;
            }
            // Debt reports show the Excel button, chk_tg and chk_khtong; the template picker
            // appears only when FQL_KTRA("bc_cno_kh") returns "C", and ultraButton1 only for units
            // 370, 530, 531 and 532.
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
                if(v_nsd.ma_dvi=="370" || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "531" || v_nsd.ma_dvi == "532")
                {
                    ultraButton1.Visible = true;
                }    
                else
                {
                    ultraButton1.Visible = false ;
                }
                
            }
            // For these revenue reports ultraButton1 is shown only for unit 370, and unit 141 also
            // gets the template picker.
            if (m_ten_bao_cao == "doanh_thu" || m_ten_bao_cao == "doanh_thu_tct")
            {
                btn_excel.Visible = true;

                if (v_nsd.ma_dvi != "370") { ultraButton1.Visible = false; } else ultraButton1.Visible = true;
                if(v_nsd.ma_dvi=="141")
                {
                    lbl_mau.Visible = true;
                    dr_mau.Visible = true;
                }
               

            }
            if (m_ten_bao_cao == "doanh_thu_th")
            {
                btn_excel.Visible = true;

            }

            // Most blocks from here on follow one pattern: show btn_excel and hide ultraButton1.
            // Where a block leaves ultraButton1 alone, it keeps the value it had before.
            if (m_ten_bao_cao == "cong_no_dtac")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // cn_kh_th enables Excel only for units 960 and 961; other units keep the button
            // hidden.
            if (m_ten_bao_cao== "cn_kh_th"&&(v_nsd.ma_dvi=="960"||v_nsd.ma_dvi == "961"))
            {
                btn_excel.Visible = true;
            }
            // ultraButton1 for cn_kh_ct is limited to units 370 and 610.
            if (m_ten_bao_cao == "cn_kh_ct")
            {
                btn_excel.Visible = true;
                if (v_nsd.ma_dvi=="370"||v_nsd.ma_dvi=="610")
                {
                    ultraButton1.Visible = true;
                }
                else ultraButton1.Visible = false;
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
            // bd3_tinh: Excel is always shown, and ultraButton1 only for units 370 and 520.
            if (m_ten_bao_cao == "bd3_tinh")
            {
                btn_excel.Visible = true;
                if (v_nsd.ma_dvi == "370" || v_nsd.ma_dvi == "520")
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
            // The single & evaluates both operands; with these plain string comparisons the result
            // is the same as with &&.
            if (m_ten_bao_cao == "bd3_doitac" & (v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "200" || v_nsd.ma_dvi == "141" || v_nsd.ma_dvi == "148" || v_nsd.ma_dvi == "230"
                                                 || v_nsd.ma_dvi == "520" || v_nsd.ma_dvi == "210" || v_nsd.ma_dvi == "250" || v_nsd.ma_dvi == "251" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "610"
                                                 || v_nsd.ma_dvi == "611" || v_nsd.ma_dvi == "101" || v_nsd.ma_dvi == "102" || v_nsd.ma_dvi == "590" || v_nsd.ma_dvi == "640"
                                                 || v_nsd.ma_dvi == "530" || v_nsd.ma_dvi == "160" || v_nsd.ma_dvi == "260" || v_nsd.ma_dvi == "261" || v_nsd.ma_dvi == "262" || v_nsd.ma_dvi=="540"))
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // The else branch hides ma_kh_moi and lbl23, so these two are set on every load and
            // appear only for bd3_doitac at units 610 and 611.
            if (m_ten_bao_cao == "bd3_doitac" & (v_nsd.ma_dvi == "610"||v_nsd.ma_dvi == "611"))
            {
                ma_kh_moi.Visible = true;
                lbl23.Visible = true;
            }   
            else
            {
                ma_kh_moi.Visible = false;
                lbl23.Visible = false;
            }
            // These single-report blocks repeat the same Excel pattern; dt_nvkd touches only
            // btn_excel, so ultraButton1 keeps its earlier value for that report.
            if (m_ten_bao_cao == "kqkd_ct")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            if(m_ten_bao_cao=="dt_nvkd")
            {
                btn_excel.Visible = true;
                
            } 
            if (m_ten_bao_cao == "ck_kh_th")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
            }
            // A second cong_no_dtac block that forces lbl20 and dvu visible, overriding the
            // m_visible13 value set earlier.
            if (m_ten_bao_cao == "cong_no_dtac")    
            {
                lbl20.Visible = true;
                dvu.Visible = true;
            }
            if(m_ten_bao_cao=="tien_do_tong_hop_dtac"&v_nsd.ma_dvi=="120")
            {
                btn_excel.Visible = true;
            }    
            // Unit 640 running doanh_thu gets kvuc filled from CPN_MA_KVUC_KH_XEM. The
            // SelectedIndex = 0 set earlier ran before this binding.
            if(v_nsd.ma_dvi=="640"&m_ten_bao_cao=="doanh_thu")    
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
                DataTable kv = Cthuvien.dbsql.Fdt_LKE("CPN_MA_KVUC_KH_XEM");
                kvuc.DataSource = kv;
                kvuc.DataBind();
            }
            // The template picker for bd3_doitac at these eight units. Units 490, 210, 640 and 610
            // get captions for its entries from dt_loai_mau further down.
            if (m_ten_bao_cao == "bd3_doitac" & (v_nsd.ma_dvi == "141"||v_nsd.ma_dvi=="230"|| v_nsd.ma_dvi == "560" || v_nsd.ma_dvi == "490" || v_nsd.ma_dvi == "210"||v_nsd.ma_dvi=="610"||v_nsd.ma_dvi=="611"|| v_nsd.ma_dvi == "640"))
            {
                lbl_mau.Visible = true;
                dr_mau.Visible = true;
               
            }
            // An extra row with an empty code and the caption "Chọn tất" is passed to P_THEM_HANG
            // with position 0 before binding, and SelectedIndex 0 then selects the first row.
            DataTable dtable = Cthuvien.dbsql.Fdt_LKE("CPN_MA_LOAI_SP_XEM");
            object[] b = { "", "Chọn tất" };
            Cthuvien.bang.P_THEM_HANG(ref dtable, b, 0);

            loai_bp.DataSource = dtable;
            loai_bp.DisplayMember = "ten";
            loai_bp.ValueMember = "ma";
            loai_bp.SelectedIndex = 0;
            dich_vu.SelectedIndex = 0;
            gio.SelectedIndex = 0;
            lbl17.Visible = m_visible12;
            so_bke.Visible = m_visible12;
            // Copy gives this form its own table, so the P_BO_HANG, P_BO_COT and P_DOI_VTRI calls
            // below work on the copy rather than on the shared b_dt_ma_kh.
            DataTable dt_khang = Cthuvien.se.b_dt_ma_kh.Copy();
            // The branches differ only in the name columns. Units 370 and 520 pass ten_tat to
            // P_DOI_VTRI and list ten among the dropped columns; other units do the reverse.
            if (v_nsd.ma_dvi=="370"|| v_nsd.ma_dvi == "520")
            {


                Cthuvien.bang.P_BO_HANG(ref dt_khang, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_khang, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                "ma_nh", "tk_nh", "ck", "ma_ct","hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten","cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_khang, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_khang, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_khang, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                 "ma_nh", "tk_nh", "ck", "ma_ct","hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat","cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_khang, "ma", "ten");
            }
            // ma_kh and ma_kh_moi are bound to the same DataTable instance, so a change to it
            // shows in both combos.
            ma_kh.DataSource = dt_khang;
            ma_kh_moi.DataSource = dt_khang;
            // The partner list filters loai on "1" instead of "2". Here only unit 370 takes the
            // ten_tat variant, not 520.
            DataTable dt_dt_ac = Cthuvien.se.b_dt_ma_kh.Copy();
            if (v_nsd.ma_dvi == "370")
            {


                Cthuvien.bang.P_BO_HANG(ref dt_dt_ac, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref dt_dt_ac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                "ma_nh", "tk_nh", "ck", "ma_ct","hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten","cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_dt_ac, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_dt_ac, "loai", "1");
                Cthuvien.bang.P_BO_COT(ref dt_dt_ac, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                 "ma_nh", "tk_nh", "ck", "ma_ct","hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat","cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_dt_ac, "ma", "ten");
            }
            ma_dtac.DataSource = dt_dt_ac;
            // Unit 230 reuses dr_doitac and chk_kh_moi for partner selection and gives the
            // checkbox its own caption.
            if(v_nsd.ma_dvi=="230")
            {
                dr_doitac.DataSource = dt_dt_ac;
                dr_doitac.Visible = true;
                chk_kh_moi.Visible = true;
                chk_kh_moi.Text = "Lấy cước thầu phụ";
            }
            // This runs after the unit 230 block, so for cn_kh_ct_tp the branch list from
            // CPN_GET_CHINHANH replaces the partner table in dr_doitac, and the checkbox caption
            // is replaced too.
            if(m_ten_bao_cao=="cn_kh_ct_tp")
            {
                chk_kh_moi.Text = "Phát hộ chi nhánh";
                chk_kh_moi.Visible = true;
                DataTable dt_ppnh = Cthuvien.dbsql.Fdt_LKE("CPN_GET_CHINHANH");
                dr_doitac.DataSource = dt_ppnh;
                dr_doitac.Visible = true;
                lbl5.Text = "Chi nhánh";
                lbl5.Visible = true;
                btn_excel.Visible = true;
                ultraButton1.Visible = false;

            }
            // Unit 750 on dt_nvkd shows ma_cbo with lbl16 relabelled, whatever m_visible11 said.
            if (v_nsd.ma_dvi == "750" & m_ten_bao_cao == "dt_nvkd")
            {
                ma_cbo.Visible = true;
                lbl16.Text = "Mã NV";
                lbl16.Visible = true;

            }
            // The tinh_den list is a copy of b_dt_tinh passed through P_BO_COT with ma and kvuc,
            // and P_DOI_VTRI with ma_tinh and ten.
            DataTable dt_sql2 = Cthuvien.se.b_dt_tinh.Copy();
            Cthuvien.bang.P_BO_COT(ref dt_sql2, new string[] { "ma", "kvuc" });
            Cthuvien.bang.P_DOI_VTRI(ref dt_sql2, "ma_tinh", "ten");
            tinh_den.DataSource = dt_sql2;
            // Built the same way as dt_khang and bound to ma_dt, except that only unit 370 takes
            // the ten_tat variant here.
            DataTable dt_sql = Cthuvien.se.b_dt_ma_kh.Copy();
            if (v_nsd.ma_dvi == "370")
            {


                Cthuvien.bang.P_BO_HANG(ref dt_sql, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_sql, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                "ma_nh", "tk_nh", "ck", "ma_ct","hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten","cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_sql, "ma", "ten_tat");
            }
            else
            {
                Cthuvien.bang.P_BO_HANG(ref dt_sql, "loai", "2");
                Cthuvien.bang.P_BO_COT(ref dt_sql, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                 "ma_nh", "tk_nh", "ck", "ma_ct","hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat","cong_no" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_sql, "ma", "ten");
            }
            ma_dt.DataSource = dt_sql;
            // Unlike the customer tables above, b_dt_cbo is not passed through Copy before
            // P_DOI_VTRI.
            DataTable dt_nhu = Cthuvien.se.b_dt_cbo;
            Cthuvien.bang.P_DOI_VTRI(ref dt_nhu, "ma", "ten");
            ma_cbo.DataSource = dt_nhu;
            // th_no_kh already set its buttons earlier; this block also rebinds ma_kh from the
            // customer list to the dt_nhu table.
            if (m_ten_bao_cao == "th_no_kh")
            {
                btn_excel.Visible = true;
                ultraButton1.Visible = false;
                ma_kh.DataSource = dt_nhu;
            }
            // A two-row template list with codes "" and "1". Captions are filled only for
            // bd3_doitac at units 490, 210, 640 and 610; otherwise ten stays DBNull, because
            // Rows.Add() leaves unset cells empty.
            DataTable dt_loai_mau = new DataTable();
            dt_loai_mau.Columns.Add("ma", typeof(string));
            dt_loai_mau.Columns.Add("ten", typeof(string));
            dt_loai_mau.Rows.Add();
            dt_loai_mau.Rows[0]["ma"] = "";
            dt_loai_mau.Rows.Add();
            dt_loai_mau.Rows[1]["ma"] = "1";
            if (v_nsd.ma_dvi == "490" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_loai_mau.Rows[0]["ten"] = "Bảng kê SPX HCM";
                dt_loai_mau.Rows[1]["ten"] = "Bảng kê ";
            }
           
            if (v_nsd.ma_dvi == "210" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_loai_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_loai_mau.Rows[1]["ten"] = "Bảng kê ngày tháng ";
            }
            if(v_nsd.ma_dvi=="640" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_loai_mau.Rows[0]["ten"] = "Bảng kê tuyến phát";
                dt_loai_mau.Rows[1]["ten"] = "Bảng kê điều hành";
            }
            if (v_nsd.ma_dvi == "610" & m_ten_bao_cao == "bd3_doitac")
            {
                dt_loai_mau.Rows[0]["ten"] = "Bảng kê rút gọn";
                dt_loai_mau.Rows[1]["ten"] = "Bảng kê tổng hợp ";
            }
            // dr_mau gets the CPN_LOAI_TIEU_DE rows fetched with "cong_no" for the three debt
            // reports, and the two-row dt_loai_mau for every other report.
            object[] col = {"cong_no"};
            DataTable dt_mau_b = new DataTable();
            dt_mau_b = Cthuvien.dbsql.Fdt_LKE(col, "CPN_LOAI_TIEU_DE");
            if(m_ten_bao_cao=="cong_no"||m_ten_bao_cao=="cong_no_ps"||m_ten_bao_cao=="cong_no_treo")
            {
                dr_mau.DataSource = dt_mau_b;
            }
            else
            {
                dr_mau.DataSource = dt_loai_mau;
            }

            
            // Unit 230 on cong_no_dtac replaces that source with a two-entry list, codes "1" and
            // "2", and forces dr_mau visible; lbl_mau is not changed here.
            if(v_nsd.ma_dvi=="230")
            {
                if(m_ten_bao_cao=="cong_no_dtac")
                {
                    DataTable dt_b = new DataTable();
                    dt_b.Columns.Add("ma", typeof(string));
                    dt_b.Columns.Add("ten", typeof(string));

                    dt_b.Rows.Add();
                    dt_b.Rows[0]["ma"] = "1";
                    dt_b.Rows[0]["ten"] = "Bảng kê chi tiết";
                    dt_b.Rows.Add();
                    dt_b.Rows[1]["ma"] = "2";
                    dt_b.Rows[1]["ten"] = "Bảng kê tổng hợp";
                    dr_mau.DataSource = dt_b;
                     dr_mau.Visible = true;
                }
            }
            // Unit 320 adds the kvuc filter to the three debt reports.
            if(v_nsd.ma_dvi=="320"&(m_ten_bao_cao=="cong_no"||m_ten_bao_cao=="cong_no_ps" || m_ten_bao_cao=="cong_no_treo"))
            {
                kvuc.Visible = true;
                lbl19.Visible = true;
            }  
            // DisplayMember and ValueMember are set after every possible DataSource choice, so
            // they apply to whichever table was bound; all candidates carry ma and ten.
            // SelectedIndex 0 then picks code "" from dt_loai_mau or "1" from dt_b.
            dr_mau.DisplayMember = "ten";
            dr_mau.ValueMember = "ma";
            dr_mau.SelectedIndex = 0;
            // The start date is day 01 of the current month and the end date is today. In these
            // format strings "/" becomes the current culture's date separator, while the "01/"
            // prefix is a literal slash.
            ngay_d.Text = "01/" + DateTime.Now.ToString("MM/yyyy");
            ngay_c.Text = DateTime.Now.ToString("dd/MM/yyyy");
            // Unit 148 on doanh_thu_th relabels lbl21 and fills trang_thai from a copy of
            // b_dt_cbo, passed through P_DOI_VTRI with ma and ten.
            if(v_nsd.ma_dvi=="148"&m_ten_bao_cao== "doanh_thu_th")
            {
                DataTable dt_tt = Cthuvien.se.b_dt_cbo.Copy();
                Cthuvien.bang.P_BO_COT(ref dt_khang, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt",
                 "ma_nh", "tk_nh", "ck", "ma_ct","hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm",
                "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten","cong_no","dchi_lh","mat_khau" });
                Cthuvien.bang.P_DOI_VTRI(ref dt_tt, "ma", "ten");
                lbl21.Text = "NVGN";
                trang_thai.DataSource = dt_tt;
                trang_thai.DisplayMember = "ten";
                trang_thai.ValueMember = "ma";
            }    
            else
            {
                // For every other case trang_thai keeps the list it already had, and its first
                // entry is selected.
                trang_thai.SelectedIndex = 0;
            }

        }

    }

}
