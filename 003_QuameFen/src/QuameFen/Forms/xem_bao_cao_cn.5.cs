/*
 * Defines a form method that reads filter controls, fetches detail rows from a stored procedure,
 * adjusts and totals them, builds a one-row header table, and then exports both tables or shows
 * them in a report window. The unit code returned by Cthuvien.se.Fse_KTRA (r_nsd.ma_dvi) drives
 * almost every branch: which procedure runs, which parameters go in, how totals are corrected, and
 * which header texts are written. Data flows in one pass, from the controls to the dt_ttin rows,
 * then to the scalar totals, then to the dt_ph header cells, and finally to ds_bc and the
 * template. The b_kieu argument picks the output route: "E" fills the wide header layout and calls
 * c_excelmau; any other value fills a short layout and opens BC_KT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : fnhap
    {
        /// <summary>
        /// Builds and outputs the report in one call. b_kieu "E" selects the spreadsheet export and
        /// any other value selects the BC_KT window. Any exception not caught by an inner block
        /// ends up at the final catch, which shows a single no-data message box.
        /// </summary>
        private void cong_no(string b_kieu)
        {
            try
            {
                DataSet ds_bc = new DataSet();
                DataTable dt_ttin = new DataTable();

                // The returned user record supplies ma_dvi, which every later branch compares
                // against, plus the unit name, address and the server and database fields used at
                // export time.
                Cthuvien.se.se_nsd r_nsd = Cthuvien.se.Fse_KTRA();

                // Checkbox states travel to the procedure as text flags: "0"/"1" for the first two
                // and "K"/"C" for the third.
                string cond_cuoc = "0";
                if (chk_tt.Checked) cond_cuoc = "1";

                string cond_tk = "0";
                if (chk_khtong.Checked) cond_tk = "1";

                string cond_tct = "K";
                if (chk_tct.Checked) cond_tct = "C";

                // lctc defaults to "K" and becomes "C" or "T" only for the two report names tested
                // here, so any other m_ten_bao_cao value keeps "K".
                string lctc = "K";
                if (m_ten_bao_cao == "cong_no_ps") lctc = "C";
                if (m_ten_bao_cao == "cong_no_treo") lctc = "T";

                object[] obj_bc;
                // The parameters are positional. Unit 230 sends ten values, adding the partner
                // code and an integer flag, while other units send eight in the same leading
                // order.
                if (r_nsd.ma_dvi == "230")
                {
                    string v_doitac = "";
                    // When the partner dropdown text is blank, no row is read and an empty code is
                    // sent. Otherwise the "ma" cell of the selected row is used.
                    if (dr_doitac.Text != "") {
                        v_doitac = ((Infragistics.Win.UltraWinGrid.UltraDropDownBase)dr_doitac).SelectedRow.Cells["ma"].Text;
                    }
                  
                    int g_kh_moi = 0;
                    if (chk_kh_moi.Checked) {
                        g_kh_moi = 1;
                    }
                    obj_bc = new object[] { 
                    chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                    ma_kh.Text, cond_cuoc,((Infragistics.Win.UltraWinEditors.TextEditorControlBase)kvuc).Value.ToString(),cond_tk, cond_tct, lctc ,v_doitac,g_kh_moi };
                } else
                {
                    obj_bc = new object[] { 
                    chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), 
                    ma_kh.Text, cond_cuoc,((Infragistics.Win.UltraWinEditors.TextEditorControlBase)kvuc).Value.ToString(),cond_tk, cond_tct, lctc };
                }


                // The procedure name is chosen by the last matching test. Unit 720 is handled
                // separately below because it also needs a ninth parameter.
                string sp_Name = "CPN_BC_CONG_NO_CTIET";
                if (r_nsd.ma_dvi == "250") sp_Name = "CPN_BC_CONG_NO_CTIET_250";
                if (r_nsd.ma_dvi == "230") sp_Name = "VTAI_BC_CONG_NO_CTIET_PHONG_04_01_2019";
                if (r_nsd.ma_dvi == "300") sp_Name = "CPN_BC_CONG_NO_CTIET_300";
                if (r_nsd.ma_dvi == "720")
                {
                    // For unit 720 the template dropdown value tr_ng is appended as a ninth
                    // parameter. Values "2" and "3" route to the _qt procedure and every other
                    // value routes to the plain 720 procedure.
                    string tr_ng = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)dr_mau).Value.ToString();
                    if (tr_ng == "2" || tr_ng == "3")
                    {
                        obj_bc = new object[] {
                        chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),
                        ma_kh.Text, cond_cuoc, ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)kvuc).Value.ToString(), cond_tk, cond_tct, lctc, tr_ng };
                        sp_Name = "CPN_BC_CONG_NO_CTIET_720_qt";
                        dt_ttin = dbsql.Fdt_LKE(obj_bc, sp_Name);
                    }
                    else
                    {
                        obj_bc = new object[] {
                        chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),
                        ma_kh.Text, cond_cuoc, ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)kvuc).Value.ToString(), cond_tk, cond_tct, lctc, tr_ng };
                        sp_Name = "CPN_BC_CONG_NO_CTIET_720";
                        dt_ttin = dbsql.Fdt_LKE(obj_bc, sp_Name);
                    }
                }
                else
                {
                    // Every unit except 720 runs the procedure named above with the obj_bc built
                    // earlier.
                    dt_ttin = dbsql.Fdt_LKE(obj_bc, sp_Name);
                }

                string v_cn;
                v_cn = ""; 
                double qu_ng;
                // Accumulators for the header row. They are all zeroed first and then filled from
                // column totals or derived from one another.
                double ma_no, kl_tren, cu_ng, cc_tt, cl_tra, pp_tn, cl_nc, ct_tra, tong_no, so_ng, tt_ba, tt_so, co_ng, cp_ng, ct_tt_ba, ct_tt_so, hh_ng, hg_ng, hng_ng, pl_ng, ds_ng, vat_ng, vat_vu, hg_vui, cg_hv_vui, cg_po, cg_ng, tha_ng;
                qu_ng = 0;
                ma_no = 0;
                kl_tren = 0;
                cu_ng = 0;
                cc_tt = 0;
                cl_tra = 0;
                pp_tn = 0;
                cl_nc = 0;
                ct_tra = 0;
                tong_no = 0;
                so_ng = 0;
                tt_ba = 0;
                tt_so = 0;
                co_ng = 0;
                cp_ng = 0;
                ct_tt_ba = 0;
                ct_tt_so = 0;
                hh_ng = 0;
                hg_ng = 0;
                hng_ng = 0;
                pl_ng = 0;
                ds_ng = 0;
                vat_ng = 0;
                vat_vu = 0;
                hg_vui = 0;
                cg_hv_vui = 0;
                cg_po = 0;
                cg_ng = 0;
                tha_ng = 0;
                // Each figure comes from Cthuvien.bang.Fn_TIM_TONG over one named column of
                // dt_ttin, read before any row correction below. The header therefore shows the
                // values as they were before those corrections.
                kl_tren = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "kluong");
                cu_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "cuoc_chinh");
                cc_tt = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "cuoc_chinh_tt");
                cl_nc = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "cuoc_hx");
                ct_tra = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "phu_phi");
                tong_no = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "tong");
                vat_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "ppnl");
                vat_vu = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "vat");
                // The "phi" total is rounded to a whole number here, and the 530–532 branch
                // compares it against qu_ng.
                so_ng = Math.Round(Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "phi"));
                hg_vui = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "dthu");
                pp_tn = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "ppnl_tn");
                cg_po = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "ppnl_qt");
                // Two derived sums. With cuoc_chinh 1,000, ppnl 80 and phu_phi 20, ma_no is 1,100
                // and ct_tt_ba is 1,020.
                ma_no = cu_ng + vat_ng + ct_tra;
                ct_tt_ba = cu_ng + ct_tra;
                cg_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "tong_cuoc_qt");
                cp_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "p_phi_qt");
                hh_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "vat_qt");
                hng_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "dthu_qt");
                pl_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "tong_phi_qt");
                co_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "tong_phi_qd");
                ds_ng = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "cod");
                // ct_tt_so is a tenth of tong_phi_qd rounded with the default to-even mode, and
                // tt_so adds it back. For example, 2,345 gives 234.5, which rounds to 234, so
                // tt_so is 2,579.
                ct_tt_so = Math.Round(co_ng * 0.1, 0);
                tt_so = co_ng + ct_tt_so;
                tt_ba = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "cc_bs");
                cg_hv_vui = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "ck_vat");
                // Unit 100 takes the rounded "vat" total as hg_ng. Other units take one eleventh
                // of the "dthu" total, rounding halves away from zero. For example, dthu 1,155
                // gives hg_ng 105 and qu_ng 1,050.
                if (r_nsd.ma_dvi == "100") {
                    hg_ng = Math.Round(vat_vu);
                } else {
                    hg_ng = Math.Round(hg_vui / 11, 0, MidpointRounding.AwayFromZero);
                }
                // tha_ng keeps the dthu total as first read, before hg_vui is reworked for units
                // 750 and 751 further down.
                tha_ng = hg_vui;
                qu_ng = hg_vui - hg_ng;
                // Unit 689 moves the row "tong" values toward qu_ng one unit per row. If qu_ng is
                // 1,000 and the rounded tong_no is 997, the difference is 3, so rows 0 to 2 each
                // gain 1 in both "tong" and "cuoc_chinh".
                if (r_nsd.ma_dvi == "689") {
                    if (tong_no < qu_ng) {
                        // The difference must print as a whole number for int.Parse to accept it.
                        // Otherwise the exception reaches the outer catch.
                        int s_01 = int.Parse((qu_ng - Math.Round(tong_no)).ToString());
                        // Corrections run only when the gap is smaller than the row count, so each
                        // affected row changes by exactly one. A larger gap leaves every row
                        // untouched.
                        if (s_01 < dt_ttin.Rows.Count) {
                            for (int i = 0; i < s_01; i++) {
                                if (i < dt_ttin.Rows.Count) {
                                    dt_ttin.Rows[i]["tong"] = int.Parse(dt_ttin.Rows[i]["tong"].ToString()) + 1;
                                    dt_ttin.Rows[i]["cuoc_chinh"] = int.Parse(dt_ttin.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                } else {
                                    i = s_01;
                                }
                            }
                        }
                    }
                    // This is the reverse case: when tong_no is above qu_ng, the first N rows lose
                    // 1 each. Cell values are parsed through double and rounded first, so
                    // fractional cells are accepted here.
                    if (tong_no > qu_ng) {
                        int s_02 = int.Parse((Math.Round(tong_no) - qu_ng).ToString());
                        if (s_02 < dt_ttin.Rows.Count) {
                            for (int i = 0; i < s_02; i++) {
                                if (i < dt_ttin.Rows.Count) {
                                    dt_ttin.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dt_ttin.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    dt_ttin.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dt_ttin.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                } else {
                                    i = s_02;
                                }
                            }
                        }
                    }
                } else if (r_nsd.ma_dvi == "530" || r_nsd.ma_dvi == "531" || r_nsd.ma_dvi == "532") {
                    if (so_ng < qu_ng) {
                        int s_01 = int.Parse((qu_ng - so_ng).ToString());
                        if (s_01 < dt_ttin.Rows.Count) {
                            for (int i = 0; i < s_01; i++) {
                                if (i < dt_ttin.Rows.Count) {
                                    dt_ttin.Rows[i]["phi"] = int.Parse(dt_ttin.Rows[i]["phi"].ToString()) + 1;
                                    dt_ttin.Rows[i]["ppnl"] = int.Parse(dt_ttin.Rows[i]["ppnl"].ToString()) + 1;
                                } else {
                                    i = s_01;
                                }
                            }
                        }
                    }
                    if (so_ng > qu_ng) {
                        int s_02 = int.Parse((so_ng - qu_ng).ToString());
                        if (s_02 < dt_ttin.Rows.Count) {
                            for (int i = 0; i < s_02; i++) {
                                if (i < dt_ttin.Rows.Count) {
                                    dt_ttin.Rows[i]["phi"] = int.Parse(dt_ttin.Rows[i]["phi"].ToString()) - 1;
                                    dt_ttin.Rows[i]["ppnl"] = int.Parse(dt_ttin.Rows[i]["ppnl"].ToString()) - 1;
                                } else {
                                    i = s_02;
                                }
                            }
                        }
                    }
                } else if (r_nsd.ma_dvi == "141") {
                    if (vat_vu < hg_ng) {
                        int s_01 = int.Parse((hg_ng - vat_vu).ToString());
                        if (s_01 < dt_ttin.Rows.Count) {
                            for (int i = 0; i < s_01; i++) {
                                if (i < dt_ttin.Rows.Count) {
                                    dt_ttin.Rows[i]["vat"] = int.Parse(dt_ttin.Rows[i]["vat"].ToString()) + 1;
                                    dt_ttin.Rows[i]["ppnl"] = int.Parse(dt_ttin.Rows[i]["ppnl"].ToString()) - 1;
                                } else {
                                    i = s_01;
                                }
                            }
                        }
                    }
                    if (vat_vu > hg_ng) {
                        int s_02 = int.Parse((vat_vu - hg_ng).ToString());
                        if (s_02 < dt_ttin.Rows.Count) {
                            for (int i = 0; i < s_02; i++) {
                                if (i < dt_ttin.Rows.Count) {
                                    dt_ttin.Rows[i]["vat"] = int.Parse(dt_ttin.Rows[i]["vat"].ToString()) - 1;
                                    dt_ttin.Rows[i]["ppnl"] = int.Parse(dt_ttin.Rows[i]["ppnl"].ToString()) + 1;
                                } else {
                                    i = s_02;
                                }
                            }
                        }
                    }
                }
                // cc_ppnl is totalled after the corrections, unlike the other figures, which were
                // read before them.
                cl_tra = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "cc_ppnl");
                int stt = 0;
                // Only rows with a non-empty so_hieu get a running number, counting 1, 2, 3 and so
                // on. Rows without one keep their own stt value and do not advance the count.
                for (int i = 0; i < dt_ttin.Rows.Count; i++) {
                    if (dt_ttin.Rows[i]["so_hieu"].ToString() == "") {
                        dt_ttin.Rows[i]["stt"] = dt_ttin.Rows[i]["stt"];
                    } else {
                        dt_ttin.Rows[i]["stt"] = stt + 1;
                        stt++;
                    }
                    // ngay_ht is read as an eight-character yyyyMMdd string and rewritten as
                    // dd/MM/yyyy. A shorter value makes Substring throw, which reaches the outer
                    // catch.
                    v_cn = dt_ttin.Rows[i]["ngay_ht"].ToString();
                    dt_ttin.Rows[i]["ngay_ht"] = v_cn.Substring(6, 2) + "/" + v_cn.Substring(4, 2) + "/" + v_cn.Substring(0, 4);
                }
                DataTable dt_in = new DataTable();
                // A copy of the detail table, not the original, goes into ds_bc under the name
                // "BK". The header table follows later under the name "CH".
                dt_in = dt_ttin.Copy();
                dt_in.TableName = "BK";
                ds_bc.Tables.Add(dt_in);
                object[] obj_tt = new object[] { ma_kh.Text };
                DataTable dt_cup = new DataTable();
                DataTable dt_ph = new DataTable();

                try {
                    // The customer lookup and the first ten header columns (indexes 0 to 9) share
                    // one try block. Later code writes cells by index, so the order of the
                    // Columns.Add calls fixes what each index means.
                    dt_cup = dbsql.Fdt_LKE(obj_tt, "CPN_MA_KH_CT");
                    dt_ph.TableName = "CH";
                    dt_ph.Columns.Add("ngay_d", typeof(string));
                    dt_ph.Columns.Add("ngay_c", typeof(string));
                    dt_ph.Columns.Add("ma_kh", typeof(string));
                    dt_ph.Columns.Add("ten_kh", typeof(string));
                    dt_ph.Columns.Add("dchi", typeof(string));
                    dt_ph.Columns.Add("ngay_bc", typeof(string));
                    dt_ph.Columns.Add("ten_cty", typeof(string));
                    dt_ph.Columns.Add("dchi_cty", typeof(string));
                    dt_ph.Columns.Add("ngaybc", typeof(string));
                    dt_ph.Columns.Add("ten_tat", typeof(string));
                }
                catch {
                }
                // The "E" layout adds columns at indexes 10 to 47 in this order, for example 46
                // for tong_sl and 47 for dthu_chu_hbb. Units 802 and 803 also get dien_thoai at
                // the end.
                if (b_kieu == "E") {
                    dt_ph.Columns.Add("kluong", typeof(string));
                    dt_ph.Columns.Add("cuoc_chinh", typeof(string));
                    dt_ph.Columns.Add("phu_phi", typeof(string));
                    dt_ph.Columns.Add("tong", typeof(string));
                    dt_ph.Columns.Add("ppnl", typeof(string));
                    dt_ph.Columns.Add("vat", typeof(string));
                    dt_ph.Columns.Add("dthu", typeof(string));
                    dt_ph.Columns.Add("mst", typeof(string));
                    dt_ph.Columns.Add("tong_phi", typeof(string));
                    dt_ph.Columns.Add("so_dt", typeof(string));
                    dt_ph.Columns.Add("tong_cc_pp", typeof(string));
                    dt_ph.Columns.Add("ppnl_tn", typeof(string));
                    dt_ph.Columns.Add("ppnl_qt", typeof(string));
                    dt_ph.Columns.Add("cuoc_chinh_tt", typeof(string));
                    dt_ph.Columns.Add("cuoc_hx", typeof(string));
                    dt_ph.Columns.Add("dthu_chu", typeof(string));
                    dt_ph.Columns.Add("tong_cuoc_qt", typeof(string));
                    dt_ph.Columns.Add("p_phi_qt", typeof(string));
                    dt_ph.Columns.Add("vat_qt", typeof(string));
                    dt_ph.Columns.Add("dthu_qt", typeof(string));
                    dt_ph.Columns.Add("tong_phi_qt", typeof(string));
                    dt_ph.Columns.Add("tong_phi_qd", typeof(string));
                    dt_ph.Columns.Add("tong_vat_xl", typeof(string));
                    dt_ph.Columns.Add("tong_dt_xl", typeof(string));
                    dt_ph.Columns.Add("tong_cc_bs", typeof(string));
                    dt_ph.Columns.Add("dt_lam_tron", typeof(string));
                    dt_ph.Columns.Add("phi_lam_tron", typeof(string));
                    dt_ph.Columns.Add("vat_lam_tron", typeof(string));
                    dt_ph.Columns.Add("dt_lam_tron_chu", typeof(string));
                    dt_ph.Columns.Add("tong_cc_ppnl", typeof(string));
                    dt_ph.Columns.Add("lien_he", typeof(string));
                    dt_ph.Columns.Add("cod", typeof(string));
                    dt_ph.Columns.Add("phi", typeof(string));
                    dt_ph.Columns.Add("dchi_lh", typeof(string));
                    dt_ph.Columns.Add("tong_dt_cod", typeof(string));
                    dt_ph.Columns.Add("tong_dt_cod_chu", typeof(string));
                    dt_ph.Columns.Add("tong_sl", typeof(string));
                    dt_ph.Columns.Add("dthu_chu_hbb", typeof(string));
                    if (r_nsd.ma_dvi == "802" || r_nsd.ma_dvi == "803")
                    {
                        dt_ph.Columns.Add("dien_thoai", typeof(string));
                    }
                } else {
                    // The short layout adds six columns after the first ten, at indexes 10 to 15.
                    dt_ph.Columns.Add("mst", typeof(string));
                    dt_ph.Columns.Add("so_dt", typeof(string));
                    dt_ph.Columns.Add("lien_he", typeof(string));
                    dt_ph.Columns.Add("tong_vat_xl", typeof(string));
                    dt_ph.Columns.Add("tong_dt_xl", typeof(string));
                    dt_ph.Columns.Add("dthu_chu", typeof(string));
                }
              
                // The header has exactly one row, and every write below targets Rows[0].
                dt_ph.Rows.Add();
                if (b_kieu == "E") {
                    try {
                        // The words conversion for cell 47 has its own try, so a failure there
                        // does not stop the numeric totals from being written.
                        try {
                            if (r_nsd.ma_dvi == "751") {
                                double v_gtgt_751 = 0;
                                double tol_gtri_751 = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "tong_chua_vat");
                                // Unit 751 converts the tong_chua_vat total plus a tenth of it.
                                // For example, 2,000 becomes 2,200.
                                v_gtgt_751 = tol_gtri_751 + (tol_gtri_751 * (0.1));
                                dt_ph.Rows[0][47] = chuyen.Fs_SO_CHU("VND", v_gtgt_751.ToString(), "đồng");
                            }
                            else
                            {
                                dt_ph.Rows[0][47] = chuyen.Fs_SO_CHU("VND", hg_vui.ToString(), "đồng");

                            }
                        }
                        catch { }
                        // Cell 46 receives the detail row count, and cells 10 to 16 receive the
                        // column totals captured before the row corrections.
                        dt_ph.Rows[0][46] = dt_ttin.Rows.Count;
                        dt_ph.Rows[0][10] = chuyen.SO_CSO(kl_tren, 1);
                        dt_ph.Rows[0][11] = chuyen.SO_CSO(cu_ng, 1);
                        dt_ph.Rows[0][12] = chuyen.SO_CSO(ct_tra, 1);
                        dt_ph.Rows[0][13] = chuyen.SO_CSO(tong_no, 1);
                        dt_ph.Rows[0][14] = chuyen.SO_CSO(vat_ng, 1);
                        dt_ph.Rows[0][15] = chuyen.SO_CSO(vat_vu, 1);
                        // Unit 710 recomputes cells 13 and 15 from the dthu total. For example,
                        // 1,100 splits into 1,000 and 100. The new tong_no value is also what the
                        // 680/682/170 branch reads later.
                        if (r_nsd.ma_dvi == "710")
                        {
                            tong_no = Math.Round(hg_vui / 1.1, 0);
                            vat_vu = hg_vui - tong_no;
                            dt_ph.Rows[0][15] = chuyen.SO_CSO(vat_vu, 1);
                            dt_ph.Rows[0][13] = chuyen.SO_CSO(tong_no, 1);
                        }
                        dt_ph.Rows[0][16] = chuyen.SO_CSO(hg_vui, 1);
                    }
                    catch (Exception) {
                    }
                    try {
                        // Reading dt_cup.Rows[0] throws when the customer lookup returned no row.
                        // Every cell after that point in this try block is then left empty.
                        dt_ph.Rows[0][17] = dt_cup.Rows[0]["mst"].ToString();
                        dt_ph.Rows[0][18] = chuyen.SO_CSO(ma_no, 1);
                        dt_ph.Rows[0][19] = dt_cup.Rows[0]["so_dt"].ToString();
                        dt_ph.Rows[0][20] = chuyen.SO_CSO(ct_tt_ba, 1);
                        dt_ph.Rows[0][21] = chuyen.SO_CSO(pp_tn, 1);
                        dt_ph.Rows[0][22] = chuyen.SO_CSO(cg_po, 1);
                        dt_ph.Rows[0][23] = chuyen.SO_CSO(cc_tt, 1);
                        dt_ph.Rows[0][24] = chuyen.SO_CSO(cl_nc, 1);
                        // For units 750 and 751, hg_vui is reworked before cell 25 is written.
                        // Cell 16 has already taken the original value, but cells 44 and 45
                        // further down use the reworked one.
                        if (r_nsd.ma_dvi == "750" || r_nsd.ma_dvi == "751")
                        {
                            if (ma_kh.Text == "VTC")
                            {
                                double tol_gtri_751 = 0;
                                double v_gtgt_751 = 0;
                                double v_gtgt_7511 = 0;
                                double v_gtgt_7512 = 0;
                                // For customer VTC, hg_vui drops by 5% of itself divided by 1.32.
                                // For example, 13,200 gives 12,000, then 10,000, then 500, so
                                // hg_vui becomes 12,700.
                                v_gtgt_751 = hg_vui / 1.1;
                                v_gtgt_7511 = v_gtgt_751 / 1.2;
                                v_gtgt_7512 = v_gtgt_7511 * 0.05;
                                tol_gtri_751 = hg_vui - v_gtgt_7512;
                                hg_vui = tol_gtri_751;
                                dt_ph.Rows[0][25] = chuyen.Fs_SO_CHU("VND", hg_vui.ToString(), "đồng");
                            }
                            else
                            {
                                // For other customers, ck_vat is removed from the amount before
                                // the 1.1 factor and then the factor is reapplied. For example,
                                // 11,000 with ck_vat 500 gives (10,000 − 500) × 1.1, which is
                                // 10,450.
                                hg_vui = hg_vui / 1.1 - cg_hv_vui;
                                hg_vui = hg_vui * 1.1;
                                dt_ph.Rows[0][25] = chuyen.Fs_SO_CHU("VND", hg_vui.ToString(), "đồng");
                            }
                        }
                        // Units 840 to 842 convert the current "tong" total plus a tenth, so 5,000
                        // becomes 5,500. Every other unit, including 750 and 751, writes the words
                        // for hg_vui into cell 25 here.
                        if (r_nsd.ma_dvi == "840" || r_nsd.ma_dvi == "841" || r_nsd.ma_dvi == "842") {
                            double tol_gtri_840 = 0;
                            double v_gtgt_8401 = 0;
                            double v_gtgt_8402 = 0;
                            tol_gtri_840 = Cthuvien.bang.Fn_TIM_TONG(dt_ttin, "tong");
                            v_gtgt_8401 = tol_gtri_840 * 0.1;
                            v_gtgt_8402 = tol_gtri_840 + v_gtgt_8401;
                            dt_ph.Rows[0][25] = chuyen.Fs_SO_CHU("VND", v_gtgt_8402.ToString(), "đồng");

                        }
                        else
                        {
                            dt_ph.Rows[0][25] = chuyen.Fs_SO_CHU("VND", hg_vui.ToString(), "đồng");

                        }
                    } catch {
                    }
                    try {
                        // The five _qt totals pass 2 as SO_CSO's second argument, whereas the
                        // other numeric cells pass 1.
                        dt_ph.Rows[0][26] = chuyen.SO_CSO(cg_ng, 2);
                        dt_ph.Rows[0][27] = chuyen.SO_CSO(cp_ng, 2);
                        dt_ph.Rows[0][28] = chuyen.SO_CSO(hh_ng, 2);
                        dt_ph.Rows[0][29] = chuyen.SO_CSO(hng_ng, 2);
                        dt_ph.Rows[0][30] = chuyen.SO_CSO(pl_ng, 2);
                        dt_ph.Rows[0][31] = chuyen.SO_CSO(co_ng, 1);
                        dt_ph.Rows[0][32] = chuyen.SO_CSO(ct_tt_so, 1);
                        dt_ph.Rows[0][33] = chuyen.SO_CSO(tt_so, 1);
                        dt_ph.Rows[0][34] = chuyen.SO_CSO(tt_ba, 1);
                        dt_ph.Rows[0][35] = chuyen.SO_CSO(tha_ng, 1);
                        // For units 750 and 751, cell 38 uses tha_ng, which still holds the
                        // original dthu total, minus ck_vat.
                        if (r_nsd.ma_dvi == "750" || r_nsd.ma_dvi == "751")
                        {
                            double tol_gtri_860 = 0;
                            tol_gtri_860 = tha_ng - cg_hv_vui;
                             dt_ph.Rows[0][38] = chuyen.Fs_SO_CHU("VND", tol_gtri_860.ToString(), "đồng");

                        }
                        else
                        {
                            dt_ph.Rows[0][38] = chuyen.Fs_SO_CHU("VND", tha_ng.ToString(), "đồng");

                        }
                        
                        dt_ph.Rows[0][36] = chuyen.SO_CSO(qu_ng, 1);
                        dt_ph.Rows[0][37] = chuyen.SO_CSO(hg_ng, 1);
                        // tha_ng is reassigned here, after cells 35 and 38 have already been
                        // written from it.
                        if (r_nsd.ma_dvi == "680" || r_nsd.ma_dvi == "682" || r_nsd.ma_dvi == "170") {
                            tha_ng = tong_no + Math.Round(tong_no * 0.1);
                        }
                        dt_ph.Rows[0][39] = chuyen.SO_CSO(cl_tra, 1);
                        dt_ph.Rows[0][40] = dt_cup.Rows[0]["lien_he"].ToString();
                        dt_ph.Rows[0][41] = ds_ng;
                        dt_ph.Rows[0][42] = so_ng;
                        
                    } catch {
                    }
                    // Cells 44 and 45 use hg_vui minus the cod total, which includes any rework
                    // done above for units 750 and 751.
                    try {
                        dt_ph.Rows[0][43] = dt_cup.Rows[0]["dchi_lh"].ToString();
                        dt_ph.Rows[0][44] = chuyen.SO_CSO(hg_vui - ds_ng, 1);
                        dt_ph.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (hg_vui - ds_ng).ToString(), "đồng");
                    } catch {
                    }
                } else {
                    // The short layout reads the customer row outside any try block, so an empty
                    // lookup result reaches the outer catch.
                    dt_ph.Rows[0][10] = dt_cup.Rows[0]["so_dt"].ToString();
                    dt_ph.Rows[0][11] = dt_cup.Rows[0]["mst"].ToString();
                    dt_ph.Rows[0][12] = dt_cup.Rows[0]["lien_he"].ToString();
                    dt_ph.Rows[0][13] = chuyen.SO_CSO(ct_tt_so, 1);
                    dt_ph.Rows[0][14] = chuyen.SO_CSO(tt_so, 1);
                    dt_ph.Rows[0][15] = chuyen.Fs_SO_CHU("VND", hg_vui.ToString(), "đồng");
                }
                // The raw dates and customer code are written first so that the unit-specific
                // branches below can overwrite ngay_d with a sentence.
                dt_ph.Rows[0][0] = ngay_d.Text;
                dt_ph.Rows[0][1] = ngay_c.Text;
                dt_ph.Rows[0][2] = ma_kh.Text;
                try {
                    if (r_nsd.ma_dvi == "740" || r_nsd.ma_dvi == "741")
                    {
                        dt_ph.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt_cup.Rows[0]["ten"].ToString();
                        dt_ph.Rows[0][4] = "Địa chỉ (Address): " + dt_cup.Rows[0]["dchi"].ToString();
                        dt_ph.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt_cup.Rows[0]["mst"].ToString();
                        dt_ph.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    } else if (r_nsd.ma_dvi == "760" || r_nsd.ma_dvi == "761") {
                        dt_ph.Rows[0][3] = "Kính gửi:" + dt_cup.Rows[0]["ten"].ToString();
                        dt_ph.Rows[0][4] = "Địa chỉ:" + dt_cup.Rows[0]["dchi"].ToString();
                        dt_ph.Rows[0]["mst"] = "MST:" + dt_cup.Rows[0]["mst"].ToString();
                    } else {
                        dt_ph.Rows[0][3] = dt_cup.Rows[0]["ten"].ToString();
                        dt_ph.Rows[0][4] = dt_cup.Rows[0]["dchi"].ToString();

                    }
                    // These unit checks run after the name and address branch, so units 760 and
                    // 761 end up with their own ngay_d text even though it is also set in the
                    // branch above.
                    if (r_nsd.ma_dvi == "170" || r_nsd.ma_dvi == "171") {
                        dt_ph.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (r_nsd.ma_dvi == "180" || r_nsd.ma_dvi == "181" || r_nsd.ma_dvi == "182") {
                        dt_ph.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (r_nsd.ma_dvi == "760" || r_nsd.ma_dvi == "761") {
                        dt_ph.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    // Cell 5 (ngay_bc) gets today's date, but only if the customer lookups above
                    // succeeded. Unit 320 then replaces it outside the try block.
                    dt_ph.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                } catch {
                }
                if (r_nsd.ma_dvi == "320") {
                    dt_ph.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                if (r_nsd.ma_dvi == "802") {
                    try
                    {
                        // For unit 802, ngay_bc is rebuilt from the end-date text, assuming
                        // dd/MM/yyyy positions 0–1, 3–4 and 6–9.
                        string s_test = ngay_c.Text.ToString();
                        dt_ph.Rows[0]["ngay_bc"] = "ngày " + s_test.Substring(0, 2).ToString() + " tháng " + s_test.Substring(3, 2).ToString() + " năm " + s_test.Substring(6, 4).ToString();
                    } catch { }
                }
                try {
                    dt_ph.Rows[0][6] = r_nsd.ten_dvi;
                    dt_ph.Rows[0][7] = r_nsd.dchi_dvi;
                    // Cell 8 (ngaybc) holds a period sentence. Unit 750 gets its own wording.
                    if (r_nsd.ma_dvi == "750") {
                        dt_ph.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    } else {
                        dt_ph.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    }
                    dt_ph.Rows[0][9] = dt_cup.Rows[0]["ten_tat"].ToString();
                } catch {
                }
                if (r_nsd.ma_dvi == "802" || r_nsd.ma_dvi == "803")
                {
                    try
                    {
                        dt_ph.Rows[0]["dien_thoai"] = dt_cup.Rows[0]["dien_thoai"].ToString();
                    } catch { }
                }
                // The header row is committed, as the detail rows are not, before the table joins
                // ds_bc.
                dt_ph.AcceptChanges();
                ds_bc.Tables.Add(dt_ph);
                // The template name defaults to "cong_no" and is replaced by the ten_bc value from
                // PBP_KIEU_BC when that lookup succeeds.
                string v_ten = "cong_no";
                try {
                    DataTable dt_ma_bc = dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    v_ten = dt_ma_bc.Rows[0]["ten_bc"].ToString();
                } catch {
                }
                try {
                    // A template-dropdown index other than 0 or −1 is appended as a suffix, so
                    // index 2 turns "cong_no" into "cong_no_2". This name later gets either ".xml"
                    // or ".rpt" added.
                    string v_stt = ((Infragistics.Win.UltraWinEditors.UltraComboEditor)dr_mau).SelectedIndex.ToString();
                    if (v_stt != "0" & v_stt != "-1") {
                        v_ten = v_ten + "_" + v_stt;
                    }
                } catch {
                }

                string path = "";
                if (b_kieu == "E") {
                    try {
                        float vA = 0;
                        float vB = 0;
                        float vC = 0;
                        float vD = 0;
                        // The three float values are parsed inside one try block. The first value
                        // that fails to parse leaves it and every value after it at zero.
                        try {
                            vA = float.Parse(r_nsd.ten_db);
                            vB = float.Parse(r_nsd.ten_dbo);
                            vC = float.Parse(r_nsd.ip);
                        } catch {
                        }
                        try {
                            string ten_sv = r_nsd.ten_sv;
                            // Two specific template names swap the user's ten_sv value for a fixed
                            // image file name. Unit 530 also passes 20 as the fourth float instead
                            // of zero.
                            if (v_ten == "DT_KH_CT_231_1") ten_sv = "az.png";
                            if(v_ten == "DT_KH_CT_101_1") ten_sv = "TDT.png";
                            if (r_nsd.ma_dvi == "530"){
                                vD = 20; 
                            }
                            // Unit 520 uses InputExcel_goc and every other unit uses
                            // InputExcelUrl. Both receive the dataset, the template file and the
                            // output folder, and path is passed by ref.
                            if(r_nsd.ma_dvi == "520") c_excelmau.InputExcel_goc(ds_bc, v_ten+".xml", "output/", ref path, ten_sv,vA,vB,vC,vD);
                            else c_excelmau.InputExcelUrl(ds_bc, v_ten+".xml", "output/", ref path, ten_sv,vA,vB,vC,vD);
                        }
                        catch(Exception) {
                        }
                    }
                    catch (Exception e01) {
                        MessageBox.Show(e01.Message);
                    }
                } else {
                    // Any b_kieu other than "E" opens the BC_KT window with the dataset and the
                    // template name ending in ".rpt".
                    BC_KT v_bc = new BC_KT(ds_bc, v_ten+".rpt", "");
                    v_bc.Show();
                }
            }
            catch(Exception) {
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
    }
}
