/*
 * Builds and shows the report chosen by m_ten_bao_cao on this form. chon_bc routes that name to
 * one builder, passing an empty print kind from the view button or "E" from the Excel button. Most
 * builders follow the same steps. They read the date boxes and filter controls, fetch rows through
 * dbsql calls named by string, and number those rows. They then pack a DataSet made of a body
 * table BK and a one-row header table CH. The Excel path hands that DataSet to c_excelmau with an
 * .xml template name and the output/ folder, and other paths open a BC_KT form with an .rpt name.
 * Template names often come from a PBP_KIEU_BC lookup plus a dr_mau suffix, and a fixed default is
 * kept when that lookup fails. The control handlers at the end fill the code lists and replace
 * typed codes with the selected row's code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : fnhap
    {
        /// <summary>
        /// Dispatches on m_ten_bao_cao, and a name with no case does nothing. b_kieu_in is "" for
        /// the on-screen view and "E" for Excel. It is forwarded only to builders that take it, so
        /// builders without a parameter open the viewer whichever button was pressed. Several names
        /// share one builder, which then reads m_ten_bao_cao itself to vary its query, as doanh_thu
        /// and cong_no do.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
            // bp.ma_dvi is read below only to choose between variants of the same report. The
            // other cases ignore it.
            se.se_nsd bp = se.Fse_KTRA();
            switch (m_ten_bao_cao)
            {
                case "thanh_toan_hoa_don":
                    thanh_toan_hoa_don(b_kieu_in);
                    break;
                case "bcao_thu_chi":
                    bao_cao_thu_chi(b_kieu_in);
                    break;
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
                // doanh_thu_tct reaches the same builder as doanh_thu. doanh_thu forces its
                // aggregate flag to "C" when it sees this name.
                case "doanh_thu_tct":
                    doanh_thu(b_kieu_in);
                    break;
                case "kqkd_ct":
                    kqkd_ct(b_kieu_in);
                    break;
                case "cong_no":
                    cong_no(b_kieu_in);
                    break;
                // cong_no_ps and cong_no_treo share cong_no, which turns the report name into its
                // movement flag: C for cong_no_ps, T for cong_no_treo and K for plain cong_no.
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

                // Picks by unit code: 370 has its own builder, 590 gets the single-column layout
                // (argument 1) and every other unit the two-column layout (argument 2).
                case "bd3_tinh":
                    if (bp.ma_dvi == "370")
                    {
                        bd3_tinh_hk(b_kieu_in);
                    }
                    else if (bp.ma_dvi == "590")
                    {
                        bd3_tinh(b_kieu_in, 1);
                    }
                    else
                        bd3_tinh(b_kieu_in, 2);
                    break;
                case "bd3_kh":
                    bd3_kh(b_kieu_in);
                    break;
                // The second argument is 1 for any unit in the first or third list, and for 141 or
                // 230 when dr_mau's entry at index 1 is chosen; all others get 2. Since 141 is
                // also in the third list, it gets 1 whatever dr_mau shows, so only 230 depends on
                // that index. The single & evaluates both sides, so dr_mau.SelectedIndex is read
                // even when the unit test is false.
                case "bd3_doitac":
                    if (bp.ma_dvi == "200" || bp.ma_dvi == "210" || bp.ma_dvi == "251" || bp.ma_dvi == "250" || bp.ma_dvi == "490" || bp.ma_dvi == "610" || bp.ma_dvi == "101" || bp.ma_dvi == "102" || bp.ma_dvi == "590" || bp.ma_dvi == "640" || bp.ma_dvi == "530" || bp.ma_dvi == "160" || bp.ma_dvi == "260" || bp.ma_dvi == "261" || bp.ma_dvi == "262" || (bp.ma_dvi == "540"))
                        bd3_doitac(b_kieu_in, 1);
                    else if ((bp.ma_dvi == "141" || bp.ma_dvi == "230") & (dr_mau).SelectedIndex == 1)
                        bd3_doitac(b_kieu_in, 1);
                    else if (bp.ma_dvi == "560" || bp.ma_dvi == "610" || bp.ma_dvi == "590" || bp.ma_dvi == "141" || bp.ma_dvi == "148" || bp.ma_dvi == "142")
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
                    // Only unit 120 uses the overload that takes the print kind and fills a
                    // per-service breakdown. Other units get the parameterless summary, which
                    // always opens the viewer.
                    if (bp.ma_dvi == "120")
                        tien_do_bao_phat_dtac(b_kieu_in);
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
                    // For this report name, unit 230 gets the staff statement cong_no_nvkd and
                    // every other unit gets doanh_thu_nvkd_ct.
                    if (bp.ma_dvi == "230")
                        cong_no_nvkd(b_kieu_in);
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
                    // Both of these names call cod_ct with "E" fixed, so they always go to Excel,
                    // even from the view button.
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;


            }
        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // The view button: an empty print kind makes each builder take its viewer or grid
            // branch instead of Excel.
            chon_bc("");
        }
        private void BC_31()
        {

        }

        /// <summary>
        /// Builds a per-customer report from CPN_BP_CN_LKE_TP, whose result is read as at least two
        /// tables. The first table becomes BK, and the first cell of the second fills tien_ung in
        /// the header. The customer code is loai_dt's text followed by ma_dt's text, so "K" and
        /// "123" give "K123". That first letter later decides the template suffix.
        /// </summary>
        private void cn_kh_ct_tp(string b_kieu_in)
        {
            DataSet ds_dl = new DataSet();

            DataSet ds_mo = new DataSet();
            DataTable dt_mo = new DataTable();
            // Both dates are sent in the int form returned by chuyen.CNG_SO. The text forms are
            // kept for the header.
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string b_dtac = "";
            // Prefers the code in the selected dropdown row's ma cell. When reading that row
            // fails, the typed text is sent instead, and an empty box sends an empty string.
            if (dr_doitac.Text != "") {
                try {
                    b_dtac = dr_doitac.SelectedRow.Cells["ma"].Text;
                } catch {
                    b_dtac = dr_doitac.Text;
                }
            }
            se.se_nsd cn_thop = se.Fse_KTRA();
            object[] p = new object[] { b_dtac, ngayd, ngayc};
            // Parameter order is partner, start date, end date.
            ds_mo = dbsql.Fds_LKE(p, "CPN_BP_CN_LKE_TP");
            dt_mo = ds_mo.Tables[0].Copy();
            // Renames the procedure's phi column to dthu before copying, so both BK and the dthu
            // header total read it under the name dthu.
            bang.P_DOI_TENCOL(ref dt_mo, "phi", "dthu");
            DataTable BK = new DataTable();
            DataTable CH = new DataTable();
            BK = dt_mo.Copy();
            BK.TableName = "BK";
            ds_dl.Tables.Add(BK);

            
            object[] p1 = new object[] { ma_kh};
            DataTable dt_tenkh = new DataTable();
            // Customer details for the header. If the lookup returns no row, the Rows[0] reads
            // below throw, and the catch leaves name, short name and address as empty strings.
            dt_tenkh = dbsql.Fdt_LKE(p1, "CPN_MA_CN_CT");
            
            CH.Columns.Add("ngay_d", typeof(string));
            CH.Columns.Add("ngay_c", typeof(string));
            CH.Columns.Add("ma_kh", typeof(string));
            CH.Columns.Add("ten_kh", typeof(string));
            CH.Columns.Add("ten_tat", typeof(string));
            CH.Columns.Add("dchi", typeof(string));
            CH.Columns.Add("ngay_bc", typeof(string));
            CH.Columns.Add("ten_cty", typeof(string));
            CH.Columns.Add("dchi_cty", typeof(string));
            CH.Columns.Add("kluong", typeof(string));
            CH.Columns.Add("dthu", typeof(string));
            CH.Columns.Add("ttoan", typeof(string));
            CH.Columns.Add("ton", typeof(string));
            CH.Columns.Add("tien_ung", typeof(string));
            // CH always has exactly one row, and every column is typed string, so totals are
            // formatted to text before being stored.
            CH.Rows.Add();
            CH.Rows[0]["ngay_d"] = ngay_d.Text;
            CH.Rows[0]["ngay_c"] = ngay_c.Text;
            CH.Rows[0]["ma_kh"] = ma_kh;
            try {
                CH.Rows[0]["ten_kh"] = dt_tenkh.Rows[0]["ten"].ToString();
                CH.Rows[0]["ten_tat"] = dt_tenkh.Rows[0]["ten_tat"].ToString();
                CH.Rows[0]["dchi"] = dt_tenkh.Rows[0]["dchi"].ToString();
            } catch {
                CH.Rows[0]["ten_kh"] = "";
                CH.Rows[0]["ten_tat"] = "";
                CH.Rows[0]["dchi"] = "";
            }
            // ngay_bc is the current day in dd/MM/yyyy, not a date taken from the range boxes.
            CH.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            CH.Rows[0]["ten_cty"] = cn_thop.ten_dvi;
            CH.Rows[0]["dchi_cty"] = cn_thop.dchi_dvi;
            // Each total comes from bang.Fn_TIM_TONG over dt_mo and is formatted by chuyen.CH_CSO
            // with argument 1. Because the rename happened earlier, the dthu total sums the
            // renamed column.
            CH.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "kluong").ToString(), 1).ToString();
            CH.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "dthu").ToString(), 1).ToString();
            CH.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "ttoan").ToString(), 1).ToString();
            CH.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "ton").ToString(), 1).ToString();
            // Not inside a try. If the second result table is missing or empty this line throws,
            // and nothing in this method catches it.
            CH.Rows[0]["tien_ung"] = ds_mo.Tables[1].Rows[0][0].ToString();
            CH.AcceptChanges();

            CH.TableName = "CH";
            ds_dl.Tables.Add(CH);
            // Excel branch. The template name comes from the PBP_KIEU_BC row for
            // CN_PHAI_TRA_CHI_NHANH, falling back to cn_phai_tra_chi_nhanh, and codes not starting
            // with K get "_1" appended. On an empty code Substring throws, and the catch keeps the
            // name already set, without the suffix.
            if(b_kieu_in == "E")
            {
                string ten_bc = "cn_phai_tra_chi_nhanh";
                try
                {
                    DataTable tbC = dbsql.Fdt_LKE("CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    ten_bc = tbC.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0,1) != "K") ten_bc += "_1";

                }
                catch (Exception ex) { }
                string tenfile = "";
                try
                {
                    float sote = 0;
                    float sote_dec = 0;
                    float sotien = 0;
                    float songuyen = 0;
                    // The three values are parsed in sequence inside one try. A parse failure
                    // leaves that value and every later one at 0, while earlier ones keep what
                    // they parsed. songuyen is never parsed and stays 0.
                    try {
                        sote = float.Parse(cn_thop.ten_db);
                        sote_dec = float.Parse(cn_thop.ten_dbo);
                        sotien = float.Parse(cn_thop.ip);
                    } catch (Exception ex) { }
                    try
                    {
                        // Exceptions from the Excel writer are swallowed here, so the outer
                        // MessageBox only sees errors raised before this call.
                        c_excelmau.InputExcel(ds_dl, ten_bc + ".xml", "output/", ref tenfile,cn_thop.ten_sv, sote, sote_dec, sotien, songuyen);
                    }
                    catch (Exception ex)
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
                // The viewer branch applies the same K and "_1" rule, but looks up CN_CT_PS_TON
                // and falls back to cong_no_ct.
                string ten_bc = "cong_no_ct";
                try
                {
                    DataTable tbC = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = tbC.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") ten_bc += "_1";
                }
                catch (Exception ex) { }
                // The .rpt name is built from the same base as the template, so a looked-up name
                // must exist both as .xml and as .rpt when both outputs are used.
                BC_KT bc = new BC_KT(ds_dl, ten_bc + ".rpt", "");
                bc.Show();
            }    
            
        }
    /// <summary>
    /// Prefixes the ma_kh text with K and lists it through BC_CPN_CNKH_KH for the date range.
    /// Always opens r_cn_thop_noite_lke.rpt, because chon_bc passes it no print kind. The header
    /// row fills only unit name, unit address and the range caption; its other five columns get
    /// empty strings.
    /// </summary>
    private void cn_nb_th()
        {
            DataSet ds_dl = new DataSet();
            DataTable dt_dl = new DataTable();
            DataTable dt_mo = new DataTable();
            DataTable dt_cn = new DataTable();
            string ma_kh = "K" + this.ma_kh.Text;
            object[] ob = new object[] { ma_kh, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            dt_mo = dbsql.Fdt_LKE(ob, "BC_CPN_CNKH_KH");

            se.se_nsd stct = se.Fse_KTRA();
            dt_cn = dt_mo.Copy();
            // Neither table here is renamed to BK or CH, unlike most builders in this form, so the
            // report binds to whatever names the tables carry.
            ds_dl.Tables.Add(dt_cn);
            dt_dl.Columns.Add("nsd_ten_tct", typeof(string));
            dt_dl.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            dt_dl.Columns.Add("nsd_ten_dvi", typeof(string));
            dt_dl.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            dt_dl.Columns.Add("ten_nsd", typeof(string));
            dt_dl.Columns.Add("nsd_ktt", typeof(string));
            dt_dl.Columns.Add("nsd_gd", typeof(string));
            dt_dl.Columns.Add("loai_bc", typeof(string));

            dt_dl.Rows.Add();
            dt_dl.Rows[0][0] = "";
            dt_dl.Rows[0][1] = "";
            dt_dl.Rows[0][2] = stct.ten_dvi;
            dt_dl.Rows[0][3] = stct.dchi_dvi;
            dt_dl.Rows[0][4] = "";
            dt_dl.Rows[0][5] = "";
            dt_dl.Rows[0][6] = "";
            // loai_bc holds the range caption built from the two date texts as typed.
            dt_dl.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_dl.AcceptChanges();
            ds_dl.Tables.Add(dt_dl);

            BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke.rpt", "");

            bc.Show();
        }

        /// <summary>
        /// Routes on print kind: empty fills the on-screen detail grid, and any other value goes to
        /// the Excel/report builder.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                tien_do_bao_phat_dtac_ct_xem("");
            }
            else tien_do_bao_phat_dtac_ct_excel(b_kieu);
        }
        /// <summary>
        /// Fetches CPN_BC_DTAC_TDO_PHAT and binds its first table to the grid gr_dtac_ctiet instead
        /// of opening a report. Parameter order is start, end, the ma_kh text, then status.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct_xem(string b_kieu_in)
        {

            DataSet ds_mo = new DataSet();
            DataSet ds_dl = new DataSet();
            DataTable dt_dl = new DataTable();
            DataTable dt_mo = new DataTable();
            string ma_kh = this.ma_kh.Text;
            // Status defaults to "0" and is replaced by trang_thai's value. If reading that value
            // throws (for example on a null Value), the default stays.
            string tt = "0";
            try { 
                tt = trang_thai.Value.ToString();
            } catch { }
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh,tt };
            ds_mo = dbsql.Fds_LKE(p, "CPN_BC_DTAC_TDO_PHAT");
            dt_dl = ds_mo.Tables[0];
            // Overwrites column index 0 of each row with 1..n, so three rows get 1, 2, 3 whatever
            // the procedure put there.
            for (int i = 0; i < dt_dl.Rows.Count; i++)
            {
                dt_dl.Rows[i][0] = i + 1;
            }

            // bang.P_BO_COT receives this comma list with flag 1. The list starts with stt, the
            // column just renumbered.
            bang.P_BO_COT(ref dt_dl, "stt,ngay_ht,ma_kh,so_hieu,bill_dtac,ma_dtac,tinh,dchi,nguoi_nhan,gio_nhan,ngay_nhan,ghi_chu", 1);
            gr_dtac_ctiet.DataSource = dt_dl;
            
            
        }

        /// <summary>
        /// Uses the same query and parameters as the grid view, packaged as BK plus a four-column
        /// CH header of dates, the ma_kh text as buu_dien, and the unit name. The Excel template is
        /// first chosen by unit code, then replaced by the PBP_KIEU_BC row for
        /// tien_do_bao_phat_dtac when that lookup gives a non-empty name. The non-Excel branch
        /// always uses tien_do_bao_phat_dtac.rpt and ignores both choices.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct_excel(string b_kieu_in)
        {

            DataSet ds_mo = new DataSet();
            DataSet ds_dl = new DataSet();
            DataTable dt_dl = new DataTable();
            DataTable dt_mo = new DataTable();
            string ma_kh = this.ma_kh.Text;
            string tt = "0";
            try
            {
                tt = trang_thai.Value.ToString();
            }
            catch { }
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, tt };
            ds_mo = dbsql.Fds_LKE(p, "CPN_BC_DTAC_TDO_PHAT");
            dt_dl = ds_mo.Tables[0];
            DataTable BK = new DataTable();
            BK = dt_dl.Copy();
            BK.TableName = "BK";
            // Numbering is 1-based in the loop, so row i-1 gets i. Two rows end up as 1 and 2 in
            // column 0 of the copy.
            for (int i = 1; i <= BK.Rows.Count; i++)
            {
                BK.Rows[i - 1][0] = i;
            }
            ds_dl.Tables.Add(BK);
            DataTable CH = new DataTable();
            CH.Columns.Add("ngay_d", typeof(string));
            CH.Columns.Add("ngay_c", typeof(string));
            CH.Columns.Add("buu_dien", typeof(string));
            CH.Columns.Add("ten_cty", typeof(string));
            CH.Rows.Add();
            se.se_nsd stct = se.Fse_KTRA();
            CH.Rows[0][0] = ngay_d.Text;
            CH.Rows[0][1] = ngay_c.Text;
            CH.Rows[0][2] = ma_kh;
            CH.Rows[0][3] = stct.ten_dvi;
            CH.AcceptChanges();
            CH.TableName = "CH";
            ds_dl.Tables.Add(CH); 
            string ten_bc = "tien_do_bao_phat_dtac";
            // Units 560, 200, and 830/831 have their own templates; every other unit keeps
            // tien_do_bao_phat_dtac. These tests are independent ifs, and no code matches two of
            // them.
            if (stct.ma_dvi == "560")
            {
                ten_bc = "tien_do_bao_phat_dtac_560";
            }
            if (stct.ma_dvi == "200")
            {
                ten_bc = "tien_do_bao_phat_dtac_200";
            }
            if (stct.ma_dvi == "830" || stct.ma_dvi == "831")
            {
                ten_bc = "tien_do_bao_phat_dtac_830";
            }
            string ten_bc_moi = "";
            try
            {
                DataTable tbC = dbsql.Fdt_LKE("tien_do_bao_phat_dtac", "PBP_KIEU_BC");
                ten_bc_moi = tbC.Rows[0]["ten_bc"].ToString();
            }
            catch (Exception ex) { }
            // An empty looked-up name keeps the unit-based choice. A failed lookup also leaves
            // ten_bc_moi empty.
            if (ten_bc_moi != "") { ten_bc = ten_bc_moi; }
            string tenfile = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // ten_db and ten_dbo become InputExcel's first two numbers, and the last two
                    // are fixed at 0. A failed parse keeps 0 for that value and for the one after
                    // it.
                    float sote = 0;
                    float sote_dec = 0;
                    try
                    {
                        sote = float.Parse(stct.ten_db);
                        sote_dec = float.Parse(stct.ten_dbo);
                    }
                    catch (Exception ex) { }
                    c_excelmau.InputExcel(ds_dl, ten_bc + ".xml", "output/", ref tenfile, stct.ten_sv, sote, sote_dec, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT bc = new BC_KT(ds_dl, "tien_do_bao_phat_dtac.rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// Summary for one subject code, loai_dt's text plus ma_dt's text, over the date range. ct
        /// is C when chk_tt is checked and K otherwise. Unit 370 with subject type C uses
        /// BCN_THOP_DK_PS_TON_KH and its own .rpt, while every other case uses
        /// BCN_THOP_DK_PS_TON_1. The Excel branch never consults PBP_KIEU_BC.
        /// </summary>
        private void cn_kh_th(string b_kieu_in)
        {
            DataSet ds_dl = new DataSet();
            DataTable dt_mo = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string ct = "K";
            if (chk_tt.Checked) ct = "C";
            se.se_nsd cn_thop = se.Fse_KTRA();
            if (cn_thop.ma_dvi == "370" && loai_dt.Text == "C")
            {
                // For unit 370, an nsd value of HCM may only run this for code D371. Any other
                // code returns with no message and no report.
                if (cn_thop.nsd == "HCM" & ma_kh != "D371") return;
                // Parameter order is start, end, code, currency "VND", 0, then the ct flag. Both
                // procedures take the same list.
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_1");
            }
            // stt is added as a new column and filled 1..n, so the procedure's result must not
            // already contain an stt column. A zero-row result simply gets the empty column.
            dt_mo.Columns.Add("stt");
            if (dt_mo.Rows.Count > 0)
            {
                for (int i = 0; i < dt_mo.Rows.Count; i++)
                {
                    dt_mo.Rows[i]["stt"] = i + 1;
                }
            }
            DataTable BK = new DataTable();
            DataTable CH = new DataTable();
            BK = dt_mo.Copy();
            BK.TableName = "BK";
            ds_dl.Tables.Add(BK);
            CH.Columns.Add("nsd_ten_tct", typeof(string));
            CH.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            CH.Columns.Add("nsd_ten_dvi", typeof(string));
            CH.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            CH.Columns.Add("ten_nsd", typeof(string));
            CH.Columns.Add("nsd_ktt", typeof(string));
            CH.Columns.Add("nsd_gd", typeof(string));
            CH.Columns.Add("loai_bc", typeof(string));
            CH.Rows.Add();
            CH.Rows[0][0] = "";
            CH.Rows[0][1] = "";
            CH.Rows[0][2] = cn_thop.ten_dvi;
            CH.Rows[0][3] = cn_thop.dchi_dvi;
            CH.Rows[0][4] = "";
            CH.Rows[0][5] = "";
            CH.Rows[0][6] = "";
            CH.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            CH.AcceptChanges();
            CH.TableName = "CH";
            ds_dl.Tables.Add(CH);
            if (b_kieu_in == "E")
            {
                // The assignment inside this try cannot throw, so the Excel template is always
                // cn_ct_ps_ton_960.
                string ten_bc = "cn_ct_ps_ton";
                try
                {
                    ten_bc = "cn_ct_ps_ton_960";
                }
                catch (Exception ex) { }
                string tenfile = "";
                try
                {

                    
                        float sote = 0;
                        float sote_dec = 0;
                        float sotien = 0;
                        float songuyen = 0;
                        try
                        {
                            sote = float.Parse(cn_thop.ten_db);
                            sote_dec = float.Parse(cn_thop.ten_dbo);
                            sotien = float.Parse(cn_thop.ip);
                        }
                        catch (Exception ex) { }
                        try
                        {
                            // Excel writer errors are swallowed here. ten_db, ten_dbo and ip are
                            // parsed as in the other builders, and the fourth number stays 0.
                            c_excelmau.InputExcel(ds_dl, ten_bc + ".xml", "output/", ref tenfile, cn_thop.ten_sv, sote, sote_dec, sotien, songuyen);
                        }
                        catch (Exception ex)
                        {
                            
                        }
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else {
                // Viewer branch. Any exception while creating or showing the report is swallowed
                // without a message, and the choice of .rpt repeats the 370 and type C test used
                // for the query.
                try
                {
                if (cn_thop.ma_dvi == "370" && loai_dt.Text == "C")
                {
                    BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke_370.rpt", "");
                    bc.Show();
                }
                else
                {
                    BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke.rpt", "");
                    bc.Show();
                }}
                catch { }

            }    		
        }
        /// <summary>
        /// Parameterless variant of the summary above with the same query and the same 370 rule. It
        /// adds no stt column, does not rename the tables to BK or CH, and always opens the viewer.
        /// </summary>
        private void cn_kh_th()
        {
            DataSet ds_dl = new DataSet();
            DataTable dt_mo = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string ct = "K";
            if (chk_tt.Checked) ct = "C";
            se.se_nsd cn_thop = se.Fse_KTRA();
            if (cn_thop.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (cn_thop.nsd == "HCM" & ma_kh != "D371") return;
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_1");
            }
            DataTable BK = new DataTable();
            DataTable CH = new DataTable();
            BK = dt_mo.Copy();
            ds_dl.Tables.Add(BK);
            CH.Columns.Add("nsd_ten_tct", typeof(string));
            CH.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            CH.Columns.Add("nsd_ten_dvi", typeof(string));
            CH.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            CH.Columns.Add("ten_nsd", typeof(string));
            CH.Columns.Add("nsd_ktt", typeof(string));
            CH.Columns.Add("nsd_gd", typeof(string));
            CH.Columns.Add("loai_bc", typeof(string));
            CH.Rows.Add();
            CH.Rows[0][0] = "";
            CH.Rows[0][1] = "";
            CH.Rows[0][2] = cn_thop.ten_dvi;
            CH.Rows[0][3] = cn_thop.dchi_dvi;
            CH.Rows[0][4] = "";
            CH.Rows[0][5] = "";
            CH.Rows[0][6] = "";
            CH.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            CH.AcceptChanges();
            ds_dl.Tables.Add(CH);
            if (cn_thop.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke_370.rpt", "");
                bc.Show();
            }
            else { 
                BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke.rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Like the parameterless summary, except that cases outside unit 370 with type C call
        /// BCN_THOP_DK_PS_TON_TCT and open r_cn_thop_noite_lke_tct.rpt. The 370 type C path is
        /// unchanged, including the HCM restriction.
        /// </summary>
        private void cn_kh_th_tct()
        {
            DataSet ds_dl = new DataSet();
            DataTable dt_mo = new DataTable();
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string ct = "K";
            if (chk_tt.Checked) ct = "C";
            se.se_nsd cn_thop = se.Fse_KTRA();
            if (cn_thop.ma_dvi == "370" && loai_dt.Text == "C")
            {
                if (cn_thop.nsd == "HCM" & ma_kh != "D371") return;
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_TCT");
            }
            DataTable BK = new DataTable();
            DataTable CH = new DataTable();
            BK = dt_mo.Copy();
            ds_dl.Tables.Add(BK);
            CH.Columns.Add("nsd_ten_tct", typeof(string));
            CH.Columns.Add("nsd_ten_dvi_ct", typeof(string));
            CH.Columns.Add("nsd_ten_dvi", typeof(string));
            CH.Columns.Add("nsd_ten_dchi_dvi", typeof(string));
            CH.Columns.Add("ten_nsd", typeof(string));
            CH.Columns.Add("nsd_ktt", typeof(string));
            CH.Columns.Add("nsd_gd", typeof(string));
            CH.Columns.Add("loai_bc", typeof(string));
            CH.Rows.Add();
            CH.Rows[0][0] = "";
            CH.Rows[0][1] = "";
            CH.Rows[0][2] = cn_thop.ten_dvi;
            CH.Rows[0][3] = cn_thop.dchi_dvi;
            CH.Rows[0][4] = "";
            CH.Rows[0][5] = "";
            CH.Rows[0][6] = "";
            CH.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            CH.AcceptChanges();
            ds_dl.Tables.Add(CH);
            if (cn_thop.ma_dvi == "370" && loai_dt.Text == "C")
            {
                BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke_370.rpt", "");
                bc.Show();
            }
            else { 
            BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke_tct.rpt", "");
            bc.Show();
            }
        }
        /// <summary>
        /// Keeps ma_kh in step with ret_ma_kh on every text change, so builders that read ma_kh see
        /// what was typed into ret_ma_kh.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e) {
            ma_kh.Text = ret_ma_kh.Text;
        }
        private void btn_excel_Click(object sender, EventArgs e) {
            // Excel button: every builder that takes a print kind treats "E" as its Excel branch.
            chon_bc( "E" ) ;
        }

        private void chk_tt_CheckedChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// On leaving the box, replaces the typed text with the ma cell of the selected dropdown
        /// row, so a partial entry becomes the full code. If reading the selected row fails, the
        /// exception is swallowed and the text stays as typed. An empty or blank box is left alone.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e) {
            if ( ma_kh.Text.Trim() != "" ) {
                try { 
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        /// <summary>
        /// Same replacement for the partner box ma_dtac, which the partner reports send as their
        /// code.
        /// </summary>
        private void ma_dtac_Leave(object sender, EventArgs e) {
            if ( ma_dtac.Text.Trim() != "" ) {
                try { 
                    ma_dtac.Text = ma_dtac.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        /// <summary>
        /// Reloads ma_dt's list for the chosen subject type. K uses a copy of se.b_dt_ma_kh without
        /// rows whose loai is 2. C uses se.b_dt_cbo, and D uses se.b_dt_dvi followed by customer
        /// rows whose loai is neither 1 nor 3. Any other type leaves the current list unchanged.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e) {
            se.se_nsd r = se.Fse_KTRA() ;
            if ( loai_dt.Text == "K" ) {
                // Copies first, so the row and column removals below do not alter the table held
                // by se.
                DataTable b_kh = se.b_dt_ma_kh.Copy() ;
                if ( r.ma_dvi == "370" ) {
                    bang.P_BO_HANG( ref b_kh, "loai", "2" ) ;
                    // The 370 list drops ten and keeps ten_tat, and the other list drops ten_tat
                    // and keeps ten; otherwise the two lists match. bang.P_DOI_VTRI then gets ma
                    // and whichever name column remains.
                    bang.P_BO_COT( ref b_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" } ) ;
                    bang.P_DOI_VTRI( ref b_kh, "ma", "ten_tat" ) ;
                }
                else {
                    bang.P_BO_HANG( ref b_kh, "loai", "2" ) ;
                    bang.P_BO_COT( ref b_kh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no" } ) ;
                    bang.P_DOI_VTRI( ref b_kh, "ma", "ten" ) ;
                }
                ma_dt.DataSource = b_kh ;
            }
            else if ( loai_dt.Text == "C" ) {
                // b_dt_cbo and b_dt_dvi are used without Copy, unlike the customer table, so the
                // ref calls here receive the same objects that se holds.
                DataTable b_cbo = se.b_dt_cbo ;
                bang.P_DOI_VTRI(ref b_cbo, "ma", "ten");
                ma_dt.DataSource = b_cbo ;
            }
            else if ( loai_dt.Text == "D" ) {
                DataTable dt_dvi = se.b_dt_dvi ;
                bang.P_DOI_VTRI(ref dt_dvi , "ma", "ten");
                // The customer copy for type D drops a longer column list, then bang.P_THEM_HANG
                // adds its rows to dt_dvi. The combined table becomes the source of ma_dt.
                DataTable bkh = se.b_dt_ma_kh.Copy() ;
                bang.P_BO_HANG( ref bkh, "loai", "1" ) ;
                bang.P_BO_HANG( ref bkh, "loai", "3" ) ;
                bang.P_BO_COT( ref bkh, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "di_dong", "dien_thoai", "email", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giao_nhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_tat", "ten_e", "cong_no", "dchi_lh", "giaonhan", "mat_khau"} ) ;
                bang.P_THEM_HANG( ref dt_dvi, bkh ) ;
                ma_dt.DataSource = dt_dvi ;
            }
        }
        private void ma_dt_Leave(object sender, EventArgs e) {
            if ( ma_dt.Text.Trim() != "" ) {
                try { 
                    ma_dt.Text = ma_dt.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        /// <summary>
        /// Same replacement as the other Leave handlers, and the resolved code is also copied into
        /// ma_cbo.ten.
        /// </summary>
        private void ma_cbo_Leave(object sender, EventArgs e) {
            if ( ma_cbo.Text.Trim() != "" ) {
                try { 
                    ma_cbo.Text = ma_cbo.SelectedRow.Cells["ma"].Text ;
                    ma_cbo.ten = ma_cbo.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }
        private void lbl16_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Same replacement for ma_kh_moi.
        /// </summary>
        private void ma_kh_moi_Leave(object sender, EventArgs e) {
            if ( ma_kh_moi.Text.Trim() != "" ) {
                try { 
                    ma_kh_moi.Text = ma_kh_moi.SelectedRow.Cells["ma"].Text ;
                }
                catch { }
            }
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        private void gr_cn_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void ultraButton4_Click(object sender, EventArgs e)
        {
            // Exports the invoice payment grid as displayed, like the other grid exports.
            String fileName = Application.StartupPath + "\\output\\" + "baocao" + DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            // The file goes under the startup folder's output directory, with a name stamped to
            // the second; hh in that stamp is the 12-hour hour. The exported file is opened with
            // its default program right after export.
            ultraGridExcelExporter1.Export(this.gr_tt_hdon_120, fileName);
            System.Diagnostics.Process.Start(fileName);
        }

        private void loai_dtac_ValueChanged(object sender, EventArgs e) {
            // Same subject lists as loai_dt_ValueChanged, for the partner box ma_dtac.
            if ( loai_dtac.Text == "K" ) {
                DataTable b_kh = se.b_dt_ma_kh.Copy() ;
                bang.P_BO_HANG( ref b_kh, "loai", "2" ) ;
                bang.P_DOI_VTRI( ref b_kh, "ma", "ten" ) ;
                ma_dtac.DataSource = b_kh ;
            }
            else if ( loai_dtac.Text == "C" ) {
                DataTable b_cbo = se.b_dt_cbo ;
                bang.P_DOI_VTRI(ref b_cbo, "ma", "ten");
                ma_dtac.DataSource = b_cbo ;
            }
            else if ( loai_dtac.Text == "D" ) {
                DataTable dt_dvi = se.b_dt_dvi ;
                bang.P_DOI_VTRI(ref dt_dvi , "ma", "ten");
                ma_dtac.DataSource = dt_dvi ;
            }
        }

        /// <summary>
        /// Builds a 20-line slip from CPN_BC_THEO_DOI_CHUYEN_THU_GIAO for one day and the ma_kh
        /// text. Result rows are copied field by field into a nine-column string table, then blank
        /// rows pad it to 20. A result of 20 or more rows gets no padding and is not cut. A second
        /// table, TSO, holds the first row's ten_dvi, the date text and the row count with " túi"
        /// appended.
        /// </summary>
        private void BC_37()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();
            int ngay_d = Cthuvien.chuyen.CNG_SO(this.ngay_d.Text);
            dt = dbsql.Fdt_LKE(new System.Object[] { ngay_d,ma_kh.Text }, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dt.TableName = "BK";
            int so = dt.Rows.Count;
            DataTable dt_cy = new DataTable();
            dt_cy.Columns.Add("stt", typeof(string));
            dt_cy.Columns.Add("tinh", typeof(string));
            dt_cy.Columns.Add("ten_dvi", typeof(string));
            dt_cy.Columns.Add("ngay_ht", typeof(string));
            dt_cy.Columns.Add("chuyen_thu", typeof(string));
            dt_cy.Columns.Add("tui_so", typeof(string));
            dt_cy.Columns.Add("kluong", typeof(string));
            dt_cy.Columns.Add("tui_f", typeof(string));
            dt_cy.Columns.Add("ghi_chu", typeof(string));
            // Numbering of padding rows continues after the data: with 5 rows, blank rows 6
            // through 20 are added, which is 15 rows.
            int stt = so+1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt_cy.NewRow();
                dr[0] = dt.Rows[i]["stt"];
                dr[1] = dt.Rows[i]["tinh"];
                dr[2] = dt.Rows[i]["ten_dvi"];
                dr[3] = dt.Rows[i]["ngay_ht"];
                dr[4] = dt.Rows[i]["chuyen_thu"];
                dr[5] = dt.Rows[i]["tui_so"];
                dr[6] = dt.Rows[i]["kluong"];
                dr[7] = dt.Rows[i]["tui_f"];
                dr[8] = dt.Rows[i]["ghi_chu"];
                dt_cy.Rows.Add(dr);
                
            }
            for (int i = so;i<20;i++)
            {
                DataRow dr = dt_cy.NewRow(); dr[0] = stt;
                dr[1] = "";dr[2] = ""; dr[3] = ""; dr[4] = ""; dr[5] = "";
                dr[6] = ""; dr[7] = ""; dr[8] = "";
                dt_cy.Rows.Add(dr); stt++;
            }
            DataSet ds1 = new DataSet();
            ds1.Tables.Add(dt_cy.Copy());
            DataTable ds2 = new DataTable("TSO");
            ds2.Columns.Add("bc_nhan", typeof(string));
            ds2.Columns.Add("ngay_gui", typeof(string));
            ds2.Columns.Add("so_tui", typeof(string));
            DataRow dr1 = ds2.NewRow();
            string bg = "";
            // With no data, the receiving unit name stays empty and the count reads "0 túi".
            if (dt.Rows.Count > 0)
            {
                bg = dt.Rows[0]["ten_dvi"].ToString();
            }
            dr1[0] = bg;dr1[1] = this.ngay_d.Text; dr1[2] = so.ToString()+ " túi";
            ds2.Rows.Add(dr1);
            ds2.AcceptChanges();
            ds1.Tables.Add(ds2.Copy());
            // Only copies of the two tables go into ds1; ds and dt1 are not used, and the print
            // kind is not taken.
            BC_KT f = new BC_KT(ds1, "phieu_giao_tui_thu.rpt", ""); f.Show();
        }

        /// <summary>
        /// One-day report: rows from khaithac.BC_28 for the int date plus a one-row table holding
        /// the date text, shown as BC28.rpt. Neither table is renamed.
        /// </summary>
        private void BC_28()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();
            int ngay_d= Cthuvien.chuyen.CNG_SO(this.ngay_d.Text);
            dt = QuameFen.Classes.khaithac.BC_28(ngay_d);
            dt1 = dt.Copy();
            ds.Tables.Add(dt1);
            DataTable dtNgay = new DataTable();
            dtNgay.Columns.Add("ngay_ht", typeof(string));
            dtNgay.Rows.Add();
            dtNgay.Rows[0][0] = this.ngay_d.Text;
            dtNgay.AcceptChanges();
            ds.Tables.Add(dtNgay);
            BC_KT f = new BC_KT(ds,"BC28.rpt", "");
            f.Show();
        }

        private void BC_29()
        {
           
        }

        private void BC_29_gui()
        {
            
        }

        private void BC_30()
        {
           
        }

        /// <summary>
        /// Progress list for the ma_kh code over the range from CPN_BC_TINH_TDO_PHAT, with status
        /// "0". Column 0 of the copy is renumbered 1..n, and the header carries dates, the code and
        /// the unit name. The Excel branch always uses template tien_do_bao_phat_190 with 0 for all
        /// four numbers; the viewer uses tien_do_bao_phat.rpt.
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma = ma_kh.Text;
            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma, "0" };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_TINH_TDO_PHAT");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.TableName = "CH";
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("buu_dien", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma;
            dt_phu.Rows[0][3] = nsd.ten_dvi;      
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            string ma_bang = "tien_do_bao_phat_190";
            string tt4 = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsd.ten_db);
                        cd = float.Parse(nsd.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt4, "nortedex.png", 0, 0, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat.rpt", "");
                frm_bc3.Show();
            }


        }

        /// <summary>
        /// Customer-detail progress list. kvuc and trang_thai are read only when visible, and "1"
        /// and "0" are sent otherwise. Unit 200 calls CPN_BC_KH_TDO_PHAT_200 with a sixth
        /// parameter: dvu's text, trimmed and upper-cased. Other units call CPN_BC_KH_TDO_PHAT_1
        /// with five parameters.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma_buu_cuc = ma_kh.Text;
            string khu_vuc = "1";
            if (kvuc.Visible)
            {
                // The cast reads Value through the editor base class. A null Value makes ToString
                // throw, and nothing in this method catches it.
                khu_vuc = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)kvuc).Value.ToString();
            }
            string ma_trang_thai = "0";
            if (trang_thai.Visible)
            {
                ma_trang_thai = ((Infragistics.Win.UltraWinEditors.TextEditorControlBase)trang_thai).Value.ToString();
            }
            string maBCUUDEN = "";
            if (nsddv.ma_dvi == "200")
            {
                maBCUUDEN = dvu.Text.Trim().ToUpper();
            }

            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_buu_cuc, ma_trang_thai, khu_vuc };
            object[] obj2;
            obj2 = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_buu_cuc, ma_trang_thai, khu_vuc, maBCUUDEN };
            string safd = "CPN_BC_KH_TDO_PHAT_1";
            if (nsddv.ma_dvi == "200")
            {
                safd = "CPN_BC_KH_TDO_PHAT_200";
                ds1 = Cthuvien.dbsql.Fds_LKE(obj2, safd);
            }
            else {
                ds1 = Cthuvien.dbsql.Fds_LKE(obj, safd);
            }
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();

            // Renumbers column 0 as 1..n before the copy is named BK, so a sort in the procedure
            // decides the order the numbers follow.
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            dt2.TableName = "BK";
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("buu_dien", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma_buu_cuc;
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();

            dt_phu.TableName = "CH";

            ds.Tables.Add(dt_phu);

            string ma_bang ="tien_do_bao_phat_kh";
            try
            {
                // The Excel template comes from the PBP_KIEU_BC row for tien_do_bao_phat_kh, with
                // the same name as default. The viewer ignores it and always opens
                // tien_do_bao_phat_kh.rpt.
                System.Data.DataTable dt3 = Cthuvien.dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                ma_bang = dt3.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string tt = "";

            if (b_kieu_in == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsddv.ten_db);
                        cd = float.Parse(nsddv.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The parsed ten_db and ten_dbo go in as the first two numbers, 0 if
                    // unparsable, and the last two are 0.
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt, nsddv.ten_sv, nd6, cd, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_kh.rpt", "");
                frm_bc3.Show();
            }


        }

        /// <summary>
        /// Province summary. noi_den's text is mapped through CPN_MA_TINH_MA_BCHINH to a code, and
        /// an unmapped text shows a message and stops. An empty box is sent as an empty string
        /// without a lookup. The header shows the typed text rather than the mapped code, and the
        /// viewer is always used.
        /// </summary>
        private void tien_do_bao_phat_th()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string maT = noi_den.Text;
            string ma = maT;
            if (maT != "") {
                System.Data.DataTable dt12 = Cthuvien.dbsql.Fdt_LKE(maT, "CPN_MA_TINH_MA_BCHINH");
                if (dt12.Rows.Count == 0) {
                    System.Windows.Forms.MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                ma = dt12.Rows[0][0].ToString();
            }
            
            object[] obj;
            // Three parameters: start, end and the mapped code. There is no status or area filter
            // here, unlike the detail lists.
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_TINH_TDO_PHAT_TH");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("buu_dien", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = maT;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_tinh_th.rpt", "");
            frm_bc3.Show();


        }

        /// <summary>
        /// Customer summary from CPN_BC_KH_TDO_PHAT_TH for the ma_kh text. Column 0 is renumbered,
        /// the header holds the code in a ten_kh column, and the viewer always opens. Tables are
        /// not renamed to BK or CH.
        /// </summary>
        private void tien_do_bao_phat_kh()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma = ma_kh.Text;

            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_KH_TDO_PHAT_TH");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("ten_kh", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_kh_th.rpt", "");
            frm_bc3.Show();


        }

        /// <summary>
        /// Partner summary used by unit 120. CPN_BC_DTAC_TDO_PHAT_TH_120 must return at least two
        /// tables, and the second needs at least five rows. Row 0 gives the overall totals, and
        /// rows 0 to 4 each give one block of per-service figures for CH. Any shortfall or parse
        /// error jumps to the outer catch, which shows one message instead of a report.
        /// </summary>
        private void tien_do_bao_phat_dtac(string b_kieu_in)
        {
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Data.DataSet ds1 = new System.Data.DataSet();
                System.Data.DataTable dt1 = new System.Data.DataTable();
                System.Data.DataTable dt2 = new System.Data.DataTable();
                System.Data.DataTable dt3 = new System.Data.DataTable();
                string ma = ma_kh.Text;

                object[] obj;
                obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
                ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DTAC_TDO_PHAT_TH_120");
                dt1 = ds1.Tables[0];
                dt3 = ds1.Tables[1];
                dt2 = dt1.Copy();
                dt2.TableName = "BK";
                // tạo stt
                int test = 0, badau = 0;
                // Rows whose test column is 1 have their key and figure columns blanked and get no
                // number, and the others are numbered consecutively. For flags 0, 1, 0, 0 the stt
                // values are 1, blank, 2, 3. A non-integer test value throws into the outer catch.
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    test = int.Parse(dt2.Rows[i]["test"].ToString());
                    if (test == 1)
                    {
                        dt2.Rows[i]["stt"] = "";
                        dt2.Rows[i]["ma_dtac"] = "";
                        dt2.Rows[i]["ten_dtac"] = "";
                        dt2.Rows[i]["tong"] = "";
                        dt2.Rows[i]["da_phat"] = "";
                        dt2.Rows[i]["ty_le_phat"] = "";
                        dt2.Rows[i]["chua_phat"] = "";
                        dt2.Rows[i]["ty_le_cphat"] = "";

                        continue;
                    }
                    dt2.Rows[i]["stt"] = badau + 1;
                    badau++;
                }
                ds.Tables.Add(dt2);
                System.Data.DataTable dt_phu = new System.Data.DataTable();
                dt_phu.Columns.Add("ngay_d", typeof(string));
                dt_phu.Columns.Add("ngay_c", typeof(string));
                dt_phu.Columns.Add("ten_dtac", typeof(string));
                // Several CH columns are typed int, so the values copied into them must convert to
                // integers or the assignment throws into the outer catch.
                dt_phu.Columns.Add("tong", typeof(int));
                dt_phu.Columns.Add("da_phat", typeof(int));
                dt_phu.Columns.Add("ty_le_phat", typeof(string));
                dt_phu.Columns.Add("chua_phat", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat", typeof(string));
                dt_phu.Columns.Add("tong0", typeof(int));
                dt_phu.Columns.Add("da_phat0", typeof(int));
                dt_phu.Columns.Add("ty_le_phat0", typeof(string));
                dt_phu.Columns.Add("chua_phat0", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat0", typeof(string));
                dt_phu.Columns.Add("tong1", typeof(int));
                dt_phu.Columns.Add("da_phat1", typeof(int));
                dt_phu.Columns.Add("ty_le_phat1", typeof(string));
                dt_phu.Columns.Add("chua_phat1", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat1", typeof(string));
                dt_phu.Columns.Add("tong2", typeof(int));
                dt_phu.Columns.Add("da_phat2", typeof(int));
                dt_phu.Columns.Add("ty_le_phat2", typeof(string));
                dt_phu.Columns.Add("chua_phat2", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat2", typeof(string));
                dt_phu.Columns.Add("tong3", typeof(int));
                dt_phu.Columns.Add("da_phat3", typeof(int));
                dt_phu.Columns.Add("ty_le_phat3", typeof(string));
                dt_phu.Columns.Add("chua_phat3", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat3", typeof(string));
                dt_phu.Columns.Add("tong4", typeof(int));
                dt_phu.Columns.Add("da_phat4", typeof(int));
                dt_phu.Columns.Add("ty_le_phat4", typeof(string));
                dt_phu.Columns.Add("chua_phat4", typeof(int));
                dt_phu.Columns.Add("ty_le_cphat4", typeof(string));

                dt_phu.Rows.Add();
                Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
                dt_phu.Rows[0][0] = ngay_d.Text;
                dt_phu.Rows[0][1] = ngay_c.Text;
                dt_phu.Rows[0][2] = ma_dtac.Text;
                // CH is filled by position. Columns 3-7 are the overall totals, followed by five
                // groups of five (tong, da_phat, ty_le_phat, chua_phat, ty_le_cphat, suffixed 0-4)
                // taken from rows 0-4 of the second table. Inserting a column before these shifts
                // every later write.
                dt_phu.Rows[0][3] = dt3.Rows[0]["tong"];
                dt_phu.Rows[0][4] = dt3.Rows[0]["da_phat"];
                dt_phu.Rows[0][5] = dt3.Rows[0]["ty_le_phat"];
                dt_phu.Rows[0][6] = dt3.Rows[0]["chua_phat"];
                dt_phu.Rows[0][7] = dt3.Rows[0]["ty_le_cphat"];
                dt_phu.Rows[0][8] = dt3.Rows[0]["tong_dvu"];
                dt_phu.Rows[0][9] = dt3.Rows[0]["da_phat_dvu"];
                dt_phu.Rows[0][10] = dt3.Rows[0]["ty_le_phat_dvu"];
                dt_phu.Rows[0][11] = dt3.Rows[0]["chua_phat_dvu"];
                dt_phu.Rows[0][12] = dt3.Rows[0]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][13] = dt3.Rows[1]["tong_dvu"];
                dt_phu.Rows[0][14] = dt3.Rows[1]["da_phat_dvu"];
                dt_phu.Rows[0][15] = dt3.Rows[1]["ty_le_phat_dvu"];
                dt_phu.Rows[0][16] = dt3.Rows[1]["chua_phat_dvu"];
                dt_phu.Rows[0][17] = dt3.Rows[1]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][18] = dt3.Rows[2]["tong_dvu"];
                dt_phu.Rows[0][19] = dt3.Rows[2]["da_phat_dvu"];
                dt_phu.Rows[0][20] = dt3.Rows[2]["ty_le_phat_dvu"];
                dt_phu.Rows[0][21] = dt3.Rows[2]["chua_phat_dvu"];
                dt_phu.Rows[0][22] = dt3.Rows[2]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][23] = dt3.Rows[3]["tong_dvu"];
                dt_phu.Rows[0][24] = dt3.Rows[3]["da_phat_dvu"];
                dt_phu.Rows[0][25] = dt3.Rows[3]["ty_le_phat_dvu"];
                dt_phu.Rows[0][26] = dt3.Rows[3]["chua_phat_dvu"];
                dt_phu.Rows[0][27] = dt3.Rows[3]["ty_le_cphat_dvu"];
                dt_phu.Rows[0][28] = dt3.Rows[4]["tong_dvu"];
                dt_phu.Rows[0][29] = dt3.Rows[4]["da_phat_dvu"];
                dt_phu.Rows[0][30] = dt3.Rows[4]["ty_le_phat_dvu"];
                dt_phu.Rows[0][31] = dt3.Rows[4]["chua_phat_dvu"];
                dt_phu.Rows[0][32] = dt3.Rows[4]["ty_le_cphat_dvu"];

                dt_phu.AcceptChanges();
                dt_phu.TableName = "CH";
                ds.Tables.Add(dt_phu);
                // The Excel template is fixed. The viewer uses tien_do_bao_phat_dtac_th.rpt, the
                // same file the parameterless summary opens.
                string ma_bang = "tien_do_bao_phat_dtac_th_120";
                string tt4 = "";
                if (b_kieu_in == "E")
                {
                    try
                    {
                        float nd6 = 0, cd = 0;
                        try
                        {
                            nd6 = float.Parse(nsddv.ten_db);
                            cd = float.Parse(nsddv.ten_dbo);
                        }
                        catch
                        {
                        }
                        c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt4, nsddv.ten_sv, nd6, cd, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }

                }
                else

                {
                    BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_dtac_th.rpt", "");
                    frm_bc3.Show();
                }

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Không có dữ liệu!");
            }
        }

        /// <summary>
        /// Partner summary for units other than 120. It queries CPN_BC_DTAC_TDO_PHAT_TH with the
        /// ma_dtac text and renumbers column 0. The header's ten_kh column gets the ma_kh text, and
        /// the viewer always opens.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma = ma_kh.Text;

            object[] obj;
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
            ds1 = Cthuvien.dbsql.Fds_LKE(obj, "CPN_BC_DTAC_TDO_PHAT_TH");
            dt1 = ds1.Tables[0];
            dt2 = dt1.Copy();
            for (int i = 1; i <= dt2.Rows.Count; i++)
            {
                dt2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(dt2);
            System.Data.DataTable dt_phu = new System.Data.DataTable();
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("ten_kh", typeof(string));
            dt_phu.Columns.Add("ten_cty", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;
            dt_phu.Rows[0][1] = ngay_c.Text;
            dt_phu.Rows[0][2] = ma;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;
            dt_phu.AcceptChanges();
            ds.Tables.Add(dt_phu);
            BC_KT frm_bc3 = new BC_KT(ds, "tien_do_bao_phat_dtac_th.rpt", "");
            frm_bc3.Show();


        }

        /// <summary>
        /// Detail list from CPN_BC_COD_CT for the ma_kh text over the range. An empty result or a
        /// failed call shows a message and stops. Only the Excel path numbers an STT column, on a
        /// copy renamed BK; the viewer path adds the fetched table as is. The template name comes
        /// from the PBP_KIEU_BC row for DT_COD_CT and serves both the .xml and the .rpt.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            string ma_buu_cuc = ma_kh.Text;
            object[] obj;
            //nhan_du_lieu
            obj = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_buu_cuc };
            try
            {
                dt = Cthuvien.dbsql.Fdt_LKE(obj, "CPN_BC_COD_CT");
                if (dt.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            if (b_kieu == "E")
            {
                dt1 = dt.Copy();
                dt1.TableName = "BK";
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // Needs a column named STT in the result; numbering is 1..n in fetched order.
                    dt1.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(dt1);
            }
            else
            {
                ds.Tables.Add(dt);
            }

            System.Data.DataTable dt_phu= new System.Data.DataTable();
            dt_phu.TableName = "CH";
            dt_phu.Columns.Add("ngay_d", typeof(string));
            dt_phu.Columns.Add("ngay_c", typeof(string));
            dt_phu.Columns.Add("ngay_bc", typeof(string));
            dt_phu.Columns.Add("ten_dvi", typeof(string));
            dt_phu.Columns.Add("dchi_dvi", typeof(string));
            dt_phu.Rows.Add();
            dt_phu.Rows[0][0] = ngay_d.Text;     
            dt_phu.Rows[0][1] = ngay_c.Text;      
            // ngay_bc is the two date texts joined by a hyphen, not the current day as in other
            // builders.
            dt_phu.Rows[0][2] = ngay_d.Text+"-"+ngay_c.Text;
            Cthuvien.se.se_nsd nsddv = Cthuvien.se.Fse_KTRA();
            dt_phu.Rows[0][3] = nsddv.ten_dvi;    
            dt_phu.Rows[0][4] = nsddv.dchi_dvi;
            ds.Tables.Add(dt_phu);
            string ma_bang = "DT_COD_CT";
            try
            {
                System.Data.DataTable dt3 = Cthuvien.dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                ma_bang = dt3.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string tt = "";

            if (b_kieu == "E")
            {
                try
                {
                    float nd6 = 0, cd = 0;
                    try
                    {
                        nd6 = float.Parse(nsddv.ten_db);
                        cd = float.Parse(nsddv.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The parsed ten_db and ten_dbo are the first two numbers, and the last two
                    // are 0. Writer errors reach the catch and are shown.
                    c_excelmau.InputExcel(ds, ma_bang + ".xml", "output/", ref tt, nsddv.ten_sv, nd6, cd, 0, 0);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

            }
            else

            {
                BC_KT frm_bc3 = new BC_KT(ds, ma_bang+".rpt", "");
                frm_bc3.Show();
            }

        }

  /// <summary>
  /// Daily detail report. When dich_vu is shown, service, province and delivery come from dich_vu,
  /// tinh and giao_hang. Otherwise service is dvu's text and the province is noi_den's text mapped
  /// by TRAN_KT.ma_tinh_bchinh. The aggregate flag is C if chk_tct is checked or the report is
  /// doanh_thu_tct, else K. The procedure and parameter list depend on the unit code.
  /// </summary>
  private void doanh_thu(string b_kieu)
  {
    se.se_nsd se_nsd = se.Fse_KTRA();
    DataSet dataSet = new DataSet();
    DataTable dataTable1 = new DataTable();
    DataTable dataTable2 = new DataTable();
    string str1 = this.dvu.Text.Trim();
    // An empty dvu sends -1. When dich_vu is visible, its value replaces this.
    if (str1 == "")
      str1 = "-1";
    string str2 = "";
    string str3 = "";
    try
    {
      // Any exception in this block keeps the values set so far; str2 and str3 stay empty if their
      // reads fail.
      if (((Control) this.dich_vu).Visible)
      {
        str1 = this.dich_vu.Value.ToString();
        str2 = this.tinh.Value.ToString();
        // Two province keys are replaced by fixed codes: HCM becomes 700000 and DNG becomes
        // 550000. Any other tinh value is sent unchanged.
        if (str2 == "HCM")
          str2 = "700000";
        if (str2 == "DNG")
          str2 = "550000";
        str3 = this.giao_hang.Value.ToString();
      }
      else
      {
        str2 = ((Control) this.noi_den).Text;
        str2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(str2);
      }
    }
    catch
    {
    }
    // Repeats the giao_hang read in its own try, so delivery is still set when the tinh read above
    // threw after dich_vu was read.
    try
    {
      if (((Control) this.dich_vu).Visible)
        str3 = this.giao_hang.Value.ToString();
    }
    catch
    {
    }
    string str4 = "";
    try
    {
      // tui_so's text is sent as a parameter and also shown in the header's nvgn column.
      str4 = ((Control) this.tui_so).Text;
    }
    catch
    {
    }
    string str5 = "K";
    if (this.chk_tct.Checked)
      str5 = "C";
    if (this.m_ten_bao_cao == "doanh_thu_tct")
      str5 = "C";
    string str6 = "";
    try
    {
      str6 = this.ma_cbo.Value.ToString();
    }
    catch
    {
    }
    // Area is sent only when kvuc is visible, and stays empty otherwise.
    string str7 = "";
    if (((Control) this.kvuc).Visible)
    {
      try
      {
        str7 = this.kvuc.Value.ToString();
      }
      catch
      {
      }
    }
    // Eleven parameters, in order: start, end, ma_kh text, province, gio value, service, loai_bp
    // value, delivery, tui_so text, aggregate flag, area.
    object[] objArray1 = new object[11]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text),
      (object) ((Control) this.ma_kh).Text,
      (object) str2,
      this.gio.Value,
      (object) str1,
      this.loai_bp.Value,
      (object) str3,
      (object) str4,
      (object) str5,
      (object) str7
    };
    // This twelve-item list repeats the same eleven and appends the ma_cbo value. Only unit 640
    // sends it.
    int num = 12;
    object[] objArray2 = new object[num];
    objArray2[0] = (object) chuyen.CNG_SO(this.ngay_d.Text);
    objArray2[1] = (object) chuyen.CNG_SO(this.ngay_c.Text);
    objArray2[2] = (object) ((Control) this.ma_kh).Text;
    objArray2[3] = (object) str2;
    objArray2[4] = this.gio.Value;
    objArray2[5] = (object) str1;
    objArray2[6] = this.loai_bp.Value;
    objArray2[7] = (object) str3;
    objArray2[8] = (object) str4;
    objArray2[9] = (object) str5;
    objArray2[10] = (object) str7;
    objArray2[11] = (object) str6;
    // Procedure by unit code: 230, 590 and 640 each have their own, and all others use
    // CPN_BC_DT_NGAY_CT_1. A failed call shows the error and stops.
    string proc_name = "CPN_BC_DT_NGAY_CT_1";
    if (se_nsd.ma_dvi == "230")
      proc_name = "VTAI_BC_DT_NGAY_CT_PHONG_04_01_2019";
    if (se_nsd.ma_dvi == "590")
      proc_name = "CPN_BC_DT_NGAY_CT_590";
    if (se_nsd.ma_dvi == "640")
      proc_name = "CPN_BC_DT_NGAY_CT";
    try
    {
      if (se_nsd.ma_dvi == "640")
        dataTable1 = dbsql.Fdt_LKE(objArray2, proc_name);
      else
        dataTable1 = dbsql.Fdt_LKE(objArray1, proc_name);
    }
    catch (Exception ex)
    {
      int num1 = (int) MessageBox.Show(ex.Message);
      return;
    }
    // Numbering is written into the fetched table before copying, so the result must contain an
    // stt column.
    for (int index = 0; index < dataTable1.Rows.Count; ++index)
      dataTable1.Rows[index]["stt"] = (object) (index + 1);
    dataTable2 = dataTable1.Copy();
    dataTable2.TableName = "BK";
    dataSet.Tables.Add(dataTable2);
    DataTable dataTable3 = new DataTable();
    dataTable3.TableName = "CH";
    dataTable3.Columns.Add("ngay_d", typeof (string));
    dataTable3.Columns.Add("ngay_c", typeof (string));
    dataTable3.Columns.Add("ten_cty", typeof (string));
    dataTable3.Columns.Add("tong", typeof (string));
    dataTable3.Columns.Add("cc_ppnl_vat", typeof (string));
    dataTable3.Columns.Add("pp_vat", typeof (string));
    dataTable3.Columns.Add("nvgn", typeof (string));
    dataTable3.Rows.Add();
    dataTable3.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable3.Rows[0][1] = (object) this.ngay_c.Text;
    dataTable3.Rows[0][2] = (object) se_nsd.ten_dvi;
    // Header totals of tong, cc_ppnl_vat and pp_vat are formatted by chuyen.SO_CSO with argument
    // 1. nvgn holds the tui_so text.
    dataTable3.Rows[0][3] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "tong"), 1);
    dataTable3.Rows[0][4] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "cc_ppnl_vat"), 1);
    dataTable3.Rows[0][5] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "pp_vat"), 1);
    dataTable3.Rows[0][6] = (object) str4;
    dataTable3.AcceptChanges();
    dataSet.Tables.Add(dataTable3);
    // Template from the PBP_KIEU_BC row for DT_NGAY_CT, with DT_NGAY_CT as default when the lookup
    // fails.
    string name = "DT_NGAY_CT";
    try
    {
      DataTable dataTable4 = dbsql.Fdt_LKE((object) "DT_NGAY_CT", "PBP_KIEU_BC");
      name = dataTable4.Rows[0]["ten_bc"].ToString();
    }
    catch
    {
    }
    // A dr_mau index other than 0 appends _index, so index 2 turns DT_NGAY_CT into DT_NGAY_CT_2.
    // The test compares strings, so index -1 also appends "_-1"; cong_no excludes -1 explicitly.
    try
    {
      string str9 = this.dr_mau.SelectedIndex.ToString();
      if (str9 != "0")
        name = $"{name}_{str9}";
    }
    catch
    {
    }
    string fileout = "";
    if (b_kieu == "E")
    {
      // ten_db, ten_dbo and ip are parsed into the first three numbers, and the fourth stays 0.
      // The inner catch shows the writer's own errors, so the outer catch only covers code before
      // it.
      try
      {
        float shuangGiay = 0.0f;
        float shuangCuon = 0.0f;
        float funcLau = 0.0f;
        float shuangGap = 0.0f;
        try
        {
          shuangGiay = float.Parse(se_nsd.ten_db);
          shuangCuon = float.Parse(se_nsd.ten_dbo);
          funcLau = float.Parse(se_nsd.ip);
        }
        catch
        {
        }
        try
        {
          c_excelmau.InputExcel(dataSet, name + ".xml", "output/", ref fileout, se_nsd.ten_sv, shuangGiay, shuangCuon, funcLau, shuangGap);
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }
    else
      new BC_KT(dataSet, name + ".rpt", "").Show();
  }

  /// <summary>
  /// Reads filters like doanh_thu, except that service starts at -1 without looking at dvu, and
  /// there is no aggregate flag, area or ma_cbo. The procedure CPN_KQKD_NGAY_CT_1 is fixed and
  /// takes nine parameters, and the header total is tong_thu. The template comes from the
  /// PBP_KIEU_BC row for KQKD_CT, default KQKD_CT_200, with no dr_mau suffix.
  /// </summary>
  private void kqkd_ct(string b_kieu)
  {
    DataSet dataSet = new DataSet();
    DataTable dataTable1 = new DataTable();
    DataTable dataTable2 = new DataTable();
    string str1 = "-1";
    string str2 = "";
    string str3 = "";
    try
    {
      if (((Control) this.dich_vu).Visible)
      {
        str1 = this.dich_vu.Value.ToString();
        str2 = this.tinh.Value.ToString();
        if (str2 == "HCM")
          str2 = "700000";
        if (str2 == "DNG")
          str2 = "550000";
        str3 = this.giao_hang.Value.ToString();
      }
      else
      {
        str2 = ((Control) this.noi_den).Text;
        str2 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(str2);
      }
    }
    catch
    {
    }
    try
    {
      if (((Control) this.dich_vu).Visible)
        str3 = this.giao_hang.Value.ToString();
    }
    catch
    {
    }
    string str4 = "";
    try
    {
      str4 = ((Control) this.tui_so).Text;
    }
    catch
    {
    }
    object[] objArray = new object[9]
    {
      (object) chuyen.CNG_SO(this.ngay_d.Text),
      (object) chuyen.CNG_SO(this.ngay_c.Text),
      (object) ((Control) this.ma_kh).Text,
      (object) str2,
      this.gio.Value,
      (object) str1,
      this.loai_bp.Value,
      (object) str3,
      (object) str4
    };
    try
    {
      dataTable1 = dbsql.Fdt_LKE(objArray, "CPN_KQKD_NGAY_CT_1");
    }
    catch (Exception ex)
    {
      int num = (int) MessageBox.Show(ex.Message);
      return;
    }
    // stt is written into the fetched table before the copy, so the result must contain that
    // column.
    for (int index = 0; index < dataTable1.Rows.Count; ++index)
      dataTable1.Rows[index]["stt"] = (object) (index + 1);
    dataTable2 = dataTable1.Copy();
    dataTable2.TableName = "BK";
    dataSet.Tables.Add(dataTable2);
    DataTable dataTable3 = new DataTable();
    dataTable3.TableName = "CH";
    dataTable3.Columns.Add("ngay_d", typeof (string));
    dataTable3.Columns.Add("ngay_c", typeof (string));
    dataTable3.Columns.Add("ten_cty", typeof (string));
    dataTable3.Columns.Add("tong_thu", typeof (string));
    dataTable3.Rows.Add();
    se.se_nsd se_nsd = se.Fse_KTRA();
    dataTable3.Rows[0][0] = (object) this.ngay_d.Text;
    dataTable3.Rows[0][1] = (object) this.ngay_c.Text;
    dataTable3.Rows[0][2] = (object) se_nsd.ten_dvi;
    dataTable3.Rows[0][3] = (object) chuyen.SO_CSO(bang.Fn_TIM_TONG(dataTable1, "tong_thu"), 1);
    dataTable3.AcceptChanges();
    dataSet.Tables.Add(dataTable3);
    string name = "KQKD_CT_200";
    try
    {
      DataTable dataTable4 = dbsql.Fdt_LKE((object) "KQKD_CT", "PBP_KIEU_BC");
      name = dataTable4.Rows[0]["ten_bc"].ToString();
    }
    catch
    {
    }
    string fileout = "";
    if (b_kieu == "E")
    {
      try
      {
        float shuangGiay = 0.0f;
        float shuangCuon = 0.0f;
        float funcLau = 0.0f;
        float shuangGap = 0.0f;
        try
        {
          shuangGiay = float.Parse(se_nsd.ten_db);
          shuangCuon = float.Parse(se_nsd.ten_dbo);
          funcLau = float.Parse(se_nsd.ip);
        }
        catch
        {
        }
        try
        {
          // Writer errors are swallowed here without a message.
          c_excelmau.InputExcel(dataSet, name + ".xml", "output/", ref fileout, se_nsd.ten_sv, shuangGiay, shuangCuon, funcLau, shuangGap);
        }
        catch (Exception ex)
        {
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message);
      }
    }
    else
      new BC_KT(dataSet, name + ".rpt", "").Show();
  }

        /// <summary>
        /// Detail statement for one customer code. The fetched rows are summed, then, for some
        /// units, nudged one unit per row toward a derived total. They are renumbered and
        /// date-formatted and packed as BK with a CH header filled by column position. Any
        /// exception not caught inside ends in a single message.
        /// </summary>
        private void cong_no(string b_kieu)
        {
            try
            {

                DataSet ds = new DataSet();
                DataTable bk_chinh = new DataTable();
                DataTable bk_doi = new DataTable();
                Cthuvien.se.se_nsd my_nsd = Cthuvien.se.Fse_KTRA();

                // Flags are k_tt from chk_tt, k_tong from chk_khtong and Lkieubc from chk_tct. The
                // movement flag lPS comes from the report name: K for cong_no, C for cong_no_ps, T
                // for cong_no_treo.
                string k_tt = "0";
                if (chk_tt.Checked == true) k_tt = "1";

                string k_tong = "0";
                if (chk_khtong.Checked == true) k_tong = "1";

                string Lkieubc = "K";
                if (chk_tct.Checked == true) Lkieubc = "C";

                string lPS = "K";
                if (m_ten_bao_cao == "cong_no_ps") lPS = "C";
                if (m_ten_bao_cao == "cong_no_treo") lPS = "T";

                object[] p;

                // Unit 230 adds two parameters: the partner code from dr_doitac's selected row
                // (empty when the box is empty) and 1 when chk_kh_moi is checked. SelectedRow is
                // read here without a guard, so a typed partner with no selected row throws into
                // the outer catch.
                if (my_nsd.ma_dvi=="230")
                {
                    string rma_dt = "";
                    if (dr_doitac.Text != "")
                    {
                        rma_dt = this.dr_doitac.SelectedRow.Cells["ma"].Text;
                    }
                    int nmoi = 0;
                    if (chk_kh_moi.Checked == true)
                    {
                        nmoi = 1;
                    }
                    // kvuc.Value.ToString() runs for every unit, so a null kvuc value throws into
                    // the outer catch.
                    p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS,rma_dt,nmoi };
                }
                else
                {
                    p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS };
                }



                string rpt_name = "CPN_BC_CONG_NO_CTIET";
                if (my_nsd.ma_dvi == "250") rpt_name = "CPN_BC_CONG_NO_CTIET_250";//bên 250 thì trả thêm ngày gửi nhận
                if (my_nsd.ma_dvi == "230") rpt_name = "VTAI_BC_CONG_NO_CTIET_PHONG_04_01_2019";// bên 230 thì trả thêm tên tư liệu                
                if (my_nsd.ma_dvi == "300") rpt_name = "CPN_BC_CONG_NO_CTIET_300";// bên 300 thì trả mã vùng và luỹ kế dịch vụ từ cks
                // Unit 720 rebuilds the list with dr_mau's value as a ninth parameter. It uses the
                // _qt procedure when that value is 2 or 3, and CPN_BC_CONG_NO_CTIET_720 otherwise.
                if (my_nsd.ma_dvi == "720")
                {
                    String cusRt = this.dr_mau.Value.ToString();
                    if (cusRt == "2" || cusRt == "3")
                    {
                        p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS, cusRt };
                        rpt_name = "CPN_BC_CONG_NO_CTIET_720_qt";
                        bk_chinh = Cthuvien.dbsql.Fdt_LKE(p, rpt_name);
                    }
                    else
                    {
                        p = new object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, k_tt, kvuc.Value.ToString(), k_tong, Lkieubc, lPS, cusRt };
                        rpt_name = "CPN_BC_CONG_NO_CTIET_720";
                        bk_chinh = Cthuvien.dbsql.Fdt_LKE(p, rpt_name);
                    }
                }
                else
                {
                    bk_chinh = Cthuvien.dbsql.Fdt_LKE(p, rpt_name);
                }
                // lấy tổng cả danh sách
                string rngay = ""; double rkluong = 0; double rcuoc_chinh = 0; double rcuoc_chinh_tt = 0; double rcuoc_hx = 0; double rphu_phi = 0; double rtong = 0; double rppnl = 0;
                double rvat = 0; double rphi = 0; double rdthu = 0; double rppnl_qt = 0; double rppnl_tn = 0;
                double rtong_cuoc_qt = 0; double rp_phi_qt = 0; double rvat_xl = 0; double rdthu_xl = 0; double rdthu_nd = 0;
                double rtong_phi_qt = 0; double rtong_phi_qd = 0; double rtong_phi_qd_gt = 0;
                double rvat_nt = 0; double rdthu_nt = 0; double rdthu_dc = 0; double rphi_dc = 0; double rppnl_vtc = 0; double rcod = 0; double rphi_dan = 0; double rcc_bs = 0;
                double rppnl_vtc_h = 0;

                // Totals are taken before any per-row adjustment, so the header sums stay the
                // fetched values even after rows change. Only cc_ppnl is summed again after the
                // adjustments.
                rkluong = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "kluong");
                rcuoc_chinh = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cuoc_chinh");
                rcuoc_chinh_tt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cuoc_chinh_tt");
                rcuoc_hx = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cuoc_hx");
                rphu_phi = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "phu_phi");
                rtong = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong");
                rppnl = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ppnl");

                rvat = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "vat");
                rphi = Math.Round(Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "phi"));
                rdthu = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "dthu");
                rppnl_tn = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ppnl_tn");
                rppnl_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ppnl_qt");
                // rdthu_nd is cuoc_chinh + ppnl + phu_phi, and rdthu_nt is cuoc_chinh + phu_phi,
                // both from totals.
                rdthu_nd = rcuoc_chinh + rppnl + rphu_phi;
                rdthu_nt = rcuoc_chinh + rphu_phi;
                rtong_cuoc_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_cuoc_qt");
                rp_phi_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "p_phi_qt");
                rvat_xl = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "vat_qt");
                rdthu_xl = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "dthu_qt");
                rtong_phi_qt = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_phi_qt");
                rtong_phi_qd = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_phi_qd");
                rcod = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cod");
                // rphi_dan is 10% of the tong_phi_qd total rounded to whole units, and
                // rtong_phi_qd_gt adds it back. For 12340 they are 1234 and 13574.
                rphi_dan = Math.Round((double)(rtong_phi_qd * 0.1), 0);
                rtong_phi_qd_gt = rtong_phi_qd + rphi_dan;
                rcc_bs = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cc_bs");
                rppnl_vtc = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "ck_vat");

                // rvat_nt is the VAT inside rdthu at 1/11, rounded half away from zero; unit 100
                // instead rounds the summed vat. For rdthu 1000000: 90909.09 gives rvat_nt 90909
                // and rphi_dc 909091.
                if (my_nsd.ma_dvi == "100")
                {
                    rvat_nt = Math.Round(rvat);
                }
                else
                {
                    rvat_nt = Math.Round((double)(rdthu / 11), 0, MidpointRounding.AwayFromZero);
                }
                rdthu_dc = rdthu;
                rphi_dc = rdthu - rvat_nt;

                // Unit 689: when the rounded tong total differs from rphi_dc by d, the first d
                // rows get tong and cuoc_chinh raised or lowered by 1. With rtong 909089 and
                // rphi_dc 909091, d is 2 and rows 0 and 1 each get +1. Nothing changes when d is
                // not smaller than the row count. int.Parse needs the difference to print as a
                // whole number, or it throws into the outer catch.
                if (my_nsd.ma_dvi == "689")
                {
                    if (rtong < rphi_dc)
                    {
                        int docdu = int.Parse((rphi_dc - Math.Round(rtong)).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["tong"] = int.Parse(bk_chinh.Rows[i]["tong"].ToString()) + 1;
                                    bk_chinh.Rows[i]["cuoc_chinh"] = int.Parse(bk_chinh.Rows[i]["cuoc_chinh"].ToString()) + 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                    if (rtong > rphi_dc)
                    {

                        // The lowering direction rounds each cell to a whole number before
                        // subtracting 1, so a cell of 100.4 becomes 99.
                        int docdu = int.Parse((Math.Round(rtong) - rphi_dc).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["tong"] = int.Parse(Math.Round(double.Parse(bk_chinh.Rows[i]["tong"].ToString())).ToString()) - 1;
                                    bk_chinh.Rows[i]["cuoc_chinh"] = int.Parse(Math.Round(double.Parse(bk_chinh.Rows[i]["cuoc_chinh"].ToString())).ToString()) - 1;
                                }
                                else
                                {
                                    i = docdu;
                                }

                            }
                        }
                    }

                }
                else if (my_nsd.ma_dvi == "530" || my_nsd.ma_dvi == "531" || my_nsd.ma_dvi == "532")
                {
                    //----------bắt đầu làm tròn VAT------------

                    if (rphi < rphi_dc)
                    {
                        // Units 530-532 apply the same spreading to phi and ppnl, comparing the
                        // rounded phi total with rphi_dc. If phi totals 909089 against 909091,
                        // rows 0 and 1 get phi and ppnl +1 each.
                        int docdu = int.Parse((rphi_dc - rphi).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["phi"] = int.Parse(bk_chinh.Rows[i]["phi"].ToString()) + 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                    if (rphi > rphi_dc)
                    {
                        int docdu = int.Parse((rphi - rphi_dc).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["phi"] = int.Parse(bk_chinh.Rows[i]["phi"].ToString()) - 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                }
                else if (my_nsd.ma_dvi == "170" || my_nsd.ma_dvi == "171")
                {
                    if (rtong < rphi_dc)
                    {
                    }
                    if (rtong > rphi_dc)
                    {
                    }

                }
                else if (my_nsd.ma_dvi == "141")
                {

                    // Unit 141 moves units between vat and ppnl instead. If the vat total is below
                    // rvat_nt by d, the first d rows get vat +1 and ppnl -1, and the reverse when
                    // above, so each row's vat + ppnl is unchanged.
                    if (rvat < rvat_nt)
                    {
                        int docdu = int.Parse((rvat_nt - rvat).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["vat"] = int.Parse(bk_chinh.Rows[i]["vat"].ToString()) + 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) - 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }
                    if (rvat > rvat_nt)
                    {
                        int docdu = int.Parse((rvat - rvat_nt).ToString());
                        if (docdu < bk_chinh.Rows.Count)
                        {
                            for (int i = 0; i < docdu; i++)
                            {
                                if (i < bk_chinh.Rows.Count)
                                {
                                    bk_chinh.Rows[i]["vat"] = int.Parse(bk_chinh.Rows[i]["vat"].ToString()) - 1;
                                    bk_chinh.Rows[i]["ppnl"] = int.Parse(bk_chinh.Rows[i]["ppnl"].ToString()) + 1;
                                }
                                else
                                {
                                    i = docdu;
                                }
                            }
                        }
                    }


                }
                //lam tron vat

                rppnl_vtc_h = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "cc_ppnl");

                // Rows with an empty so_hieu keep their own stt, since the assignment writes it
                // back unchanged. Other rows are numbered 1, 2, 3 and skip those. ngay_ht is read
                // as yyyyMMdd and rewritten as dd/MM/yyyy, so a value shorter than 8 characters
                // throws into the outer catch.
                int stt = 0;
                for (int i = 0; i < bk_chinh.Rows.Count; i++)
                {
                    if (bk_chinh.Rows[i]["so_hieu"].ToString() == "")
                    {
                        bk_chinh.Rows[i]["stt"] = bk_chinh.Rows[i]["stt"];
                    }
                    else
                    {
                        bk_chinh.Rows[i]["stt"] = stt + 1;
                        stt = stt + 1;
                    }
                    rngay = bk_chinh.Rows[i]["ngay_ht"].ToString();
                    bk_chinh.Rows[i]["ngay_ht"] = rngay.Substring(6, 2) + "/" + rngay.Substring(4, 2) + "/" + rngay.Substring(0, 4);
                }
                // BK is a copy taken after the adjustments and formatting, so it carries the
                // adjusted cells.
                bk_doi = bk_chinh.Copy();
                bk_doi.TableName = "BK";
                ds.Tables.Add(bk_doi);

                // lấy thông tin DN              

                object[] pm = new object[] { ma_kh.Text };
                // Customer details from CPN_MA_KH_CT fill the header. The ten common columns are
                // added only if this call succeeds.
                DataTable bk_chinh_a = new DataTable();
                DataTable bk_doi_a = new DataTable();
                try
                {
                    bk_chinh_a = Cthuvien.dbsql.Fdt_LKE(pm, "CPN_MA_KH_CT");
                    bk_doi_a.TableName = "CH";
                    bk_doi_a.Columns.Add("ngay_d", typeof(String));
                    bk_doi_a.Columns.Add("ngay_c", typeof(String));
                    bk_doi_a.Columns.Add("ma_kh", typeof(String));
                    bk_doi_a.Columns.Add("ten_kh", typeof(String));
                    bk_doi_a.Columns.Add("dchi", typeof(String));
                    bk_doi_a.Columns.Add("ngay_bc", typeof(String));
                    bk_doi_a.Columns.Add("ten_cty", typeof(String));
                    bk_doi_a.Columns.Add("dchi_cty", typeof(String));
                    bk_doi_a.Columns.Add("ngaybc", typeof(String));
                    bk_doi_a.Columns.Add("ten_tat", typeof(String));
                }
                catch (Exception)
                {
                }


                // Column sets differ by print kind and are written by position, so the order of
                // these Add calls must match the index writes below. For Excel, 10-16 are kluong
                // through dthu, 25 is dthu_chu, 26-34 the qt and cod figures, 35-38 the rounded
                // values, 39 tong_cc_ppnl, 40 lien_he, 41 cod, 42 phi, 43 dchi_lh, 44-45 the
                // amount net of cod, 46 tong_sl and 47 dthu_chu_hbb.
                if (b_kieu == "E")
                {
                    bk_doi_a.Columns.Add("kluong", typeof(String));
                    bk_doi_a.Columns.Add("cuoc_chinh", typeof(String));
                    bk_doi_a.Columns.Add("phu_phi", typeof(String));
                    bk_doi_a.Columns.Add("tong", typeof(String));
                    bk_doi_a.Columns.Add("ppnl", typeof(String));
                    bk_doi_a.Columns.Add("vat", typeof(String));
                    bk_doi_a.Columns.Add("dthu", typeof(String));
                    bk_doi_a.Columns.Add("mst", typeof(String));
                    bk_doi_a.Columns.Add("tong_phi", typeof(String));
                    bk_doi_a.Columns.Add("so_dt", typeof(String));

                    bk_doi_a.Columns.Add("tong_cc_pp", typeof(String));

                    bk_doi_a.Columns.Add("ppnl_tn", typeof(String));
                    bk_doi_a.Columns.Add("ppnl_qt", typeof(String));
                    bk_doi_a.Columns.Add("cuoc_chinh_tt", typeof(String));
                    bk_doi_a.Columns.Add("cuoc_hx", typeof(String));
                    bk_doi_a.Columns.Add("dthu_chu", typeof(String));
                    bk_doi_a.Columns.Add("tong_cuoc_qt", typeof(String));
                    bk_doi_a.Columns.Add("p_phi_qt", typeof(String));
                    bk_doi_a.Columns.Add("vat_qt", typeof(String));
                    bk_doi_a.Columns.Add("dthu_qt", typeof(String));
                    bk_doi_a.Columns.Add("tong_phi_qt", typeof(String));
                    bk_doi_a.Columns.Add("tong_phi_qd", typeof(String));
                    bk_doi_a.Columns.Add("tong_vat_xl", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_xl", typeof(String));
                    bk_doi_a.Columns.Add("tong_cc_bs", typeof(String));

                    bk_doi_a.Columns.Add("dt_lam_tron", typeof(String));
                    bk_doi_a.Columns.Add("phi_lam_tron", typeof(String));
                    bk_doi_a.Columns.Add("vat_lam_tron", typeof(String));
                    bk_doi_a.Columns.Add("dt_lam_tron_chu", typeof(String));

                    bk_doi_a.Columns.Add("tong_cc_ppnl", typeof(String));
                    ////thêm định dạng bên 230
                    bk_doi_a.Columns.Add("lien_he", typeof(String));
                    bk_doi_a.Columns.Add("cod", typeof(String));
                    bk_doi_a.Columns.Add("phi", typeof(String));
                    bk_doi_a.Columns.Add("dchi_lh", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_cod", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_cod_chu", typeof(String));
                    bk_doi_a.Columns.Add("tong_sl", typeof(String));
                    bk_doi_a.Columns.Add("dthu_chu_hbb", typeof(String));
                    // Units 802 and 803 get one extra column after dthu_chu_hbb, filled later from
                    // the customer's dien_thoai.
                    if (my_nsd.ma_dvi == "802" || my_nsd.ma_dvi == "803")
                    {
                        bk_doi_a.Columns.Add("dien_thoai", typeof(String));
                    }
                }
                else
                {
                    // Viewer header: indexes 10-15 are mst, so_dt, lien_he, tong_vat_xl,
                    // tong_dt_xl and dthu_chu, in that order.
                    bk_doi_a.Columns.Add("mst", typeof(String));
                    bk_doi_a.Columns.Add("so_dt", typeof(String));
                    bk_doi_a.Columns.Add("lien_he", typeof(String));
                    bk_doi_a.Columns.Add("tong_vat_xl", typeof(String));
                    bk_doi_a.Columns.Add("tong_dt_xl", typeof(String));

                    bk_doi_a.Columns.Add("dthu_chu", typeof(String));
                }


                bk_doi_a.Rows.Add();
                if (b_kieu == "E")
                {
                    try
                    {
                        try
                        {
                            // dthu_chu_hbb holds rdthu in words from chuyen.Fs_SO_CHU. Unit 751
                            // uses the tong_chua_vat total plus 10% instead, so 100000 becomes
                            // 110000.
                            if (my_nsd.ma_dvi == "751")
                            {
                                double r_tongchuavat = 0;
                                double r_tong = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong_chua_vat");
                                r_tongchuavat = r_tong + (r_tong * 0.1);
                                bk_doi_a.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", r_tongchuavat.ToString(), "đồng");
                            }
                            else
                            {
                                bk_doi_a.Rows[0][47] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                            }
                        }
                        catch { }
                        // tong_sl counts every BK row, including rows without so_hieu.
                        bk_doi_a.Rows[0][46] = bk_chinh.Rows.Count;
                        bk_doi_a.Rows[0][10] = Cthuvien.chuyen.SO_CSO(rkluong, 1);
                        bk_doi_a.Rows[0][11] = Cthuvien.chuyen.SO_CSO(rcuoc_chinh, 1);
                        bk_doi_a.Rows[0][12] = Cthuvien.chuyen.SO_CSO(rphu_phi, 1);
                        bk_doi_a.Rows[0][13] = Cthuvien.chuyen.SO_CSO(rtong, 1);
                        bk_doi_a.Rows[0][14] = Cthuvien.chuyen.SO_CSO(rppnl, 1);
                        bk_doi_a.Rows[0][15] = Cthuvien.chuyen.SO_CSO(rvat, 1);
                        // Unit 710 splits rdthu back into base and VAT at 10%: rdthu 110000 gives
                        // rtong 100000 and rvat 10000. These overwrite the tong and vat written
                        // just above.
                        if (my_nsd.ma_dvi == "710")
                        {
                            rtong = Math.Round((double)(rdthu / 1.1), 0);
                            rvat = rdthu - rtong;
                            bk_doi_a.Rows[0][15] = Cthuvien.chuyen.SO_CSO(rvat, 1);
                            bk_doi_a.Rows[0][13] = Cthuvien.chuyen.SO_CSO(rtong, 1);
                        }

                        bk_doi_a.Rows[0][16] = Cthuvien.chuyen.SO_CSO(rdthu, 1);
                    }
                    catch (Exception e) { }
                    try
                    {
                        // Customer mst and so_dt come first in this block. If the customer lookup
                        // returned no row, the rest of the block is skipped and the words amount
                        // stays empty.
                        bk_doi_a.Rows[0][17] = bk_chinh_a.Rows[0]["mst"].ToString();
                        bk_doi_a.Rows[0][18] = Cthuvien.chuyen.SO_CSO(rdthu_nd, 1);
                        bk_doi_a.Rows[0][19] = bk_chinh_a.Rows[0]["so_dt"].ToString();
                        bk_doi_a.Rows[0][20] = Cthuvien.chuyen.SO_CSO(rdthu_nt, 1);
                        bk_doi_a.Rows[0][21] = Cthuvien.chuyen.SO_CSO(rppnl_tn, 1);
                        bk_doi_a.Rows[0][22] = Cthuvien.chuyen.SO_CSO(rppnl_qt, 1);
                        bk_doi_a.Rows[0][23] = Cthuvien.chuyen.SO_CSO(rcuoc_chinh_tt, 1);
                        bk_doi_a.Rows[0][24] = Cthuvien.chuyen.SO_CSO(rcuoc_hx, 1);
                        // Units 750/751 change rdthu itself before writing it in words. For
                        // customer code VTC, 132000 / 1.1 = 120000, then / 1.2 = 100000, and 5% of
                        // that is 5000, so rdthu becomes 127000. For other customers, rdthu is
                        // divided by 1.1, reduced by the ck_vat total, and multiplied by 1.1. The
                        // later cod figures use the changed rdthu.
                        if (my_nsd.ma_dvi == "750" || my_nsd.ma_dvi == "751")
                        {
                            if (ma_kh.Text == "VTC")
                            {
                                double r_t1 = 0, r_t2 = 0, r_t3 = 0, r_t4 = 0;
                                r_t2 = rdthu / 1.1;
                                r_t3 = r_t2 / 1.2;
                                r_t1 = r_t3 * 0.05;
                                r_t4 = rdthu - r_t1;
                                rdthu = r_t4;
                                bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                            }
                            else
                            {
                                rdthu = rdthu / 1.1 - rppnl_vtc;
                                rdthu = rdthu * 1.1;
                                bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                            }
                        }
                        // This if/else runs after the 750 block and rewrites dthu_chu. Units
                        // 840-842 use the tong total plus 10%. Every other unit, including
                        // 750/751, uses rdthu in words, which for 750/751 is the value just
                        // changed.
                        if (my_nsd.ma_dvi == "840" || my_nsd.ma_dvi == "841" || my_nsd.ma_dvi == "842")
                        {
                            double r_chuavat = 0, r_vat = 0, r_tongthu = 0;
                            r_chuavat = Cthuvien.bang.Fn_TIM_TONG(bk_chinh, "tong");
                            r_vat = r_chuavat * 0.1;
                            r_tongthu = r_chuavat + r_vat;
                            bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", r_tongthu.ToString(), "đồng");
                        }
                        else
                        {
                            bk_doi_a.Rows[0][25] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                        }


                    }
                    catch { }
                    try
                    {
                        // The qt figures are formatted by chuyen.SO_CSO with 2 instead of 1. Index
                        // 32 and 33 receive rphi_dan and rtong_phi_qd_gt.
                        bk_doi_a.Rows[0][26] = Cthuvien.chuyen.SO_CSO(rtong_cuoc_qt, 2);
                        bk_doi_a.Rows[0][27] = Cthuvien.chuyen.SO_CSO(rp_phi_qt, 2);
                        bk_doi_a.Rows[0][28] = Cthuvien.chuyen.SO_CSO(rvat_xl, 2);
                        bk_doi_a.Rows[0][29] = Cthuvien.chuyen.SO_CSO(rdthu_xl, 2);
                        bk_doi_a.Rows[0][30] = Cthuvien.chuyen.SO_CSO(rtong_phi_qt, 2);
                        bk_doi_a.Rows[0][31] = Cthuvien.chuyen.SO_CSO(rtong_phi_qd, 1);
                        bk_doi_a.Rows[0][32] = Cthuvien.chuyen.SO_CSO(rphi_dan, 1);
                        bk_doi_a.Rows[0][33] = Cthuvien.chuyen.SO_CSO(rtong_phi_qd_gt, 1);
                        bk_doi_a.Rows[0][34] = Cthuvien.chuyen.SO_CSO(rcc_bs, 1);
                        bk_doi_a.Rows[0][35] = Cthuvien.chuyen.SO_CSO(rdthu_dc, 1);

                        // dt_lam_tron_chu: for 750/751, the rounded amount less the ck_vat total,
                        // in words; for other units, rdthu_dc in words.
                        if (my_nsd.ma_dvi == "750" || my_nsd.ma_dvi == "751")
                        {
                            double r_dt = rdthu_dc - rppnl_vtc;
                            bk_doi_a.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", r_dt.ToString(), "đồng");
                        }
                        else
                        {
                            bk_doi_a.Rows[0][38] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu_dc.ToString(), "đồng");
                        }


                        // phi_lam_tron and vat_lam_tron take rphi_dc and rvat_nt, the 1/11 split
                        // worked out before the row adjustments.
                        bk_doi_a.Rows[0][36] = Cthuvien.chuyen.SO_CSO(rphi_dc, 1);
                        bk_doi_a.Rows[0][37] = Cthuvien.chuyen.SO_CSO(rvat_nt, 1);
                        // làm tròn cơ cấu vat
                        if (my_nsd.ma_dvi == "680" || my_nsd.ma_dvi == "682" || my_nsd.ma_dvi == "170")
                        {
                            rdthu_dc = rtong + Math.Round((double)(rtong * 0.1));
                        }
                        bk_doi_a.Rows[0][39] = Cthuvien.chuyen.SO_CSO(rppnl_vtc_h, 1);
                        // lien_he comes from the customer row. A missing row also skips the cod
                        // and phi writes that follow in this try.
                        bk_doi_a.Rows[0][40] = bk_chinh_a.Rows[0]["lien_he"].ToString();

                        bk_doi_a.Rows[0][41] = rcod;
                        bk_doi_a.Rows[0][42] = rphi;
                    }
                    catch { }
                    try
                    {
                        bk_doi_a.Rows[0][43] = bk_chinh_a.Rows[0]["dchi_lh"].ToString();

                        // Amount net of cod, rdthu minus the cod total, as a number and in words.
                        // For 750/751 it uses the rdthu changed above.
                        bk_doi_a.Rows[0][44] = Cthuvien.chuyen.SO_CSO(rdthu - rcod, 1);
                        bk_doi_a.Rows[0][45] = Cthuvien.chuyen.Fs_SO_CHU("VND", (rdthu - rcod).ToString(), "đồng");
                    }
                    catch { }
                }
                else
                {
                    // The viewer path reads the customer row without a guard, so an empty customer
                    // lookup throws here and reaches the outer catch's message.
                    bk_doi_a.Rows[0][10] = bk_chinh_a.Rows[0]["so_dt"].ToString();
                    bk_doi_a.Rows[0][11] = bk_chinh_a.Rows[0]["mst"].ToString();
                    bk_doi_a.Rows[0][12] = bk_chinh_a.Rows[0]["lien_he"].ToString();
                    bk_doi_a.Rows[0][13] = Cthuvien.chuyen.SO_CSO(rphi_dan, 1);
                    bk_doi_a.Rows[0][14] = Cthuvien.chuyen.SO_CSO(rtong_phi_qd_gt, 1);
                    bk_doi_a.Rows[0][15] = Cthuvien.chuyen.Fs_SO_CHU("VND", rdthu.ToString(), "đồng");
                }
                // Header columns 0-2 are always set. The name and address lines get unit-specific
                // labels for 740/741 and 760/761, and mst is relabelled for those units only.
                bk_doi_a.Rows[0][0] = ngay_d.Text;
                bk_doi_a.Rows[0][1] = ngay_c.Text;
                bk_doi_a.Rows[0][2] = ma_kh.Text;
                try
                {
                    if (my_nsd.ma_dvi == "740" || my_nsd.ma_dvi == "741")
                    {
                        bk_doi_a.Rows[0][3] = "Tên khách hàng (Customer's name): " + bk_chinh_a.Rows[0]["ten"].ToString();
                        bk_doi_a.Rows[0][4] = "Địa chỉ (Address): " + bk_chinh_a.Rows[0]["dchi"].ToString();
                        bk_doi_a.Rows[0]["mst"] = "Mã số thuế /Tax code: " + bk_chinh_a.Rows[0]["mst"].ToString();
                        bk_doi_a.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else if (my_nsd.ma_dvi == "760" || my_nsd.ma_dvi == "761")
                    {
                        bk_doi_a.Rows[0][3] = "Kính gửi:" + bk_chinh_a.Rows[0]["ten"].ToString();
                        bk_doi_a.Rows[0][4] = "Địa chỉ:" + bk_chinh_a.Rows[0]["dchi"].ToString();
                        bk_doi_a.Rows[0]["mst"] = "MST:" + bk_chinh_a.Rows[0]["mst"].ToString();
                    }
                    else
                    {
                        bk_doi_a.Rows[0][3] = bk_chinh_a.Rows[0]["ten"].ToString();
                        bk_doi_a.Rows[0][4] = bk_chinh_a.Rows[0]["dchi"].ToString();
                    }
                    // Units 170/171, 180-182, 740/741 and 760/761 store a captioned range in
                    // ngay_d instead of the bare start date.
                    if (my_nsd.ma_dvi == "170" || my_nsd.ma_dvi == "171")
                    {
                        bk_doi_a.Rows[0]["ngay_d"] = "Cước phí từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    //thêm ngày bảng kê
                    if (my_nsd.ma_dvi == "180" || my_nsd.ma_dvi == "181" || my_nsd.ma_dvi == "182")
                    {
                        bk_doi_a.Rows[0]["ngay_d"] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    if (my_nsd.ma_dvi == "760" || my_nsd.ma_dvi == "761")
                    {
                        bk_doi_a.Rows[0]["ngay_d"] = "Bảng kê chi tiết công nợ " + ngay_d.Text + " - " + ngay_c.Text;
                    }

                    // ngay_bc is today's date, written only if the customer reads above succeeded.
                    // Unit 320 then rewrites it with day, month and year words around the numbers.
                    bk_doi_a.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");
                }
                catch { }
                if (my_nsd.ma_dvi == "320")
                {
                    bk_doi_a.Rows[0][5] = " Ngày " + DateTime.Now.ToString("dd") + " tháng " + DateTime.Now.ToString("MM") + " năm " + DateTime.Now.ToString("yyyy");
                }
                // ngày hóa đơn lấy từ ngay_c
                if (my_nsd.ma_dvi == "802")
                {
                    try
                    {
                        // Unit 802 builds ngay_bc from ngay_c's text by position: characters 0-1
                        // are the day, 3-4 the month and 6-9 the year. A shorter text leaves the
                        // earlier value.
                        String rngaybc = ngay_c.Text.ToString();
                        bk_doi_a.Rows[0]["ngay_bc"] = "ngày " + rngaybc.Substring(0, 2).ToString() + " tháng " + rngaybc.Substring(3, 2).ToString() + " năm " + rngaybc.Substring(6, 4).ToString();
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Writes the unit name and address, the period caption (750 has its own
                    // wording) and the customer's ten_tat. A missing customer row leaves ten_tat
                    // empty.
                    bk_doi_a.Rows[0][6] = my_nsd.ten_dvi;
                    bk_doi_a.Rows[0][7] = my_nsd.dchi_dvi;
                    if (my_nsd.ma_dvi == "750")
                    {
                        bk_doi_a.Rows[0][8] = "Cước phát sinh từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
                    }
                    else
                    {
                        bk_doi_a.Rows[0][8] = "Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                    }
                    bk_doi_a.Rows[0][9] = bk_chinh_a.Rows[0]["ten_tat"].ToString();
                }
                catch { }
                if (my_nsd.ma_dvi == "802" || my_nsd.ma_dvi == "803")
                {
                    try
                    {
                        // Only 802/803 have this column, so the write is limited to them. A
                        // missing customer value is ignored.
                        bk_doi_a.Rows[0]["dien_thoai"] = bk_chinh_a.Rows[0]["dien_thoai"].ToString();
                    }
                    catch
                    {
                    }
                }
                bk_doi_a.AcceptChanges();
                ds.Tables.Add(bk_doi_a);

                // Template from the PBP_KIEU_BC row for DT_KH_CT, default cong_no. _index from
                // dr_mau is appended unless the index is 0 or -1, so index 1 gives cong_no_1.
                string m_file_xml_name = "cong_no";
                try
                {
                    DataTable dt_kieu = Cthuvien.dbsql.Fdt_LKE("DT_KH_CT", "PBP_KIEU_BC");
                    m_file_xml_name = dt_kieu.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                try
                {
                    string m_kieu_report_cn = this.dr_mau.SelectedIndex.ToString();
                    if (m_kieu_report_cn != "0" & m_kieu_report_cn != "-1")
                    {
                        m_file_xml_name = m_file_xml_name + "_" + m_kieu_report_cn;
                    }
                }
                catch
                {
                }


                String FilePath = "";

                // xuất ra excel
                if (b_kieu == "E")
                {
                    try
                    {
                        float w_c = 0;
                        float w_dbo = 0;
                        float r_size = 0;
                        float w_fsize2 = 0;

                        try
                        {
                            w_c = float.Parse(my_nsd.ten_db);
                            w_dbo = float.Parse(my_nsd.ten_dbo);
                            r_size = float.Parse(my_nsd.ip);
                        }
                        catch
                        {
                        }
                        try
                        {
                            string ten_sv = my_nsd.ten_sv;
                            // Two template names get a different image file in place of ten_sv,
                            // and unit 530 passes 20 as the fourth number. Unit 520 writes through
                            // InputExcel_goc and all other units through InputExcelUrl; writer
                            // errors are swallowed.
                            if (m_file_xml_name == "DT_KH_CT_231_1") ten_sv = "az.png";
                            if (m_file_xml_name == "DT_KH_CT_101_1") ten_sv = "TDT.png";
                            if (my_nsd.ma_dvi == "530")
                            {
                                w_fsize2 = 20;
                            }

                            if (my_nsd.ma_dvi.ToString()=="520")
                                c_excelmau.InputExcel_goc(ds, m_file_xml_name + ".xml", "output/", ref FilePath, ten_sv, w_c, w_dbo, r_size, w_fsize2);
                             else
                                c_excelmau.InputExcelUrl(ds, m_file_xml_name + ".xml", "output/", ref FilePath, ten_sv, w_c, w_dbo, r_size, w_fsize2);

                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception error) { MessageBox.Show(error.Message); }
                }
                else
                {
                    // tạo bảng kê chi tiết cước
                    BC_KT rpt = new BC_KT(ds, m_file_xml_name + ".rpt", "");
                    rpt.Show();
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }

        /// <summary>
        /// Summary of all customers from CPN_BC_TH_KH over the range. ban_hang is "1" when
        /// chk_kh_moi is checked, else empty. Rows are numbered in the fetched table and copied as
        /// BK, and the CH header gets unit address, unit name and column totals. The template comes
        /// from the PBP_KIEU_BC row for DT_KH_TH, default cong_no_th.
        /// </summary>
        private void cong_no_th(string b_kieu) {
            DataSet ds = new DataSet();
            DataSet ds_bilel = new DataSet();
            DataTable data = new DataTable();
            DataTable bk = new DataTable();
            string ban_hang = "";
            if (chk_kh_moi.Checked) ban_hang = "1";

            object[] ms_k = { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ban_hang };
            ds_bilel = Cthuvien.dbsql.Fds_LKE(ms_k, "CPN_BC_TH_KH");

            data = ds_bilel.Tables[0];
            for (int i = 0; i < data.Rows.Count; i++) {
                // The result must contain an stt column. Numbering follows fetched order.
                data.Rows[i]["stt"] = i + 1;
            }


            bk = data.Copy();
            bk.TableName = "BK";

            ds.Tables.Add(bk);

            DataTable ch;


            ch = new DataTable();
            ch.TableName = "CH";
            ch.Columns.Add("ngay_d", typeof(string));
            ch.Columns.Add("ngay_c", typeof(string));
            ch.Columns.Add("dchi", typeof(string));
            ch.Columns.Add("ten_cty", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("cuoc_tn", typeof(string));
            ch.Columns.Add("cuoc_qt", typeof(string));
            ch.Columns.Add("so_kien", typeof(string));
            ch.Columns.Add("kluong", typeof(string));


            ch.Rows.Add();


            Cthuvien.se.se_nsd b = Cthuvien.se.Fse_KTRA();
            ch.Rows[0][0] = ngay_d.Text;
            ch.Rows[0][1] = ngay_c.Text;
            ch.Rows[0][2] = b.dchi_dvi;
            ch.Rows[0][3] = b.ten_dvi;
            ch.Rows[0][4] = Cthuvien.bang.Fn_TIM_TONG(data, "tong");
            try {
                ch.Rows[0][5] = Cthuvien.bang.Fn_TIM_TONG(data, "cuoc_tn");
                ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(data, "cuoc_qt");
            } catch {
                ch.Rows[0][7] = Cthuvien.bang.Fn_TIM_TONG(data, "so_kien");
                ch.Rows[0][8] = Cthuvien.bang.Fn_TIM_TONG(data, "kluong");

            }
            ch.AcceptChanges();
            ds.Tables.Add(ch);
            string fileName = "cong_no_th";
            try {
                DataTable data2 = Cthuvien.dbsql.Fdt_LKE((object)"DT_KH_TH", "PBP_KIEU_BC");
                fileName = data2.Rows[0]["ten_bc"].ToString();
            } catch {
            }
            string chuc_nang = "";
            if (b_kieu == "E") {
                try {
                    float sf_p = 0;
                    float sf_lh = 0;
                    float sf_rp = 0;
                    float sf_k = 0;
                    try {
                        sf_p = float.Parse(b.ten_db);
                        sf_lh = float.Parse(b.ten_dbo);
                        sf_rp = float.Parse(b.ip);
                    } catch { }
                    try {
                        // Excel gets three parsed numbers and a fourth of 0. Writer errors are
                        // swallowed, so the outer MessageBox only covers code before the call.
                        c_excelmau.InputExcel(ds, fileName + ".xml", "output/", ref chuc_nang, b.ten_sv, sf_p, sf_lh, sf_rp, sf_k);

                    } catch { }

                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }

            } else {
                BC_KT triet = new BC_KT(ds, fileName + ".rpt", "");
                triet.Show();
            }
        }

        /// <summary>
        /// Two-column list for one customer and one day from CPN_KH_BP_NGAY, with the start date
        /// sent as both bounds. An empty result or a failed call shows a message and stops. Each
        /// output row puts one source row on the left and the row nt positions later on the right.
        /// The print kind is ignored, and BD3_KH.rpt always opens.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            object[] oddata = { ma_kh.Text, chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_d.Text) };
            try
            {
                ds2 = dbsql.Fds_LKE(oddata, "CPN_KH_BP_NGAY");
                dt = ds2.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;

            }

            DataTable dt3 = new DataTable();
            dt3.Columns.Add("stt", typeof(string));
            dt3.Columns.Add("so_hieu", typeof(string));
            dt3.Columns.Add("kluong", typeof(string));
            dt3.Columns.Add("tinh", typeof(string));
            dt3.Columns.Add("stt_1", typeof(string));
            dt3.Columns.Add("so_hieu_1", typeof(string));
            dt3.Columns.Add("kluong_1", typeof(string));
            dt3.Columns.Add("tinh_1", typeof(string));

            // With 7 rows, pt is 3.5 and nt is 3. Rows 0-2 pair with rows 3-5 and are numbered 1-3
            // and 4-6, then source row 6 fills an extra row numbered 7 on the right only.
            double pt = dt.Rows.Count / 2.0;
            int nt = (int)(Math.Floor(pt));
            for (int i = 0; i < nt; i++)
            {
                DataRow dr = dt3.NewRow();
                dr[0] = i + 1;
                dr[1] = dt.Rows[i][0].ToString();
                dr[2] = dt.Rows[i][1].ToString();
                dr[3] = dt.Rows[i][2].ToString();
                dr[4] = i + nt + 1;
                dr[5] = dt.Rows[i + nt][0].ToString();
                dr[6] = dt.Rows[i + nt][1].ToString();
                dr[7] = dt.Rows[i + nt][2].ToString();
                dt3.Rows.Add(dr);
                dt3.AcceptChanges();

            }
            if (nt < Math.Ceiling(pt))
            {
                DataRow dr = dt3.NewRow();
                dr[4] = dt.Rows.Count;
                dr[5] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                dr[6] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                dr[7] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                dt3.Rows.Add(dr);
                dt3.AcceptChanges();                // them 1 dong
            }
            dt2 = dt3.Copy();
            ds.Tables.Add(dt2);
            // Header tinh and ten_kh both take the first cell of CPN_MA_KH_TEN. An empty result
            // throws here, outside any try.
            DataTable dt5 = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");
            DataTable dt4 = new DataTable();

            dt4.Columns.Add("tinh", typeof(string));
            dt4.Columns.Add("tong", typeof(string));
            dt4.Columns.Add("ngay_ht", typeof(string));
            dt4.Columns.Add("ten_dvi", typeof(string));
            dt4.Columns.Add("ten_kh", typeof(string));
            dt4.Rows.Add();
            dt4.Rows[0][0] = dt5.Rows[0][0].ToString();
            dt4.Rows[0][1] = dt.Rows.Count;
            dt4.Rows[0][2] = ngay_d.Text;
            se.se_nsd nsd = se.Fse_KTRA();
            dt4.Rows[0][3] = nsd.ten_dvi;
            dt4.Rows[0][4] = dt5.Rows[0][0].ToString();
            ds.Tables.Add(dt4);
            BC_KT frm = new BC_KT(ds, "BD3_KH.rpt", "");
            frm.Show();
        }

        /// <summary>
        /// Statement by staff code, the ma_cbo text, from VTAI_BC_DT_CT_NVKD, built like cong_no.
        /// Totals come first, then rows are renumbered where so_hieu is set and ngay_ht is turned
        /// from yyyyMMdd into dd/MM/yyyy. A CH header is written by column position. Staff details
        /// come from VTAI_MA_NSD_XEM.
        /// </summary>
        void  cong_no_nvkd(string b_kieu)
        {
            DataSet ds_du_lieu = new DataSet();
            DataTable dt_bang_ke = new DataTable();
            DataTable dt = new DataTable();
            try
            {
                se.se_nsd r_se = se.Fse_KTRA();
                Object[] l_tso =new Object[] {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text};
                String l_ma_lenh="VTAI_BC_DT_CT_NVKD";
                dt_bang_ke = dbsql.Fdt_LKE(l_tso, l_ma_lenh) ;
                String l_ngay="";
                Double l_tklg=0, l_cuoc_chinh=0, l_cuoc_chinh_tt=0, l_cuoc_hx=0, l_phu_phi=0, l_tong=0,l_ppnl=0,l_vat=0,l_phi=0,l_dthu=0, l_ppnl_tn=0 , l_ppnl_qt=0, l_do=0, l_qt=0,
                l_tong_cuoc_qt=0,l_p_phi_qt=0,l_vat_qt=0,l_dthu_qt=0,l_tong_phi_qt=0,l_tong_phi_qd=0, l_cod=0, l_vat_cod=0, l_dthu_cod=0, l_bs=0, l_dthu_tron=0, l_vat_xl=0, l_cong_pp=0, l_cong_pp_dt=0, l_ppnl_lt=0 ;
                // Tính tổng
                l_tklg=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "kluong");
                l_cuoc_chinh=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cuoc_chinh");
                l_cuoc_chinh_tt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cuoc_chinh_tt");
                l_cuoc_hx=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cuoc_hx");
                l_phu_phi=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "phu_phi");
                l_tong=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong");
                l_ppnl=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "ppnl");
                l_vat=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "vat");
                l_phi=Math.Round(Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "phi"));
                l_dthu=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "dthu");
                l_ppnl_tn=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "ppnl_tn"); 
                l_ppnl_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "ppnl_qt");
                l_do=l_cuoc_chinh+l_ppnl+l_phu_phi;
                l_qt=l_cuoc_chinh+l_phu_phi;
                l_tong_cuoc_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong_cuoc_qt");
                l_p_phi_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "p_phi_qt");
                l_vat_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "vat_qt");
                l_dthu_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "dthu_qt");
                l_tong_phi_qt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong_phi_qt");
                l_tong_phi_qd=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "tong_phi_qd");
                l_cod=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cod");
                // l_vat_cod is 10% of tong_phi_qd, rounded. l_dthu_tron is dthu/11 rounded half
                // away from zero, and l_vat_xl is the remainder, so dthu 1000000 gives 90909 and
                // 909091.
                l_vat_cod=Math.Round(l_tong_phi_qd*0.1);
                l_dthu_cod=l_tong_phi_qd+l_vat_cod;
                l_bs=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cc_bs");
                l_dthu_tron=Math.Round(l_dthu/11, 0, MidpointRounding.AwayFromZero);
                l_cong_pp=l_dthu;
                l_vat_xl=l_dthu-l_dthu_tron;
                l_cong_pp_dt=Cthuvien.bang.Fn_TIM_TONG(dt_bang_ke, "cc_ppnl"); 
                //
                int i_stt=0;

                for(int r_i=0;r_i<dt_bang_ke.Rows.Count;r_i++)
                {
                    if( dt_bang_ke.Rows[r_i]["so_hieu"].ToString()=="" )
                    {
                        dt_bang_ke.Rows[r_i]["stt"] = dt_bang_ke.Rows[r_i]["stt"];
                    }
                    else
                    {
                        dt_bang_ke.Rows[r_i]["stt"] = i_stt+1;
                        i_stt+=1;
                    }

                    l_ngay=dt_bang_ke.Rows[r_i]["ngay_ht"].ToString();
                    dt_bang_ke.Rows[r_i]["ngay_ht"]=l_ngay.Substring(6, 2) +"/"+ l_ngay.Substring(4, 2) +"/"+ l_ngay.Substring(0, 4);
                }
                // BK is copied after numbering and date formatting. The totals were taken earlier
                // from the same rows.
                dt=dt_bang_ke.Copy();
                dt.TableName="BK";
                ds_du_lieu.Tables.Add(dt);  // bang ke
                //
                Object[] l_tso2 =new Object[] {ma_cbo.Text};
                 l_ma_lenh="VTAI_MA_NSD_XEM";
                DataTable dt_thong_tin_user,  dt_thong_tin_user_f;
                // CH columns are added only if the staff lookup succeeds, and the writes below
                // depend on this order. Slot 35 gets l_cong_pp, 36 gets l_vat_xl and 37 gets
                // l_dthu_tron, so phi_lam_tron holds the larger part of the 1/11 split.
                dt_thong_tin_user_f=new DataTable();
                dt_thong_tin_user=new DataTable();
                try
                {
                    dt_thong_tin_user=dbsql.Fdt_LKE(l_tso2, l_ma_lenh) ;
                    dt_thong_tin_user_f.TableName="CH";
                    dt_thong_tin_user_f.Columns.Add("ngay_d",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ngay_c",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ma_kh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ten_kh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dchi",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ngay_bc",typeof(System.String)); 
                    dt_thong_tin_user_f.Columns.Add("ten_cty",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dchi_cty",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ngaybc",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ten_tat",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("kluong",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("cuoc_chinh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("phu_phi",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ppnl",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("vat",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dthu",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("mst",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_phi",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("so_dt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_cc_pp",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ppnl_tn",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("ppnl_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("cuoc_chinh_tt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("cuoc_hx",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dthu_chu",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_cuoc_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("p_phi_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("vat_qt",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("dthu_qt",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_phi_qt",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_phi_qd",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_vat_xl",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_dt_xl",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_cc_bs",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("dt_lam_tron",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("phi_lam_tron",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("vat_lam_tron",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("dt_lam_tron_chu",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("tong_cc_ppnl",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("lien_he",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("cod",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("phi",typeof(System.String));  
                    dt_thong_tin_user_f.Columns.Add("dchi_lh",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_dt_cod",typeof(System.String));
                    dt_thong_tin_user_f.Columns.Add("tong_dt_cod_chu",typeof(System.String));
                }
                catch(Exception)
                {}
                dt_thong_tin_user_f.Rows.Add();
                    try
                    {
                        dt_thong_tin_user_f.Rows[0][10]=chuyen.SO_CSO(l_tklg, 1);
                        dt_thong_tin_user_f.Rows[0][11]=chuyen.SO_CSO(l_cuoc_chinh, 1);
                        dt_thong_tin_user_f.Rows[0][12]=chuyen.SO_CSO(l_phu_phi, 1);
                        dt_thong_tin_user_f.Rows[0][13]=chuyen.SO_CSO(l_tong, 1);
                        dt_thong_tin_user_f.Rows[0][14]=chuyen.SO_CSO(l_ppnl, 1);
                        dt_thong_tin_user_f.Rows[0][15]=chuyen.SO_CSO(l_vat, 1);
                        dt_thong_tin_user_f.Rows[0][16]=chuyen.SO_CSO(l_dthu, 1);
                    }
                    catch
                    {}
                    try
                    {
                        // Slots 17 and 19, the mst and so_dt columns, both receive the staff name,
                        // since the staff row supplies no such fields here.
                        dt_thong_tin_user_f.Rows[0][17]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][18]=chuyen.SO_CSO(l_do, 1);
                        dt_thong_tin_user_f.Rows[0][19]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][20]=chuyen.SO_CSO(l_qt, 1);
                        dt_thong_tin_user_f.Rows[0][21]=chuyen.SO_CSO(l_ppnl_tn, 1);
                        dt_thong_tin_user_f.Rows[0][22]=chuyen.SO_CSO(l_ppnl_qt, 1);
                        dt_thong_tin_user_f.Rows[0][23]=chuyen.SO_CSO(l_cuoc_chinh_tt, 1);
                        dt_thong_tin_user_f.Rows[0][24]=chuyen.SO_CSO(l_cuoc_hx, 1);
                        // Units 750/751 adjust l_dthu before writing it in words, as in cong_no.
                        // l_ppnl_lt stays 0 in this method, so for non-VTC codes the amount is
                        // only divided by 1.1 and multiplied back.
                        if( r_se.ma_dvi=="750"|| r_se.ma_dvi=="751")
                        {
                            if(ma_kh.Text=="VTC")
                            {
                                Double _dthu=0, _dthu_zitteo=0, _vat_zitteo=0, _dthu_fin=0;
                                        _dthu_zitteo = (l_dthu/1.1);
                                        _dthu_fin = (_dthu_zitteo/1.2);
                                        _vat_zitteo = (_dthu_fin * 0.05);
                                        _dthu = (l_dthu - _vat_zitteo);
                                l_dthu= _dthu;
                                dt_thong_tin_user_f.Rows[0][25]=chuyen.Fs_SO_CHU("VND", l_dthu.ToString(), "đồng");


                            }
                            else
                            {
                                l_dthu=(l_dthu/1.1)-l_ppnl_lt;
                                l_dthu=l_dthu*1.1;
                                dt_thong_tin_user_f.Rows[0][25]=chuyen.Fs_SO_CHU("VND", l_dthu.ToString(), "đồng");
                            }
                        }
                        else
                        {
                            dt_thong_tin_user_f.Rows[0][25]=chuyen.Fs_SO_CHU("VND", l_dthu.ToString(), "đồng");
                        }
                        
                    }
                    catch
                    {}
                    
                    try
                    {
                        dt_thong_tin_user_f.Rows[0][26]=chuyen.SO_CSO(l_tong_cuoc_qt, 2);
                        dt_thong_tin_user_f.Rows[0][27]=chuyen.SO_CSO(l_p_phi_qt, 2);
                        dt_thong_tin_user_f.Rows[0][28]=chuyen.SO_CSO(l_vat_qt, 2);
                        dt_thong_tin_user_f.Rows[0][29]=chuyen.SO_CSO(l_dthu_qt, 2);
                        dt_thong_tin_user_f.Rows[0][30]=chuyen.SO_CSO(l_tong_phi_qt, 2);
                        dt_thong_tin_user_f.Rows[0][31]=chuyen.SO_CSO(l_tong_phi_qd, 1);
                        dt_thong_tin_user_f.Rows[0][32]=chuyen.SO_CSO(l_vat_cod, 1);
                        dt_thong_tin_user_f.Rows[0][33]=chuyen.SO_CSO(l_dthu_cod, 1);
                        dt_thong_tin_user_f.Rows[0][34]=chuyen.SO_CSO(l_bs, 1);
                        dt_thong_tin_user_f.Rows[0][35]=chuyen.SO_CSO(l_cong_pp, 1);
                        dt_thong_tin_user_f.Rows[0][36]=chuyen.SO_CSO(l_vat_xl, 1);
                        dt_thong_tin_user_f.Rows[0][37]=chuyen.SO_CSO(l_dthu_tron, 1);
                        dt_thong_tin_user_f.Rows[0][38]=chuyen.Fs_SO_CHU("VND", l_cong_pp.ToString(), "đồng");
                        dt_thong_tin_user_f.Rows[0][39]=chuyen.SO_CSO(l_cong_pp_dt, 1);
                        dt_thong_tin_user_f.Rows[0][40]=dt_thong_tin_user.Rows[0]["lien_he"].ToString();

                        dt_thong_tin_user_f.Rows[0][41]=l_cod;
                        dt_thong_tin_user_f.Rows[0][42]=l_phi;
                    }
                    catch
                    {}

                    // Slot 43 gets the staff name. Slots 44-45 are l_dthu minus the cod total,
                    // using the l_dthu that may have been changed for 750/751.
                    try
                    {
                        dt_thong_tin_user_f.Rows[0][43]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][44]=chuyen.SO_CSO(l_dthu-l_cod, 1);
                        dt_thong_tin_user_f.Rows[0][45]=chuyen.Fs_SO_CHU("VND", (l_dthu-l_cod).ToString(), "đồng");
                    }
                    catch
                    {}

                    // Slot 2 is written outside any inner try, so an empty staff lookup throws
                    // here and the outer catch shows its message.
                    dt_thong_tin_user_f.Rows[0][0]=ngay_d.Text;
                    dt_thong_tin_user_f.Rows[0][1]=ngay_c.Text;
                    dt_thong_tin_user_f.Rows[0][2]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                    try
                    {
                        dt_thong_tin_user_f.Rows[0][3]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][4]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                        dt_thong_tin_user_f.Rows[0][5]=DateTime.Now.ToString("dd/MM/yyyy");
                    }
                    catch
                    {}
                    try
                    {
                        dt_thong_tin_user_f.Rows[0][6]=r_se.ten_dvi;
                        dt_thong_tin_user_f.Rows[0][7]=r_se.dchi_dvi;
                        dt_thong_tin_user_f.Rows[0][8]="Từ " + ngay_d.Text + " đến " + ngay_c.Text;
                        dt_thong_tin_user_f.Rows[0][9]=dt_thong_tin_user.Rows[0]["ten"].ToString();
                    }
                    catch
                    {}
                    dt_thong_tin_user_f.AcceptChanges();
                    ds_du_lieu.Tables.Add(dt_thong_tin_user_f); 
                   
                
                // Template doanh_thu_nvkd_ct_230 with _index from dr_mau unless the index is 0.
                // Index -1 compares unequal to "0" and also appends.
                String l_bc="doanh_thu_nvkd_ct_230";
                try
                {
                    String l_c_mau=dr_mau.SelectedIndex.ToString();
                    if (l_c_mau!="0")
                    {
                        l_bc=l_bc+"_"+l_c_mau;
                    }  
                } 
                catch 
                {
                    
                }
                String l_ten_f="";
                if (b_kieu == "E")
                {
                    try {
                        float mau_tl=0;
                        float mau_tb=0;
                        float mau_tb_s=0;
                        float mau_tb_h=0;
                        try
                        {
                            mau_tl=float.Parse(r_se.ten_db);
                            mau_tb=float.Parse(r_se.ten_dbo);
                            mau_tb_s=float.Parse(r_se.ip);
                        }
                        catch
                        {}
                        try
                        {
                            String phan_win_cn=r_se.ten_sv;
                            if(l_bc=="DT_KH_CT_231_1") phan_win_cn="az.png";
                            if(l_bc=="DT_KH_CT_101_1") phan_win_cn="TDT.png";
                            c_excelmau.InputExcel(ds_du_lieu, l_bc+".xml", "output/",ref l_ten_f, phan_win_cn,mau_tl, mau_tb, mau_tb_s, mau_tb_h);
                        }
                        
                        catch (Exception)
                        {
                            
                        }
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT f = new BC_KT(ds_du_lieu,l_bc+".rpt","");
                    f.Show();
                }
            }
            catch(Exception)
            {
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }

        /// <summary>
        /// Partner statement from CPN_BC_CONG_NO_CTIET_DTAC_1, sending the partner code and dvu's
        /// text. A failed fetch is shown and stops the method. An empty ma_dtac shows a message and
        /// builds no report. Errors in the header and output part are swallowed by the final catch.
        /// </summary>
        void cong_no_dtac(string b_kieu)
        {
             DataSet  ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_ct = new DataTable();
            Object[] l_tso =new Object[] {chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),ma_dtac.Text, dvu.Text};
            String l_ham="";
            try 
            {
                dt = dbsql.Fdt_LKE(l_tso,"CPN_BC_CONG_NO_CTIET_DTAC_1") ;
            } 
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message) ;
                return;
            }
            dt_ct=dt.Copy();
            // Rows are numbered from 1 and ngay_ht is read as yyyyMMdd. A shorter value throws,
            // and nothing in this method catches it.
            for (int r_i=0;r_i<dt.Rows.Count;r_i++)
            {
                dt.Rows[r_i]["stt"]=r_i+1;
                l_ham=dt.Rows[r_i]["ngay_ht"].ToString();
                dt.Rows[r_i]["ngay_ht"]=l_ham.Substring(6, 2) +"/"+ l_ham.Substring(4, 2) +"/"+ l_ham.Substring(0, 4);
            }
            dt_ct.TableName="BK";
            ds.Tables.Add(dt_ct);
            if (ma_dtac.Text=="")
            {
                MessageBox.Show("Nhập mã đối tác") ;
            }
            else
            {
                try
                {
                    Object[] l_tso2 =new Object[] {ma_dtac.Text};
                    DataTable dt_ma_kh=new DataTable();
                    dt_ma_kh=dbsql.Fdt_LKE(l_tso2,"CPN_MA_KH_CTIET") ;
                    DataTable dt1 = new DataTable();
                    dt1.Columns.Add("ngay_d",typeof(System.String));
                    dt1.Columns.Add("ngay_c",typeof(System.String));
                    dt1.Columns.Add("ma_kh",typeof(System.String));
                    dt1.Columns.Add("ten_kh",typeof(System.String));
                    dt1.Columns.Add("dchi",typeof(System.String));
                    dt1.Columns.Add("ngay_bc",typeof(System.String));
                    dt1.Columns.Add("ten_cty",typeof(System.String));
                    //
                    se.se_nsd r_se = se.Fse_KTRA();
                    // Unit 750 adds a ghi_chu column. It holds a fixed note when ma_dtac's value
                    // is EMS and is empty otherwise.
                    if (r_se.ma_dvi=="750")
                    {
                         dt1.Columns.Add("ghi_chu",typeof(System.String));
                    }
                    //
                    dt1.Rows.Add();
                    dt1.Rows[0][0]=ngay_d.Text;
                    dt1.Rows[0][1]=ngay_c.Text;
                    dt1.Rows[0][2]=ma_dtac.Text;
                    try
                    {
                        dt1.Rows[0][3]=dt_ma_kh.Rows[0]["ten"].ToString();
                        dt1.Rows[0][4]=dt_ma_kh.Rows[0]["dchi"].ToString();
                    }
                    catch
                    {}
                    dt1.Rows[0][5]=DateTime.Now.ToString("dd/MM/yyyy") ;
                    dt1.Rows[0][6]=r_se.ten_dvi;
                    if (r_se.ma_dvi=="750")
                    {
                        if((ma_dtac.Value).ToString()=="EMS")
                        {
                            dt1.Rows[0]["ghi_chu"]="(Bảng kê đã bao gồm VAT + PPXD)";
                        }
                        else
                        {
                            dt1.Rows[0]["ghi_chu"]="";
                        }
                    }
                    //
                    dt1.AcceptChanges();
                    dt1.TableName="CH";
                    ds.Tables.Add(dt1);

                    String l_bc="cong_no_dtac";
                    try
                    {
                        DataTable doc_ttt;
                        // Template from the PBP_KIEU_BC row for CONG_NO_DTAC, default
                        // cong_no_dtac, used for both .xml and .rpt.
                        doc_ttt=dbsql.Fdt_LKE("CONG_NO_DTAC","PBP_KIEU_BC") ;
                        l_bc=doc_ttt.Rows[0]["ten_bc"].ToString();
                    } 
                    catch 
                    {
                        
                    }
                    
                    String l_ten_f="";
                    if (b_kieu == "E")
                    {
                        try {
                            float mau_tl=0;
                            float mau_tb=0;
                            try
                            {
                                mau_tl=float.Parse(r_se.ten_db);
                                mau_tb=float.Parse(r_se.ten_dbo);
                            }
                            catch
                            {}
                            // Excel gets ten_db and ten_dbo as the first two numbers (0 if
                            // unparsable) and zeros for the last two.
                            c_excelmau.InputExcel(ds, l_bc+".xml", "output/",ref l_ten_f, r_se.ten_sv,mau_tl, mau_tb, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    else
                    {
                        BC_KT f = new BC_KT(ds,l_bc+".rpt","");
                        f.Show();
                    }
                }
                catch
                {}
            }
            
        }

        /// <summary>
        /// Lists items for one destination province in a single- or two-column layout. The province
        /// code comes from TRAN_KT.ma_tinh_bchinh on tinh_den's text, and tui_so is parsed to int,
        /// 0 if not a number. The hour comes from gio when shown and is -1 otherwise, and the end
        /// date equals the start unless ngay_c is shown. The CH header holds the province name, row
        /// count, date, unit name, a fixed title and the kluong total.
        /// </summary>
        void bd3_tinh(string b_kieu,int b_so_cot)
        {
            DataSet  ds = new DataSet();
            DataSet  ds_tam = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            int l_tui_so=0;
            try
            {
                l_tui_so=int.Parse(tui_so.Text);
            }
            catch
            {}
            String l_tinh=transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den.Text);
            String l_gio="";
            if (gio.Visible) l_gio=(gio.Value).ToString() ;
            else l_gio="-1";
            se.se_nsd r_se = se.Fse_KTRA();
            if (r_se.ma_dvi=="370")
            {
                // For unit 370, an nsd value of HCM may only run this for province 700000.
                // Anything else shows a message and stops. The single & evaluates both
                // comparisons.
                if (r_se.nsd=="HCM"&l_tinh!="700000")
                {
                    MessageBox.Show("Loi:khong vuot quyen:loi") ;
                    return;
                }
            }
            Int32 l_t_d=chuyen.CNG_SO(ngay_d.Text);////Đổi ngày sang số
            Int32 l_t_c=l_t_d;
            if (ngay_c.Visible)
            {
                l_t_c=chuyen.CNG_SO(ngay_c.Text);////Đổi ngày sang số
            }
            // Seven parameters, in order: province, start, end, tui_so, hour, dich_vu value,
            // loai_bp value. A null dich_vu or loai_bp value throws here, before the guarded
            // fetch.
            Object[] l_tso =new Object[] {l_tinh, l_t_d, l_t_c, l_tui_so,l_gio, (dich_vu.Value).ToString(), (loai_bp.Value).ToString()};
            try 
            {
                ds_tam = dbsql.Fds_LKE(l_tso,"CPN_BK_TINH") ;
                dt=ds_tam.Tables[0];                         //Lay thong tin cua table thu 0
                if (dt.Rows.Count==0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
            dt1 = new DataTable();
            if(b_so_cot==2)
            {
                
                dt1.Columns.Add("stt",typeof(System.String));
                dt1.Columns.Add("so_hieu",typeof(System.String));
                dt1.Columns.Add("ma_kh",typeof(System.String));
                dt1.Columns.Add("kluong",typeof(System.String));
                dt1.Columns.Add("ghi_chu",typeof(System.String));

                dt1.Columns.Add("stt_1",typeof(System.String));
                dt1.Columns.Add("so_hieu_1",typeof(System.String));
                dt1.Columns.Add("ma_kh_1",typeof(System.String));
                dt1.Columns.Add("kluong_1",typeof(System.String));
                dt1.Columns.Add("ghi_chu_1",typeof(System.String));

                // Same split as bd3_kh with four fields per side. With 9 rows, l_le is 4 and rows
                // 0-3 pair with rows 4-7. Row 8 then sits alone on the right of a fifth row
                // numbered 9.
                double l_chan=((double)dt.Rows.Count)/2;
                int l_le=(int)(Math.Floor(l_chan));
                for (int i = 0; i < l_le; i++)
                {
                    DataRow row = dt1.NewRow();
                    row[0]=i+1;
                    row[1]=dt.Rows[i][0].ToString();
                    row[2]=dt.Rows[i][1].ToString();
                    row[3]=dt.Rows[i][2].ToString();
                    row[4]=dt.Rows[i][3].ToString();
                    row[5]=i+l_le+1;
                    row[6]=dt.Rows[i+l_le][0].ToString();
                    row[7]=dt.Rows[i+l_le][1].ToString();
                    row[8]=dt.Rows[i+l_le][2].ToString();
                    row[9]=dt.Rows[i+l_le][3].ToString();
                    //stt_1. so_hieu_1, ma_kh_1, kluong_1, ghi_chu_1
                    dt1.Rows.Add(row);
                    dt1.AcceptChanges();
                }

                if(l_le<Math.Ceiling(l_chan))
                {
                    DataRow row2 = dt1.NewRow();
                    row2[5]=dt.Rows.Count;
                    row2[6]=dt.Rows[(dt.Rows.Count-1)][0].ToString();
                    row2[7]=dt.Rows[(dt.Rows.Count-1)][1].ToString();
                    row2[8]=dt.Rows[(dt.Rows.Count-1)][2].ToString();
                    row2[9]=dt.Rows[(dt.Rows.Count-1)][3].ToString();
                    dt1.Rows.Add(row2);
                    dt1.AcceptChanges();
                }
            }
            else
            {
                // The single-column layout uses the fetched table as is, with whatever columns the
                // procedure returns.
                dt1=dt.Copy();
            }
            
            //
            dt1.TableName="BK";
            ds.Tables.Add(dt1);
            DataTable dt_thong_tin_tinh;
            // Province name lookup for the header. An empty result leaves the name blank.
            dt_thong_tin_tinh=dbsql.Fdt_LKE(l_tinh,"CPN_MA_TINH_TEN");
            //
            DataTable dt2 = new DataTable();
            dt2.TableName="CH";
            dt2.Columns.Add("tinh",typeof(System.String));
            dt2.Columns.Add("tong",typeof(System.String));
            dt2.Columns.Add("ngay_ht",typeof(System.String));
            dt2.Columns.Add("ten_dvi",typeof(System.String));
            dt2.Columns.Add("ten_bc",typeof(System.String));
            dt2.Columns.Add("tong_kl",typeof(System.String));
            dt2.Rows.Add();
            try
            {
                dt2.Rows[0][0]=dt_thong_tin_tinh.Rows[0][0].ToString();
            }
            catch
            {
                dt2.Rows[0][0]="";
            }
            // tong is the source row count, not the number of layout rows, so 9 items still show 9
            // after the two-column split.
            dt2.Rows[0][1]=dt.Rows.Count;
            dt2.Rows[0][2]=ngay_d.Text;
            dt2.Rows[0][3]=r_se.ten_dvi;
            dt2.Rows[0][4]="BẢN KÊ ĐI TỈNH";
            dt2.Rows[0][5]=Cthuvien.bang.Fn_TIM_TONG(dt, "kluong");
            ds.Tables.Add(dt2);

                // Template from the PBP_KIEU_BC row for BD3_TINH, default bd3, used for both .xml
                // and .rpt. Excel gets ten_db, ten_dbo and two zeros.
                String ten_bc="bd3";
                try
                {
                    DataTable dt_lay_lenh;
                    dt_lay_lenh=dbsql.Fdt_LKE("BD3_TINH","PBP_KIEU_BC") ;
                    ten_bc=dt_lay_lenh.Rows[0]["ten_bc"].ToString();
                }
                catch
                {}
                String ten_ff="";
                if (b_kieu == "E")
                {
                    try {
                        float mau_tl=0;
                        float mau_tb=0;
                        try
                        {
                            mau_tl=float.Parse(r_se.ten_db);
                            mau_tb=float.Parse(r_se.ten_dbo);
                        }
                        catch
                        {}
                        c_excelmau.InputExcel(ds, ten_bc+".xml", "output/",ref ten_ff, r_se.ten_sv,mau_tl, mau_tb, 0, 0);
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT  f = new BC_KT(ds,ten_bc+".rpt","");
                    f.Show();
                }
        }
    }
}
