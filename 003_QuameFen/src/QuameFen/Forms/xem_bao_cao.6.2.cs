/*
 * Builds sales, discount, debt and partner summary reports for the selected date range and hands
 * them to either an Excel template or the report viewer. Most methods follow the same path: they
 * convert the ngay_d and ngay_c text with CNG_SO, call a stored procedure through dbsql.Fds_LKE
 * and copy its first result table. They then add a one-row header table holding the period, and
 * the unit address and name taken from the session returned by se.Fse_KTRA. When b_kieu is "E" the
 * DataSet goes to c_excelmau.InputExcel with a ".xml" template; otherwise it goes to a BC_KT
 * window with the same base name plus ".rpt". Some procedure and template names switch on the
 * session unit code.
 */
using System;
using System.Windows.Forms;
using Cthuvien;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;


namespace QuameFen.Forms
{
    public partial class xem_bao_cao : fnhap
    {
        /// <summary>
        /// Sales-by-staff summary. A unit code of 750 selects another procedure that also receives
        /// the ma_kh and ma_cbo text as filters, and another template; every other unit gets the
        /// four-parameter procedure.
        /// </summary>
        void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet a= new DataSet(), ds= new DataSet();
            DataTable dt= new DataTable(), kq = new DataTable();
            // block ho so ket qua 
            int so_so = 0;
            // If tui_so is empty or not a whole number, int.Parse throws and so_so stays 0, so the
            // procedure receives 0.
            try { so_so = int.Parse(tui_so.Value.ToString()); } catch { }
            string kh_moi="K";
            // The new-customer flag is sent as "C" when the box is ticked and as "K" when it is
            // not.
            if (chk_kh_moi.Checked) kh_moi = "C";
            //LKE
            se.se_nsd doi = se.Fse_KTRA();
            string proc = "CPN_BC_DT_NVKD_TH_1";
            // The parameter arrays are positional, so their order must match the procedure: from
            // date, to date, so_so and the flag, plus customer and ma_cbo only for unit 750.
            if (doi.ma_dvi == "750")
            {
                string ma_kh1 = ma_kh.Text;
                string ma_cb1 = ma_cbo.Text;
                proc = "CPN_BC_DT_NVKD_TH_750";
                ds = dbsql.Fds_LKE(new object[] { ngay_d.Text.CNG_SO(), ngay_c.Text.CNG_SO(), so_so, kh_moi, ma_kh1, ma_cb1 }, proc);
            }
            else
            {
                ds = dbsql.Fds_LKE(new object[] { ngay_d.Text.CNG_SO(), ngay_c.Text.CNG_SO(), so_so, kh_moi }, "CPN_BC_DT_NVKD_TH_1");
            }
            // Only the first returned table is used. Rows are renumbered from 1 into stt, so the
            // result must have a stt column or the assignment throws.
            dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            // The copy, named "BK", holds the detail rows, and "CH" below holds the header; the
            // two names separate them inside the DataSet.
            kq = dt.Copy();
            kq.TableName = "BK";
            a.Tables.Add(kq);
            // The header has exactly one row with four text cells: from date, to date, unit
            // address and company name.
            DataTable chung = new DataTable();
            chung.TableName = "CH";
            chung.Columns.Add("ngay_d", typeof(string));
            chung.Columns.Add("ngay_c", typeof(string));
            chung.Columns.Add("dchi", typeof(string));
            chung.Columns.Add("ten_cty", typeof(string));
            chung.Rows.Add();
            chung.Rows[0][0] = ngay_d.Text;
            chung.Rows[0][1] = ngay_c.Text;
            chung.Rows[0][2] = doi.dchi_dvi;
            // For unit 750 the company-name cell is empty when no ma_cbo is entered. Otherwise it
            // takes nvkd from the first result row, and if that row or column is missing the
            // exception falls back to the typed ma_cbo text.
            if (doi.ma_dvi == "750") {
                if (ma_cbo.Text.ToString() == "")
                {
                    chung.Rows[0][3] = "";
                }
                else {
                    try
                    {
                        chung.Rows[0][3] = kq.Rows[0]["nvkd"].ToString();
                    }
                    catch 
                    {
                        chung.Rows[0][3] = ma_cbo.Text;
                    }
                }
            }
            else chung.Rows[0][3] = doi.ten_dvi;
            // AcceptChanges marks the filled header row as unchanged before the table joins the
            // DataSet.
            chung.AcceptChanges();
            a.Tables.Add(chung);
            string rptName = "";
            // This is a base name only: for example, unit 750 exports with
            // "doanh_thu_nvkd_th_750.xml" and views with "doanh_thu_nvkd_th_750.rpt".
            string excelmau = "doanh_thu_nvkd_th";
            if (doi.ma_dvi == "750")
            {
                excelmau ="doanh_thu_nvkd_th_750";
            }
            if (b_kieu == "E")
            {
                try
                {
                    // The three values are parsed inside one try, so a failure stops at that
                    // field: if ten_dbo is not a number, v1 keeps its parsed value while v2 and v3
                    // stay 0.
                    float v1 = 0, v2 = 0, v3 = 0, v4 = 0;
                    try
                    {
                        v1 = float.Parse(doi.ten_db);
                        v2 = float.Parse(doi.ten_dbo);
                        v3 = float.Parse(doi.ip);

                    }
                    catch { }
                    try
                    {
                        // The template is written under "output/" and rptName is passed by ref.
                        // Exceptions from this call are caught right here, so the outer MessageBox
                        // handler only sees errors raised outside the two inner try blocks.
                        c_excelmau.InputExcel(a, excelmau + ".xml", "output/", ref rptName, doi.ten_sv, v1, v2, v3, v4);
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any b_kieu other than "E" opens the viewer with Show, so it is not modal and
                // this method returns at once.
                BC_KT b = new BC_KT(a, excelmau + ".rpt", "");
                b.Show();
            }
        }
        /// <summary>
        /// Discount-by-customer summary. Unit 120 switches both the procedure and the template; the
        /// header always uses the session unit name.
        /// </summary>
        void ck_kh_th(string b_kieu)
        {
            DataSet a = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), kq = new DataTable();
            // block ho so ket qua 
            int so_so = 0;
            try { so_so = int.Parse(tui_so.Value.ToString()); } catch { }
            string kh_moi = "K";
            string ma_kh1 = ma_kh.Text;
            if (chk_kh_moi.Checked) kh_moi = "C";
            se.se_nsd doi = se.Fse_KTRA();
            string proc = "BC_CK_KH_TH";
            if (doi.ma_dvi == "120")
            {
                proc = "BC_CK_KH_TH_120";
            }
            // The procedure receives from date, to date, the ma_kh text and two fixed "K" values
            // in that order.
            ds = dbsql.Fds_LKE(new object[] { ngay_d.Text.CNG_SO(), ngay_c.Text.CNG_SO(), ma_kh1,"K","K" }, proc);
            // Unlike the sales reports, these rows are not renumbered, so stt keeps whatever the
            // procedure returned.
            dt = ds.Tables[0];
            kq = dt.Copy();
            kq.TableName = "BK";
            a.Tables.Add(kq);
            DataTable chung = new DataTable();
            chung.TableName = "CH";
            chung.Columns.Add("ngay_d", typeof(string));
            chung.Columns.Add("ngay_c", typeof(string));
            chung.Columns.Add("dchi", typeof(string));
            chung.Columns.Add("ten_cty", typeof(string));
            chung.Rows.Add();
            chung.Rows[0][0] = ngay_d.Text;
            chung.Rows[0][1] = ngay_c.Text;
            chung.Rows[0][2] = doi.dchi_dvi;
            chung.Rows[0][3] = doi.ten_dvi;
            chung.AcceptChanges();
            a.Tables.Add(chung);
            string rptName = "";
            // For example, unit 120 viewing uses "CKHAU_KH_TH_120.rpt" and all other units use
            // "CKHAU_KH_TH.rpt".
            string ckhau = "CKHAU_KH_TH";
            if (doi.ma_dvi == "120")
            {
                ckhau = "CKHAU_KH_TH_120";
            }
            if (b_kieu == "E")
            {
                try
                {
                    float v1 = 0, v2 = 0, v3 = 0, v4 = 0;
                    try
                    {
                        v1 = float.Parse(doi.ten_db);
                        v2 = float.Parse(doi.ten_dbo);
                        v3 = float.Parse(doi.ip);

                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(a, ckhau + ".xml", "output/", ref rptName, doi.ten_sv, v1, v2, v3, v4);
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT b = new BC_KT(a, ckhau + ".rpt", "");
                b.Show();
            }
        }
            /// <summary>
            /// Sales detail for one staff code. The procedure gets the dates and the ma_cbo text,
            /// and there is no per-unit branch, so the template is always DT_NVKD_CT.
            /// </summary>
            void doanh_thu_nvkd_ct(string b_kieu)
        {
            DataSet a = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), kq = new DataTable();
            // block ho so ket qua 
            ds = dbsql.Fds_LKE(new object[] { ngay_d.Text.CNG_SO(), ngay_c.Text.CNG_SO(), ma_cbo.Text }, "CPN_BC_DT_NVKD_CT_BILL");
            dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            kq = dt.Copy();
            kq.TableName = "BK";
            a.Tables.Add(kq);
            DataTable chung = new DataTable();
            chung.TableName = "CH";
            chung.Columns.Add("ngay_d", typeof(string));
            chung.Columns.Add("ngay_c", typeof(string));
            chung.Columns.Add("dchi", typeof(string));
            chung.Columns.Add("ten_cty", typeof(string));
            // This report's header has a fifth cell, at index 4, for the staff value.
            chung.Columns.Add("MA_CBO", typeof(string));
            chung.Rows.Add();
            chung.Rows[0][0] = ngay_d.Text;
            chung.Rows[0][1] = ngay_c.Text;
            se.se_nsd doi = se.Fse_KTRA();
            chung.Rows[0][2] = doi.dchi_dvi;
            chung.Rows[0][3] = doi.ten_dvi;
            // The procedure was filtered by the Text of ma_cbo, but the header cell is filled from
            // its ten member.
            chung.Rows[0][4] = ma_cbo.ten;
            chung.AcceptChanges();
            a.Tables.Add(chung);
            string nvkd = "DT_NVKD_CT";
            string rptName = "";
            if (b_kieu == "E")
            {
                try
                {
                    float v1 = 0, v2 = 0, v3 = 0, v4 = 0;
                    try
                    {
                        v1 = float.Parse(doi.ten_db);
                        v2 = float.Parse(doi.ten_dbo);
                        v3 = float.Parse(doi.ip);

                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(a, nvkd + ".xml", "output/", ref rptName, doi.ten_sv, v1, v2, v3, v4);
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT b = new BC_KT(a, nvkd + ".rpt", "");
                b.Show();
            }
        }
        /// <summary>
        /// Debt summary by customer. The flag is "1" when the new-customer box is ticked and an
        /// empty string when it is not.
        /// </summary>
        void cong_no_th(string b_kieu)
        {
            DataSet a = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), kq = new DataTable();
            // block ho so ket qua 
            string kh_moi = "";
            if (chk_kh_moi.Checked) kh_moi = "1";
            ds = dbsql.Fds_LKE(new object[] { ngay_d.Text.CNG_SO(), ngay_c.Text.CNG_SO(),kh_moi }, "CPN_BC_TH_KH");
            dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            kq = dt.Copy();
            kq.TableName = "BK";
            a.Tables.Add(kq);
            DataTable chung = new DataTable();
            chung.TableName = "CH";
            chung.Columns.Add("ngay_d", typeof(string));
            chung.Columns.Add("ngay_c", typeof(string));
            chung.Columns.Add("dchi", typeof(string));
            chung.Columns.Add("ten_cty", typeof(string));
            chung.Columns.Add("tong", typeof(string));
            chung.Columns.Add("cuoc_tn", typeof(string));
            chung.Columns.Add("cuoc_qt", typeof(string));
            chung.Columns.Add("so_kien", typeof(string));
            chung.Columns.Add("kluong", typeof(string));
            chung.Rows.Add();
            se.se_nsd doi = se.Fse_KTRA();
            chung.Rows[0][0] = ngay_d.Text;
            chung.Rows[0][1] = ngay_c.Text;
            chung.Rows[0][2] = doi.dchi_dvi;    
            chung.Rows[0][3] = doi.ten_dvi;
            // The header also carries column totals of the result rows, computed by
            // bang.Fn_TIM_TONG, so the report can print them once.
            chung.Rows[0][4] = bang.Fn_TIM_TONG(dt,"tong");
            try
            {
                chung.Rows[0][5] = bang.Fn_TIM_TONG(dt, "cuoc_tn");
                chung.Rows[0][6] = bang.Fn_TIM_TONG(dt, "cuoc_qt");
            }
            catch {
                chung.Rows[0][7] = bang.Fn_TIM_TONG(dt, "so_kien");
                chung.Rows[0][8] = bang.Fn_TIM_TONG(dt, "kluong");
            }
            chung.AcceptChanges();
            a.Tables.Add(chung);
            // "cong_no_th" is only the default template name. It is replaced by ten_bc from the
            // first row returned for "DT_KH_TH" and "PBP_KIEU_BC"; if that call throws or returns
            // no rows, the default stays.
            string rptName = "cong_no_th";
            try {
                DataTable dt_ten_bc = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                rptName = dt_ten_bc.Rows[0]["ten_bc"].ToString();
            }
            catch{}    
            // The chosen name moves to nvkd, and rptName is cleared so the ref argument to
            // InputExcel starts empty, as in the other methods.
            string nvkd = rptName;
            rptName = "";
            if (b_kieu == "E")
            {
                try
                {
                    float v1 = 0, v2 = 0, v3 = 0, v4 = 0;
                    try {
                        v1 = float.Parse(doi.ten_db);
                        v2 = float.Parse(doi.ten_dbo);
                        v3 = float.Parse(doi.ip);

                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(a, nvkd + ".xml", "output/", ref rptName, doi.ten_sv, v1, v2, v3, v4);
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT b = new BC_KT(a, nvkd + ".rpt", "");
                b.Show();
            }
        }
        /// <summary>
        /// Debt summary by partner. Only the date range is sent, and there is no b_kieu, so this
        /// report always opens in the viewer and never exports.
        /// </summary>
        void cong_no_th_dtac()
        {
            DataSet a = new DataSet(), ds = new DataSet();
            DataTable dt = new DataTable(), kq = new DataTable();
            // block ho so ket qua 
            ds = dbsql.Fds_LKE(new object[] { ngay_d.Text.CNG_SO(), ngay_c.Text.CNG_SO() }, "cpn_bc_th_doitac");
            dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            kq = dt.Copy();            
            // Neither the result copy nor the header table is given a TableName here, unlike the
            // other methods.
            a.Tables.Add(kq);
            DataTable chung = new DataTable();            
            chung.Columns.Add("ngay_d", typeof(string));
            chung.Columns.Add("ngay_c", typeof(string));
            chung.Columns.Add("dchi", typeof(string));
            chung.Columns.Add("ten_cty", typeof(string));            
            chung.Rows.Add();
            se.se_nsd doi = se.Fse_KTRA();
            chung.Rows[0][0] = ngay_d.Text;
            chung.Rows[0][1] = ngay_c.Text;
            chung.Rows[0][2] = doi.dchi_dvi;
            chung.Rows[0][3] = doi.ten_dvi;            
            chung.AcceptChanges();
            a.Tables.Add(chung);
            
                // The template name is fixed, with no per-unit variant.
                BC_KT b = new BC_KT(a, "cong_no_th_dtac" + ".rpt", "");
                b.Show();
            
        }
       
    }
}
