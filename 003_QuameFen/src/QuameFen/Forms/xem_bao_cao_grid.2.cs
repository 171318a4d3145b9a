/*
 * Builds the form's reports: a dispatcher picks a builder method from the current report name in
 * m_ten_bao_cao, and each builder then runs one or more database procedures through dbsql. Each
 * builder copies the rows into a DataSet, usually as a detail table "BK" plus a one-row header
 * table "CH" with company name, period and derived totals. When the print kind is "E" the DataSet
 * is written through an XML template by c_excelmau.InputExcel. Otherwise it is opened in a BC_KT
 * window with a .rpt layout. Several builders first look up the template name in PBP_KIEU_BC and
 * keep a built-in name when that lookup fails.
 */
namespace QuameFen.Forms
{
    using QuameFen.Report;
    using ClosedXML.Excel;
    using Cthuvien;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class xem_bao_cao_grid : fnhap
    {
        #region"nhap du lieu"
        /// <summary>
        /// Routes the request to the builder that matches m_ten_bao_cao and passes b_kieu_in on to
        /// builders that take a print kind. A name with no matching case falls through the switch
        /// without a default, so nothing is built and no message is shown.
        /// </summary>
        void chon_bc(string b_kieu_in)
        {
            // The user session is read once up front because several cases choose a builder, or a
            // builder mode, from m_nsd.ma_dvi.
            se.se_nsd m_nsd = se.Fse_KTRA();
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
                // "doanh_thu" and "doanh_thu_tct" share one builder, as the three cong_no names do
                // below; any difference between them has to come from inside the builder.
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
                case "bd3_tinh":
                    // Code "370" gets its own builder, "590" calls bd3_tinh with mode 1, and every
                    // other code calls it with mode 2.
                    if (m_nsd.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else if (m_nsd.ma_dvi == "590")
                    {
                        bd3_tinh(b_kieu_in, 1);
                    }
                    else bd3_tinh(b_kieu_in, 2);
                    break;
                case "bd3_kh":
                    bd3_kh(b_kieu_in);
                    break;
                case "bd3_doitac":
                    // The three tests run in order and all but the last give mode 1. For example,
                    // "148" fails the first two tests and matches the third, giving 1, while a
                    // code in none of the lists reaches mode 2.
                    if (m_nsd.ma_dvi == "200" || m_nsd.ma_dvi == "210" || m_nsd.ma_dvi == "251" || m_nsd.ma_dvi == "250" ||
                        m_nsd.ma_dvi == "490" || m_nsd.ma_dvi == "610" || m_nsd.ma_dvi == "101" || m_nsd.ma_dvi == "102" ||
                        m_nsd.ma_dvi == "590" || m_nsd.ma_dvi == "640" || m_nsd.ma_dvi == "530" || m_nsd.ma_dvi == "160" ||
                        m_nsd.ma_dvi == "260" || m_nsd.ma_dvi == "261" || m_nsd.ma_dvi == "262" || m_nsd.ma_dvi == "540")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if ((m_nsd.ma_dvi == "141" || m_nsd.ma_dvi == "230") && dr_mau.SelectedIndex == 1)
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else if (m_nsd.ma_dvi == "560" || m_nsd.ma_dvi == "610" || m_nsd.ma_dvi == "590" || m_nsd.ma_dvi == "141" ||
                             m_nsd.ma_dvi == "148" || m_nsd.ma_dvi == "142")
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else
                    {
                        bd3_doitac(b_kieu_in, 2);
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
                case "tien_do_tong_hop_dtac":
                    // Only "120" calls the overload that takes the print kind; other codes call
                    // the overload with no arguments.
                    if (m_nsd.ma_dvi == "120")
                    {
                        tien_do_bao_phat_dtac(b_kieu_in);
                    }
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
                    // Under "230" this report name produces the cong_no_nvkd report instead of
                    // doanh_thu_nvkd_ct.
                    if (m_nsd.ma_dvi == "230")
                    {
                        cong_no_nvkd(b_kieu_in);
                    }
                    else doanh_thu_nvkd_ct(b_kieu_in);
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
                    // These two names pass a fixed "E" instead of b_kieu_in, so they always take
                    // the Excel path of cod_ct whatever kind the caller asked for.
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
            }
        }
        #endregion
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // The empty print kind is not "E", so builders that branch on the kind take their
            // BC_KT window path when started from this button.
            chon_bc("");
        }

        #region"BC-31"        
        private void BC_31()
        {
        }
        #endregion
        #region"Chi tiet Chi nhanh - CN"
        /// <summary>
        /// Builds the branch detail report: it fetches the rows for the chosen partner and period,
        /// copies them into "BK", and fills a one-row "CH" header. The header holds customer
        /// details, company details, totals derived from the detail columns and the advance value
        /// from the second result set. The DataSet is then written to Excel or shown in BC_KT.
        /// </summary>
        void cn_kh_ct_tp(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt5 = new DataTable();
            // The date boxes are converted with chuyen.CNG_SO into the integers the procedure
            // expects.
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            // The this. qualifier is required because a local named ma_dt is declared in the same
            // block, and that local would otherwise hide the form field here.
            string ma_kh = (loai_dt.Text + this.ma_dt.Text);
            string ma_dt = "";
            // With no row selected SelectedRow gives no cells, so the catch falls back to the text
            // typed in the box. An empty box leaves ma_dt as "".
            if (dr_doitac.Text != "")
            {
                try
                {
                    ma_dt = dr_doitac.SelectedRow.Cells["ma"].Text;
                }
                catch
                {
                    ma_dt = dr_doitac.Text;
                }
            }
            se.se_nsd m_nsd = se.Fse_KTRA();
            //Chuan bi du lieu cho in
            object[] param = { ma_dt, ngay_d, ngay_c };
            ds1 = dbsql.Fds_LKE(param, "CPN_BP_CN_LKE_TP");
            // The table is copied because a DataTable can belong to only one DataSet, and ds1
            // still owns the original; dt1 is kept separately for the totals below.
            dt1 = ds1.Tables[0].Copy();
            // Runs before dt5 is copied and before the totals, so both the "BK" table and the
            // header figures see dt1 as this call leaves it.
            bang.P_DOI_TENCOL(ref dt1, "phi", "dthu");

            dt5 = dt1.Copy();
            dt5.TableName = "BK";
            ds.Tables.Add(dt5);

            object[] record = { ma_kh };
            // The customer lookup uses the combined code, loai_dt text plus ma_dt text, and not
            // the partner code used for the detail rows.
            DataTable dt4 = dbsql.Fdt_LKE(record, "CPN_MA_CN_CT");

            // Every header column is typed string, so the totals are stored as already formatted
            // text.
            dt3.Columns.Add("ngay_d", typeof(string));
            dt3.Columns.Add("ngay_c", typeof(string));
            dt3.Columns.Add("ma_kh", typeof(string));
            dt3.Columns.Add("ten_kh", typeof(string));
            dt3.Columns.Add("ten_tat", typeof(string));
            dt3.Columns.Add("dchi", typeof(string));
            dt3.Columns.Add("ngay_bc", typeof(string));
            dt3.Columns.Add("ten_cty", typeof(string));
            dt3.Columns.Add("dchi_cty", typeof(string));
            dt3.Columns.Add("kluong", typeof(string));
            dt3.Columns.Add("dthu", typeof(string));
            dt3.Columns.Add("ttoan", typeof(string));
            dt3.Columns.Add("ton", typeof(string));
            dt3.Columns.Add("tien_ung", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0]["ngay_d"] = this.ngay_d.Text;
            dt3.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dt3.Rows[0]["ma_kh"] = ma_kh;
            // If the lookup returned no rows, Rows[0] throws and the three customer fields are set
            // to empty strings instead.
            try
            {
                dt3.Rows[0]["ten_kh"] = dt4.Rows[0]["ten"].ToString();
                dt3.Rows[0]["ten_tat"] = dt4.Rows[0]["ten_tat"].ToString();
                dt3.Rows[0]["dchi"] = dt4.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt3.Rows[0]["ten_kh"] = "";
                dt3.Rows[0]["ten_tat"] = "";
                dt3.Rows[0]["dchi"] = "";
            }
            // The report date is the local clock at build time, written day/month/year.
            dt3.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt3.Rows[0]["ten_cty"] = m_nsd.ten_dvi;
            dt3.Rows[0]["dchi_cty"] = m_nsd.dchi_dvi;

            // Each header figure is derived from the detail column of the same name through
            // bang.Fn_TIM_TONG and then formatted by chuyen.CH_CSO with argument 1; empty detail
            // gives whatever those helpers return for no rows.
            dt3.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "kluong").ToString(), 1).ToString();
            dt3.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "dthu").ToString(), 1).ToString();
            dt3.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "ttoan").ToString(), 1).ToString();
            dt3.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt1, "ton").ToString(), 1).ToString();

            // Reads the first cell of the first row of the procedure's second result set, so the
            // procedure must return at least two tables, the second with at least one row.
            dt3.Rows[0]["tien_ung"] = ds1.Tables[1].Rows[0][0].ToString();
            dt3.AcceptChanges();
            dt3.TableName = "CH";
            ds.Tables.Add(dt3);

            // The Excel and window paths look up different PBP_KIEU_BC keys and have different
            // default names.
            if (b_kieu_in == "E")
            {                                
                string ten_bc = "cn_phai_tra_chi_nhanh";
                try
                {
                    DataTable dt_t = dbsql.Fdt_LKE("CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    ten_bc = dt_t.Rows[0]["ten_bc"].ToString();
                    // The suffix sits in the same try as the lookup. A lookup that throws keeps
                    // the default name without "_1", and any code not starting with "K" gets the
                    // suffix, so "C12" gives the looked-up name plus "_1". An empty ma_kh makes
                    // Substring throw after the name is already replaced, so the suffix is
                    // skipped.
                    if (ma_kh.Substring(0, 1) != "K") ten_bc = ten_bc + "_1";
                }
                catch
                {

                }
                string z_file = "";
                try
                {
                    // The session values are parsed in order. A parse that throws leaves it and
                    // the later ones at 0, and gd is never assigned here, so it is always passed
                    // as 0.
                    float ai = 0;
                    float al = 0;
                    float ex = 0;
                    float gd = 0;
                    try
                    {
                        ai = float.Parse(m_nsd.ten_db);
                        al = float.Parse(m_nsd.ten_dbo);
                        ex = float.Parse(m_nsd.ip);
                    }
                    catch { }

                    try
                    {
                        // The template is ten_bc plus ".xml", output goes under "output/", and
                        // z_file receives a value back by ref. Exceptions from this call are
                        // caught and dropped without a message.
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref z_file, m_nsd.ten_sv, ai, al, ex, gd);

                    }
                    catch (Exception) { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }


            }
            else
            {
                // Window path: the same PBP_KIEU_BC lookup and "_1" rule as above, here keyed by
                // "CN_CT_PS_TON", choose a .rpt layout.
                string ten_bc = "cong_no_ct";
                try
                {
                    DataTable dt_t = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = dt_t.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") ten_bc = ten_bc + "_1";
                }
                catch
                {

                }
                BC_KT frm = new BC_KT(ds, ten_bc + ".rpt", "");
                frm.Show();
            }
        }
        #endregion
        #region "bao cao nbao"
        /// <summary>
        /// Lists one customer's figures for the period into r_cn_thop_noite_lke.rpt, always in a
        /// BC_KT window.
        /// </summary>
        void cn_nb_th()
        {
            DataSet ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt5 = new DataTable();

            // The this. qualifier reaches the form field past the local of the same name; the code
            // is prefixed with "K".
            string ma_kh = "K" + this.ma_kh.Text;

            //Chuan bi du lieu cho in
            object[] param = { ma_kh, chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text) };
            dt1 = dbsql.Fdt_LKE(param, "BC_CPN_CNKH_KH");

            se.se_nsd m_nsd = se.Fse_KTRA();

            dt5 = dt1.Copy();
            // Neither table here is given a TableName, so the DataSet assigns default names,
            // unlike the "BK"/"CH" names used by other builders.
            ds.Tables.Add(dt5);

            dt3.Columns.Add("nsd_ten_tct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi", typeof(string));
            dt3.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt3.Columns.Add("ten_nsd", typeof(string));
            dt3.Columns.Add("nsd_ktt", typeof(string));
            dt3.Columns.Add("nsd_gd", typeof(string));
            dt3.Columns.Add("loai_bc", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = "";
            dt3.Rows[0][1] = "";
            dt3.Rows[0][2] = m_nsd.ten_dvi;
            dt3.Rows[0][3] = m_nsd.dchi_dvi;
            dt3.Rows[0][4] = "";
            dt3.Rows[0][5] = "";
            dt3.Rows[0][6] = "";
            // The last header column holds the period label built from the two date boxes; the
            // other blank columns are filled by position, so their order must match the columns
            // added above.
            dt3.Rows[0][7] = "Từ ngày " + this.ngay_d.Text + " đến ngày " + this.ngay_c.Text;
            dt3.AcceptChanges();
            ds.Tables.Add(dt3);
            BC_KT frm = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
            frm.Show();
        }
        #endregion
        #region"Cong no khach hang"
        /// <summary>
        /// Summary of customer balances for the period, using a separate procedure and layout when
        /// the session code is "370" and the type box is "C". Rows are numbered, the data is placed
        /// in "BK" and "CH", and the result is written to Excel or shown in BC_KT.
        /// </summary>
        void cn_kh_th(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt5 = new DataTable();

            string ma_kh = loai_dt.Text + ma_dt.Text;
            string loai_tt = "K";
            // loai_tt is "C" when chk_tt is ticked and "K" otherwise, and it is the last procedure
            // argument.
            if (chk_tt.Checked) loai_tt = "C";
            se.se_nsd m_nsd = se.Fse_KTRA();
            // This flag is computed once and reused later to pick the .rpt name, so the query and
            // the layout always come from the same case.
            bool la_370_c = m_nsd.ma_dvi == "370" && loai_dt.Text == "C";
            if (la_370_c)
            {
                // Returning here leaves the form as it was, with no report and no message.
                if (m_nsd.nsd == "HCM" && ma_kh != "D371") return;
                object[] param = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, loai_tt };
                dt1 = dbsql.Fdt_LKE(param, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] param = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, loai_tt };
                dt1 = dbsql.Fdt_LKE(param, "BCN_THOP_DK_PS_TON_1");
            }
            // Adds a running number column counting from 1 in result order, so the first row gets
            // 1 and the nth gets n.
            dt1.Columns.Add("stt");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = i + 1;
            }

            dt5 = dt1.Copy();
            dt5.TableName = "BK";
            ds.Tables.Add(dt5);

            dt3.Columns.Add("nsd_ten_tct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi", typeof(string));
            dt3.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt3.Columns.Add("ten_nsd", typeof(string));
            dt3.Columns.Add("nsd_ktt", typeof(string));
            dt3.Columns.Add("nsd_gd", typeof(string));
            dt3.Columns.Add("loai_bc", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = "";
            dt3.Rows[0][1] = "";
            dt3.Rows[0][2] = m_nsd.ten_dvi;
            dt3.Rows[0][3] = m_nsd.dchi_dvi;
            dt3.Rows[0][4] = "";
            dt3.Rows[0][5] = "";
            dt3.Rows[0][6] = "";
            dt3.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt3.AcceptChanges();
            dt3.TableName = "CH";
            ds.Tables.Add(dt3);

            if (b_kieu_in == "E")
            {
                // This builder uses a fixed Excel template name with no PBP_KIEU_BC lookup.
                string ten_bc = "cn_ct_ps_ton_960";
                string z_file = "";
                try
                {
                    float ai = 0;
                    float al = 0;
                    float ex = 0;
                    float gd = 0;
                    try
                    {
                        ai = float.Parse(m_nsd.ten_db);
                        al = float.Parse(m_nsd.ten_dbo);
                        ex = float.Parse(m_nsd.ip);
                    }
                    catch { }

                    try
                    {
                        c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref z_file, m_nsd.ten_sv, ai, al, ex, gd);
                    }
                    catch (Exception) { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    // Exceptions from creating or showing the window are caught and dropped.
                    string ten_rpt = la_370_c ? "r_cn_thop_noite_lke_370.rpt" : "r_cn_thop_noite_lke.rpt";
                    BC_KT frm = new BC_KT(ds, ten_rpt, "");
                    frm.Show();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Same query and header as the overload with a print kind, but without row numbers or
        /// table names, and it always opens a BC_KT window.
        /// </summary>
        void cn_kh_th()
        {
            DataSet ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt5 = new DataTable();

            string ma_kh = loai_dt.Text + ma_dt.Text;
            string loai_tt = "K";
            if (chk_tt.Checked) loai_tt = "C";
            se.se_nsd m_nsd = se.Fse_KTRA();
            bool la_370_c = m_nsd.ma_dvi == "370" && loai_dt.Text == "C";
            if (la_370_c)
            {
                if (m_nsd.nsd == "HCM" && ma_kh != "D371") return;
                object[] param = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, loai_tt };
                dt1 = dbsql.Fdt_LKE(param, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] param = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, loai_tt };
                dt1 = dbsql.Fdt_LKE(param, "BCN_THOP_DK_PS_TON_1");
            }

            dt5 = dt1.Copy();
            ds.Tables.Add(dt5);

            dt3.Columns.Add("nsd_ten_tct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi", typeof(string));
            dt3.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt3.Columns.Add("ten_nsd", typeof(string));
            dt3.Columns.Add("nsd_ktt", typeof(string));
            dt3.Columns.Add("nsd_gd", typeof(string));
            dt3.Columns.Add("loai_bc", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = "";
            dt3.Rows[0][1] = "";
            dt3.Rows[0][2] = m_nsd.ten_dvi;
            dt3.Rows[0][3] = m_nsd.dchi_dvi;
            dt3.Rows[0][4] = "";
            dt3.Rows[0][5] = "";
            dt3.Rows[0][6] = "";
            dt3.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt3.AcceptChanges();
            ds.Tables.Add(dt3);

            string ten_rpt = la_370_c ? "r_cn_thop_noite_lke_370.rpt" : "r_cn_thop_noite_lke.rpt";
            BC_KT frm = new BC_KT(ds, ten_rpt, "");
            frm.Show();
        }
        /// <summary>
        /// Same flow as the parameterless cn_kh_th, except the non-370 case calls the TCT procedure
        /// and uses the TCT layout.
        /// </summary>
        void cn_kh_th_tct()
        {
            DataSet ds = new DataSet();
            DataTable dt1 = new DataTable();
            DataTable dt3 = new DataTable();
            DataTable dt5 = new DataTable();

            string ma_kh = loai_dt.Text + ma_dt.Text;
            string loai_tt = "K";
            if (chk_tt.Checked) loai_tt = "C";
            se.se_nsd m_nsd = se.Fse_KTRA();
            bool la_370_c = m_nsd.ma_dvi == "370" && loai_dt.Text == "C";
            if (la_370_c)
            {
                if (m_nsd.nsd == "HCM" && ma_kh != "D371") return;
                object[] param = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, loai_tt };
                dt1 = dbsql.Fdt_LKE(param, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] param = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, loai_tt };
                dt1 = dbsql.Fdt_LKE(param, "BCN_THOP_DK_PS_TON_TCT");
            }

            dt5 = dt1.Copy();
            ds.Tables.Add(dt5);

            dt3.Columns.Add("nsd_ten_tct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt3.Columns.Add("nsd_ten_dvi", typeof(string));
            dt3.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt3.Columns.Add("ten_nsd", typeof(string));
            dt3.Columns.Add("nsd_ktt", typeof(string));
            dt3.Columns.Add("nsd_gd", typeof(string));
            dt3.Columns.Add("loai_bc", typeof(string));
            dt3.Rows.Add();
            dt3.Rows[0][0] = "";
            dt3.Rows[0][1] = "";
            dt3.Rows[0][2] = m_nsd.ten_dvi;
            dt3.Rows[0][3] = m_nsd.dchi_dvi;
            dt3.Rows[0][4] = "";
            dt3.Rows[0][5] = "";
            dt3.Rows[0][6] = "";
            dt3.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt3.AcceptChanges();
            ds.Tables.Add(dt3);

            string ten_rpt = la_370_c ? "r_cn_thop_noite_lke_370.rpt" : "r_cn_thop_noite_lke_tct.rpt";
            BC_KT frm = new BC_KT(ds, ten_rpt, "");
            frm.Show();
        }
        #endregion
        #region"Doang thu-TTin"
        /// <summary>
        /// Daily revenue summary. It reads optional filters from the service, province and delivery
        /// boxes, fetches one row per day, and numbers the rows and rewrites their dates for
        /// display. It then fills a "CH" header with one derived figure per money column and
        /// outputs through a template name that can come from PBP_KIEU_BC.
        /// </summary>
        void tt_th_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt3 = new DataTable();
            DataTable dt5 = new DataTable();
            // These defaults are sent when dich_vu is hidden, or when reading a box throws: "-1"
            // for phat_den and empty strings for the city and district.
            string phat_den = "-1";
            string Select_CityId = "";
            string FromDistrictId = "";
            try
            {
                if (dich_vu.Visible)
                {
                    phat_den = dich_vu.Value.ToString();
                    Select_CityId = tinh.Value.ToString();
                    // The province codes "HCM" and "DNG" are replaced by the fixed numbers the
                    // procedure receives; other values pass through unchanged.
                    if (Select_CityId == "HCM") Select_CityId = "700000";
                    if (Select_CityId == "DNG") Select_CityId = "550000";

                    FromDistrictId = giao_hang.Value.ToString();
                }
            }
            catch { }
            // This repeats the district read in its own try, so FromDistrictId is still filled
            // when the first block threw earlier, for example on a null dich_vu or tinh value.
            try
            {
                if (dich_vu.Visible)
                {
                    FromDistrictId = giao_hang.Value.ToString();
                }
            }
            catch { }
            // The argument order must match the procedure: dates, customer code, city, gio value,
            // phat_den, loai_bp value, then district.
            object[] param1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, Select_CityId,
			gio.Value, phat_den, loai_bp.Value,FromDistrictId};
            DataTable dt1 = dbsql.Fdt_LKE(param1, "CPN_BC_DT_TT_NGAY_TH");


            string so_CT = "";
            // The result must already contain "stt" and "ngay_ht" columns, since this loop writes
            // into them without adding them.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["stt"] = (i + 1);
                so_CT = dt1.Rows[i]["ngay_ht"].ToString();
                // Turns an eight-digit year-month-day value into day/month/year by taking
                // characters 6–7, then 4–5, then 0–3. Each ngay_ht must have at least eight
                // characters, or Substring throws.
                dt1.Rows[i]["ngay_ht"] = (so_CT.Substring(6, 2) + "/" + so_CT.Substring(4, 2) + "/" + so_CT.Substring(0, 4));
            }
            dt5 = dt1.Copy();
            dt5.TableName = "BK";
            ds.Tables.Add(dt5);

            // The header is named "CH" to match the "BK" detail table; the template or layout
            // reads both by these names.
            dt3.TableName = "CH";
            dt3.Columns.Add("ngay_d", typeof(string));
            dt3.Columns.Add("ngay_c", typeof(string));
            dt3.Columns.Add("ten_cty", typeof(string));
            dt3.Columns.Add("tong", typeof(string));
            dt3.Columns.Add("cc_ppnl_vat", typeof(string));
            dt3.Columns.Add("pp_vat", typeof(string));
            dt3.Columns.Add("giao_nhan", typeof(string));
            dt3.Columns.Add("gn_tt", typeof(string));
            dt3.Columns.Add("gn_ton", typeof(string));
            dt3.Columns.Add("chi_nhanh", typeof(string));
            dt3.Columns.Add("cn_tt", typeof(string));
            dt3.Columns.Add("cn_ton", typeof(string));
            dt3.Columns.Add("khcn", typeof(string));
            dt3.Columns.Add("kh_tt", typeof(string));
            dt3.Columns.Add("kh_ton", typeof(string));
            dt3.Columns.Add("gn_cl", typeof(string));
            dt3.Columns.Add("cn_cl", typeof(string));
            dt3.Rows.Add();
            se.se_nsd m_nsd = se.Fse_KTRA();

            dt3.Rows[0]["ngay_d"] = ngay_d.Text;
            dt3.Rows[0]["ngay_c"] = ngay_c.Text;
            dt3.Rows[0]["ten_cty"] = m_nsd.ten_dvi;
            // The header figures here use chuyen.SO_CSO on the number from bang.Fn_TIM_TONG,
            // unlike cn_kh_ct_tp, which converts to text first and uses CH_CSO.
            dt3.Rows[0]["tong"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "tong"), 1);
            dt3.Rows[0]["cc_ppnl_vat"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "cc_ppnl_vat"), 1);
            dt3.Rows[0]["pp_vat"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "pp_vat"), 1);
            dt3.Rows[0]["giao_nhan"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "giao_nhan"), 1);
            dt3.Rows[0]["gn_tt"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "gn_tt"), 1);
            dt3.Rows[0]["gn_ton"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "gn_ton"), 1);
            dt3.Rows[0]["chi_nhanh"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "chi_nhanh"), 1);
            dt3.Rows[0]["cn_tt"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "cn_tt"), 1);
            dt3.Rows[0]["cn_ton"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "cn_ton"), 1);
            dt3.Rows[0]["khcn"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "khcn"), 1);
            dt3.Rows[0]["kh_tt"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "kh_tt"), 1);
            dt3.Rows[0]["kh_ton"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "kh_ton"), 1);
            dt3.Rows[0]["gn_cl"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "gn_cl"), 1);
            dt3.Rows[0]["cn_cl"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt1, "cn_cl"), 1);

            dt3.AcceptChanges();
            ds.Tables.Add(dt3);
            // "TT_NGAY_TH" is both the lookup key and the fallback name, and the result is used
            // for both the .xml template and the .rpt layout.
            string z_file = "TT_NGAY_TH";
            try
            {
                DataTable dt_t = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                z_file = dt_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            // Receives the value InputExcel returns by ref, kept apart from z_file so the template
            // name is not overwritten.
            string zz_file = "";
            if (b_kieu == "E")
            {
                try
                {
                    float ai = 0;
                    float al = 0;
                    float ex = 0;
                    float gd = 0;
                    try
                    {
                        ai = float.Parse(m_nsd.ten_db);
                        al = float.Parse(m_nsd.ten_dbo);
                        ex = float.Parse(m_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, z_file + ".xml", "output/", ref zz_file, m_nsd.ten_sv, ai, al, ex, gd);

                    }
                    catch (Exception) { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any value other than "E", including the empty kind from the button, opens the
                // .rpt layout in a BC_KT window.
                BC_KT frm = new BC_KT(ds, z_file + ".rpt", "");
                frm.Show();
            }
        }
        #endregion
    }
}
