/*
 * Builds printable reports for the xem_bao_cao form from query results and the form's filter
 * controls (ngay_d, ngay_c, ma_kh and others). Most methods follow the same path: run a dbsql
 * query, copy its rows into a detail table named BK, and build a one-row header table named CH
 * with labels and formatted column totals. They then look up the template name through
 * PBP_KIEU_BC, falling back to a fixed default. Depending on the mode argument, they either export
 * to Excel through c_excelmau.InputExcel or open a BC_KT viewer. Session details come from
 * se.Fse_KTRA and supply company names and the export connection arguments.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using System.Net.NetworkInformation;
using Cthuvien;
using QuameFen.Classes;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : Cthuvien.fnhap
    {
        /// <summary>
        /// b_kieu "E" sends the report to Excel; any other value, including null, opens the BC_KT
        /// viewer. Both date boxes go through CNG_SO before being passed with ma_kh.Text to
        /// CPN_BC_DT_NO_KH.
        /// </summary>
        void th_no_kh(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();
            dt = dbsql.Fdt_LKE(new System.Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text),  Cthuvien.chuyen.CNG_SO(ngay_c.Text),   ma_kh.Text }, "CPN_BC_DT_NO_KH");
            // dt1 takes dt's schema through Clone and gets its rows from P_CHEN_HANG. The loop
            // then rewrites stt as a 1-based running number in row order, so the third row gets 3
            // whatever the query returned.
            dt1 = dt.Clone(); bang.P_CHEN_HANG(ref dt1, dt, 0);
            string out_url = ""; 
            for (int i = 0; i <= dt1.Rows.Count - 1; i++) { dt1.Rows[i]["stt"] =i+1; }            
            dt1.TableName = "BK"; ds.Tables.Add(dt1);
            // Every CH column is a string because the totals are stored already formatted by
            // SO_CSO. The positional writes below (0 to 8) follow this column order, so inserting
            // a column in the middle shifts every later index.
            DataTable dc = new DataTable();
            dc.TableName = "CH";
            dc.Columns.Add("ngay_d", typeof(string)); dc.Columns.Add("ngay_c", typeof(string));
            dc.Columns.Add("ten_kh", typeof(string)); 
            dc.Columns.Add("tong", typeof(string)); 
            dc.Columns.Add("cc_ppnl_vat", typeof(string)); 
            dc.Columns.Add("pp_vat", typeof(string));
            dc.Columns.Add("khcn", typeof(string));
            dc.Columns.Add("kh_tt", typeof(string));
            dc.Columns.Add("kh_ton", typeof(string));
            dc.Rows.Add();
            se.se_nsd b_nsd = se.Fse_KTRA(); 
            dc.Rows[0][0] = ngay_d.Text; dc.Rows[0][1] = ngay_c.Text;
            dc.Rows[0][2] = ma_kh.Value;
            // Totals are summed from dt, the query result, not from the renumbered copy dt1.
            dc.Rows[0][3] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dc.Rows[0][4] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dc.Rows[0][5] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dc.Rows[0][6] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dc.Rows[0][7] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dc.Rows[0][8] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dc.AcceptChanges();
            ds.Tables.Add(dc);
            // rpt starts as the default name. If the PBP_KIEU_BC lookup returns a first row, its
            // ten_bc replaces the default. If there is no row or the call throws, the empty catch
            // keeps the default. The same base name is used for both the .xml and the .rpt
            // template.
            string rpt = "TH_NO_KH";
            try
            {
                DataTable din = new DataTable(); din = dbsql.Fdt_LKE(new System.Object[] { "TH_NO_KH" }, "PBP_KIEU_BC"); rpt = din.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string outstr = "";
            if (b_kieu == "E")
            {
                try
                {
                    // All four values start at 0, and the three parses share one try. The first
                    // failure therefore stops the rest: if ten_db parses but ten_dbo does not, db
                    // keeps its value while user and ip stay 0. port is never assigned here, so it
                    // is always passed as 0.
                    float db = 0, user = 0, ip = 0, port = 0;
                    try
                    {
                        db = float.Parse(b_nsd.ten_db);
                        user = float.Parse(b_nsd.ten_dbo);

                        ip = float.Parse(b_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        // InputExcel receives the data set, the template name, the "output/"
                        // folder and outstr by reference. Anything it throws is caught by this
                        // inner handler, so such failures do not reach the outer MessageBox.
                        c_excelmau.InputExcel(ds, rpt + ".xml", "output/", ref outstr, b_nsd.ten_sv, db, user, ip, port);
                    }
                    catch (Exception ex) { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // Show opens the viewer without blocking, so the method returns as soon as the
                // form appears.
                BC_KT f = new BC_KT(ds, rpt + ".rpt", ""); f.Show();
            }
        }
        /// <summary>
        /// Builds the monthly summary report. It follows the same BK/CH/template/dispatch pattern
        /// as th_no_kh, but its query takes extra filters from the service, province, delivery,
        /// hour and department controls.
        /// </summary>
        void tt_th_thang(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();
            // These defaults ("-1" and empty strings) are what the query receives when dich_vu is
            // hidden.
            string ma_tinh = "-1"; string ma_ct = "",ma_ch="";
            try
            {
                // Only when dich_vu is visible are the filters read. ma_tinh comes from dich_vu
                // and ma_ct from tinh. The codes HCM and DNG are replaced by fixed numeric codes
                // before querying, and any other tinh value passes through unchanged.
                if (dich_vu.Visible)
                {
                    ma_tinh = dich_vu.Value.ToString();
                    ma_ct = tinh.Value.ToString();
                    if (ma_ct == "HCM") ma_ct = "700000";
                    if (ma_ct == "DNG") ma_ct = "550000";
                    ma_ch = giao_hang.Value.ToString();
                }
            }
            catch { }
            // If the first block threw part-way, for example because tinh.Value was null, ma_ch
            // was never reached. This separate block still reads giao_hang, so ma_ch does not
            // depend on the earlier controls.
            try
            {
                if (dich_vu.Visible)
                {
                    ma_ch = giao_hang.Value.ToString();
                }
            }
            catch { }
            // The query receives the parameters by position: start date, end date, ma_kh, ma_ct,
            // gio, ma_tinh, loai_bp, ma_ch.
            dt = dbsql.Fdt_LKE(new System.Object[] { Cthuvien.chuyen.CNG_SO(ngay_d.Text), Cthuvien.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text,ma_ct,gio.Value,ma_tinh,loai_bp.Value,ma_ch }, "CPN_BC_DT_TT_THANG_TH");
            dt1 = dt.Clone();
            // The column type is changed while dt1 is still an empty clone, before any rows are
            // copied in. That lets ngay_ht hold the reformatted text written by the loop below.
            dt1.Columns["ngay_ht"].DataType=typeof(string);
            bang.P_CHEN_HANG(ref dt1, dt, 0);
            string ngay = "";
            // Each row gets a 1-based stt. ngay_ht is then rearranged from its first six
            // characters: "123456" becomes "56/1234". A value shorter than six characters makes
            // Substring throw, and nothing here catches it.
            for (int i = 0; i <= dt1.Rows.Count - 1; i++) { dt1.Rows[i]["stt"] = i + 1;
                ngay = dt1.Rows[i]["ngay_ht"].ToString();
                dt1.Rows[i]["ngay_ht"] = ngay.Substring(4,2)+"/"+ngay.Substring(0,4);
            }
            dt1.TableName = "BK"; ds.Tables.Add(dt1);
            // This CH has 17 string columns, indexed 0 to 16 by the writes below. Changing their
            // order changes which total lands in which field.
            DataTable dc = new DataTable();
            dc.TableName = "CH";
            dc.Columns.Add("ngay_d", typeof(string)); dc.Columns.Add("ngay_c", typeof(string));
            dc.Columns.Add("ten_cty", typeof(string));
            dc.Columns.Add("tong", typeof(string));
            dc.Columns.Add("cc_ppnl_vat", typeof(string));
            dc.Columns.Add("pp_vat", typeof(string));
            dc.Columns.Add("giao_nhan", typeof(string));
            dc.Columns.Add("gn_tt", typeof(string));
            dc.Columns.Add("gn_ton", typeof(string));
            dc.Columns.Add("chi_nhanh", typeof(string));
            dc.Columns.Add("cn_tt", typeof(string));
            dc.Columns.Add("cn_ton", typeof(string));
            dc.Columns.Add("khcn", typeof(string));
            dc.Columns.Add("kh_tt", typeof(string));
            dc.Columns.Add("kh_ton", typeof(string));
            dc.Columns.Add("gn_cl", typeof(string));
            dc.Columns.Add("cn_cl", typeof(string));
            dc.Rows.Add();
            se.se_nsd b_nsd = se.Fse_KTRA();
            dc.Rows[0][0] = ngay_d.Text; dc.Rows[0][1] = ngay_c.Text;
            // The company name here comes from the session's ten_dvi, not from the customer
            // control.
            dc.Rows[0][2] = b_nsd.ten_dvi;
            dc.Rows[0][3] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dc.Rows[0][4] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dc.Rows[0][5] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dc.Rows[0][6] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dc.Rows[0][7] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dc.Rows[0][8] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dc.Rows[0][9] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dc.Rows[0][10] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dc.Rows[0][11] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dc.Rows[0][12] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dc.Rows[0][13] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dc.Rows[0][14] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dc.Rows[0][15] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_cl"), 1);
            dc.Rows[0][16] = Cthuvien.chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_cl"), 1);
            dc.AcceptChanges();
            ds.Tables.Add(dc);
            // The default name and the lookup key are both TT_NGAY_TH. The export path and the
            // viewer path follow th_no_kh exactly.
            string rpt = "TT_NGAY_TH";
            try
            {
                DataTable din = new DataTable(); din = dbsql.Fdt_LKE(new System.Object[] { "TT_NGAY_TH" }, "PBP_KIEU_BC"); rpt = din.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string outstr = "";
            if (b_kieu == "E")
            {
                try
                {
                    float db = 0, user = 0, ip = 0, port = 0;
                    try
                    {
                        db = float.Parse(b_nsd.ten_db);
                        user = float.Parse(b_nsd.ten_dbo);
                        
                        ip = float.Parse(b_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, rpt + ".xml", "output/", ref outstr, b_nsd.ten_sv, db, user, ip, port);
                    }
                    catch (Exception ex) { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, rpt + ".rpt", ""); f.Show();
            }
        }
        /// <summary>
        /// Builds a detailed customer statement with transactions, totals and an advance amount.
        /// The "E" mode exports to Excel; any other mode opens the viewer.
        /// </summary>
        void cn_kh_ct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable(); DataTable dt_kh = new DataTable();
            // These locals share names with the date controls, so the controls are reached through
            // this.
            int ngay_d = Cthuvien.chuyen.CNG_SO(this.ngay_d.Text), ngay_c = Cthuvien.chuyen.CNG_SO(this.ngay_c.Text);
            // The customer code joins the two text boxes: loai_dt "K" and ma_dt "123" give "K123".
            // Its first character later decides whether the template gets the "_1" suffix.
            string ma_kh = loai_dt.Text + this.ma_dt.Text;

            se.se_nsd nsd = new se.se_nsd();
            nsd = se.Fse_KTRA();
            // When the session's ma_dvi is "370" and its nsd is "HCM", only customer D371 may be
            // reported. Every other code returns before any query runs.
            if (nsd.ma_dvi == "370")
            {
                if (nsd.nsd == "HCM" & (ma_kh != "D371"))
                return;
            }
            // The returned data set must have at least two tables. Table 0 holds the detail rows,
            // and table 1's first cell supplies tien_ung below.
            ds1 = dbsql.Fds_LKE(new System.Object[] { ma_kh, ngay_d, ngay_c }, "CPN_BP_CN_LKE");
            dt = ds1.Tables[0].Copy();
            // P_DOI_TENCOL is called with "phi" and "dthu" before the copy is taken and before the
            // "dthu" total is read from dt.
            bang.P_DOI_TENCOL(ref dt, "phi", "dthu");
            // BK is a separate copy, so dt stays available for the totals.
            dt_kh = dt.Copy();
            dt_kh.TableName = "BK"; ds.Tables.Add(dt_kh);
            DataTable dtkh = new DataTable();
            dtkh = dbsql.Fdt_LKE(new System.Object[] { ma_kh }, "CPN_MA_CN_CT");
            DataTable dtI = new DataTable();
            dtI.Columns.Add("ngay_d", typeof(string)); dtI.Columns.Add("ngay_c", typeof(string)); dtI.Columns.Add("ma_kh", typeof(string));
            dtI.Columns.Add("ten_kh", typeof(string)); dtI.Columns.Add("ten_tat", typeof(string)); dtI.Columns.Add("dchi", typeof(string));
            dtI.Columns.Add("ngay_bc", typeof(string));
            dtI.Columns.Add("ten_cty", typeof(string)); dtI.Columns.Add("dchi_cty", typeof(string));
            dtI.Columns.Add("kluong", typeof(string)); dtI.Columns.Add("dthu", typeof(string)); dtI.Columns.Add("ttoan", typeof(string)); dtI.Columns.Add("ton", typeof(string));
            dtI.Columns.Add("tien_ung", typeof(string));
            dtI.Rows.Add();
            dtI.Rows[0]["ngay_d"] = this.ngay_d.Text; dtI.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dtI.Rows[0]["ma_kh"] = ma_kh; 
            // If CPN_MA_CN_CT returns no row, Rows[0] throws and the three customer fields fall
            // back to empty strings.
            try
            {
                dtI.Rows[0]["ten_kh"] = dtkh.Rows[0]["ten"].ToString();dtI.Rows[0]["ten_tat"] = dtkh.Rows[0]["ten_tat"].ToString();
                dtI.Rows[0]["dchi"] = dtkh.Rows[0]["dchi"].ToString();
            }catch 
            {
                dtI.Rows[0]["ten_kh"] ="";dtI.Rows[0]["ten_tat"] = ""; dtI.Rows[0]["dchi"] ="";
            }
            // The report date is the current local date, formatted dd/MM/yyyy.
            dtI.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dtI.Rows[0]["ten_cty"] = nsd.ten_dvi; dtI.Rows[0]["dchi_cty"] = nsd.dchi_dvi;
            // Totals are summed from dt, turned into text, and passed to CH_CSO with 1, unlike
            // SO_CSO in the earlier methods.
            dtI.Rows[0]["kluong"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(),1).ToString(); dtI.Rows[0]["dthu"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(),1).ToString();
            dtI.Rows[0]["ttoan"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt,"ttoan").ToString(),1).ToString(); dtI.Rows[0]["ton"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(),1).ToString();
            
            // This read is outside any try. If table 1 is missing or empty, the whole method
            // throws here.
            dtI.Rows[0]["tien_ung"] = ds1.Tables[1].Rows[0][0].ToString();
            dtI.AcceptChanges();
            dtI.TableName = "CH";
            ds.Tables.Add(dtI);
            if (b_kieu_in == "E")
            {
                string rpt = "cn_ct_ps_ton";
                try
                {
                    // The "_1" suffix is added only after a successful lookup for a code not
                    // starting with K. If the lookup fails, the default "cn_ct_ps_ton" is used
                    // with no suffix.
                    DataTable din = new DataTable(); din = dbsql.Fdt_LKE(new System.Object[] { "CN_CT_PS_TON" }, "PBP_KIEU_BC"); rpt = din.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") rpt += "_1";
                }
                catch { }
                string outstr = "";
                try
                {
                    float db = 0, user = 0, ip = 0, port = 0;
                    try
                    {
                        db = float.Parse(nsd.ten_db);
                        user = float.Parse(nsd.ten_dbo);
                        ip = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, rpt + ".xml", "output/", ref outstr, nsd.ten_sv, db, user, ip, port);
                    }
                    catch (Exception ex) { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                // The viewer path has a different default name, but it looks up the same
                // CN_CT_PS_TON key and applies the same suffix rule.
                string rpt = "cong_no_ct";
                try
                {
                    DataTable din = new DataTable(); din = dbsql.Fdt_LKE(new System.Object[] { "CN_CT_PS_TON" }, "PBP_KIEU_BC"); rpt = din.Rows[0]["ten_bc"].ToString();
                    if (ma_kh.Substring(0, 1) != "K") rpt += "_1";
                }
                catch { }
                BC_KT f = new BC_KT(ds, rpt + ".rpt", ""); f.Show();
            }
        }
        /// <summary>
        /// Builds the customer summary by bill. It follows the cn_kh_ct layout without the advance
        /// column, and takes ma_kh directly from its text box.
        /// </summary>
        void cn_th_bill(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable(); DataTable dt_ct = new DataTable();
            int ngay_d = Cthuvien.chuyen.CNG_SO(this.ngay_d.Text), ngay_c = Cthuvien.chuyen.CNG_SO(this.ngay_c.Text);
            // The checkbox maps to "C" when checked and "K" when not, and the flag goes to the
            // query as its fourth parameter.
            string TH = "K"; if (chk_tt.Checked) TH = "C";
            string ma_kh = this.ma_kh.Text;
            dt = dbsql.Fdt_LKE(new System.Object[] { ma_kh, ngay_d, ngay_c, TH }, "CPN_BP_CN_TH_LKE");
            se.se_nsd b_nsd = new se.se_nsd();
            b_nsd = se.Fse_KTRA();
            dt_ct = dt.Copy();
            dt_ct.TableName = "BK"; ds.Tables.Add(dt_ct);
            DataTable dtkh = new DataTable();
            dtkh = dbsql.Fdt_LKE(new System.Object[] {this.ma_kh.Text }, "CPN_MA_CN_CT");
            DataTable dt1_c = new DataTable();
            dt1_c.Columns.Add("ngay_d", typeof(string)); dt1_c.Columns.Add("ngay_c", typeof(string)); dt1_c.Columns.Add("ma_kh", typeof(string));
            dt1_c.Columns.Add("ten_kh", typeof(string)); dt1_c.Columns.Add("ten_tat", typeof(string)); dt1_c.Columns.Add("dchi", typeof(string));
            dt1_c.Columns.Add("ngay_bc", typeof(string)); 
            dt1_c.Columns.Add("ten_cty", typeof(string)); dt1_c.Columns.Add("dchi_cty", typeof(string));
            dt1_c.Columns.Add("kluong", typeof(string)); dt1_c.Columns.Add("dthu", typeof(string)); dt1_c.Columns.Add("ttoan", typeof(string)); dt1_c.Columns.Add("ton", typeof(string));
            // This CH has 13 columns. There is no tien_ung, so this method needs only one result
            // table.
            dt1_c.Rows.Add();
            dt1_c.Rows[0]["ngay_d"] = this.ngay_d.Text; dt1_c.Rows[0]["ngay_c"] = this.ngay_c.Text;
            dt1_c.Rows[0]["ma_kh"] = ma_kh; 
            try
            {
                dt1_c.Rows[0]["ten_kh"] = dtkh.Rows[0]["ten"].ToString(); dt1_c.Rows[0]["ten_tat"] = dtkh.Rows[0]["ten_tat"].ToString();
                dt1_c.Rows[0]["dchi"] = dtkh.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt1_c.Rows[0]["ten_kh"] ="";
                dt1_c.Rows[0]["ten_tat"] = "";dt1_c.Rows[0]["dchi"]="";
            }
            dt1_c.Rows[0]["ngay_bc"] = DateTime.Now.ToString("dd/MM/yyyy");
            dt1_c.Rows[0]["ten_cty"] = b_nsd.ten_dvi; dt1_c.Rows[0]["dchi_cty"] = b_nsd.dchi_dvi;
            dt1_c.Rows[0]["kluong"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "kluong").ToString(),1).ToString(); dt1_c.Rows[0]["dthu"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "dthu").ToString(),1).ToString();
            dt1_c.Rows[0]["ttoan"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ttoan").ToString(),1).ToString(); dt1_c.Rows[0]["ton"] = Cthuvien.chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "ton").ToString(),1).ToString();
            dt1_c.AcceptChanges();
            dt1_c.TableName = "CH";
            ds.Tables.Add(dt1_c);
            if (b_kieu_in == "E")
            {
                // The Excel path uses the looked-up name as is and never adds "_1".
                string rpt = "CN_TH";
                try
                {
                    DataTable din = new DataTable(); din = dbsql.Fdt_LKE(new System.Object[] { "CN_TH" }, "PBP_KIEU_BC"); rpt = din.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                string outstr = "";
                try
                {
                    float db = 0, user = 0, ip = 0, port = 0;
                    try
                    {
                        db = float.Parse(b_nsd.ten_db);
                        user = float.Parse(b_nsd.ten_dbo);
                        ip = float.Parse(b_nsd.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(ds, rpt + ".xml", "output/", ref outstr, b_nsd.ten_sv, db, user, ip, port);
                    }
                    catch (Exception ex) { }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            else
            {
                string rpt = "CN_TH";
                try
                {
                    DataTable din = new DataTable(); din = dbsql.Fdt_LKE(new System.Object[] { "CN_TH" }, "PBP_KIEU_BC"); rpt = din.Rows[0]["ten_bc"].ToString();
                    // Only the viewer path adds "_1" for codes not starting with K. An empty ma_kh
                    // makes Substring throw, and the catch keeps the name already found.
                    if (ma_kh.Substring(0, 1) != "K") rpt += "_1";
                }
                catch { }
                BC_KT f = new BC_KT(ds, rpt + ".rpt", ""); f.Show();
            }
        }
        /// <summary>
        /// Builds the bag-handover slip for one day and customer as a fixed 20-line form, and
        /// always opens it in the viewer.
        /// </summary>
        private void BC_37()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();
            int ngay_d = Cthuvien.chuyen.CNG_SO(this.ngay_d.Text);
            // Only the start date and ma_kh.Text are passed to the query.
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
            // Padding rows continue the numbering after the real rows, starting at so + 1.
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
            // The rows are padded up to 20 lines. With so = 3, rows 4 to 20 are added as blanks,
            // 17 in all. With 20 or more rows, the loop does not run and nothing is added.
            for (int i = so;i<20;i++)
            {
                DataRow dr = dt_cy.NewRow(); dr[0] = stt;
                dr[1] = "";dr[2] = ""; dr[3] = ""; dr[4] = ""; dr[5] = "";
                dr[6] = ""; dr[7] = ""; dr[8] = "";
                dt_cy.Rows.Add(dr); stt++;
            }
            DataSet ds1 = new DataSet();
            ds1.Tables.Add(dt_cy.Copy());
            // TSO holds the slip header: the receiving unit, the send date and the bag count.
            DataTable ds2 = new DataTable("TSO");
            ds2.Columns.Add("bc_nhan", typeof(string));
            ds2.Columns.Add("ngay_gui", typeof(string));
            ds2.Columns.Add("so_tui", typeof(string));
            DataRow dr1 = ds2.NewRow();
            string bg = "";
            // The receiving unit is taken from the first query row and left blank when the query
            // returns nothing.
            if (dt.Rows.Count > 0)
            {
                bg = dt.Rows[0]["ten_dvi"].ToString();
            }
            // The bag count is the real row count, without the padding rows, followed by a unit
            // word.
            dr1[0] = bg;dr1[1] = this.ngay_d.Text; dr1[2] = so.ToString()+ " túi";
            ds2.Rows.Add(dr1);
            ds2.AcceptChanges();
            ds1.Tables.Add(ds2.Copy());
            // The template name is fixed here, and no PBP_KIEU_BC lookup is made.
            BC_KT f = new BC_KT(ds1, "phieu_giao_tui_thu.rpt", ""); f.Show();
        }
        /// <summary>
        /// Builds report 28 from khaithac.BC_28 for the start date, adding a one-row table that
        /// carries the date text, and opens it in the viewer.
        /// </summary>
        private void BC_28()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(); DataTable dt1 = new DataTable();
            int ngay_d= Cthuvien.chuyen.CNG_SO(this.ngay_d.Text);
            dt = QuameFen.Classes.khaithac.BC_28(ngay_d);
            dt1 = dt.Copy();
            ds.Tables.Add(dt1);
            // dtNgay gets no TableName here, so the DataSet assigns it a default generated name
            // when it is added.
            DataTable dtNgay = new DataTable();
            dtNgay.Columns.Add("ngay_ht", typeof(string));
            dtNgay.Rows.Add();
            dtNgay.Rows[0][0] = this.ngay_d.Text;
            dtNgay.AcceptChanges();
            ds.Tables.Add(dtNgay);
            // The template name is fixed here, and no PBP_KIEU_BC lookup is made.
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
    }
}
