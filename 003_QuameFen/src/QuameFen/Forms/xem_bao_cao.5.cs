/*
 * Builds a customer debt report for a date range, either as an Excel file from an XML template or
 * as a report window from an .rpt template. The debt procedure and its parameters depend on the
 * session unit code. Its rows are summed column by column, and for some units they are nudged by
 * whole units so that a column total matches a rounded figure. The rows are then renumbered and
 * their dates reformatted. A second, one-row table carries the header fields, totals and amounts
 * in words, and it is filled mostly by column position. Both tables go into one DataSet that the
 * chosen template binds by the table names "BK" and "CH".
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms {
    /// <summary>
    /// Report-viewing form built on fnhap. The input controls declared at the end of the class feed
    /// the report parameters.
    /// </summary>
    public class xem_bao_cao : fnhap {
        /// <summary>
        /// Report name that picks the voucher-type flag in cong_no: "cong_no_ps" sends "C",
        /// "cong_no_treo" sends "T", and any other value sends "K".
        /// </summary>
        string m_ten_bao_cao;
        /// <summary>
        /// Produces the report: b_kieu "E" writes an Excel file with the full set of totals, and
        /// any other value opens a BC_KT window with a shorter header. An exception that no inner
        /// catch handles ends in a single message box.
        /// </summary>
        void cong_no(string b_kieu) {
            try {
                DataSet ds = new DataSet();
                DataTable dr = new DataTable();
                DataTable dr1 = new DataTable();
                // Session data from se.Fse_KTRA(): ma_dvi selects every unit-specific branch
                // below, and ten_dvi, dchi_dvi and the layout fields come from here too.
                se.se_nsd y = se.Fse_KTRA();
                string ls_ttin = "0";
                if (chk_tt.Checked)
                    ls_ttin = "1";
                string ls_khtong = "0";
                if (chk_khtong.Checked)
                    ls_khtong = "1";
                string ls_tct = "K";
                if (chk_tct.Checked)
                    ls_tct = "C";
                string ls_ctu = "K";
                if (m_ten_bao_cao == "cong_no_ps")
                    ls_ctu = "C";
                if (m_ten_bao_cao == "cong_no_treo")
                    ls_ctu = "T";

                object[] bc;
                // Unit 230 sends ten parameters: the common eight plus the partner code and the
                // new-customer flag (0 or 1).
                if (y.ma_dvi == "230") {
                    string ls_doitac = "";
                    // With no partner picked, the text is empty and "" is sent instead of reading
                    // the selected row's "ma" cell.
                    if (dr_doitac.Text != "")
                        ls_doitac = dr_doitac.SelectedRow.Cells["ma"].Text;
                    int kh_moi = 0;
                    if (chk_kh_moi.Checked)
                        kh_moi = 1;
                    bc = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ls_ttin, kvuc.Value.ToString(), ls_khtong, ls_tct, ls_ctu, ls_doitac, kh_moi };
                }
                else {
                    bc = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ls_ttin, kvuc.Value.ToString(), ls_khtong, ls_tct, ls_ctu };
                }
                // Default procedure name, replaced below for units 250, 230 and 300. Unit 720
                // ignores it and sets its own name.
                string so = "CPN_BC_CONG_NO_CTIET";
                if (y.ma_dvi == "250")
                    so = "CPN_BC_CONG_NO_CTIET_250";
                if (y.ma_dvi == "230")
                    so = "VTAI_BC_CONG_NO_CTIET_PHONG_04_01_2019";
                if (y.ma_dvi == "300")
                    so = "CPN_BC_CONG_NO_CTIET_300";
                // Unit 720 adds the template value as a ninth parameter. Values "2" and "3" call
                // the "_qt" procedure, and every other value calls the plain 720 procedure.
                if (y.ma_dvi == "720") {
                    string kieu = dr_mau.Value.ToString();
                    if (kieu == "2" || kieu == "3") {
                        bc = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ls_ttin, kvuc.Value.ToString(), ls_khtong, ls_tct, ls_ctu, kieu };
                        so = "CPN_BC_CONG_NO_CTIET_720_qt";
                        dr = dbsql.Fdt_LKE(bc, so);
                    }
                    else {
                        bc = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ls_ttin, kvuc.Value.ToString(), ls_khtong, ls_tct, ls_ctu, kieu };
                        so = "CPN_BC_CONG_NO_CTIET_720";
                        dr = dbsql.Fdt_LKE(bc, so);
                    }
                }
                else {
                    // Every unit except 720 runs the procedure chosen above with the bc array
                    // built earlier.
                    dr = dbsql.Fdt_LKE(bc, so);
                }

                string ngay_bk = "";

                double tong_kluong = 0;
                double tong_cuoc_chinh = 0;
                double tong_cuoc_chinh_tt = 0;
                double tong_cuoc_hx = 0;
                double tong_phu_phi = 0;
                double tong_tong = 0;
                double tong_ppnl = 0;
                double tong_vat = 0;
                double tong_phi = 0;
                double tong_dthu = 0;
                double tong_ppnl_tn = 0;
                double tong_ppnl_qt = 0;
                double tong_p_cuoc = 0;
                double tong_p_phi = 0;
                double tong_p_cuoc_total = 0;
                double tong_p_phi_qt = 0;
                double tong_vat_total = 0;
                double tong_dthu_total = 0;
                double tong_p_phi_total = 0;
                double tong_tph = 0;
                double tong_vat_xl = 0;
                double tong_dthu_xl = 0;
                double tong_cpbosung_total = 0;
                double tong_cod = 0;
                double tong_phi_cod = 0;
                double tong_cpbosung_total_ppnl = 0;
                double tong_phi_lam_tron = 0;
                double tong_vat_lam_tron = 0;
                double tong_cc_ppnl = 0;

                // All of these totals are taken before the row adjustments below, so they reflect
                // the rows as returned. Only cc_ppnl is summed afterwards.
                tong_kluong = bang.Fn_TIM_TONG(dr, "kluong");
                tong_cuoc_chinh = bang.Fn_TIM_TONG(dr, "cuoc_chinh");
                tong_cuoc_chinh_tt = bang.Fn_TIM_TONG(dr, "cuoc_chinh_tt");
                tong_cuoc_hx = bang.Fn_TIM_TONG(dr, "cuoc_hx");
                tong_phu_phi = bang.Fn_TIM_TONG(dr, "phu_phi");
                tong_tong = bang.Fn_TIM_TONG(dr, "tong");
                tong_ppnl = bang.Fn_TIM_TONG(dr, "ppnl");
                tong_vat = bang.Fn_TIM_TONG(dr, "vat");
                // phi is the only column total rounded at once, because units 530–532 compare it
                // with a whole-number target.
                tong_phi = Math.Round(bang.Fn_TIM_TONG(dr, "phi"));
                tong_dthu = bang.Fn_TIM_TONG(dr, "dthu");
                tong_ppnl_tn = bang.Fn_TIM_TONG(dr, "ppnl_tn");
                tong_ppnl_qt = bang.Fn_TIM_TONG(dr, "ppnl_qt");
                // Derived totals: main charge plus ppnl plus surcharge, and main charge plus
                // surcharge without ppnl.
                tong_p_cuoc = tong_cuoc_chinh + tong_ppnl + tong_phu_phi;
                tong_p_phi = tong_cuoc_chinh + tong_phu_phi;
                tong_p_cuoc_total = bang.Fn_TIM_TONG(dr, "tong_cuoc_qt");
                tong_p_phi_qt = bang.Fn_TIM_TONG(dr, "p_phi_qt");
                tong_vat_total = bang.Fn_TIM_TONG(dr, "vat_qt");
                tong_dthu_total = bang.Fn_TIM_TONG(dr, "dthu_qt");
                tong_p_phi_total = bang.Fn_TIM_TONG(dr, "tong_phi_qt");
                tong_tph = bang.Fn_TIM_TONG(dr, "tong_phi_qd");
                tong_cod = bang.Fn_TIM_TONG(dr, "cod");
                // Ten percent of tong_phi_qd, rounded with Math.Round's default to-even mode. For
                // example, 12345 gives 1234.5, which rounds to 1234, so the supplementary total on
                // the next line is 13579.
                tong_phi_cod = Math.Round(tong_tph * 0.1, 0);
                tong_cpbosung_total = tong_tph + tong_phi_cod;
                tong_cpbosung_total_ppnl = bang.Fn_TIM_TONG(dr, "cc_bs");
                tong_vat_xl = bang.Fn_TIM_TONG(dr, "ck_vat");
                // Unit 100 rounds the summed vat column. Every other unit takes one eleventh of
                // dthu, rounded away from zero. For example, dthu 110005 gives 10000.45, so
                // vat_lam_tron is 10000 and phi_lam_tron is 100005.
                if (y.ma_dvi == "100") {
                    tong_vat_lam_tron = Math.Round(tong_vat);
                }
                else {
                    tong_vat_lam_tron = Math.Round(tong_dthu / 11, 0, MidpointRounding.AwayFromZero);
                }
                tong_dthu_xl = tong_dthu;
                tong_phi_lam_tron = tong_dthu - tong_vat_lam_tron;
                // Unit 689 makes the tong column agree with phi_lam_tron by moving whole units
                // onto or off the first rows. For example, if phi_lam_tron is 100000 and tong sums
                // to 99998, the first two rows each get +1 on tong and on cuoc_chinh.
                if (y.ma_dvi == "689") {
                    if (tong_tong < tong_phi_lam_tron) {
                        // The difference is turned into text and parsed, so it has to print as a
                        // whole number for int.Parse to accept it. A non-whole value throws into
                        // the outer catch.
                        int vcc = int.Parse((tong_phi_lam_tron - Math.Round(tong_tong)).ToString());
                        // Only adjusts when there are more rows than units to move. This way each
                        // row changes by at most one, and a larger gap leaves the rows as they
                        // are.
                        if (vcc < dr.Rows.Count) {
                            for (int i = 0; i < vcc; i++) {
                                if (i < dr.Rows.Count) {
                                    dr.Rows[i]["tong"] = int.Parse(dr.Rows[i]["tong"].ToString()) + 1;
                                    dr.Rows[i]["cuoc_chinh"] = int.Parse(dr.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                }
                                else {
                                    i = vcc;
                                }
                            }
                        }
                    }
                    // Mirror case: when tong exceeds the target, the first rows lose one unit
                    // each. Each row's value is rounded before the subtraction so that int.Parse
                    // accepts it.
                    if (tong_tong > tong_phi_lam_tron) {
                        int vcc = int.Parse((Math.Round(tong_tong) - tong_phi_lam_tron).ToString());
                        if (vcc < dr.Rows.Count) {
                            for (int i = 0; i < vcc; i++) {
                                if (i < dr.Rows.Count) {
                                    dr.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(dr.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    dr.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(dr.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else {
                                    i = vcc;
                                }
                            }
                        }
                    }
                }
                else if (y.ma_dvi == "530" || y.ma_dvi == "531" || y.ma_dvi == "532") {
                    // Units 530–532 match the rounded phi total against phi_lam_tron and move the
                    // same amount on phi and ppnl in each affected row.
                    if (tong_phi < tong_phi_lam_tron) {
                        int vcc = int.Parse((tong_phi_lam_tron - tong_phi).ToString());
                        if (vcc < dr.Rows.Count) {
                            for (int i = 0; i < vcc; i++) {
                                if (i < dr.Rows.Count) {
                                    dr.Rows[i]["phi"] = int.Parse(dr.Rows[i]["phi"].ToString()) + 1;
                                    dr.Rows[i]["ppnl"] = int.Parse(dr.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else {
                                    i = vcc;
                                }
                            }
                        }
                    }
                    if (tong_phi > tong_phi_lam_tron) {
                        int vcc = int.Parse((tong_phi - tong_phi_lam_tron).ToString());
                        if (vcc < dr.Rows.Count) {
                            for (int i = 0; i < vcc; i++) {
                                if (i < dr.Rows.Count) {
                                    dr.Rows[i]["phi"] = int.Parse(dr.Rows[i]["phi"].ToString()) - 1;
                                    dr.Rows[i]["ppnl"] = int.Parse(dr.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else {
                                    i = vcc;
                                }
                            }
                        }
                    }
                }
                else if (y.ma_dvi == "141") {
                    if (tong_vat < tong_vat_lam_tron) {
                        int vcc = int.Parse((tong_vat_lam_tron - tong_vat).ToString());
                        if (vcc < dr.Rows.Count) {
                            for (int i = 0; i < vcc; i++) {
                                if (i < dr.Rows.Count) {
                                    dr.Rows[i]["vat"] = int.Parse(dr.Rows[i]["vat"].ToString()) + 1;
                                    dr.Rows[i]["ppnl"] = int.Parse(dr.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else {
                                    i = vcc;
                                }
                            }
                        }
                    }
                    if (tong_vat > tong_vat_lam_tron) {
                        int vcc = int.Parse((tong_vat - tong_vat_lam_tron).ToString());
                        if (vcc < dr.Rows.Count) {
                            for (int i = 0; i < vcc; i++) {
                                if (i < dr.Rows.Count) {
                                    dr.Rows[i]["vat"] = int.Parse(dr.Rows[i]["vat"].ToString()) - 1;
                                    dr.Rows[i]["ppnl"] = int.Parse(dr.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else {
                                    i = vcc;
                                }
                            }
                        }
                    }
                }
                // Summed after the adjustments, unlike the other totals.
                tong_cc_ppnl = bang.Fn_TIM_TONG(dr, "cc_ppnl");
                // Renumbers stt: rows with an empty so_hieu keep their stt, and every other row
                // gets the next number from 1. Blank-number rows therefore do not advance the
                // count.
                int dem_bk = 0;
                for (int ikh = 0; ikh < dr.Rows.Count; ikh++) {
                    if (dr.Rows[ikh]["so_hieu"].ToString() == "") {
                        dr.Rows[ikh]["stt"] = dr.Rows[ikh]["stt"];
                    }
                    else {
                        dr.Rows[ikh]["stt"] = dem_bk + 1;
                        dem_bk++;
                    }
                    // ngay_ht arrives as yyyyMMdd text and is rewritten as dd/MM/yyyy. Any value
                    // shorter than eight characters throws into the outer catch.
                    ngay_bk = dr.Rows[ikh]["ngay_ht"].ToString();
                    dr.Rows[ikh]["ngay_ht"] = ngay_bk.Substring(6, 2) + "/" + ngay_bk.Substring(4, 2) + "/" + ngay_bk.Substring(0, 4);

                }
                // The detail rows go into the DataSet as a copy named "BK", the table name the
                // templates bind to.
                dr1 = dr.Copy();
                dr1.TableName = "BK";
                ds.Tables.Add(dr1);
                object[] bct = { ma_kh.Text };
                DataTable dt = new DataTable();
                DataTable dt2 = new DataTable();
                try {
                    // Customer details for ma_kh (ten, dchi, mst, so_dt, lien_he, ten_tat and
                    // more) are read from dt.Rows[0] below. If this call throws, the ten header
                    // columns are never added, and the positional writes that follow start from
                    // different columns.
                    dt = dbsql.Fdt_LKE(bct, "CPN_MA_KH_CT");
                    // Header table "CH": columns 0–9 are these ten, in this order, and every
                    // numeric index used later counts from them.
                    dt2.TableName = "CH";
                    dt2.Columns.Add("ngay_d", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ngay_c", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ma_kh", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ten_kh", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dchi", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ngay_bc", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ten_cty", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dchi_cty", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ngaybc", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ten_tat", System.Type.GetType("System.String"));
                }
                catch {
                }
                // The Excel layout adds columns 10–47, from kluong to dthu_chu_hbb, plus
                // dien_thoai for units 802 and 803. The other layout adds six columns at 10–15.
                if (b_kieu == "E") {
                    dt2.Columns.Add("kluong", System.Type.GetType("System.String"));
                    dt2.Columns.Add("cuoc_chinh", System.Type.GetType("System.String"));
                    dt2.Columns.Add("phu_phi", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ppnl", System.Type.GetType("System.String"));
                    dt2.Columns.Add("vat", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dthu", System.Type.GetType("System.String"));
                    dt2.Columns.Add("mst", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_phi", System.Type.GetType("System.String"));
                    dt2.Columns.Add("so_dt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_cc_pp", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ppnl_tn", System.Type.GetType("System.String"));
                    dt2.Columns.Add("ppnl_qt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("cuoc_chinh_tt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("cuoc_hx", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dthu_chu", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_cuoc_qt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("p_phi_qt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("vat_qt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dthu_qt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_phi_qt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_phi_qd", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_vat_xl", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_dt_xl", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_cc_bs", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dt_lam_tron", System.Type.GetType("System.String"));
                    dt2.Columns.Add("phi_lam_tron", System.Type.GetType("System.String"));
                    dt2.Columns.Add("vat_lam_tron", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dt_lam_tron_chu", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_cc_ppnl", System.Type.GetType("System.String"));
                    dt2.Columns.Add("lien_he", System.Type.GetType("System.String"));
                    dt2.Columns.Add("cod", System.Type.GetType("System.String"));
                    dt2.Columns.Add("phi", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dchi_lh", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_dt_cod", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_dt_cod_chu", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_sl", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dthu_chu_hbb", System.Type.GetType("System.String"));
                    if (y.ma_dvi == "802" || y.ma_dvi == "803") {
                        dt2.Columns.Add("dien_thoai", System.Type.GetType("System.String"));
                    }
                }
                else {
                    dt2.Columns.Add("mst", System.Type.GetType("System.String"));
                    dt2.Columns.Add("so_dt", System.Type.GetType("System.String"));
                    dt2.Columns.Add("lien_he", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_vat_xl", System.Type.GetType("System.String"));
                    dt2.Columns.Add("tong_dt_xl", System.Type.GetType("System.String"));
                    dt2.Columns.Add("dthu_chu", System.Type.GetType("System.String"));
                }
                // A single header row that every assignment below writes into.
                dt2.Rows.Add();
                if (b_kieu == "E") {
                    try {
                        try {
                            // Column 47 holds the amount in words. Unit 751 spells out
                            // tong_chua_vat plus ten percent (100000 gives 110000), and every
                            // other unit spells out dthu.
                            if (y.ma_dvi == "751") {
                                double thue = 0, tong_thue = bang.Fn_TIM_TONG(dr, "tong_chua_vat");
                                thue = tong_thue + (tong_thue * 0.1);
                                dt2.Rows[0][47] = chuyen.Fs_SO_CHU("VND", thue.ToString(), "đồng");
                            }
                            else {
                                dt2.Rows[0][47] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                            }
                        }
                        catch {
                        }
                        // Column 46 holds the number of detail rows.
                        dt2.Rows[0][46] = dr.Rows.Count;
                        dt2.Rows[0][10] = chuyen.SO_CSO(tong_kluong, 1);
                        dt2.Rows[0][11] = chuyen.SO_CSO(tong_cuoc_chinh, 1);
                        dt2.Rows[0][12] = chuyen.SO_CSO(tong_phu_phi, 1);
                        dt2.Rows[0][13] = chuyen.SO_CSO(tong_tong, 1);
                        dt2.Rows[0][14] = chuyen.SO_CSO(tong_ppnl, 1);
                        dt2.Rows[0][15] = chuyen.SO_CSO(tong_vat, 1);
                        // Unit 710 replaces the pre-tax and tax figures: dthu 110000 gives a tong
                        // of 100000 (dthu / 1.1, rounded) and a vat of 10000.
                        if (y.ma_dvi == "710") {
                            tong_tong = Math.Round(tong_dthu / 1.1, 0);
                            tong_vat = tong_dthu - tong_tong;
                            dt2.Rows[0][15] = chuyen.SO_CSO(tong_vat, 1);
                            dt2.Rows[0][13] = chuyen.SO_CSO(tong_tong, 1);
                        }
                        dt2.Rows[0][16] = chuyen.SO_CSO(tong_dthu, 1);
                    }
                    catch (Exception) {
                    }
                    // If the customer lookup returned no row, reading dt.Rows[0] throws here. That
                    // skips the rest of this block, so columns 18–25 stay empty.
                    try {
                        dt2.Rows[0][17] = dt.Rows[0]["mst"].ToString();
                        // Columns 18 and 20 are named tong_phi and tong_cc_pp but receive the
                        // charge sums computed above.
                        dt2.Rows[0][18] = chuyen.SO_CSO(tong_p_cuoc, 1);
                        dt2.Rows[0][19] = dt.Rows[0]["so_dt"].ToString();
                        dt2.Rows[0][20] = chuyen.SO_CSO(tong_p_phi, 1);
                        dt2.Rows[0][21] = chuyen.SO_CSO(tong_ppnl_tn, 1);
                        dt2.Rows[0][22] = chuyen.SO_CSO(tong_ppnl_qt, 1);
                        dt2.Rows[0][23] = chuyen.SO_CSO(tong_cuoc_chinh_tt, 1);
                        dt2.Rows[0][24] = chuyen.SO_CSO(tong_cuoc_hx, 1);
                        if (y.ma_dvi == "750" || y.ma_dvi == "751") {
                            // For unit 750/751 customer "VTC", dthu is reduced and then
                            // overwritten. For example, 132000 / 1.1 = 120000, / 1.2 = 100000, and
                            // five percent of that is 5000, leaving 127000. The changed dthu is
                            // also what columns 44–45 use later.
                            if (ma_kh.Text == "VTC") {
                                double tong_vat_1 = 0;
                                double tong_tong_1 = 0;
                                double tong_thue = 0;
                                double lan_dau = 0;
                                tong_tong_1 = tong_dthu / 1.1;
                                tong_thue = tong_tong_1 / 1.2;
                                tong_vat_1 = tong_thue * 0.05;
                                lan_dau = tong_dthu - tong_vat_1;
                                tong_dthu = lan_dau;
                                dt2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                            }
                            else {
                                // For other 750/751 customers, ck_vat comes off the pre-tax amount
                                // and ten percent is added back. For example, dthu 110000 with
                                // vat_xl 1000 gives 99000 × 1.1 = 108900.
                                tong_dthu = tong_dthu / 1.1 - tong_vat_xl;
                                tong_dthu = tong_dthu * 1.1;
                                dt2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                            }
                        }
                        else if (y.ma_dvi == "840" || y.ma_dvi == "841" || y.ma_dvi == "842") {
                            // Units 840–842 spell out the summed tong plus ten percent, computed
                            // from the adjusted rows.
                            double tong_cuoc = 0, tong_tt_binh_duong = 0, ket_qua = 0;
                            tong_cuoc = bang.Fn_TIM_TONG(dr, "tong");
                            tong_tt_binh_duong = tong_cuoc * 0.1;
                            ket_qua = tong_cuoc + tong_tt_binh_duong;
                            dt2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", ket_qua.ToString(), "đồng");
                        }
                        else {
                            dt2.Rows[0][25] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                        }
                    }
                    catch {
                    }
                    try {
                        // The quote totals (_qt columns) are formatted with 2 as the second
                        // chuyen.SO_CSO argument, where the other totals use 1.
                        dt2.Rows[0][26] = chuyen.SO_CSO(tong_p_cuoc_total, 2);
                        dt2.Rows[0][27] = chuyen.SO_CSO(tong_p_phi_qt, 2);
                        dt2.Rows[0][28] = chuyen.SO_CSO(tong_vat_total, 2);
                        dt2.Rows[0][29] = chuyen.SO_CSO(tong_dthu_total, 2);
                        dt2.Rows[0][30] = chuyen.SO_CSO(tong_p_phi_total, 2);
                        dt2.Rows[0][31] = chuyen.SO_CSO(tong_tph, 1);
                        dt2.Rows[0][32] = chuyen.SO_CSO(tong_phi_cod, 1);
                        dt2.Rows[0][33] = chuyen.SO_CSO(tong_cpbosung_total, 1);
                        dt2.Rows[0][34] = chuyen.SO_CSO(tong_cpbosung_total_ppnl, 1);
                        dt2.Rows[0][35] = chuyen.SO_CSO(tong_dthu_xl, 1);
                        // Units 750/751 spell out dthu_xl minus ck_vat. dthu_xl is the copy of
                        // dthu taken before any reassignment above.
                        if (y.ma_dvi == "750" || y.ma_dvi == "751") {
                            double kq = tong_dthu_xl - tong_vat_xl;
                            dt2.Rows[0][38] = chuyen.Fs_SO_CHU("VND", kq.ToString(), "đồng");
                        }
                        else {
                            dt2.Rows[0][38] = chuyen.Fs_SO_CHU("VND", tong_dthu_xl.ToString(), "đồng");
                        }
                        dt2.Rows[0][36] = chuyen.SO_CSO(tong_phi_lam_tron, 1);
                        dt2.Rows[0][37] = chuyen.SO_CSO(tong_vat_lam_tron, 1);
                        dt2.Rows[0][39] = chuyen.SO_CSO(tong_cc_ppnl, 1);
                        dt2.Rows[0][40] = dt.Rows[0]["lien_he"].ToString();
                        dt2.Rows[0][41] = tong_cod;
                        dt2.Rows[0][42] = tong_phi;
                    }
                    catch {
                    }
                    try {
                        // Amount net of COD: dthu, possibly changed above for 750/751, minus the
                        // cod total, both as figures and in words.
                        dt2.Rows[0][43] = dt.Rows[0]["dchi_lh"].ToString();
                        dt2.Rows[0][44] = chuyen.SO_CSO(tong_dthu - tong_cod, 1);
                        dt2.Rows[0][45] = chuyen.Fs_SO_CHU("VND", (tong_dthu - tong_cod).ToString(), "đồng");
                    }
                    catch {
                    }
                }
                else {
                    // The report-window layout fills its six extra columns by position. It has no
                    // try block, so a missing customer row leads to the outer catch message.
                    dt2.Rows[0][10] = dt.Rows[0]["so_dt"].ToString();
                    dt2.Rows[0][11] = dt.Rows[0]["mst"].ToString();
                    dt2.Rows[0][12] = dt.Rows[0]["lien_he"].ToString();
                    dt2.Rows[0][13] = chuyen.SO_CSO(tong_phi_cod, 1);
                    dt2.Rows[0][14] = chuyen.SO_CSO(tong_cpbosung_total, 1);
                    dt2.Rows[0][15] = chuyen.Fs_SO_CHU("VND", tong_dthu.ToString(), "đồng");
                }
                // Columns 0–2 are the raw period and customer code. ngay_d may be overwritten
                // below with a full period sentence.
                dt2.Rows[0][0] = ngay_d.Text;
                dt2.Rows[0][1] = ngay_c.Text;
                dt2.Rows[0][2] = ma_kh.Text;
                try {
                    // Units 740/741 and 760/761 prefix the name, address and tax code with labels.
                    // Every other unit writes the bare values.
                    if (y.ma_dvi == "740" || y.ma_dvi == "741") {
                        dt2.Rows[0][3] = "Tên khách hàng (Customer's name): " + dt.Rows[0]["ten"].ToString();
                        dt2.Rows[0][4] = "Địa chỉ (Address): " + dt.Rows[0]["dchi"].ToString();
                        dt2.Rows[0]["mst"] = "Mã số thuế /Tax code: " + dt.Rows[0]["mst"].ToString();
                        dt2.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (y.ma_dvi == "760" || y.ma_dvi == "761") {
                        dt2.Rows[0][3] = "Kính gửi:" + dt.Rows[0]["ten"].ToString();
                        dt2.Rows[0][4] = "Địa chỉ:" + dt.Rows[0]["dchi"].ToString();
                        dt2.Rows[0]["mst"] = "MST:" + dt.Rows[0]["mst"].ToString();
                    }
                    else {
                        dt2.Rows[0][3] = dt.Rows[0]["ten"].ToString();
                        dt2.Rows[0][4] = dt.Rows[0]["dchi"].ToString();
                    }
                    if (y.ma_dvi == "170" || y.ma_dvi == "171") {
                        dt2.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (y.ma_dvi == "180" || y.ma_dvi == "181" || y.ma_dvi == "182") {
                        dt2.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (y.ma_dvi == "760" || y.ma_dvi == "761") {
                        dt2.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }
                    // Column 5 holds today's date as dd/MM/yyyy. Unit 320 replaces it with a day,
                    // month and year phrase just after, outside this try.
                    dt2.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch {
                }
                if (y.ma_dvi == "320") {
                    dt2.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                if (y.ma_dvi == "802") {
                    try {
                        // Unit 802 builds ngay_bc from the end date by position, so it expects the
                        // mask's dd/MM/yyyy layout. A shorter text is swallowed by the catch.
                        string so1 = ngay_c.Text.ToString();
                        dt2.Rows[0]["ngay_bc"] = "ngày " + so1.Substring(0, 2).ToString() + " tháng " + so1.Substring(3, 2).ToString() + " năm " + so1.Substring(6, 4).ToString();
                    }
                    catch {
                    }
                }
                try {
                    // Columns 6–7 hold the unit's name and address from the session, and column 8
                    // holds the period sentence (with wording specific to unit 750).
                    dt2.Rows[0][6] = y.ten_dvi;
                    dt2.Rows[0][7] = y.dchi_dvi;
                    if (y.ma_dvi == "750") {
                        dt2.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else {
                        dt2.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    }
                    dt2.Rows[0][9] = dt.Rows[0]["ten_tat"].ToString();
                }
                catch {
                }
                if (y.ma_dvi == "802" || y.ma_dvi == "803") {
                    try {
                        // Only units 802 and 803 have a dien_thoai column, because it is added
                        // only in that case.
                        dt2.Rows[0]["dien_thoai"] = dt.Rows[0]["dien_thoai"].ToString();
                    }
                    catch {
                    }
                }
                // The header row is marked unchanged before it joins the DataSet as the second
                // table.
                dt2.AcceptChanges();
                ds.Tables.Add(dt2);
                // Template base name: "cong_no" unless the PBP_KIEU_BC lookup returns a ten_bc. A
                // template index other than 0 or -1 is appended, so "X" with index 2 becomes
                // "X_2".
                string mau_excel = "cong_no";
                try {
                    DataTable dt_i = dbsql.Fdt_LKE((object)"DT_KH_CT", "PBP_KIEU_BC");
                    mau_excel = dt_i.Rows[0]["ten_bc"].ToString();
                }
                catch {
                }
                try {
                    string sel = dr_mau.SelectedIndex.ToString();
                    if (sel != "0" & sel != "-1") {
                        mau_excel += "_" + sel;
                    }
                }
                catch {
                }
                string file_out = "";
                if (b_kieu == "E") {
                    try {
                        // Excel layout values are parsed from session fields in order. A parse
                        // failure leaves that value and the ones after it at 0.
                        float dien_nx = 0;
                        float ngang_nx = 0;
                        float tylet = 0;
                        float kc = 0;
                        try {
                            dien_nx = float.Parse(y.ten_db);
                            ngang_nx = float.Parse(y.ten_dbo);
                            tylet = float.Parse(y.ip);
                        }
                        catch {
                        }
                        try {
                            // Logo file from the session, replaced for two specific template
                            // names.
                            string filelogo = y.ten_sv;
                            if (mau_excel == "DT_KH_CT_231_1")
                                filelogo = "az.png";
                            if (mau_excel == "DT_KH_CT_101_1")
                                filelogo = "TDT.png";
                            if (y.ma_dvi == "530") {
                                // Unit 530 passes 20 as the last layout argument. Every other unit
                                // passes 0.
                                kc = 20;
                            }
                            // Unit 520 uses InputExcel_goc and every other unit uses
                            // InputExcelUrl. Both read the .xml template and write into "output/",
                            // returning the file path through file_out.
                            if (y.ma_dvi == "520")
                                c_excelmau.InputExcel_goc(ds, mau_excel + ".xml", "output/", ref file_out, filelogo, dien_nx, ngang_nx, tylet, kc);
                            else
                                c_excelmau.InputExcelUrl(ds, mau_excel + ".xml", "output/", ref file_out, filelogo, dien_nx, ngang_nx, tylet, kc);
                        }
                        catch (Exception) {
                        }
                    }
                    catch (Exception oi) {
                        // Only shows errors raised outside the inner export try, which swallows
                        // its own failures.
                        MessageBox.Show(oi.Message);
                    }
                }
                else {
                    // The report-window path opens BC_KT with the same DataSet and the .rpt form
                    // of the template name.
                    BC_KT fff = new BC_KT(ds, mau_excel + ".rpt", "");
                    fff.Show();
                }
            }
            catch (Exception) {
                // Any exception not swallowed above, including a failed query or date reformat,
                // ends here with a single message and no output.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }
        /// <summary>
        /// Start and end of the period. Their text is converted by chuyen.CNG_SO for the query and
        /// is also printed into the header as typed.
        /// </summary>
        MaskedTextBox ngay_d;
        MaskedTextBox ngay_c;
        /// <summary>
        /// Template selector. Its value chooses the unit-720 procedure, and its selected index adds
        /// a suffix to the template name.
        /// </summary>
        DR_nhapE dr_mau;
        CheckBox chk_tt;
        /// <summary>
        /// Area filter, whose value is passed as text to every debt procedure.
        /// </summary>
        DR_nhapE kvuc;
        /// <summary>
        /// Customer code that filters the debt query and keys the customer-detail lookup.
        /// </summary>
        DR_nhapW ma_kh;
        CheckBox chk_khtong;
        CheckBox chk_kh_moi;
        CheckBox chk_tct;
        /// <summary>
        /// Partner picker, read only for unit 230 through the "ma" cell of its selected row.
        /// </summary>
        DR_nhapW dr_doitac;
    }
}
