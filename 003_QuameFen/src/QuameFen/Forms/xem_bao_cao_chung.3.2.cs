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
        /// Routes the selected report key (m_ten_bao_cao) to its builder. An empty b_kieu_in shows
        /// the report on screen, and "E" fills an Excel template. A key with no matching case does
        /// nothing, and some cases ignore b_kieu_in because their builder takes no argument.
        /// </summary>
        private void chon_bc(string b_kieu_in)
        {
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

                // Branch 370 has its own bd3 builder. 590 takes layout 1 and all other branches
                // take layout 2.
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
                case "bd3_doitac":
                    // For bd3_doitac, the branch code picks the layout, 1 or 2. A listed branch,
                    // or 141 and 230 when the second template (dr_mau index 1) is chosen, gets
                    // layout 1, and everything else gets layout 2. The first and third lists
                    // overlap on 590 and 610, so the first test decides for those branches.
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
                    // Only branch 120 passes the print kind through, and the other branches call
                    // the overload that takes none.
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
                    // For branch 230 the staff detail report is a debt report instead of revenue.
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
                // Both keys build the same COD detail report, and it is always exported to Excel.
                case "doanh_thu_cod":
                    cod_ct("E");
                    break;
                case "chi_phi_th":
                    cod_ct("E");
                    break;


            }
        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // An empty print kind means the report is shown on screen, not exported.
            chon_bc("");
        }
        private void BC_31()
        {

        }

        /// <summary>
        /// Detail payables report for one branch or partner: a listing table "BK" and a one-row
        /// header "CH" whose totals come from the listing. The report templates bind by the table
        /// names BK and CH, so those names have to stay as they are.
        /// </summary>
        private void cn_kh_ct_tp(string b_kieu_in)
        {
            DataSet ds_dl = new DataSet();

            DataSet ds_mo = new DataSet();
            DataTable dt_mo = new DataTable();
            int ngayd = chuyen.CNG_SO(ngay_d.Text);
            int ngayc = chuyen.CNG_SO(ngay_c.Text);
            string ma_kh = loai_dt.Text + ma_dt.Text;
            string b_dtac = "";
            // If the text was typed rather than picked from the list, SelectedRow gives no "ma"
            // cell. The typed text is then used as the code.
            if (dr_doitac.Text != "") {
                try {
                    b_dtac = dr_doitac.SelectedRow.Cells["ma"].Text;
                } catch {
                    b_dtac = dr_doitac.Text;
                }
            }
            se.se_nsd cn_thop = se.Fse_KTRA();
            object[] p = new object[] { b_dtac, ngayd, ngayc};
            // The procedure returns two tables: Tables[0] is the listing, and Tables[1] holds the
            // advance amount in its first cell. Reading Tables[1] throws if the procedure returns
            // only one table.
            ds_mo = dbsql.Fds_LKE(p, "CPN_BP_CN_LKE_TP");
            dt_mo = ds_mo.Tables[0].Copy();
            // Renames column "phi" to "dthu", because the template and the total below both read
            // it as "dthu".
            bang.P_DOI_TENCOL(ref dt_mo, "phi", "dthu");
            DataTable BK = new DataTable();
            DataTable CH = new DataTable();
            BK = dt_mo.Copy();
            BK.TableName = "BK";
            ds_dl.Tables.Add(BK);

            
            object[] p1 = new object[] { ma_kh};
            DataTable dt_tenkh = new DataTable();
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
            CH.Rows.Add();
            CH.Rows[0]["ngay_d"] = ngay_d.Text;
            CH.Rows[0]["ngay_c"] = ngay_c.Text;
            CH.Rows[0]["ma_kh"] = ma_kh;
            // If no customer row comes back for ma_kh, Rows[0] throws and the name and address
            // fall back to empty strings.
            try {
                CH.Rows[0]["ten_kh"] = dt_tenkh.Rows[0]["ten"].ToString();
                CH.Rows[0]["ten_tat"] = dt_tenkh.Rows[0]["ten_tat"].ToString();
                CH.Rows[0]["dchi"] = dt_tenkh.Rows[0]["dchi"].ToString();
            } catch {
                CH.Rows[0]["ten_kh"] = "";
                CH.Rows[0]["ten_tat"] = "";
                CH.Rows[0]["dchi"] = "";
            }
            CH.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            CH.Rows[0]["ten_cty"] = cn_thop.ten_dvi;
            CH.Rows[0]["dchi_cty"] = cn_thop.dchi_dvi;
            // The totals are summed from the listing copy dt_mo, not from BK, and are then rounded
            // or formatted by CH_CSO with 1.
            CH.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "kluong").ToString(), 1).ToString();
            CH.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "dthu").ToString(), 1).ToString();
            CH.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "ttoan").ToString(), 1).ToString();
            CH.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt_mo, "ton").ToString(), 1).ToString();
            CH.Rows[0]["tien_ung"] = ds_mo.Tables[1].Rows[0][0].ToString();
            CH.AcceptChanges();

            CH.TableName = "CH";
            ds_dl.Tables.Add(CH);
            if(b_kieu_in == "E")
            {
                string ten_bc = "cn_phai_tra_chi_nhanh";
                try
                {
                    DataTable tbC = dbsql.Fdt_LKE("CN_PHAI_TRA_CHI_NHANH", "PBP_KIEU_BC");
                    ten_bc = tbC.Rows[0]["ten_bc"].ToString();
                    // A code that does not start with "K" gets the "_1" variant of the template.
                    // An empty ma_kh makes Substring throw, so the configured name is kept without
                    // the suffix.
                    if (ma_kh.Substring(0,1) != "K") ten_bc += "_1";

                }
                catch (Exception ex) { }
                string tenfile = "";
                try
                {
                    // The session fields ten_db, ten_dbo and ip are parsed as the number-format
                    // arguments for the Excel fill. If parsing fails, the values already parsed
                    // stay and the rest stay 0.
                    float sote = 0;
                    float sote_dec = 0;
                    float sotien = 0;
                    float songuyen = 0;
                    try {
                        sote = float.Parse(cn_thop.ten_db);
                        sote_dec = float.Parse(cn_thop.ten_dbo);
                        sotien = float.Parse(cn_thop.ip);
                    } catch (Exception ex) { }
                    try
                    {
                        // Errors raised inside the Excel fill are swallowed here, so the outer
                        // MessageBox only shows errors from outside this call.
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
                string ten_bc = "cong_no_ct";
                try
                {
                    DataTable tbC = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_bc = tbC.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") ten_bc += "_1";
                }
                catch (Exception ex) { }
                // The on-screen view uses the debt detail template name from configuration, with
                // the same "_1" suffix rule as the Excel path.
                BC_KT bc = new BC_KT(ds_dl, ten_bc + ".rpt", "");
                bc.Show();
            }    
            
        }
    /// <summary>
    /// Internal debt summary for customer "K" plus the entered code. The header table carries only
    /// the unit name, the address and the date range; the other header fields are left empty.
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
            // This table keeps its default name, unlike BK and CH in the other builders.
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
            dt_dl.Rows[0][7] = "Từ ngày " + ngay_d.Text + " đến ngày " + ngay_c.Text;
            dt_dl.AcceptChanges();
            ds_dl.Tables.Add(dt_dl);

            BC_KT bc = new BC_KT(ds_dl, "r_cn_thop_noite_lke.rpt", "");

            bc.Show();
        }

        /// <summary>
        /// An empty print kind fills the on-screen grid, and anything else goes to the export path.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu)
        {
            if (b_kieu == "")
            {
                tien_do_bao_phat_dtac_ct_xem("");
            }
            else tien_do_bao_phat_dtac_ct_excel(b_kieu);
        }
        private void tien_do_bao_phat_dtac_ct_xem(string b_kieu_in)
        {

            DataSet ds_mo = new DataSet();
            DataSet ds_dl = new DataSet();
            DataTable dt_dl = new DataTable();
            DataTable dt_mo = new DataTable();
            string ma_kh = this.ma_kh.Text;
            // "0" is used when no status is selected, because reading Value throws and the default
            // is kept.
            string tt = "0";
            try { 
                tt = trang_thai.Value.ToString();
            } catch { }
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh,tt };
            ds_mo = dbsql.Fds_LKE(p, "CPN_BC_DTAC_TDO_PHAT");
            dt_dl = ds_mo.Tables[0];
            for (int i = 0; i < dt_dl.Rows.Count; i++)
            {
                // Overwrites the first column with a running number from 1, assuming it is the
                // row-number column.
                dt_dl.Rows[i][0] = i + 1;
            }

            // Shows only the listed columns in the grid, in the order given.
            bang.P_BO_COT(ref dt_dl, "stt,ngay_ht,ma_kh,so_hieu,bill_dtac,ma_dtac,tinh,dchi,nguoi_nhan,gio_nhan,ngay_nhan,ghi_chu", 1);
            gr_dtac_ctiet.DataSource = dt_dl;
            
            
        }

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
            // Numbers the rows from 1 in the first column of the copy, leaving the procedure's own
            // table untouched.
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
            // The default template is chosen per branch (560, 200, and 830 or 831). A name
            // configured in PBP_KIEU_BC then overrides any of these; an empty or missing entry
            // keeps the branch choice.
            string ten_bc = "tien_do_bao_phat_dtac";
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
            if (ten_bc_moi != "") { ten_bc = ten_bc_moi; }
            string tenfile = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float sote = 0;
                    float sote_dec = 0;
                    try
                    {
                        sote = float.Parse(stct.ten_db);
                        sote_dec = float.Parse(stct.ten_dbo);
                    }
                    catch (Exception ex) { }
                    // The last two number arguments are fixed at 0 here, unlike the other exports,
                    // which pass sotien and songuyen.
                    c_excelmau.InputExcel(ds_dl, ten_bc + ".xml", "output/", ref tenfile, stct.ten_sv, sote, sote_dec, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The on-screen view always uses the shared template, whatever the branch.
                BC_KT bc = new BC_KT(ds_dl, "tien_do_bao_phat_dtac.rpt", "");
                bc.Show();
            }
        }
        /// <summary>
        /// Customer debt summary. chk_tt switches ct to "C", and the code is made from the customer
        /// type plus the code. For branch 370 with customer type "C", a per-customer procedure and
        /// template are used.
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
                // A 370 user named "HCM" may only run this for customer D371. For any other
                // customer the method returns with nothing shown.
                if (cn_thop.nsd == "HCM" & ma_kh != "D371") return;
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_KH");
            }
            else
            {
                object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "VND", 0, ct };
                dt_mo = dbsql.Fdt_LKE(p, "BCN_THOP_DK_PS_TON_1");
            }
            // Adds a string "stt" column numbered from 1, which the listing template reads as the
            // row number.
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
                string ten_bc = "cn_ct_ps_ton";
                try
                {
                    // The Excel template is always cn_ct_ps_ton_960 for every branch. The try
                    // around it cannot fail.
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
                // Errors opening the report viewer are swallowed, so a missing template shows
                // nothing.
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
        /// Same as the overload above, but always shown on screen. It has no row numbers and no
        /// table names, so the template must bind by position or by default name.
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
        /// Corporate-level variant: outside the 370 "C" case it uses the TCT procedure and
        /// template. It has the same HCM restriction for D371.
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
    }
}
