/*
 * Builds the reports offered by this partial form class and opens them as Excel files or in a
 * report viewer. chon_bc reads the report name in m_ten_bao_cao and calls the matching builder.
 * Each builder fetches detail rows from a stored procedure through dbsql, using the ngay_d and
 * ngay_c text converted by chuyen.CNG_SO as the period. It copies those rows into a DataSet and
 * then adds a one-row header table holding the unit name and address from se.Fse_KTRA(), the
 * period text and column totals. A print kind of "E" sends the DataSet to a c_excelmau template;
 * any other value opens a BC_KT form with a .rpt template.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// Picks the builder for the report name in m_ten_bao_cao and passes b_kieu_in on to
        /// builders that take it. In those builders "E" means Excel export and any other value
        /// opens the viewer. Several names share one builder, for example "cong_no", "cong_no_ps"
        /// and "cong_no_treo". A name that matches no case does nothing.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            // The session record is read once here and its ma_dvi unit code picks a variant in
            // several cases below.
            se.se_nsd bp = se.Fse_KTRA();
            switch (m_ten_bao_cao)
            {
                case "BC31":
                    BC_31(); break;
                case "BC37":
                    BC_37(); break;
                case "BC28":
                    BC_28();break;
                case "BC29":
                    BC_29();break;
                case "BC29gui":
                    BC_29_gui();break;
                case "BC30":
                    BC_30();break;
                case "doanh_thu":
                    doanh_thu(b_kieu_in);break;
                case "doanh_thu_tct":
                    doanh_thu(b_kieu_in);break;
                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);break;
                case "cong_no":
                    cong_no(b_kieu_in);break;
                case "cong_no_ps":
                    cong_no(b_kieu_in);break;
                case "cong_no_treo":
                    cong_no(b_kieu_in);break;
                case "cong_no_dtac":
                    cong_no_dtac(b_kieu_in);break;
                case "doanh_thu_th":
                    doanh_thu_th(b_kieu_in); break;
                case "doanh_thu_th_cd":
                    doanh_thu_th_cd();break;
                case "cong_no_th":
                    cong_no_th(b_kieu_in);break;
                case "bd3_tinh":
                    // Unit code "370" has its own builder. For the other units bd3_tinh gets a
                    // second argument of 1 for "590" and 2 for every other code.
                    if (bp.ma_dvi == "370") { bd3_tinh_hk(b_kieu_in); }
                    else if (bp.ma_dvi == "590")
                    {
                        bd3_tinh(b_kieu_in,1);
                    }
                    else
                    {
                        bd3_tinh(b_kieu_in,2);
                    }
                    break;
                case "bd3_kh":
                    bd3_kh(b_kieu_in); break;
                case "bd3_doitac":
                    // The first list of unit codes always gets variant 1. Units "141" and "230"
                    // get 1 here only when dr_mau has its second entry selected. "141" is also in
                    // the next list, so it gets 1 whatever dr_mau shows, while "230" with another
                    // selection falls to variant 2.
                    if (bp.ma_dvi == "200"  || bp.ma_dvi == "210" || bp.ma_dvi == "251" || bp.ma_dvi == "250" || bp.ma_dvi == "490" || bp.ma_dvi == "610" || bp.ma_dvi == "101" || bp.ma_dvi == "102" || bp.ma_dvi == "590" || bp.ma_dvi == "640" || bp.ma_dvi == "530" || bp.ma_dvi == "160" || bp.ma_dvi == "260" || bp.ma_dvi == "261" || bp.ma_dvi == "262"
                        || bp.ma_dvi == "540")
                    {
                        bd3_doitac(b_kieu_in,1);
                    }
                    else if ((bp.ma_dvi == "141" || bp.ma_dvi == "230") & dr_mau.SelectedIndex == 1)
                    {
                        bd3_doitac(b_kieu_in,1);
                    }
                    else if (bp.ma_dvi == "560" || bp.ma_dvi == "610" || bp.ma_dvi == "590" || bp.ma_dvi == "141" || bp.ma_dvi == "148" || bp.ma_dvi == "142")
                    {
                        bd3_doitac(b_kieu_in,1);
                    }
                    else
                    {
                        bd3_doitac(b_kieu_in,2);
                    }
                    break;
                case "bd3_gchu":
                    bd3_ghichu(b_kieu_in); break;
                case "tien_do_bao_phat":
                    tien_do_bao_phat(b_kieu_in);break;
                case "tien_do_tong_hop_tinh":
                    tien_do_bao_phat_th();break;
                case "tien_do_tong_hop_kh":
                    tien_do_bao_phat_kh();break;
                case "tien_do_tong_hop_dtac":
                    // Unit "120" uses the overload that takes the print kind, and every other unit
                    // uses the parameterless one.
                    if (bp.ma_dvi == "120")
                    {
                        tien_do_bao_phat_dtac(b_kieu_in);
                    }
                    else {
                        tien_do_bao_phat_dtac();
                    }
                    break;
                case "tien_do_bao_phat_khct":
                    tien_do_bao_phat_khct(b_kieu_in);break;
                case "tien_do_bao_phat_dtac_ct":
                    tien_do_bao_phat_dtac_ct(b_kieu_in);break;
                case "dt_nvkd":
                    doanh_thu_nvkd_th(b_kieu_in);break;
                case "ck_kh_th":
                    ck_kh_th(b_kieu_in);break;
                case "dt_nvkd_ct":
                    // Under this report name, unit "230" gets the cong_no_nvkd builder instead of
                    // the detailed doanh_thu_nvkd_ct.
                    if (bp.ma_dvi == "230")
                    {
                        cong_no_nvkd(b_kieu_in);
                    }
                    else
                    {
                        doanh_thu_nvkd_ct(b_kieu_in);
                    }
                    break;
                case "cn_kh_th":
                    cn_kh_th(b_kieu_in);break;
                case "cn_kh_th_tct":
                    cn_kh_th_tct();break;
                case "cn_kh_ct":
                    cn_kh_ct(b_kieu_in);break;
                case "cn_kh_ct_tp":
                    cn_kh_ct_tp(b_kieu_in);break;
                case "cn_nb_th":
                    cn_nb_th();break;
                case "dt_nv_th":
                    dt_nv_th();break;
                case "tt_ct_ngay":
                    tt_ct_ngay(b_kieu_in);break;
                case "tt_th_ngay":
                    tt_th_ngay(b_kieu_in); break;
                case "th_no_kh":
                    th_no_kh(b_kieu_in);break;
                case "tt_th_thang":
                    tt_th_thang(b_kieu_in); break;
                case "bk_cl_ngay":
                    bk_cl_ngay(b_kieu_in); break;
                case "cn_th_bill":
                    cn_th_bill(b_kieu_in); break;
                // Both names call cod_ct with a fixed "E" and ignore b_kieu_in, so they always
                // take the Excel path.
                case "doanh_thu_cod":
                    cod_ct("E"); break;
                case "chi_phi_th":
                    cod_ct("E"); break;

            }
        }
        /// <summary>
        /// Passes an empty print kind, so every builder that checks for "E" opens its viewer.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }
        private void BC_31()
        {

        }
        /// <summary>
        /// Builds a detailed debt report for the partner picked in dr_doitac. Detail rows become
        /// table "BK", and a one-row header "CH" holds the customer code built from loai_dt and
        /// ma_dt, the name and address of that code, the report date, the unit's name and address,
        /// and totals. The print kind picks either an .xlsx export or the viewer.
        /// </summary>
        private void cn_kh_ct_tp(string b_kieu_in)
        {
            DataSet ds_bc = new DataSet();
            DataSet ds_tp = new DataSet();
            DataTable bang_tam = new DataTable();
            DataTable bang_ngay = new DataTable();
            DataTable bkqua = new DataTable();
            int ngay_so_d = chuyen.CNG_SO(ngay_d.Text);
            int ngay_so_c = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh_thuc_hien = loai_dt.Text + ma_dt.Text;
            string ma_pham_im = "";
            // Uses the "ma" cell of the selected row. If reading it throws, for example when no
            // row is selected, the typed text is used as the code. An empty combo leaves the code
            // as "".
            if (dr_doitac.Text != "")
            {
                try
                {
                    ma_pham_im = dr_doitac.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                    ma_pham_im = dr_doitac.Text;
                }
            }
            se.se_nsd su_nsd = se.Fse_KTRA();
            object[] mang_tso;
            mang_tso = new object[] { ma_pham_im, ngay_so_d, ngay_so_c };
            // This call always runs. When chk_kh_moi is checked, its result is thrown away and
            // replaced by the _PHATHO procedure's result, which takes the same parameters.
            ds_tp = dbsql.Fds_LKE(mang_tso, "CPN_BP_CN_LKE_TP");
            if (chk_kh_moi.Checked)
            {
                ds_tp = dbsql.Fds_LKE(mang_tso, "CPN_BP_CN_LKE_TP_PHATHO");
            }
            // The procedure result must contain at least two tables. Table 0 supplies the detail
            // rows and table 1 supplies the advance amount read further down.
            bang_tam = ds_tp.Tables[0].Copy();
            // Renaming "phi" to "dthu" before the copy means the detail table and the "dthu" total
            // below both use the name that the header table also uses.
            bang.P_DOI_TENCOL(ref bang_tam, "phi", "dthu");
            bkqua = bang_tam.Copy();
            bkqua.TableName = "BK";
            ds_bc.Tables.Add(bkqua);
            object[] mang_tso1;
            mang_tso1 = new object[] { loai_dt.Text + ma_dt.Text };
            System.Data.DataTable bang_dia_chi = new System.Data.DataTable();

            bang_dia_chi = dbsql.Fdt_LKE(mang_tso1, "CPN_MA_CN_CT");
            bang_ngay.Columns.Add("ngay_d", typeof(string));
            bang_ngay.Columns.Add("ngay_c", typeof(string));
            bang_ngay.Columns.Add("ma_kh", typeof(string));
            bang_ngay.Columns.Add("ten_kh", typeof(string));
            bang_ngay.Columns.Add("ten_tat", typeof(string));
            bang_ngay.Columns.Add("dchi", typeof(string));
            bang_ngay.Columns.Add("ngay_bc", typeof(string));
            bang_ngay.Columns.Add("ten_cty", typeof(string));
            bang_ngay.Columns.Add("dchi_cty", typeof(string));
            bang_ngay.Columns.Add("kluong", typeof(string));
            bang_ngay.Columns.Add("dthu", typeof(string));
            bang_ngay.Columns.Add("ttoan", typeof(string));
            bang_ngay.Columns.Add("ton", typeof(string));
            bang_ngay.Columns.Add("tien_ung", typeof(string));
            bang_ngay.Rows.Add();
            bang_ngay.Rows[0]["ngay_d"] = ngay_d.Text;
            bang_ngay.Rows[0]["ngay_c"] = ngay_c.Text;
            bang_ngay.Rows[0]["ma_kh"] = ma_kh_thuc_hien;
            // If CPN_MA_CN_CT returns no row, Rows[0] throws and all three name and address fields
            // are left blank instead.
            try
            {
                bang_ngay.Rows[0]["ten_kh"] = bang_dia_chi.Rows[0]["ten"].ToString();
                bang_ngay.Rows[0]["ten_tat"] = bang_dia_chi.Rows[0]["ten_tat"].ToString();
                bang_ngay.Rows[0]["dchi"] = bang_dia_chi.Rows[0]["dchi"].ToString();
            }
            catch
            {
                bang_ngay.Rows[0]["ten_kh"] = "";
                bang_ngay.Rows[0]["ten_tat"] = "";
                bang_ngay.Rows[0]["dchi"] = "";
            }
            bang_ngay.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            bang_ngay.Rows[0]["ten_cty"] = su_nsd.ten_dvi;
            bang_ngay.Rows[0]["dchi_cty"] = su_nsd.dchi_dvi;
            // Each total is the column sum from bang.Fn_TIM_TONG, formatted by chuyen.CH_CSO and
            // stored as text, because every header column is typed string.
            bang_ngay.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bang_tam, "kluong").ToString(), 1).ToString();
            bang_ngay.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bang_tam, "dthu").ToString(), 1).ToString();
            bang_ngay.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bang_tam, "ttoan").ToString(), 1).ToString();
            bang_ngay.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bang_tam, "ton").ToString(), 1).ToString();
            // Copied without any conversion from the first cell of the second result table. This
            // line is outside any try, so an empty second table stops the report here.
            bang_ngay.Rows[0]["tien_ung"] = ds_tp.Tables[1].Rows[0][0].ToString();
            bang_ngay.AcceptChanges();
            bang_ngay.TableName = "CH";
            ds_bc.Tables.Add(bang_ngay);
            if (b_kieu_in == "E")
            {
                string mau = "cn_phai_tra_chi_nhanh";
                try
                {
                    // The template name is looked up in PBP_KIEU_BC. Customer codes that do not
                    // start with "K" get "_1" added; for example, a looked-up name "x" and code
                    // "D371" give "x_1". If the lookup has no row, the default name is kept
                    // without the suffix. An empty customer code makes Substring throw, which
                    // keeps the looked-up name without the suffix.
                    System.Data.DataTable bang_mau = dbsql.Fdt_LKE((object)"CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    mau = bang_mau.Rows[0]["ten_bc"].ToString();
                    if ((ma_kh_thuc_hien.Substring(0, 1) != "K")) mau = mau + "_1"; 
                }
                catch { }

                string tap_tin = "";
                try
                {
                    float db = 0, dbo = 0, ip = 0, ver = 0;
                    try
                    {
                        db = float.Parse(su_nsd.ten_db);
                        dbo = float.Parse(su_nsd.ten_dbo);
                        ip = float.Parse(su_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        // Writes the .xlsx template filled from ds_bc under "output/", and tap_tin
                        // receives the output file name by ref. Any exception is swallowed, so a
                        // failed export shows no message.
                        c_excelmau.InputExcel_goc_NoExcel(ds_bc, mau + ".xlsx", "output/", ref tap_tin);
                    }
                    catch (Exception)
                    { }
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }
            else
            {
                string mau = "cong_no_ct";
                try
                {
                    System.Data.DataTable bang_mau = dbsql.Fdt_LKE((object)"CN_CT_PS_TON", "PBP_KIEU_BC");
                    mau = bang_mau.Rows[0]["ten_bc"].ToString();
                    if ((ma_kh_thuc_hien.Substring(0, 1) != "K")) mau = mau + "_1"; 
                }
                catch { }

                // The viewer uses the same naming rule with the "CN_CT_PS_TON" lookup key and a
                // .rpt extension.
                BC_KT frm = new BC_KT(ds_bc, mau + ".rpt", "");
                frm.Show();
            }
        }

        /// <summary>
        /// Builds a debt summary for a single customer whose code is "K" followed by ma_kh.Text and
        /// always shows it in the viewer. Neither table is given a name here. In the header only
        /// the unit name, the unit address and the period text are filled, and the other columns
        /// are blank.
        /// </summary>
        private void cn_nb_th()
        {
            DataSet ds_bc = new DataSet();
            DataTable bang_nguon = new DataTable();
            DataTable bkqua = new DataTable();
            DataTable bang_ngay = new DataTable();
            string ma_kh_thuc_hien = "K" + ma_kh.Text;
            object[] mang_tso = new object[] { ma_kh_thuc_hien, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            bang_nguon = dbsql.Fdt_LKE(mang_tso, "BC_CPN_CNKH_KH");
            se.se_nsd su = se.Fse_KTRA();
            bkqua = bang_nguon.Copy();
            ds_bc.Tables.Add(bkqua);
            bang_ngay.Columns.Add("nsd_ten_tct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            bang_ngay.Columns.Add("ten_nsd", typeof(string));
            bang_ngay.Columns.Add("nsd_ktt", typeof(string));
            bang_ngay.Columns.Add("nsd_gd", typeof(string));
            bang_ngay.Columns.Add("loai_bc", typeof(string));
            bang_ngay.Rows.Add();
            bang_ngay.Rows[0][0] = "";
            bang_ngay.Rows[0][1] = "";
            bang_ngay.Rows[0][2] = su.ten_dvi;
            bang_ngay.Rows[0][3] = su.dchi_dvi;
            bang_ngay.Rows[0][4] = "";
            bang_ngay.Rows[0][5] = "";
            bang_ngay.Rows[0][6] = "";
            // Period label in the report's language, built from the raw text of both date boxes.
            bang_ngay.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            bang_ngay.AcceptChanges();
            ds_bc.Tables.Add(bang_ngay);
            BC_KT frm_ck = new BC_KT(ds_bc, "r_cn_thop_noite_lke.rpt", "");
            frm_ck.Show();
        }
        /// <summary>
        /// Builds the debt summary for the customer or partner code made from loai_dt and ma_dt.
        /// The last procedure parameter is "K", or "C" when chk_tt is checked, and the currency
        /// "VND" and the 0 are fixed. Unit "370" with type "C" uses the _KH procedure and the _370
        /// viewer template. For that case a session user "HCM" may only run code "D371" and
        /// otherwise the method returns silently without showing anything.
        /// </summary>
        private void cn_kh_th(string b_kieu_in)
        {
            DataSet ds_bc = new DataSet();
            DataTable bang_nguon = new DataTable();
            DataTable bkqua = new DataTable();
            DataTable bang_ngay = new DataTable();
            string ma_kh_thuc_hien = loai_dt.Text + ma_dt.Text;
            string doi_tac = "K";
            if (chk_tt.Checked) doi_tac = "C";
            se.se_nsd su = se.Fse_KTRA();
            if (su.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (su.nsd == "HCM" && ma_kh_thuc_hien != "D371") return;
                object[] mang_tso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh_thuc_hien, "VND", 0, doi_tac };
                bang_nguon = dbsql.Fdt_LKE(mang_tso, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] mang_tso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh_thuc_hien, "VND", 0, doi_tac };
                bang_nguon = dbsql.Fdt_LKE(mang_tso, "BCN_THOP_DK_PS_TON_1");
            }
            // Adds a 1-based running number to each detail row. An empty result leaves the column
            // in place with no values.
            bang_nguon.Columns.Add("stt");
            if (bang_nguon.Rows.Count > 0)
            {
                for (int i = 0; i < bang_nguon.Rows.Count; i++)
                {
                    bang_nguon.Rows[i]["stt"] = i + 1;
                }
            }
            bkqua = bang_nguon.Copy();
            bkqua.TableName = "BK";
            ds_bc.Tables.Add(bkqua);
            bang_ngay.Columns.Add("nsd_ten_tct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            bang_ngay.Columns.Add("ten_nsd", typeof(string));
            bang_ngay.Columns.Add("nsd_ktt", typeof(string));
            bang_ngay.Columns.Add("nsd_gd", typeof(string));
            bang_ngay.Columns.Add("loai_bc", typeof(string));
            bang_ngay.Rows.Add();
            bang_ngay.Rows[0][0] = "";
            bang_ngay.Rows[0][1] = "";
            bang_ngay.Rows[0][2] = su.ten_dvi;
            bang_ngay.Rows[0][3] = su.dchi_dvi;
            bang_ngay.Rows[0][4] = "";
            bang_ngay.Rows[0][5] = "";
            bang_ngay.Rows[0][6] = "";
            bang_ngay.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            bang_ngay.AcceptChanges();
            bang_ngay.TableName = "CH";
            ds_bc.Tables.Add(bang_ngay);
            if (b_kieu_in == "E")
            {
                string mau = "cn_ct_ps_ton";
                try
                {
                    // This assignment cannot throw, so the Excel template is always
                    // cn_ct_ps_ton_960.xml.
                    mau = "cn_ct_ps_ton_960";
                }
                catch { }

                string tap_tin = "";
                try
                {
                    // The server name and three numbers read from the session are passed to
                    // InputExcel. A value that does not parse leaves that number and the ones
                    // after it at 0, and ver is never set, so it stays 0.
                    float db = 0, dbo = 0, ip = 0, ver = 0;
                    try
                    {
                        db = float.Parse(su.ten_db);
                        dbo = float.Parse(su.ten_dbo);
                        ip = float.Parse(su.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds_bc, mau + ".xml", "output/", ref tap_tin, su.ten_sv, db, dbo, ip, ver);
                    }
                    catch (Exception)
                    { }
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }
            else
            {
                try
                {
                    // The viewer template follows the same unit "370" and type "C" test that chose
                    // the procedure above.
                    if (su.ma_dvi == "370" && loai_dt.Text == "C")
                    {
                        BC_KT frm_shop = new BC_KT(ds_bc, "r_cn_thop_noite_lke_370.rpt", "");
                        frm_shop.Show();
                    }
                    else
                    {
                        BC_KT frm_ck = new BC_KT(ds_bc, "r_cn_thop_noite_lke.rpt", "");
                        frm_ck.Show();
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Same query and header as the overload above, with three differences: there is no running
        /// number, the tables are not named "BK" and "CH", and the result always opens in the
        /// viewer.
        /// </summary>
        private void cn_kh_th()
        {
            DataSet ds_bc = new DataSet();
            DataTable bang_nguon = new DataTable();
            DataTable bkqua = new DataTable();
            DataTable bang_ngay = new DataTable();
            string ma_kh_thuc_hien = loai_dt.Text + ma_dt.Text;
            string doi_tac = "K";
            if (chk_tt.Checked) doi_tac = "C";
            se.se_nsd su = se.Fse_KTRA();
            if (su.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (su.nsd == "HCM" && ma_kh_thuc_hien != "D371") return;
                object[] mang_tso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh_thuc_hien, "VND", 0, doi_tac };
                bang_nguon = dbsql.Fdt_LKE(mang_tso, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] mang_tso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh_thuc_hien, "VND", 0, doi_tac };
                bang_nguon = dbsql.Fdt_LKE(mang_tso, "BCN_THOP_DK_PS_TON_1");
            }
            bkqua = bang_nguon.Copy();
            ds_bc.Tables.Add(bkqua);
            bang_ngay.Columns.Add("nsd_ten_tct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            bang_ngay.Columns.Add("ten_nsd", typeof(string));
            bang_ngay.Columns.Add("nsd_ktt", typeof(string));
            bang_ngay.Columns.Add("nsd_gd", typeof(string));
            bang_ngay.Columns.Add("loai_bc", typeof(string));
            bang_ngay.Rows.Add();
            bang_ngay.Rows[0][0] = "";
            bang_ngay.Rows[0][1] = "";
            bang_ngay.Rows[0][2] = su.ten_dvi;
            bang_ngay.Rows[0][3] = su.dchi_dvi;
            bang_ngay.Rows[0][4] = "";
            bang_ngay.Rows[0][5] = "";
            bang_ngay.Rows[0][6] = "";
            bang_ngay.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            bang_ngay.AcceptChanges();
            ds_bc.Tables.Add(bang_ngay);
            if (su.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm_shop = new BC_KT(ds_bc, "r_cn_thop_noite_lke_370.rpt", "");
                frm_shop.Show();
            }
            else
            {
                BC_KT frm_ck = new BC_KT(ds_bc, "r_cn_thop_noite_lke.rpt", "");
                frm_ck.Show();
            }
        }
        /// <summary>
        /// Same as the parameterless cn_kh_th except on the path for units other than "370", which
        /// uses the _TCT procedure and the _tct viewer template.
        /// </summary>
        private void cn_kh_th_tct()
        {
            DataSet ds_bc = new DataSet();
            DataTable bang_nguon = new DataTable();
            DataTable bkqua = new DataTable();
            DataTable bang_ngay = new DataTable();
            string ma_kh_thuc_hien = loai_dt.Text + ma_dt.Text;
            string doi_tac = "K";
            if (chk_tt.Checked) doi_tac = "C";
            se.se_nsd su = se.Fse_KTRA();
            if (su.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (su.nsd == "HCM" && ma_kh_thuc_hien != "D371") return;
                object[] mang_tso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh_thuc_hien, "VND", 0, doi_tac };
                bang_nguon = dbsql.Fdt_LKE(mang_tso, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] mang_tso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh_thuc_hien, "VND", 0, doi_tac };
                bang_nguon = dbsql.Fdt_LKE(mang_tso, "BCN_THOP_DK_PS_TON_TCT");
            }
            bkqua = bang_nguon.Copy();
            ds_bc.Tables.Add(bkqua);
            bang_ngay.Columns.Add("nsd_ten_tct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dvi", typeof(string));
            bang_ngay.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            bang_ngay.Columns.Add("ten_nsd", typeof(string));
            bang_ngay.Columns.Add("nsd_ktt", typeof(string));
            bang_ngay.Columns.Add("nsd_gd", typeof(string));
            bang_ngay.Columns.Add("loai_bc", typeof(string));
            bang_ngay.Rows.Add();
            bang_ngay.Rows[0][0] = "";
            bang_ngay.Rows[0][1] = "";
            bang_ngay.Rows[0][2] = su.ten_dvi;
            bang_ngay.Rows[0][3] = su.dchi_dvi;
            bang_ngay.Rows[0][4] = "";
            bang_ngay.Rows[0][5] = "";
            bang_ngay.Rows[0][6] = "";
            bang_ngay.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            bang_ngay.AcceptChanges();
            ds_bc.Tables.Add(bang_ngay);
            if (su.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT frm_shop = new BC_KT(ds_bc, "r_cn_thop_noite_lke_370.rpt", "");
                frm_shop.Show();
            }
            else
            {
                BC_KT frm_ck = new BC_KT(ds_bc, "r_cn_thop_noite_lke_tct.rpt", "");
                frm_ck.Show();
            }
        }
        /// <summary>
        /// Builds a daily summary with a "BK" table of rows from CPN_BC_DT_TT_NGAY_TH and a "CH"
        /// header of column totals. The service, province and delivery filters are read only while
        /// dich_vu is visible. Otherwise they keep the defaults "-1", "" and "".
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {
            DataSet ds_bc = new DataSet();
            DataTable bang_goc1 = new DataTable();
            DataTable bkqua = new DataTable();
            string dvu = "-1";
            string tinh_m = "";
            string loai = "";
            try
            {
                if (dich_vu.Visible)
                {
                    dvu = dich_vu.Value.ToString();
                    tinh_m = tinh.Value.ToString();
                    // Two province codes are swapped for the numeric codes the procedure is given.
                    // Any other value passes through unchanged.
                    if (tinh_m == "HCM") tinh_m = "700000";
                    if (tinh_m == "DNG") tinh_m = "550000";
                    loai = giao_hang.Value.ToString();
                }
            }
            catch { }
            // Reads giao_hang again so that the delivery filter is still set when the block above
            // threw before reaching its last line, for example on a null dich_vu or tinh value.
            try
            {
                if (dich_vu.Visible)
                {
                    loai = giao_hang.Value.ToString();
                }
            }
            catch { }
            object[] mang_t;
            // gio and loai_bp are passed as their raw control values, in the order the procedure
            // expects.
            mang_t = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh_m, gio.Value, dvu, loai_bp.Value, loai };
            bang_goc1 = dbsql.Fdt_LKE(mang_t, "CPN_BC_DT_TT_NGAY_TH");
            string doi_ngay = "";
            // The result must already have a "stt" column, and this loop overwrites it with a
            // 1-based row number.
            for (int i = 0; i < bang_goc1.Rows.Count; i++)
            {
                bang_goc1.Rows[i]["stt"] = i + 1;
            }
            // Converts each "ngay_ht" value from yyyyMMdd text to dd/MM/yyyy by slicing. A value
            // shorter than eight characters throws here, and nothing catches it.
            for (int i = 0; i < bang_goc1.Rows.Count; i++)
            {
                doi_ngay = bang_goc1.Rows[i]["ngay_ht"].ToString();
                bang_goc1.Rows[i]["ngay_ht"] = doi_ngay.Substring(6, 2) + "/" + doi_ngay.Substring(4, 2) + "/" + doi_ngay.Substring(0, 4);
            }
            bkqua = bang_goc1.Copy();
            bkqua.TableName = "BK";
            ds_bc.Tables.Add(bkqua);
            System.Data.DataTable bang_ngay = new System.Data.DataTable();
            bang_ngay.TableName = "CH";
            bang_ngay.Columns.Add("ngay_d", typeof(string));
            bang_ngay.Columns.Add("ngay_c", typeof(string));
            bang_ngay.Columns.Add("ten_cty", typeof(string));
            bang_ngay.Columns.Add("tong", typeof(string));
            bang_ngay.Columns.Add("cc_ppnl_vat", typeof(string));
            bang_ngay.Columns.Add("pp_vat", typeof(string));
            bang_ngay.Columns.Add("giao_nhan", typeof(string));
            bang_ngay.Columns.Add("gn_tt", typeof(string));
            bang_ngay.Columns.Add("gn_ton", typeof(string));
            bang_ngay.Columns.Add("chi_nhanh", typeof(string));
            bang_ngay.Columns.Add("cn_tt", typeof(string));
            bang_ngay.Columns.Add("cn_ton", typeof(string));
            bang_ngay.Columns.Add("khcn", typeof(string));
            bang_ngay.Columns.Add("kh_tt", typeof(string));
            bang_ngay.Columns.Add("kh_ton", typeof(string));
            bang_ngay.Columns.Add("gn_cl", typeof(string));
            bang_ngay.Columns.Add("cn_cl", typeof(string));
            bang_ngay.Rows.Add();
            se.se_nsd su = se.Fse_KTRA();
            bang_ngay.Rows[0][0] = ngay_d.Text;
            bang_ngay.Rows[0][1] = ngay_c.Text;
            bang_ngay.Rows[0][2] = su.ten_dvi;
            // Header cells are filled by position, so index 3 up to 16 must follow the order in
            // which the columns were added above. Each one is the column sum formatted by
            // chuyen.SO_CSO.
            bang_ngay.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "tong"), 1);
            bang_ngay.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "cc_ppnl_vat"), 1);
            bang_ngay.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "pp_vat"), 1);
            bang_ngay.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "giao_nhan"), 1);
            bang_ngay.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "gn_tt"), 1);
            bang_ngay.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "gn_ton"), 1);
            bang_ngay.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "chi_nhanh"), 1);
            bang_ngay.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "cn_tt"), 1);
            bang_ngay.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "cn_ton"), 1);
            bang_ngay.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "khcn"), 1);
            bang_ngay.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "kh_tt"), 1);
            bang_ngay.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "kh_ton"), 1);
            bang_ngay.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "gn_cl"), 1);
            bang_ngay.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(bang_goc1, "cn_cl"), 1);
            bang_ngay.AcceptChanges();
            ds_bc.Tables.Add(bang_ngay);//Bảng phụ
            // Defaults to "TT_NGAY_TH" and is replaced by the PBP_KIEU_BC lookup when that returns
            // a row.
            string mau = "TT_NGAY_TH";
            try
            {
                DataTable bang_mau = new DataTable();
                bang_mau = dbsql.Fdt_LKE((object)"TT_NGAY_TH", "PBP_KIEU_BC");
                mau = bang_mau.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string tap_tin = "";
            // "E" fills the .xml template through InputExcel with the session's server values,
            // swallowing export errors. Any other kind opens the viewer with the same template
            // name and a .rpt extension.
            if (b_kieu == "E")
            {
                try
                {
                    float db = 0, dbo = 0, ip = 0, ver = 0;
                    try
                    {
                        db = float.Parse(su.ten_db);
                        dbo = float.Parse(su.ten_dbo);
                        ip = float.Parse(su.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(ds_bc, mau + ".xml", "output/", ref tap_tin, su.ten_sv, db, dbo, ip, ver);
                    }
                    catch { }
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(ds_bc, mau + ".rpt", "");
                frm.Show();
            }
        }
    }
}
