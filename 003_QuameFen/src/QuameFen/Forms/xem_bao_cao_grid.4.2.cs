/*
 * Builds printable or exportable reports for the form from the values in its filter controls. Each
 * report method turns those values into a parameter array and runs a stored procedure through
 * dbsql. It puts the result rows in a DataSet table named "BK", sometimes after renumbering or
 * reformatting them. Most methods also add a one-row "CH" table with the dates, company details
 * from se.Fse_KTRA() and column totals. A template name, usually looked up through "PBP_KIEU_BC"
 * with a hard-coded fallback, then decides the output. Mode "E" exports through
 * c_excelmau.InputExcel with an ".xml" template; any other mode opens BC_KT with the ".rpt"
 * template.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;


namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// Monthly summary report from CPN_BC_DT_TT_THANG_TH; b_kieu "E" exports to Excel and any
        /// other value opens the report viewer.
        /// </summary>
        private void tt_th_thang(string b_kieu)
        {
            // These defaults are what the procedure receives when dich_vu is hidden or when
            // reading a combo value throws.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_cx = new DataTable();
            string giao_dich = "-1";
            string tinh_dc = "";
            string ma_giao_hang = "";
            // If dich_vu.Value is null, ToString throws at once and giao_dich stays "-1". If only
            // tinh.Value is null, giao_dich is already set but tinh_dc stays "".
            try
            {
                if (dich_vu.Visible)
                {
                    giao_dich = dich_vu.Value.ToString();
                    tinh_dc = tinh.Value.ToString();
                    // Only these two province codes are replaced with numeric codes; any other
                    // value is passed through unchanged.
                    if (tinh_dc == "HCM") tinh_dc = "700000";
                    if (tinh_dc == "DNG") tinh_dc = "550000";
                    ma_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }

            // This reads giao_hang again, so ma_giao_hang is still filled when an earlier read in
            // the first block threw before reaching it.
            try
            {
                if (dich_vu.Visible)
                {
                    ma_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // These eight values are passed to the procedure in this order. Both dates are
            // converted from the text boxes by chuyen.CNG_SO.
            object[] b_tham =
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                tinh_dc,
                gio.Value,
                giao_dich, 
                loai_bp.Value,
                ma_giao_hang
            };
            // dt is left as returned; the header totals below are summed from it, not from the
            // reformatted copy.
            dt = dbsql.Fdt_LKE(b_tham, "CPN_BC_DT_TT_THANG_TH");
           
            // Clone copies only the schema, so the column type can still be changed here. ADO.NET
            // refuses a DataType change once a column holds data. The string type lets ngay_ht
            // hold the "MM/yyyy" text written below.
            dt_cx = dt.Clone();
            dt_cx.Columns["ngay_ht"].DataType = Type.GetType("System.String");
            // bang.P_CHEN_HANG is called with dt as the source and dt_cx passed by ref; the loop
            // below works on the rows of dt_cx.
            bang.P_CHEN_HANG(ref dt_cx, dt, 0);
            string psn;
            for (int i = 0; i <dt_cx.Rows.Count; i++) 
			{
            // stt is renumbered from 1 in display order.
            dt_cx.Rows[i]["stt"] = i+1;
             psn = dt_cx.Rows[i]["ngay_ht"].ToString();
             // ngay_ht is expected to start with a four-digit year followed by a two-digit month,
             // e.g. "202403" becomes "03/2024". A value shorter than six characters makes
             // Substring throw, and nothing here catches it.
             dt_cx.Rows[i]["ngay_ht"] = psn.Substring(4, 2) + "/" + psn.Substring(0, 4);
		
			}

            // "BK" holds the detail rows and "CH" the single header row; both go into the same
            // DataSet given to the export or the viewer.
            dt_cx.TableName = "BK";
            ds.Tables.Add(dt_cx);
            DataTable dts = new DataTable();
            dts.TableName = "CH";
            dts.Columns.Add("ngay_d", typeof(System.String));
            dts.Columns.Add("ngay_c", typeof(System.String));
            dts.Columns.Add("ten_cty", typeof(System.String));
            dts.Columns.Add("tong", typeof(System.String));
            dts.Columns.Add("phi", typeof(System.String));
            dts.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dts.Columns.Add("pp_vat", typeof(System.String));
            dts.Columns.Add("giao_nhan", typeof(System.String));
            dts.Columns.Add("gn_tt", typeof(System.String));
            dts.Columns.Add("gn_ton", typeof(System.String));
            dts.Columns.Add("chi_nhanh", typeof(System.String));
            dts.Columns.Add("cn_tt", typeof(System.String));
            dts.Columns.Add("cn_ton", typeof(System.String));
            dts.Columns.Add("khcn", typeof(System.String));
            dts.Columns.Add("kh_tt", typeof(System.String));
            dts.Columns.Add("kh_ton", typeof(System.String));
            dts.Columns.Add("gn_cl", typeof(System.String));
            dts.Columns.Add("cn_cl", typeof(System.String));
            // The header table has exactly one row; every assignment below writes into row 0.
            dts.Rows.Add();
            
            // Session details: ten_dvi supplies the company name, and the other fields feed the
            // Excel export.
            se.se_nsd dmlg_ms = se.Fse_KTRA();
            // Columns are written by position, so each index must match the order of the
            // Columns.Add calls above: 3 is "tong", 4 is "cc_ppnl_vat", and so on up to 16, which
            // is "cn_cl".
            dts.Rows[0][0] = ngay_d.Text;
            dts.Rows[0][1] = ngay_c.Text;
            dts.Rows[0][2] = dmlg_ms.ten_dvi;
            dts.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dts.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dts.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dts.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dts.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dts.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dts.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dts.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dts.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dts.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dts.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dts.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dts.Rows[0][15] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dts.Rows[0][16] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            dts.AcceptChanges();
            ds.Tables.Add(dts);
            // "TT_NGAY_TH" stays the template name if the lookup throws or returns no rows,
            // because Rows[0] then throws and the catch ignores it.
            string ten_baocao = "TT_NGAY_TH";
            try
            {
                DataTable dktb;
                dktb = dbsql.Fdt_LKE("TT_NGAY_TH", "PBP_KIEU_BC");
                ten_baocao = dktb.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            string vt_n = "";
            // "E" selects the Excel export; any other mode opens the .rpt viewer.
            if (b_kieu== "E")
            {
                try
                {
                    // Each float.Parse that fails leaves that value and all later ones at 0. For
                    // example, if ten_db parses but ten_dbo does not, db_dt is set while db_kt and
                    // ip_ip stay 0. ip_port is never assigned and is always passed as 0.
                    float db_dt=0, db_kt=0,ip_ip=0,ip_port=0;
                    try
                    {
                        db_dt=float.Parse(dmlg_ms.ten_db);
                        db_kt=float.Parse(dmlg_ms.ten_dbo);
                        ip_ip = float.Parse(dmlg_ms.ip);
                    }
                    catch{}
                    try
                    {
                        // The template is "<name>.xml", the output folder is "output/", and vt_n
                        // is passed by ref. Exceptions from the export end in the inner handler
                        // and show no message.
                        c_excelmau.InputExcel( ds, ten_baocao + ".xml", "output/", ref vt_n, dmlg_ms.ten_sv, db_dt, db_kt, ip_ip, ip_port);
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
                // The viewer receives the whole DataSet and the ".rpt" file name, and is opened
                // with Show.
                BC_KT ir = new BC_KT(ds,ten_baocao + ".rpt" , "");
                ir.Show();
           }
        }
        //Chi tiết khách hàng.
        private void cn_kh_ct(string b_kieu_in)
        {
            // dsc is the DataSet given to the report; ds only receives the procedure's result.
            DataSet dsc = new DataSet();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();

            int ngay_d_t = chuyen.CNG_SO(ngay_d.Text);
            int ngay_c_t = chuyen.CNG_SO(ngay_c.Text);
            // The customer code is the two text boxes joined together, e.g. "D" + "371" gives
            // "D371".
            string ma_kh_cn = loai_dt.Text + ma_dt.Text;
            se.se_nsd mt_mdong = se.Fse_KTRA();
            // For unit "370", user "HCM" may only run this report for "D371"; any other code
            // returns with no report and no message.
            if (mt_mdong.ma_dvi == "370")
            {
                if (mt_mdong.nsd == "HCM" & ma_kh_cn != "D371") return;
            }
            object[] b_tham =
			{
				ma_kh_cn,
				ngay_d_t,
				ngay_c_t
			};
            // The result DataSet needs two tables: table 0 holds the detail rows, and the first
            // cell of table 1 becomes tien_ung further down.
            ds = dbsql.Fds_LKE(b_tham, "CPN_BP_CN_LKE");
            dt = ds.Tables[0].Copy();
            // The "phi" column is renamed to "dthu" so that the total below and the "BK" table
            // both use the name "dthu".
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");

            DataTable dtgo = new DataTable();
            dtgo = dt.Copy();
            dtgo.TableName = "BK";
            dsc.Tables.Add(dtgo);

            object[] b_thams =
			{
				ma_kh_cn
			};

            DataTable dtxc = new DataTable();
            // Customer details (ten, ten_tat, dchi) come from CPN_MA_CN_CT; only the first row is
            // read.
            dtxc = dbsql.Fdt_LKE(b_thams, "CPN_MA_CN_CT");

            DataTable dts = new DataTable();
            dts.TableName = "CH";
            dts.Columns.Add("ngay_d", typeof(System.String));
            dts.Columns.Add("ngay_c", typeof(System.String));
            dts.Columns.Add("ma_kh", typeof(System.String));
            dts.Columns.Add("ten_kh", typeof(System.String));
            dts.Columns.Add("ten_tat", typeof(System.String));
            dts.Columns.Add("dchi", typeof(System.String));
            dts.Columns.Add("ngay_bc", typeof(System.String));
            dts.Columns.Add("ten_cty", typeof(System.String));
            dts.Columns.Add("dchi_cty", typeof(System.String));
            dts.Columns.Add("kluong", typeof(System.String));
            dts.Columns.Add("dthu", typeof(System.String));
            dts.Columns.Add("ttoan", typeof(System.String));
            dts.Columns.Add("ton", typeof(System.String));
            dts.Columns.Add("tien_ung", typeof(System.String));
            dts.Rows.Add();

            se.se_nsd dmlg_ms = se.Fse_KTRA();
            dts.Rows[0]["ngay_d"] = ngay_d.Text;
            dts.Rows[0]["ngay_c"] = ngay_c.Text;
            dts.Rows[0]["ma_kh"] = ma_kh_cn;
            // When the lookup returns no rows or lacks a column, all three fields are set to "",
            // even if some were already filled.
            try
            {
                dts.Rows[0]["ten_kh"] = dtxc.Rows[0]["ten"].ToString();
                dts.Rows[0]["ten_tat"] = dtxc.Rows[0]["ten_tat"].ToString();
                dts.Rows[0]["dchi"] = dtxc.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dts.Rows[0]["ten_kh"] = "";
                dts.Rows[0]["ten_tat"] = "";
                dts.Rows[0]["dchi"] = "";
            }
            // The print date is the machine's current date as dd/MM/yyyy.
            dts.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dts.Rows[0]["ten_cty"] = dmlg_ms.ten_dvi;
            dts.Rows[0]["dchi_cty"] = dmlg_ms.dchi_dvi;
            // Each total is summed from the renamed table, turned into a string and passed through
            // chuyen.CH_CSO before being stored as text.
            dts.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            dts.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            dts.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            dts.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
            // This read is outside any try block. If the procedure returns no second table, or
            // that table has no rows, the method throws here.
            dts.Rows[0]["tien_ung"] = ds.Tables[1].Rows[0][0].ToString();


            dts.AcceptChanges();
            dts.TableName = "CH";
            dsc.Tables.Add(dts);
            if (b_kieu_in == "E")
            {
                // "cn_ct_ps_ton" is the fallback name if the lookup fails.
                string ten_baocao = "cn_ct_ps_ton";
                try
                {
                    DataTable dktb;
                    dktb = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_baocao = dktb.Rows[0]["ten_bc"].ToString();
                    // A customer code that does not start with "K" selects the "_1" variant, e.g.
                    // "D371" gives "<ten_bc>_1". If the lookup throws, this line is skipped and
                    // the fallback name is used without the suffix. An empty code also throws
                    // here, which skips the suffix.
                    if (ma_kh_cn.Substring(0, 1) != "K") ten_baocao = ten_baocao + "_1";
                }
                catch
                {
                }
                string vt_n = "";
                try
                {
                    float db_dt = 0, db_kt = 0, ip_ip = 0, ip_port = 0;
                    try
                    {
                        db_dt = float.Parse(dmlg_ms.ten_db);
                        db_kt = float.Parse(dmlg_ms.ten_dbo);
                        ip_ip = float.Parse(dmlg_ms.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(dsc, ten_baocao + ".xml", "output/", ref vt_n, dmlg_ms.ten_sv, db_dt, db_kt, ip_ip, ip_port);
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
                // The viewer branch falls back to "cong_no_ct" but looks up the same key as the
                // Excel branch, so a successful lookup gives both branches the same name.
                string ten_baocao = "cong_no_ct";
                try
                {
                    DataTable dktb;
                    dktb = dbsql.Fdt_LKE("CN_CT_PS_TON", "PBP_KIEU_BC");
                    ten_baocao = dktb.Rows[0]["ten_bc"].ToString();
                    if (ma_kh_cn.Substring(0, 1) != "K") ten_baocao = ten_baocao + "_1";
                }
                catch
                {
                }
                BC_KT ir = new BC_KT(dsc,ten_baocao + ".rpt" , "");
                ir.Show();
            }
        }
        //Tổng hợp khách hàng.
        private void cn_th_bill(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_cx = new DataTable();

            int ngay_d_t = chuyen.CNG_SO(ngay_d.Text);
            int ngay_c_t = chuyen.CNG_SO(ngay_c.Text);
            // The flag is "C" when chk_tt is checked and "K" otherwise.
            string tt_cn = "K";
            if (chk_tt.Checked) tt_cn = "C";
            string ma_kh_cn = ma_kh.Text;
            object[] b_tham =
			{
				ma_kh_cn,
				ngay_d_t,
				ngay_c_t,
				tt_cn
			};
            // The detail rows are copied as returned, with no renumbering or renaming; the totals
            // below read "dthu" straight from this result.
            dt = dbsql.Fdt_LKE(b_tham, "CPN_BP_CN_TH_LKE");
            se.se_nsd dmlg_ms = se.Fse_KTRA();

            dt_cx = dt.Copy();
            dt_cx.TableName = "BK";
            ds.Tables.Add(dt_cx);

            object[] b_thams =
			{
				ma_kh.Text
			};

            DataTable dtxc = new DataTable();
            dtxc = dbsql.Fdt_LKE(b_thams, "CPN_MA_CN_CT");

            DataTable dts = new DataTable();
            dts.TableName = "CH";
            dts.Columns.Add("ngay_d", typeof(System.String));
            dts.Columns.Add("ngay_c", typeof(System.String));
            dts.Columns.Add("ma_kh", typeof(System.String));
            dts.Columns.Add("ten_kh", typeof(System.String));
            dts.Columns.Add("ten_tat", typeof(System.String));
            dts.Columns.Add("dchi", typeof(System.String));
            dts.Columns.Add("ngay_bc", typeof(System.String));
            dts.Columns.Add("ten_cty", typeof(System.String));
            dts.Columns.Add("dchi_cty", typeof(System.String));
            dts.Columns.Add("kluong", typeof(System.String));
            dts.Columns.Add("dthu", typeof(System.String));
            dts.Columns.Add("ttoan", typeof(System.String));
            dts.Columns.Add("ton", typeof(System.String));
            dts.Rows.Add();
            dts.Rows[0]["ngay_d"] = ngay_d.Text;
            dts.Rows[0]["ngay_c"] = ngay_c.Text;
            dts.Rows[0]["ma_kh"] = ma_kh_cn;
            try
            {
                dts.Rows[0]["ten_kh"] = dtxc.Rows[0]["ten"].ToString();
                dts.Rows[0]["ten_tat"] = dtxc.Rows[0]["ten_tat"].ToString();
                dts.Rows[0]["dchi"] = dtxc.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dts.Rows[0]["ten_kh"] = "";
                dts.Rows[0]["ten_tat"] = "";
                dts.Rows[0]["dchi"] = "";
            }
            dts.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dts.Rows[0]["ten_cty"] = dmlg_ms.ten_dvi;
            dts.Rows[0]["dchi_cty"] = dmlg_ms.dchi_dvi;
            dts.Rows[0]["kluong"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(), 1).ToString();
            dts.Rows[0]["dthu"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(), 1).ToString();
            dts.Rows[0]["ttoan"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(), 1).ToString();
            dts.Rows[0]["ton"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(), 1).ToString();
            dts.AcceptChanges();
            dts.TableName = "CH";
            ds.Tables.Add(dts);
            // In this method only the viewer branch adds the "_1" suffix for codes not starting
            // with "K"; the Excel branch uses the looked-up name as is.
            if (b_kieu_in == "E")
            {
                string ten_baocao = "CN_TH";
                try
                {
                    DataTable dktb;
                    dktb = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_baocao = dktb.Rows[0]["ten_bc"].ToString();
                }
                catch
                {
                }
                string vt_n = "";
                try
                {
                    // The same parsing rule applies as in the other exports: a failed parse leaves
                    // that value and all later ones at 0, and ip_port stays 0.
                    float db_dtk = 0, db_kt = 0, ip_ip = 0, ip_port = 0;
                    try
                    {
                        db_dtk = float.Parse(dmlg_ms.ten_db);
                        db_kt = float.Parse(dmlg_ms.ten_dbo);
                        ip_ip = float.Parse(dmlg_ms.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        c_excelmau.InputExcel(ds, ten_baocao + ".xml", "output/", ref vt_n, dmlg_ms.ten_sv, db_dtk, db_kt, ip_ip, ip_port);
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
                string ten_baocao = "CN_TH";
                try
                {
                    DataTable dktb;
                    dktb = dbsql.Fdt_LKE("CN_TH", "PBP_KIEU_BC");
                    ten_baocao = dktb.Rows[0]["ten_bc"].ToString();
                    if (ma_kh_cn.Substring(0, 1) != "K") ten_baocao = ten_baocao + "_1";
                }
                catch
                {
                }

                BC_KT ir = new BC_KT(ds,ten_baocao + ".rpt" , "");
                ir.Show();
            }
        }
        /// <summary>
        /// Builds a fixed-size bag handover sheet for one date and ma_kh, and always opens
        /// phieu_giao_tui_thu.rpt with no Excel option.
        /// </summary>
        private void BC_37()
        {
            DataSet dsc = new DataSet();
            DataTable dt = new DataTable();
            int ngay_d_t = chuyen.CNG_SO(ngay_d.Text);
            object[] b_tham =
            {
                ngay_d_t,
                ma_kh.Text,
            };
            dt = dbsql.Fdt_LKE(b_tham, "CPN_BC_THEO_DOI_CHUYEN_THU_GIAO");
            dt.TableName = "BK";
            // rowff is the number of returned rows; it is used both as the start of the padding
            // and as the bag count.
            int rowff = dt.Rows.Count;
            // A string-typed table receives the nine report columns copied from the result row by
            // row.
            DataTable dts_kt = new DataTable();
            dts_kt.Columns.Add("stt", typeof(System.String));
            dts_kt.Columns.Add("tinh", typeof(System.String));
            dts_kt.Columns.Add("ten_dvi", typeof(System.String));
            dts_kt.Columns.Add("ngay_ht", typeof(System.String));
            dts_kt.Columns.Add("chuyen_thu", typeof(System.String));
            dts_kt.Columns.Add("tui_so", typeof(System.String));
            dts_kt.Columns.Add("kluong", typeof(System.String));
            dts_kt.Columns.Add("tui_f", typeof(System.String));
            dts_kt.Columns.Add("ghi_chu", typeof(System.String));
            int stty=rowff+1;
            for (int i = 0; i < dt.Rows.Count; i++)
			{
                DataRow dr = dts_kt.NewRow();
                dr[0]= dt.Rows[i]["stt"];
                dr[1]= dt.Rows[i]["tinh"];
                dr[2] = dt.Rows[i]["ten_dvi"];
                dr[3] = dt.Rows[i]["ngay_ht"];
                dr[4] = dt.Rows[i]["chuyen_thu"];
                dr[5] = dt.Rows[i]["tui_so"];
                dr[6] = dt.Rows[i]["kluong"];
                dr[7] = dt.Rows[i]["tui_f"];
                dr[8] = dt.Rows[i]["ghi_chu"];
                dts_kt.Rows.Add(dr);
			}
            // The table is padded with blank rows up to 20, numbered after the real rows. With 3
            // rows returned, rows numbered 4 to 20 are added, 20 in all. With 20 or more rows,
            // nothing is added.
            for (int i = rowff; i < 20; i++) 
            {
                DataRow dr = dts_kt.NewRow();
                dr[0] = stty;
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";
                dr[6] = "";
                dr[7] = "";
                dr[8] = "";
                dts_kt.Rows.Add(dr); 
                stty++;
            }
            dsc.Tables.Add(dts_kt.Copy());
            // "TSO" holds one row: the unit name from the first result row, the date text and the
            // bag count. With no rows the unit name is blank and the count reads "0 túi".
            DataTable dtct = new DataTable("TSO");
            dtct.Columns.Add("bc_nhan", typeof(System.String));
            dtct.Columns.Add("ngay_gui", typeof(System.String));
            dtct.Columns.Add("so_tui", typeof(System.String));
            DataRow drd = dtct.NewRow();
            string ten_dvi_tam = "";
            if (dt.Rows.Count > 0) { ten_dvi_tam = dt.Rows[0]["ten_dvi"].ToString(); }
            drd[0] = ten_dvi_tam;
            drd[1] = ngay_d.Text;
            drd[2] = rowff.ToString()+" túi";
            dtct.Rows.Add(drd);
            dtct.AcceptChanges();
            dsc.Tables.Add(dtct.Copy());
            BC_KT ir = new BC_KT(dsc,"phieu_giao_tui_thu.rpt" , "");
            ir.Show();
        }
        //BC_28
        private void BC_28()
        {
            // Runs Classes.khaithac.BC_28 for the start date and shows BC28.rpt with a one-row
            // table holding the date text.
            DataSet dsc = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_cx = new DataTable();
            int ngay_d_t = chuyen.CNG_SO(ngay_d.Text);

            dt = Classes.khaithac.BC_28(ngay_d_t);
            dt_cx = dt.Copy();
            dsc.Tables.Add(dt_cx);

            DataTable dts = new DataTable();
            dts.Columns.Add("ngay_ht", typeof(System.String));
            dts.Rows.Add();

            dts.Rows[0][0] = ngay_d.Text;
            dts.AcceptChanges();
            dsc.Tables.Add(dts);

            BC_KT ir = new BC_KT(dsc,"BC28.rpt" , "");
            ir.Show();
        }
        //BC_29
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
        /// Detailed revenue report over the date range. The unit code in the session picks the
        /// stored procedure, and b_kieu "E" exports while any other value opens the viewer.
        /// </summary>
        private void doanh_thu(string b_kieu)
        {
            se.se_nsd mst = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_cx = new DataTable();
            // The service code comes from dvu and falls back to "-1" when blank; it is overwritten
            // when dich_vu is visible.
            string ma_dt = dvu.Text.Trim();
            if (ma_dt == "") ma_dt = "-1";

            string tinh_dc = "";
            string ma_giao_hang = "";
            try
            {
                if (dich_vu.Visible)
                {
                    ma_dt = dich_vu.Value.ToString();
                    tinh_dc = tinh.Value.ToString();
                    if (tinh_dc == "HCM") tinh_dc = "700000";
                    if (tinh_dc == "DNG") tinh_dc = "550000";
                    ma_giao_hang = giao_hang.Value.ToString();
                }
                else
                {
                    // When dich_vu is hidden, the province comes from noi_den, converted by
                    // TRAN_KT.ma_tinh_bchinh.
                    tinh_dc = noi_den.Text;
                    tinh_dc = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_dc);
                }
            }
            catch
            {
            }

            try
            {
                if (dich_vu.Visible)
                {
                    ma_giao_hang = giao_hang.Value.ToString();
                }
            }
            catch
            {
            }
            // so_vd is taken from tui_so. It is sent to the procedure and also printed in the
            // header's "nvgn" column.
            string so_vd = "";
            try
            {
                so_vd = tui_so.Text;
            }
            catch
            {

            }
            // The flag is "C" when chk_tct is checked or the report is "doanh_thu_tct", and "K"
            // otherwise.
            string chuyen_tct = "K";
            if (chk_tct.Checked) chuyen_tct = "C";
            if (m_ten_bao_cao == "doanh_thu_tct")
            {
                chuyen_tct = "C";
            }

            string tui_ma = "";
            try
            {
                tui_ma = ma_cbo.Value.ToString();
            }
            catch
            {

            }
            // ma_bcao is read only while kvuc is visible; otherwise it stays "".
            string ma_bcao = "";
            if (kvuc.Visible)
            {
                try
                {
                    ma_bcao = kvuc.Value.ToString();
                }
                catch
                {

                }
            }
            object[] b_tham =
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                tinh_dc,
                gio.Value,
                ma_dt, 
                loai_bp.Value,
                ma_giao_hang,
                so_vd,
                chuyen_tct,
                ma_bcao
            };
            // This is the same list with tui_ma appended; only unit "640" uses it.
            object[] b_tham_n =
            {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh.Text,
                tinh_dc,
                gio.Value,
                ma_dt, 
                loai_bp.Value,
                ma_giao_hang,
                so_vd,
                chuyen_tct,
                ma_bcao,
                tui_ma
             };
            // The default procedure is replaced for units 230, 590 and 640. These are separate
            // ifs, and each unit matches at most one of them.
            string storep_dt = "CPN_BC_DT_NGAY_CT_1";
            if (mst.ma_dvi == "230")
            {
                storep_dt = "VTAI_BC_DT_NGAY_CT_PHONG_04_01_2019";
            }
            if (mst.ma_dvi == "590")
            {
                storep_dt = "CPN_BC_DT_NGAY_CT_590";
            }
            if (mst.ma_dvi == "640")
            {
                storep_dt = "CPN_BC_DT_NGAY_CT";
            }
            // If the query fails, its message is shown and the method returns without building any
            // report.
            try
            {
                if (mst.ma_dvi == "640")
                {
                    dt = dbsql.Fdt_LKE(b_tham_n, storep_dt);
                }
                else
                    dt = dbsql.Fdt_LKE(b_tham, storep_dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            string vt_n = "";
            // stt is renumbered from 1 on dt itself, so both the copy and the totals see the new
            // numbers.
            for (int i = 0; i < dt.Rows.Count; i++) 
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            dt_cx = dt.Copy();
            dt_cx.TableName = "BK";
            ds.Tables.Add(dt_cx);
            DataTable dts = new DataTable();
            dts.TableName = "CH";
            dts.Columns.Add("ngay_d", typeof(System.String));
            dts.Columns.Add("ngay_c", typeof(System.String));
            dts.Columns.Add("ten_cty", typeof(System.String));
            dts.Columns.Add("tong", typeof(System.String));
            dts.Columns.Add("cc_ppnl_vat", typeof(System.String));
            dts.Columns.Add("pp_vat", typeof(System.String));
            dts.Columns.Add("nvgn", typeof(System.String));
            dts.Rows.Add();

            dts.Rows[0][0] = ngay_d.Text;
            dts.Rows[0][1] = ngay_c.Text;
            dts.Rows[0][2] = mst.ten_dvi;
            dts.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dts.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dts.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dts.Rows[0][6] = so_vd;
            dts.AcceptChanges();
            ds.Tables.Add(dts);
            string ten_baocao = "DT_NGAY_CT";
            try
            {
                DataTable dktb;
                dktb = dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                ten_baocao = dktb.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            try
            {
                // Template index 0 keeps the base name, and any other index is appended, e.g.
                // index 2 gives "DT_NGAY_CT_2". With no selection, SelectedIndex is -1 and "_-1"
                // is appended.
                string mau_in = dr_mau.SelectedIndex.ToString();
                if (mau_in != "0")
                {
                    ten_baocao = ten_baocao + "_" + mau_in;
                }
            }
            catch
            {
            }
            if (b_kieu == "E")
            {
                try
                {
                    float db_dt = 0, db_kt = 0, ip_ip = 0, ip_port = 0;
                    try
                    {
                        db_dt = float.Parse(mst.ten_db);
                        db_kt = float.Parse(mst.ten_dbo);
                        ip_ip = float.Parse(mst.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Unlike the other exports in this class, an export failure here is shown
                        // in a message box.
                        c_excelmau.InputExcel(ds, ten_baocao + ".xml", "output/", ref vt_n, mst.ten_sv, db_dt, db_kt, ip_ip, ip_port);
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
            {
                BC_KT ir = new BC_KT(ds,ten_baocao + ".rpt" , "");
                ir.Show();
            }
        }
    }
}
