/*
 * Builds and shows the reports of the xem_bao_cao form. chon_bc reads the report key in
 * m_ten_bao_cao and calls one builder, choosing some variants by the session unit code from
 * Cthuvien.se.Fse_KTRA. ultraButton1_Click reaches chon_bc with an empty print mode. Each builder
 * shown here reads the form's date range and filter controls, gets rows from a stored procedure
 * through Cthuvien.dbsql, and packs them into a DataSet with a one-row header table holding the
 * unit name, address, period text or totals. When the print mode is "E" the DataSet fills an Excel
 * template through c_excelmau; otherwise a BC_KT window renders a .rpt report from it.
 */
using System;
using System.Management;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;


namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// Runs the report builder for the current m_ten_bao_cao and passes b_kieu_in through,
        /// where "E" asks for Excel output in the builders that check it. A key that matches no
        /// case does nothing. Several keys share one builder: doanh_thu_tct uses doanh_thu, and
        /// cong_no_ps and cong_no_treo use cong_no.
        /// </summary>
        void chon_bc(string b_kieu_in)
        {


            // The session record is read once here, because its ma_dvi unit code chooses the
            // variant in the bd3_tinh, bd3_doitac, tien_do_tong_hop_dtac and dt_nvkd_ct cases.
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
                    // Unit 370 gets its own builder. Unit 590 calls bd3_tinh with variant 1, and
                    // every other unit calls it with variant 2.
                    if (bp.ma_dvi == "370") { bd3_tinh_hk(b_kieu_in); }
                    else if (bp.ma_dvi == "590") { bd3_tinh(b_kieu_in, 1); }
                    else { bd3_tinh(b_kieu_in, 2); }
                    break;

                case "bd3_kh":
                    bd3_kh(b_kieu_in);
                    break;
                case "bd3_doitac":
                    // Picks variant 1 of bd3_doitac for the listed units, otherwise variant 2.
                    // Unit 230 qualifies only when dr_mau.SelectedIndex is 1. Unit 141 qualifies
                    // at any index, because it also appears in the unconditional group that
                    // follows.
                    if (bp.ma_dvi == "200" || bp.ma_dvi == "210" || bp.ma_dvi == "251" || bp.ma_dvi == "250" || bp.ma_dvi == "490"
                     || bp.ma_dvi == "610" || bp.ma_dvi == "101" || bp.ma_dvi == "102" || bp.ma_dvi == "590" || bp.ma_dvi == "640"
                     || bp.ma_dvi == "530" || bp.ma_dvi == "160" || bp.ma_dvi == "260" || bp.ma_dvi == "261" || bp.ma_dvi == "262"
                        ||
                        ((bp.ma_dvi == "141" || bp.ma_dvi == "230") & dr_mau.SelectedIndex == 1) ||
                        (bp.ma_dvi == "560" || bp.ma_dvi == "610" || bp.ma_dvi == "590" || bp.ma_dvi == "141" || bp.ma_dvi == "148" || bp.ma_dvi == "142")
                        ||
                        bp.ma_dvi == "540"
                        )
                    {
                        bd3_doitac(b_kieu_in, 1);
                    }
                    else { bd3_doitac(b_kieu_in, 2); }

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
                    // Only unit 120 passes the print mode on. Every other unit calls the overload
                    // that takes no print mode.
                    if (bp.ma_dvi == "120")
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
                case "dt_nvkd_ct":
                    // For unit 230 this key gives the cong_no_nvkd report, not the detailed
                    // revenue report.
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
                case "doanh_thu_cod":
                    // These two keys always ask cod_ct for Excel ("E"), whatever b_kieu_in holds.
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;
            }
        }
        /// <summary>
        /// An empty print mode sends every builder that checks for "E" down its on-screen report
        /// path.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            chon_bc("");
        }
        /// <summary>
        /// Has an empty body, so choosing BC31 shows nothing.
        /// </summary>
        private void BC_31()
        {
        }
        /// <summary>
        /// Builds the detailed branch payable report for partner loai_dt+ma_dt over the chosen
        /// dates. It fills table BK with the rows from the procedure and table CH with header data
        /// and column totals. The DataSet then goes to an Excel template or to a .rpt report.
        /// </summary>
        private void cn_kh_ct_tp(string b_kieu_in)
        {

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dtpp = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dtsn = new DataTable();
            // The date text from both pickers is turned into the numeric form that the procedures
            // take as their range.
            int ngd = Cthuvien.chuyen.CNG_SO(ngay_d.Text);
            int ngc = Cthuvien.chuyen.CNG_SO(ngay_c.Text);
            // The partner code is the type letter followed by the code, so a code beginning with
            // "K" chooses the base template later and any other prefix chooses the "_1" one.
            string ma = loai_dt.Text + ma_dt.Text;
            // Uses the "ma" cell of the selected dropdown row. If reading it throws, for example
            // when no row is selected, the typed text is used instead. An empty dropdown leaves
            // the filter as "".
            string giao_hang = ""; if (dr_doitac.Text != "") { try { giao_hang = dr_doitac.SelectedRow.Cells["ma"].Text; } catch { giao_hang = dr_doitac.Text; } }
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            var args = new Object[] { giao_hang, ngd, ngc };
            // When chk_kh_moi is checked, the result of the _PHATHO procedure replaces this one.
            // Both procedures take the same arguments, and both results are used in the same way
            // afterwards.
            ds1 = Cthuvien.dbsql.Fds_LKE(args, "CPN_BP_CN_LKE_TP");
            if (chk_kh_moi.Checked == true)
            {
                ds1 = Cthuvien.dbsql.Fds_LKE(args, "CPN_BP_CN_LKE_TP_PHATHO");
            }
            // A copy of the first result table gets its "phi" column renamed to "dthu", matching
            // the dthu total in CH and the name the templates use.
            dtpp = ds1.Tables[0].Copy();
            Cthuvien.bang.P_DOI_TENCOL(ref dtpp, "phi", "dthu");
            DataTable dt5 = dtpp.Copy();
            dt5.TableName = "BK";

            ds.Tables.Add(dt5);
            var chtk = new Object[] { ma };
            DataTable dt2 = new DataTable();
            // Looks up the partner's name, short name and address by the combined code for the
            // header.
            dt2 = Cthuvien.dbsql.Fdt_LKE(chtk, "CPN_MA_CN_CT");
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ma_kh", typeof(string));
            dt_ch.Columns.Add("ten_kh", typeof(string));
            dt_ch.Columns.Add("ten_tat", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string));
            dt_ch.Columns.Add("ngay_bc", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("dchi_cty", typeof(string));
            dt_ch.Columns.Add("kluong", typeof(string));
            dt_ch.Columns.Add("dthu", typeof(string));
            dt_ch.Columns.Add("ttoan", typeof(string));
            dt_ch.Columns.Add("ton", typeof(string));
            dt_ch.Columns.Add("tien_ung", typeof(string));

            // CH holds exactly one row, filled field by field by name below.
            dt_ch.Rows.Add();
            dt_ch.Rows[0]["ngay_d"] = ngay_d.Text;
            dt_ch.Rows[0]["ngay_c"] = ngay_c.Text;

            dt_ch.Rows[0]["ma_kh"] = ma;
            // If the lookup returned no row, indexing Rows[0] throws, and the three partner fields
            // are left blank instead.
            try
            {
                dt_ch.Rows[0]["ten_kh"] = dt2.Rows[0]["ten"].ToString();
                dt_ch.Rows[0]["ten_tat"] = dt2.Rows[0]["ten_tat"].ToString();

                dt_ch.Rows[0]["dchi"] = dt2.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt_ch.Rows[0]["ten_kh"] = "";
                dt_ch.Rows[0]["ten_tat"] = "";
                dt_ch.Rows[0]["dchi"] = "";
            }

            // The report date is the machine's current date in day/month/year form, not the end of
            // the chosen range.
            dt_ch.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");


            dt_ch.Rows[0]["ten_cty"] = bp.ten_dvi;
            dt_ch.Rows[0]["dchi_cty"] = bp.dchi_dvi;

            // Each total is summed from the renamed copy, so the "dthu" sum is the original "phi"
            // column. The sum is passed to CH_CSO as text with argument 1 before it is stored.
            dt_ch.Rows[0]["kluong"] = Cthuvien.chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(dtpp, "kluong").ToString(), 1).ToString();
            dt_ch.Rows[0]["dthu"] = Cthuvien.chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(dtpp, "dthu").ToString(), 1).ToString();

            dt_ch.Rows[0]["ttoan"] = Cthuvien.chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(dtpp, "ttoan").ToString(), 1).ToString();
            dt_ch.Rows[0]["ton"] = Cthuvien.chuyen.CH_CSO(Cthuvien.bang.Fn_TIM_TONG(dtpp, "ton").ToString(), 1).ToString();
            // Reads the first cell of the procedure's second result table, so this procedure must
            // return at least two tables. Nothing here catches the error if it does not.
            dt_ch.Rows[0]["tien_ung"] = ds1.Tables[1].Rows[0][0].ToString();

            // Commits the added row so its RowState is Unchanged before the table goes to the
            // output.
            dt_ch.AcceptChanges();

            dt_ch.TableName = "CH";
            ds.Tables.Add(dt_ch);
            if (b_kieu_in == "E")
            {

                // This is the default template name. The PBP_KIEU_BC lookup can replace it, and a
                // failed lookup keeps it.
                string so = "cn_phai_tra_chi_nhanh";
                try
                {
                    DataTable dt_bcao = Cthuvien.dbsql.Fdt_LKE((object)"CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    so = dt_bcao.Rows[0]["ten_bc"].ToString();
                    // If Substring throws, for example on an empty code, the catch keeps the name
                    // from the lookup without the "_1" suffix.
                    if (ma.Substring(0, 1) != "K") so += "_1";
                }
                catch { }
                string file_ex = "";
                try
                {
                    float i_kieu = 0, i_kichco = 0, i_dong_dautien = 0, i_cot_dautien = 0;

                    // The three session fields are parsed in order. A failure stops at that field
                    // and leaves it and the later ones at 0. These values are not passed to the
                    // .xlsx call below.
                    try { i_kieu = float.Parse(bp.ten_db); i_kichco = float.Parse(bp.ten_dbo); i_dong_dautien = float.Parse(bp.ip); } catch { }
                    try
                    {
                        // Writes an .xlsx file into "output/" from the template. Errors from this
                        // call are swallowed, so a failed export shows no message.
                        c_excelmau.InputExcel_goc_NoExcel(ds, so + ".xlsx", "output/", ref file_ex);
                    }
                    catch (Exception ex) { }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                // The on-screen report name comes from the CN_CT_PS_TON lookup, with the same
                // default and the same "K" prefix rule as the Excel name.
                string bc1 = "cong_no_ct";
                try
                {
                    DataTable dt_bcao = Cthuvien.dbsql.Fdt_LKE((object)"CN_CT_PS_TON", "PBP_KIEU_BC");
                    bc1 = dt_bcao.Rows[0]["ten_bc"].ToString();
                    if (ma.Substring(0, 1) != "K") bc1 += "_1";
                }
                catch { }
                BC_KT bc2 = new BC_KT(ds, bc1 + ".rpt", "");
                bc2.Show();
            }
        }
        /// <summary>
        /// Builds a customer summary for customer "K"+ma_kh and always shows it in
        /// r_cn_thop_noite_lke.rpt, with no Excel path. The detail table is added under the name
        /// the query result has, not "BK".
        /// </summary>
        private void cn_nb_th()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt5 = new DataTable();
            // The prefix is fixed to "K" here, unlike the other builders, which take it from
            // loai_dt.
            string ma = "K" + ma_kh.Text;
            var args = new Object[] { ma, Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text) };
            dt = Cthuvien.dbsql.Fdt_LKE(args, "BC_CPN_CNKH_KH");


            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            dt5 = dt.Copy();
            ds.Tables.Add(dt5);

            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));

            dt_ch.Rows.Add();
            // The header columns are filled by position, so the order of Columns.Add above must
            // match indexes 0 to 7. Only the unit name, the address and the period text get
            // values.
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = bp.ten_dvi;
            dt_ch.Rows[0][3] = bp.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            // The period caption reads "Từ ngày <from> đến ngày <to>", taken from the date pickers
            // as typed.
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);
            BC_KT bc1 = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
            bc1.Show();

        }
        /// <summary>
        /// Builds the opening, movement and closing balance summary for partner loai_dt+ma_dt. It
        /// numbers the rows, labels the tables BK and CH, and sends the result to Excel or to a
        /// report.
        /// </summary>
        private void cn_kh_th(string b_kieu_in)
        {

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt5 = new DataTable();
            string ma = loai_dt.Text + ma_dt.Text;
            // Passes "C" to the procedure when chk_tt is checked and "K" otherwise.
            string tt = "K";
            if (chk_tt.Checked) tt = "C";

            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            // Unit 370 with partner type "C" uses the _KH procedure and the _370 report layout.
            // All other cases use the _1 procedure.
            if (bp.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // For unit 370, user "HCM" may only run this for code D371. Any other code returns
                // silently, with no report and no message.
                if (bp.nsd == "HCM" & ma != "D371") return;
                var arg_hk = new Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, tt };
                dt = Cthuvien.dbsql.Fdt_LKE(arg_hk, "BCN_THOP_DK_PS_TON_KH");

            }
            else
            {
                var args = new Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, tt };
                dt = Cthuvien.dbsql.Fdt_LKE(args, "BCN_THOP_DK_PS_TON_1");
            }
            // Adds a 1-based row number column "stt": three rows get 1, 2 and 3. An empty result
            // just gets the empty column.
            dt.Columns.Add("stt");
            if (dt.Rows.Count > 0) { for (int ii = 0; ii < dt.Rows.Count; ii++) { dt.Rows[ii]["stt"] = ii + 1; } }


            dt5 = dt.Copy();
            dt5.TableName = "BK";
            ds.Tables.Add(dt5);

            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));

            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = bp.ten_dvi;
            dt_ch.Rows[0][3] = bp.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            dt_ch.AcceptChanges();
            // The names BK and CH are what the templates and reports look tables up by.
            dt_ch.TableName = "CH";


            ds.Tables.Add(dt_ch);

            if (b_kieu_in == "E")
            {
                // The Excel template is always cn_ct_ps_ton_960, since the assignment inside the
                // try cannot fail.
                string so = "cn_ct_ps_ton";
                try
                {
                    so = "cn_ct_ps_ton_960";
                }
                catch { }
                string file_ex = "";
                try
                {
                    float i_kieu = 0, i_kichco = 0, i_dong_dautien = 0, i_cot_dautien = 0;

                    // A parse failure leaves that value and the later ones at 0, and the column
                    // value is always 0. All four are passed to InputExcel as layout arguments,
                    // together with bp.ten_sv.
                    try { i_kieu = float.Parse(bp.ten_db); i_kichco = float.Parse(bp.ten_dbo); i_dong_dautien = float.Parse(bp.ip); } catch { }
                    try
                    {
                        // Uses the .xml template. Export errors are swallowed without a message.
                        c_excelmau.InputExcel(ds, so + ".xml", "output/", ref file_ex, bp.ten_sv, i_kieu, i_kichco, i_dong_dautien, i_cot_dautien);
                    }
                    catch (Exception ex) { }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                try
                {
                    // Chooses the same report layout that matches the procedure picked above.
                    // Errors while opening the report are swallowed.
                    if (bp.ma_dvi == "370" && loai_dt.Text == "C")
                    {
                        BC_KT bc11 = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                        bc11.Show();
                    }
                    else
                    {
                        BC_KT bc1 = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
                        bc1.Show();
                    }
                }
                catch { }

            }
        }
        /// <summary>
        /// Takes the same query path as cn_kh_th(string) but always shows the report. It adds no
        /// row numbers, does not set table names and has no Excel path.
        /// </summary>
        private void cn_kh_th()
        {

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt5 = new DataTable();
            string ma = loai_dt.Text + ma_dt.Text;
            string tt = "K";
            if (chk_tt.Checked) tt = "C";

            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            if (bp.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (bp.nsd == "HCM" & ma != "D371") return;
                var arg_hk = new Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, tt };
                dt = Cthuvien.dbsql.Fdt_LKE(arg_hk, "BCN_THOP_DK_PS_TON_KH");

            }
            else
            {
                var args = new Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, tt };
                dt = Cthuvien.dbsql.Fdt_LKE(args, "BCN_THOP_DK_PS_TON_1");
            }

            dt5 = dt.Copy();

            ds.Tables.Add(dt5);

            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));

            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = bp.ten_dvi;
            dt_ch.Rows[0][3] = bp.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            dt_ch.AcceptChanges();

            ds.Tables.Add(dt_ch);

            if (bp.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT bc11 = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                bc11.Show();
            }
            else
            {
                BC_KT bc1 = new BC_KT(ds, "r_cn_thop_noite_lke.rpt", "");
                bc1.Show();
            }

        }

        /// <summary>
        /// Works like the parameterless cn_kh_th, but outside unit 370 type "C" it uses the _TCT
        /// procedure and the _tct report layout.
        /// </summary>
        private void cn_kh_th_tct()
        {

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt5 = new DataTable();
            string ma = loai_dt.Text + ma_dt.Text;
            string tt = "K";
            if (chk_tt.Checked) tt = "C";

            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            if (bp.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (bp.nsd == "HCM" & ma != "D371") return;
                var arg_hk = new Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, tt };
                dt = Cthuvien.dbsql.Fdt_LKE(arg_hk, "BCN_THOP_DK_PS_TON_KH");

            }
            else
            {
                var args = new Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "VND", 0, tt };
                // The _TCT procedure gets the same six arguments in the same order as
                // BCN_THOP_DK_PS_TON_1.
                dt = Cthuvien.dbsql.Fdt_LKE(args, "BCN_THOP_DK_PS_TON_TCT");
            }

            dt5 = dt.Copy();

            ds.Tables.Add(dt5);

            dt_ch.Columns.Add("nsd_ten_tct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_ch.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_ch.Columns.Add("ten_nsd", typeof(string));
            dt_ch.Columns.Add("nsd_ktt", typeof(string));
            dt_ch.Columns.Add("nsd_gd", typeof(string));
            dt_ch.Columns.Add("loai_bc", typeof(string));

            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = "";
            dt_ch.Rows[0][1] = "";
            dt_ch.Rows[0][2] = bp.ten_dvi;
            dt_ch.Rows[0][3] = bp.dchi_dvi;
            dt_ch.Rows[0][4] = "";
            dt_ch.Rows[0][5] = "";
            dt_ch.Rows[0][6] = "";
            dt_ch.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;

            dt_ch.AcceptChanges();

            ds.Tables.Add(dt_ch);

            if (bp.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT bc11 = new BC_KT(ds, "r_cn_thop_noite_lke_370.rpt", "");
                bc11.Show();
            }
            else
            {
                // The _tct layout goes with the _TCT procedure. The unit 370 type "C" case still
                // uses the _370 layout.
                BC_KT bc1 = new BC_KT(ds, "r_cn_thop_noite_lke_tct.rpt", "");
                bc1.Show();
            }

        }

        /// <summary>
        /// Builds the daily payment summary. It lists rows per day with numbering and formatted
        /// dates in BK, and puts the per-column totals in CH. The result goes to an Excel template
        /// or to a report named by PBP_KIEU_BC.
        /// </summary>
        private void tt_th_ngay(string b_kieu)
        {

            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ch = new DataTable();
            // Defaults when the extra filters are hidden or unreadable: "-1" for the service and
            // empty strings for the province and the delivery code.
            string dv = "-1";
            string ma_tinh = "";
            string ma_giao = "";
            try
            {
                // The filters are read only while dich_vu is visible. An exception, such as a null
                // Value, stops the block, and the values read before it are kept.
                if (dich_vu.Visible == true)
                {
                    dv = dich_vu.Value.ToString();
                    ma_tinh = tinh.Value.ToString();
                    // The province codes HCM and DNG are turned into 700000 and 550000 before they
                    // are passed on. Any other value is passed through as it is.
                    if (ma_tinh == "HCM")
                        ma_tinh = "700000";

                    if (ma_tinh == "DNG")
                        ma_tinh = "550000";

                    ma_giao = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // Reads giao_hang again on its own, so the delivery filter is still set when the block
            // above failed earlier, for example on tinh.
            try
            {
                if (dich_vu.Visible == true)
                {

                    ma_giao = giao_hang.Value.ToString();

                }
            }
            catch
            {
            }
            // The argument order must match CPN_BC_DT_TT_NGAY_TH. gio and loai_bp are passed as
            // their raw Value, without conversion.
            var args = new Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, dv, loai_bp.Value, ma_giao };
            dt = Cthuvien.dbsql.Fdt_LKE(args, "CPN_BC_DT_TT_NGAY_TH");
            string ngay_ht = "";
            // The result must already have "stt" and "ngay_ht" columns. Each row gets a 1-based
            // number, and ngay_ht is rearranged from yyyyMMdd to dd/MM/yyyy by character
            // positions. A value shorter than eight characters throws here, and nothing in this
            // method catches it.
            for (int ii = 0; ii < dt.Rows.Count; ii++)
            {
                dt.Rows[ii]["stt"] = ii + 1;
                ngay_ht = dt.Rows[ii]["ngay_ht"].ToString();
                dt.Rows[ii]["ngay_ht"] = ngay_ht.Substring(6, 2) + "/" + ngay_ht.Substring(4, 2) + "/" + ngay_ht.Substring(0, 4);
            }
            DataTable dt5 = dt.Copy();
            dt5.TableName = "BK";
            ds.Tables.Add(dt5);

            // The header columns are written by index below, so their order here fixes what lands
            // in each position, from 0 for ngay_d to 16 for cn_cl.
            System.Data.DataTable bc_ch = new System.Data.DataTable();
            bc_ch.TableName = "CH";
            bc_ch.Columns.Add("ngay_d", typeof(string));
            bc_ch.Columns.Add("ngay_c", typeof(string));

            bc_ch.Columns.Add("ten_cty", typeof(string));
            bc_ch.Columns.Add("tong", typeof(string));
            bc_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            bc_ch.Columns.Add("pp_vat", typeof(string));
            bc_ch.Columns.Add("giao_nhan", typeof(string));
            bc_ch.Columns.Add("gn_tt", typeof(string));
            bc_ch.Columns.Add("gn_ton", typeof(string));

            bc_ch.Columns.Add("chi_nhanh", typeof(string));
            bc_ch.Columns.Add("cn_tt", typeof(string));
            bc_ch.Columns.Add("cn_ton", typeof(string));
            bc_ch.Columns.Add("khcn", typeof(string));
            bc_ch.Columns.Add("kh_tt", typeof(string));
            bc_ch.Columns.Add("kh_ton", typeof(string));

            bc_ch.Columns.Add("gn_cl", typeof(string));
            bc_ch.Columns.Add("cn_cl", typeof(string));

            bc_ch.Rows.Add();
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            // Fills the dates and unit name, then writes one total per column. Each sum over the
            // detail rows is passed to SO_CSO with argument 1, in the same order as the columns.
            bc_ch.Rows[0][0] = ngay_d.Text;
            bc_ch.Rows[0][1] = ngay_c.Text;
            bc_ch.Rows[0][2] = bp.ten_dvi;
            bc_ch.Rows[0][3] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "tong"), 1);
            bc_ch.Rows[0][4] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            bc_ch.Rows[0][5] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            bc_ch.Rows[0][6] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            bc_ch.Rows[0][7] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            bc_ch.Rows[0][8] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            bc_ch.Rows[0][9] = Cthuvien.chuyen.SO_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            bc_ch.Rows[0][10] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            bc_ch.Rows[0][11] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            bc_ch.Rows[0][12] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "khcn"), 1);
            bc_ch.Rows[0][13] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            bc_ch.Rows[0][14] = Cthuvien.chuyen.SO_CSO(Cthuvien.bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            bc_ch.Rows[0][15] = Cthuvien.chuyen.SO_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            bc_ch.Rows[0][16] = Cthuvien.chuyen.SO_CSO(
                Cthuvien.bang.Fn_TIM_TONG(dt, "cn_cl"), 1);

            bc_ch.AcceptChanges();
            ds.Tables.Add(bc_ch);

            // This is the default template and report name. The PBP_KIEU_BC lookup replaces it,
            // and a failed lookup keeps the default.
            string r_name = "TT_NGAY_TH";
            try
            {
                DataTable dt_bcao = Cthuvien.dbsql.Fdt_LKE((object)"TT_NGAY_TH", "PBP_KIEU_BC");
                r_name = dt_bcao.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string file_ex = "";
            if (b_kieu == "E")
            {

                try
                {
                    float i_kieu = 0, i_kichco = 0, i_dong_dautien = 0, i_cot_dautien = 0;

                    // Parsing stops at the first field that fails, leaving it and the later ones
                    // at 0. The column value stays 0.
                    try
                    {
                        i_kieu = float.Parse(bp.ten_db);
                        i_kichco = float.Parse(bp.ten_dbo);
                        i_dong_dautien = float.Parse(bp.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Fills the .xml template into "output/". A failure here is swallowed, so
                        // the outer MessageBox shows only errors from outside this call.
                        c_excelmau.InputExcel(ds, r_name + ".xml", "output/", ref file_ex, bp.ten_sv, i_kieu, i_kichco
                                                              , i_dong_dautien, i_cot_dautien);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // Without "E", the same DataSet is shown on screen through the .rpt report of the
                // same name.
                BC_KT bc1 = new BC_KT(ds, r_name + ".rpt", "");
                bc1.Show();
            }
        }
    }
}
