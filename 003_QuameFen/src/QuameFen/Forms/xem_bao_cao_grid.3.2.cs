/*
 * Picks and builds reports for the xem_bao_cao_grid form. chon_bc reads the report name held in
 * m_ten_bao_cao and calls one builder, passing an output mode that the builders shown here compare
 * with "E". Each builder reads its filters from the form's controls and converts the date range
 * with chuyen.CNG_SO. It then fetches rows through Cthuvien.dbsql stored procedure calls and
 * places them in a DataSet next to a one-row header table of captions, and in some builders
 * totals. The session from Cthuvien.se.Fse_KTRA supplies the unit code that selects procedure and
 * layout variants, the unit name and address for the header, and the values parsed for Excel
 * output. With mode "E" a builder sends the DataSet to c_excelmau.InputExcel with an .xml
 * template; otherwise it opens a BC_KT window on an .rpt layout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabbedMdi;
using System.Data.OracleClient;
using System.Net.Http;
using CrystalDecisions.Windows.Forms;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// Routes the report named in m_ten_bao_cao to its builder and passes b_kieu_in through as
        /// the output mode. The builders shown here treat "E" as Excel export and any other value
        /// as an on-screen Crystal report. A name that is not listed does nothing, since there is
        /// no default case.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            // The session is fetched once up front because several cases below choose a variant by
            // bp.ma_dvi.
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();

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
                case "doanh_thu":
                    doanh_thu(b_kieu_in);
                    break;
                // "doanh_thu_tct" runs exactly the same doanh_thu call as "doanh_thu", with the
                // same argument, so both names produce the same builder path.
                case "doanh_thu_tct":
                    doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;
                case "cong_no":
                    cong_no(b_kieu_in);
                    break;
                // "cong_no_ps" and "cong_no_treo" both reuse cong_no with the same mode argument
                // as "cong_no".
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
                case "bd3_tinh":
                    // Unit "370" gets the separate bd3_tinh_hk builder. Unit "590" gets bd3_tinh
                    // with second argument 1, and every other unit gets 2.
                    if (bp.ma_dvi == "370") bd3_tinh_hk(b_kieu_in);
                    else if (bp.ma_dvi == "590") bd3_tinh(b_kieu_in, 1);
                    else bd3_tinh(b_kieu_in, 2);
                    break;
                case "bd3_kh":
                    bd3_kh(b_kieu_in);
                    break;
                case "bd3_doitac":
                    // Chooses the second argument for bd3_doitac. Units in this first list get 1.
                    // Units "230" and "141" get 1 from the next test only when the second dr_mau
                    // entry is selected, but "141" also appears in the third test and so reaches 1
                    // either way. All remaining units get 2. For example, unit "560" fails the
                    // first two tests, matches the third and gets 1.
                    if (bp.ma_dvi == "200" || bp.ma_dvi == "210" || bp.ma_dvi == "251" || bp.ma_dvi == "490" || bp.ma_dvi == "250"
                        || bp.ma_dvi == "610" || bp.ma_dvi == "101" || bp.ma_dvi == "102" || bp.ma_dvi == "530" || bp.ma_dvi == "640"
                        || bp.ma_dvi == "160" || bp.ma_dvi == "590" || bp.ma_dvi == "260" || bp.ma_dvi == "261" || bp.ma_dvi == "262" || bp.ma_dvi == "540")
                        bd3_doitac(b_kieu_in, 1);
                    else if ((bp.ma_dvi == "230" || bp.ma_dvi == "141") && dr_mau.SelectedIndex == 1)
                        bd3_doitac(b_kieu_in, 1);
                    else if (bp.ma_dvi == "560" || bp.ma_dvi == "610" || bp.ma_dvi == "590" || bp.ma_dvi == "148" || bp.ma_dvi == "142" || bp.ma_dvi == "141")
                        bd3_doitac(b_kieu_in, 1);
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
                case "tien_do_tong_hop_dtac":
                    // Only unit "120" calls the overload that takes the output mode; every other
                    // unit calls the parameterless one.
                    if (bp.ma_dvi == "120") tien_do_bao_phat_dtac(b_kieu_in);
                    else tien_do_bao_phat_dtac();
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
                    // For unit "230" this report name builds cong_no_nvkd instead of
                    // doanh_thu_nvkd_ct.
                    if (bp.ma_dvi == "230") { cong_no_nvkd(b_kieu_in); }
                    else { doanh_thu_nvkd_ct(b_kieu_in); }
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
                case "tt_th_thang":
                    tt_th_thang(b_kieu_in);
                    break;
                case "bk_cl_ngay":
                    bk_cl_ngay(b_kieu_in);
                    break;
                case "cn_th_bill":
                    cn_th_bill(b_kieu_in);
                    break;
                case "doanh_thu_cod":
                    // Both of these names call cod_ct with a fixed "E", so they ignore b_kieu_in
                    // and always take cod_ct's "E" path.
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;

            }

        }
        /// <summary>
        /// The button passes an empty mode, which is not "E", so the builders in this file open the
        /// on-screen report rather than the Excel export.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }
        private void BC_31()
        {
        }
        /// <summary>
        /// Builds a detail-and-summary report for the customer code formed from loai_dt and ma_dt.
        /// Its rows are fetched for the partner chosen in dr_doitac over the date range. The result
        /// goes to Excel when b_kieu_in is "E", otherwise to a BC_KT report window.
        /// </summary>
        private void cn_kh_ct_tp(string b_kieu_in)
        {

            DataSet ds1 = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable bk = new DataTable();
            DataTable ch = new DataTable();
            DataTable btemp = new DataTable();
            // Both ends of the range go through chuyen.CNG_SO to get the integer values the stored
            // procedures take.
            int ng_d = chuyen.CNG_SO(ngay_d.Text);
            int ng_c = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh = (loai_dt.Text + ma_dt.Text);
            String ma_dtu = "";
            // An empty partner box leaves ma_dtu as "" for the procedure. When there is text, the
            // "ma" cell of the selected row is preferred. If no row is selected, that access
            // throws and the typed text is used as the code instead.
            if (dr_doitac.Text != "")
            {
                try
                {
                    ma_dtu = dr_doitac.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                    ma_dtu = dr_doitac.Text;
                }
            }
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();

            {
                object[] b_tso2;
                b_tso2 = new object[3] { ma_dtu, ng_d, ng_c };
                // Fds_LKE must return at least two tables. Table 0 is the detail list, and the
                // first cell of table 1 supplies tien_ung further down; if either is missing, the
                // later lines throw.
                ds2 = Cthuvien.dbsql.Fds_LKE(b_tso2, "CPN_BP_CN_LKE_TP");
                bk = ds2.Tables[0].Copy();
            }

            // The procedure's "phi" column is renamed to "dthu" before the copy, so both the total
            // computed below and the template find it under "dthu".
            bang.P_DOI_TENCOL(ref bk, "phi", "dthu");
            btemp = new DataTable();
            btemp = bk.Copy();
            // The table names "BK" and "CH" are what the templates bind to, so renaming either one
            // breaks the output.
            btemp.TableName = "BK";
            ds1.Tables.Add(btemp);

            object[] b_tso;
            b_tso = new object[] { ma_kh };
            DataTable kh = new DataTable();
            // Looks up the name, short name and address for ma_kh; only the first row of the
            // result is used.
            kh = Cthuvien.dbsql.Fdt_LKE(b_tso, "CPN_MA_CN_CT");

            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("ma_kh", typeof(string));
            ch.Columns.Add("ten_kh", typeof(string));
            ch.Columns.Add("ten_tat", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ngay_bc", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("dchi_cty", typeof(string));
            ch.Columns.Add("kluong", typeof(string));
            ch.Columns.Add("dthu", typeof(string));
            ch.Columns.Add("ttoan", typeof(string));
            ch.Columns.Add("ton", typeof(string));
            ch.Columns.Add("tien_ung", typeof(string));
            ch.Rows.Add();
            ch.Rows[0]["ngay_d"] = ngay_d.Text;
            ch.Rows[0]["ngay_c"] = ngay_c.Text;
            ch.Rows[0]["ma_kh"] = (ma_kh);
            // If the lookup returned no rows, the index throws and all three customer fields fall
            // back to empty strings instead of stopping the report.
            try
            {
                ch.Rows[0]["ten_kh"] = kh.Rows[0]["ten"].ToString();
                ch.Rows[0]["ten_tat"] = kh.Rows[0]["ten_tat"].ToString();
                ch.Rows[0]["dchi"] = kh.Rows[0]["dchi"].ToString();
            }
            catch
            {
                ch.Rows[0]["ten_kh"] = "";
                ch.Rows[0]["ten_tat"] = "";
                ch.Rows[0]["dchi"] = "";
            }
            ch.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            ch.Rows[0]["ten_cty"] = bp.ten_dvi;
            ch.Rows[0]["dchi_cty"] = bp.dchi_dvi;
            // Each total sums that column over all detail rows with bang.Fn_TIM_TONG and formats
            // it with chuyen.CH_CSO. An empty detail table still produces the one header row.
            ch.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bk, "kluong").ToString(), 1).ToString();
            ch.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bk, "dthu").ToString(), 1).ToString();
            ch.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bk, "ttoan").ToString(), 1).ToString();
            ch.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(bk, "ton").ToString(), 1).ToString();
            // tien_ung is copied as-is from the second result table; it is not summed from the
            // detail rows.
            ch.Rows[0]["tien_ung"] = ds2.Tables[1].Rows[0][0].ToString();
            ch.AcceptChanges();
            ch.TableName = "CH";
            ds1.Tables.Add(ch);
            if (b_kieu_in == "E")
            {
                String ten_bk = "cn_phai_tra_chi_nhanh";

         
                    // The template name comes from the PBP_KIEU_BC lookup, keyed here by
                    // "CN_PHAI_TRA_CHI_NHANH". A code starting with "K" uses the name unchanged,
                    // and any other code gets "_1" appended, so a code "C01" turns name N into
                    // N_1. If the lookup has no row, the default name stays. An empty ma_kh makes
                    // Substring throw after the name was read, which leaves it without the suffix.
                    try
                    {
                        //kiem tra bao cao
                        DataTable dtgia = new DataTable();
                        dtgia = Cthuvien.dbsql.Fdt_LKE("CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                        ten_bk = dtgia.Rows[0]["ten_bc"].ToString();
                        if (ma_kh.Substring(0, 1) == "K") ten_bk = ten_bk;
                        else ten_bk = ten_bk + "_1";
                    }
                    catch
                    { }

                String path = "";
                try
                    {
                        // The three session fields are parsed as floats for InputExcel, and
                        // _gd_dong is always passed as 0. One catch covers all three parses, so a
                        // failed parse leaves that value and the ones after it at 0.
                        float _so_dong = 0, _so_cot = 0, _gd_cot = 0, _gd_dong = 0;
                        try
                        {
                            _so_dong = float.Parse(bp.ten_db);
                            _so_cot = float.Parse(bp.ten_dbo);
                            _gd_cot = float.Parse(bp.ip);
                        }
                        catch
                        {
                        }
                        try
                        {                        
                            // Writes the DataSet through the ten_bk + ".xml" template into
                            // "output/", with path passed by reference. Any exception here is
                            // swallowed, so a failed export shows no message.
                            c_excelmau.InputExcel(ds1, ten_bk + ".xml", "output/", ref path, bp.ten_sv, _so_dong, _so_cot, _gd_cot, _gd_dong);
                        }
                        catch (Exception)
                        { }
                    }
                    catch (Exception ex)
                    {
                       MessageBox.Show(ex.Message);
                    }
            }
            else
            {
                // The on-screen variant keeps the same "K" suffix rule but is keyed by
                // "CN_CT_PS_TON" and defaults to "cong_no_ct"; the name is then opened as an .rpt
                // in BC_KT.
                string ten_bk = "cong_no_ct";
                try
                {
                    DataTable dtgia = new DataTable();
                    dtgia = Cthuvien.dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bk = dtgia.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) == "K") ten_bk = ten_bk;
                    else ten_bk = ten_bk + "_1";
                }
                catch
                { }
                BC_KT f = new BC_KT(ds1, ten_bk + ".rpt", "");
                f.Show();
            }
        }
        /// <summary>
        /// Lists debt for the code "K" plus the ma_kh box text over the date range and always opens
        /// r_cn_thop_noite_lke.rpt; there is no Excel path.
        /// </summary>
        private void cn_nb_th()
        {

            DataSet ds1 = new DataSet();
            DataTable bk = new DataTable();
            DataTable ch = new DataTable();
            DataTable btemp = new DataTable();
            // this.ma_kh refers to the form's control, because the local string with the same name
            // hides it inside this method.
            string ma_kh = ("K" + this.ma_kh.Text);
            int ng_d = chuyen.CNG_SO(ngay_d.Text);
            int ng_c = chuyen.CNG_SO(ngay_c.Text);
            {
                object[] b_tso2;
                b_tso2 = new object[3] { ma_kh, ng_d, ng_c };
                bk = Cthuvien.dbsql.Fdt_LKE(b_tso2, "BC_CPN_CNKH_KH");
            }
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            btemp = bk.Copy();
            // Neither table is given a name here, unlike the builders that set "BK" and "CH".
            ds1.Tables.Add(btemp);

            ch.Columns.Add("nsd_ten_tct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi", typeof(string));
            ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            ch.Columns.Add("ten_nsd", typeof(string));
            ch.Columns.Add("nsd_ktt", typeof(string));
            ch.Columns.Add("nsd_gd", typeof(string));
            ch.Columns.Add("loai_bc", typeof(string));
            ch.Rows.Add();
            // The header row is filled by position, so each index must match the order in which
            // the eight columns were added. Only the unit name, the unit address and the
            // date-range caption in loai_bc carry values.
            ch.Rows[0][0] = "";
            ch.Rows[0][1] = "";
            ch.Rows[0][2] = bp.ten_dvi;
            ch.Rows[0][3] = bp.dchi_dvi;
            ch.Rows[0][4] = "";
            ch.Rows[0][5] = "";
            ch.Rows[0][6] = "";
            ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            ch.AcceptChanges();
            ds1.Tables.Add(ch);

            BC_KT f = new BC_KT(ds1, "r_cn_thop_noite_lke.rpt", "");
            f.Show();
        }
        /// <summary>
        /// Builds a summary of opening balance, movements and closing balance for the code from
        /// loai_dt plus ma_dt. chk_tt switches the last procedure argument from "K" to "C". The
        /// result is exported to Excel on "E", otherwise opened as a Crystal report.
        /// </summary>
        private void cn_kh_th(String b_kieu_in)
        {


            DataSet ds6 = new DataSet();
            DataTable bth = new DataTable();
            DataTable ch = new DataTable();
            DataTable btemp = new DataTable();
            string ma_kh = (loai_dt.Text + ma_dt.Text);
            string _ckhau = "K";
            if (chk_tt.Checked) _ckhau = "C";
            int ng_d = chuyen.CNG_SO(ngay_d.Text);
            int ng_c = chuyen.CNG_SO(ngay_c.Text);
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();

            // Unit "370" with type "C" uses the _KH procedure and, further down, the matching _370
            // layout. Every other case uses BCN_THOP_DK_PS_TON_1. The & operator evaluates both
            // tests, which changes nothing here since both are plain comparisons.
            if (bp.ma_dvi == "370" & loai_dt.Text == "C")
            {
                // For that unit and type, a session whose nsd is "HCM" leaves the method with no
                // report unless ma_kh equals "D371".
                if (bp.nsd == "HCM" & ma_kh != "D371") return;
                // The argument order is start, end, code, the "VND" currency text, 0, then the
                // chk_tt flag; both branches use the same order.
                object[] b_tso1 = new object[] { ng_d, ng_c, ma_kh, "VND", 0, _ckhau };
                bth = Cthuvien.dbsql.Fdt_LKE(b_tso1, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] b_tso = new object[] { ng_d, ng_c, ma_kh, "VND", 0, _ckhau };
                bth = Cthuvien.dbsql.Fdt_LKE(b_tso, "BCN_THOP_DK_PS_TON_1");
            }
            // Adds a row-number column and fills it starting from 1, so the first row gets 1 and
            // the tenth gets 10. An empty result just gets the empty column.
            bth.Columns.Add("stt");
            if (bth.Rows.Count > 0)
            {
                for (int i = 0; i < bth.Rows.Count; i++)
                {
                    bth.Rows[i]["stt"] = i + 1;
                }
            }
            btemp = bth.Copy();
            btemp.TableName = "BK";
            ds6.Tables.Add(btemp);

            ch.Columns.Add("nsd_ten_tct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi", typeof(string));
            ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            ch.Columns.Add("ten_nsd", typeof(string));
            ch.Columns.Add("nsd_ktt", typeof(string));
            ch.Columns.Add("nsd_gd", typeof(string));
            ch.Columns.Add("loai_bc", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = "";
            ch.Rows[0][1] = "";
            ch.Rows[0][2] = bp.ten_dvi;
            ch.Rows[0][3] = bp.dchi_dvi;
            ch.Rows[0][4] = "";
            ch.Rows[0][5] = "";
            ch.Rows[0][6] = "";
            ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            ch.AcceptChanges();
            ch.TableName = "CH";
            ds6.Tables.Add(ch);
            
            if(b_kieu_in=="E")
            {
                String ten_bk = "cn_ct_ps_ton";
                try
                {
                    // Excel export from this builder always uses the cn_ct_ps_ton_960 template.
                    ten_bk = "cn_ct_ps_ton_960";
                }
                catch
                { }
                String path = "";
                try
                {
                    float _so_dong = 0, _so_cot = 0, _gd_cot = 0, _gd_dong = 0;
                    try
                    {
                        _so_dong = float.Parse(bp.ten_db);
                        _so_cot = float.Parse(bp.ten_dbo);
                        _gd_cot = float.Parse(bp.ip);
                    }
                    catch
                    {
                    }
                    try
                    {                        
                        // As in the other builders, failures inside this export call are swallowed
                        // without a message.
                        c_excelmau.InputExcel(ds6, ten_bk + ".xml", "output/", ref path, bp.ten_sv, _so_dong, _so_cot, _gd_cot, _gd_dong);
                    }
                    catch (Exception)
                    { }
                }
                catch (Exception ex)
                { 
                   MessageBox.Show(ex.Message);
                }
              }
              else
              {
                // Any failure while building or showing the report window is swallowed, so the
                // user sees nothing in that case.
                try
                {
                    if (bp.ma_dvi == "370" & loai_dt.Text == "C")
                    {
                        BC_KT f = new BC_KT(ds6, "r_cn_thop_noite_lke_370.rpt", "");
                        f.Show();
                    }
                    else
                    {
                        BC_KT f = new BC_KT(ds6, "r_cn_thop_noite_lke.rpt", "");
                        f.Show();
                    }
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Uses the same data and the same unit "370" rule as the overload that takes a mode. It
        /// adds no row numbers and no table names, and it always produces an on-screen report.
        /// </summary>
        private void cn_kh_th()
        {

            DataSet ds6 = new DataSet();
            DataTable bth = new DataTable();
            DataTable ch = new DataTable();
            DataTable btemp = new DataTable();
            string ma_kh = (loai_dt.Text + ma_dt.Text);
            string _ckhau = "K";
            if (chk_tt.Checked) _ckhau = "C";
            int ng_d = chuyen.CNG_SO(ngay_d.Text);
            int ng_c = chuyen.CNG_SO(ngay_c.Text);
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();

            if (bp.ma_dvi == "370" & loai_dt.Text == "C")
            {
                // The same early exit applies as in the overload: nsd "HCM" in unit "370" with
                // type "C" gets no report unless ma_kh is "D371".
                if (bp.nsd == "HCM" & ma_kh != "D371") return;
                object[] b_tso1 = new object[] { ng_d, ng_c, ma_kh, "VND", 0, _ckhau };
                bth = Cthuvien.dbsql.Fdt_LKE(b_tso1, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] b_tso = new object[] { ng_d, ng_c, ma_kh, "VND", 0, _ckhau };
                bth = Cthuvien.dbsql.Fdt_LKE(b_tso, "BCN_THOP_DK_PS_TON_1");
            }
            btemp = bth.Copy();
            ds6.Tables.Add(btemp);

            ch.Columns.Add("nsd_ten_tct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi", typeof(string));
            ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            ch.Columns.Add("ten_nsd", typeof(string));
            ch.Columns.Add("nsd_ktt", typeof(string));
            ch.Columns.Add("nsd_gd", typeof(string));
            ch.Columns.Add("loai_bc", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = "";
            ch.Rows[0][1] = "";
            ch.Rows[0][2] = bp.ten_dvi;
            ch.Rows[0][3] = bp.dchi_dvi;
            ch.Rows[0][4] = "";
            ch.Rows[0][5] = "";
            ch.Rows[0][6] = "";
            ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            ch.AcceptChanges();
            ds6.Tables.Add(ch);
            if (bp.ma_dvi == "370" & loai_dt.Text == "C")
            {
                BC_KT f = new BC_KT(ds6, "r_cn_thop_noite_lke_370.rpt", "");
                f.Show();
            }
            else
            {
                BC_KT f = new BC_KT(ds6, "r_cn_thop_noite_lke.rpt", "");
                f.Show();
            }
        }
        /// <summary>
        /// Has the same structure as cn_kh_th(). Outside the unit "370" type "C" case, it reads
        /// BCN_THOP_DK_PS_TON_TCT and opens the _tct report layout.
        /// </summary>
        private void cn_kh_th_tct()
        {

            DataSet ds6 = new DataSet();
            DataTable bth = new DataTable();
            DataTable ch = new DataTable();
            DataTable btemp = new DataTable();
            string ma_kh = (loai_dt.Text + ma_dt.Text);
            string _ckhau = "K";
            if (chk_tt.Checked) _ckhau = "C";
            int ng_d = chuyen.CNG_SO(ngay_d.Text);
            int ng_c = chuyen.CNG_SO(ngay_c.Text);
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();

            if (bp.ma_dvi == "370" & loai_dt.Text == "C")
            {
                if (bp.nsd == "HCM" & ma_kh != "D371") return;
                object[] b_tso1 = new object[] { ng_d, ng_c, ma_kh, "VND", 0, _ckhau };
                bth = Cthuvien.dbsql.Fdt_LKE(b_tso1, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] b_tso = new object[] { ng_d, ng_c, ma_kh, "VND", 0, _ckhau };
                bth = Cthuvien.dbsql.Fdt_LKE(b_tso, "BCN_THOP_DK_PS_TON_TCT");
            }
            btemp = bth.Copy();
            ds6.Tables.Add(btemp);

            ch.Columns.Add("nsd_ten_tct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            ch.Columns.Add("nsd_ten_dvi", typeof(string));
            ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            ch.Columns.Add("ten_nsd", typeof(string));
            ch.Columns.Add("nsd_ktt", typeof(string));
            ch.Columns.Add("nsd_gd", typeof(string));
            ch.Columns.Add("loai_bc", typeof(string));
            ch.Rows.Add();
            ch.Rows[0][0] = "";
            ch.Rows[0][1] = "";
            ch.Rows[0][2] = bp.ten_dvi;
            ch.Rows[0][3] = bp.dchi_dvi;
            ch.Rows[0][4] = "";
            ch.Rows[0][5] = "";
            ch.Rows[0][6] = "";
            ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            ch.AcceptChanges();
            ds6.Tables.Add(ch);
            if (bp.ma_dvi == "370" & loai_dt.Text == "C")
            {
                BC_KT f = new BC_KT(ds6, "r_cn_thop_noite_lke_370.rpt", "");
                f.Show();
            }
            else
            {
                BC_KT f = new BC_KT(ds6, "r_cn_thop_noite_lke_tct.rpt", "");
                f.Show();
            }
        }
        #region Tt ngay, tt thang
        /// <summary>
        /// Builds a daily payment summary. It reads the optional filters, fetches rows from
        /// CPN_BC_DT_TT_NGAY_TH, numbers them and reformats their dates. It then builds a header of
        /// column totals and exports or shows the report depending on b_kieu.
        /// </summary>
        private void tt_th_ngay(String b_kieu)
        {
            DataSet ds5 = new DataSet();
            DataTable b = new DataTable();
            DataTable btemp = new DataTable();
            // "-1" is sent as the service filter when dich_vu is hidden or its value cannot be
            // read; the province and delivery filters then stay "".
            String dvi_hcm = "-1";
            string _tinh = "";
            string _gh = "";
            try
            {
                if (dich_vu.Visible)
                {
                    dvi_hcm = dich_vu.Value.ToString();
                    _tinh = tinh.Value.ToString();
                    // Two province codes are mapped before the call: "HCM" becomes "700000" and
                    // "DNG" becomes "550000". Any other value passes through unchanged.
                    if (_tinh == "HCM") _tinh = "700000";
                    if (_tinh == "DNG") _tinh = "550000";
                    _gh = giao_hang.Value.ToString();
                }
                
            }
            catch
            { }

            // giao_hang is read again in its own try block. A failure on dich_vu or tinh above
            // stops that block before its last line, and this second read still picks up the
            // delivery filter.
            try
            {
                if (dich_vu.Visible)
                {
                    _gh = giao_hang.Value.ToString();
                }
                
            }
            catch
            { }
            // The argument order is start and end from CNG_SO, the ma_kh text, province, the gio
            // value, the service filter, the loai_bp value and the delivery filter.
            object[] b_tso = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, _tinh, gio.Value, dvi_hcm, loai_bp.Value,_gh };
            b = Cthuvien.dbsql.Fdt_LKE(b_tso, "CPN_BC_DT_TT_NGAY_TH");

            String _ngay = "";
            // The result must already contain "stt" and "ngay_ht" columns. ngay_ht is treated as
            // an eight-character year-month-day string: characters 6-7 become the day, 4-5 the
            // month and 0-3 the year, joined as dd/MM/yyyy. A shorter value makes Substring throw,
            // and nothing in this method catches it.
            for (int i = 0; i < b.Rows.Count; i++)
            {
                b.Rows[i]["stt"] = i + 1;
                _ngay = b.Rows[i]["ngay_ht"].ToString();
                b.Rows[i]["ngay_ht"] = _ngay.Substring(6, 2) + "/" + _ngay.Substring(4, 2) + "/" + _ngay.Substring(0, 4);

            }
            btemp = new DataTable();
            btemp = b.Copy();
            btemp.TableName = "BK";
            ds5.Tables.Add(btemp);
            DataTable ch = new DataTable();

            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("cc_ppnl_vat", typeof(string));
            ch.Columns.Add("pp_vat", typeof(string));
            ch.Columns.Add("giao_nhan", typeof(string));
            ch.Columns.Add("gn_tt", typeof(string));
            ch.Columns.Add("gn_ton", typeof(string));
            ch.Columns.Add("chi_nhanh", typeof(string));
            ch.Columns.Add("cn_tt", typeof(string));
            ch.Columns.Add("cn_ton", typeof(string));
            ch.Columns.Add("khcn", typeof(string));
            ch.Columns.Add("kh_tt", typeof(string));
            ch.Columns.Add("kh_ton", typeof(string));
            ch.Columns.Add("gn_cl", typeof(string));
            ch.Columns.Add("cn_cl", typeof(string));
            ch.Rows.Add();
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = bp.ten_dvi;
            // Totals are written by position, so indices 3 to 16 must follow the order in which
            // the columns were added above. Each one sums a detail column and formats it with
            // chuyen.SO_CSO.
            ch.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "tong"), 1);
            ch.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "cc_ppnl_vat"), 1);
            ch.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "pp_vat"), 1);
            ch.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "giao_nhan"), 1);
            ch.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "gn_tt"), 1);
            ch.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "gn_ton"), 1);
            ch.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "chi_nhanh"), 1);
            ch.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "cn_tt"), 1);
            ch.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "cn_ton"), 1);
            ch.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "khcn"), 1);
            ch.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "kh_tt"), 1);
            ch.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "kh_ton"), 1);
            ch.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "gn_cl"), 1);
            ch.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(b, "cn_cl"), 1);
            ch.AcceptChanges();
            ds5.Tables.Add(ch);

            // The PBP_KIEU_BC lookup keyed "TT_NGAY_TH" may replace the default name. The same
            // base name is then used with ".xml" for export or ".rpt" for the window.
            String _ten_bk = "TT_NGAY_TH";
            
                //kiem tra bao cao
            try { 
                DataTable dtbc = new DataTable();
                dtbc = Cthuvien.dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                _ten_bk = dtbc.Rows[0]["ten_bc"].ToString();
        }
            catch
            { }
            String path = "";
            if (b_kieu == "E")
            {
                
                try
                {
                    // Uses the same float parsing and silent export handling as the other Excel
                    // paths.
                    float _so_dong = 0, _so_cot = 0, _gd_cot = 0, _gd_dong = 0;
                    try
                    {
                        _so_dong = float.Parse(bp.ten_db);
                        _so_cot = float.Parse(bp.ten_dbo);
                        _gd_cot = float.Parse(bp.ip);
                    }
                    catch
                    {
                    }
                    try
                    {                    
                        c_excelmau.InputExcel(ds5, _ten_bk + ".xml", "output/", ref path, bp.ten_sv, _so_dong, _so_cot, _gd_cot, _gd_dong);
                    }
                    catch
                    { }
                }
                catch (Exception ex)
                {
                   MessageBox.Show(ex.Message);
                }

                
            }
            else
            {
                BC_KT f = new BC_KT(ds5, _ten_bk + ".rpt", "");
                f.Show();
            }

        }
        #endregion
    }
}
