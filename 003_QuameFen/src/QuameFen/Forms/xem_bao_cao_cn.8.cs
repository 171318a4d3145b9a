/*
 * These methods of the form build delivery-progress, COD and cost reports, and load and save a
 * grid of transfer records. Most report methods turn the ngay_d and ngay_c texts into numbers with
 * chuyen.CNG_SO, add a filter code taken from a text box, and call a stored procedure through
 * dbsql.Fds_LKE or Fdt_LKE. The result is copied into a detail table, usually named "BK" and
 * renumbered, and paired with a one-row header table, usually named "CH", that holds the dates,
 * the filter and session values from se.Fse_KTRA. When the mode is "E" the DataSet goes to
 * c_excelmau.InputExcel with an XML template name; otherwise a BC_KT viewer is shown with a .rpt
 * name. Xem_tt_ct fills gr_bc37 from the database, and ultraButton2_Click sends the grid rows back
 * as one XML string.
 */
using Cthuvien;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using QuameFen.Control;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_cn : Cthuvien.fnhap
    {

        /// <summary>
        /// Sends the two converted dates, ma_kh.Text and a fixed "0" to CPN_BC_TINH_TDO_PHAT;
        /// b_kieu_in picks Excel ("E") or the report viewer (anything else).
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            //Cot_of DataSet
            DataSet ds_ch = new DataSet();
            DataSet ds_kq_cot = new DataSet();

            DataTable b_bieu = new DataTable();
            DataTable b_bk = new DataTable();

            string cot = ma_kh.Text;
            object[] tt = 
            { 
                chuyen.CNG_SO(ngay_d.Text)
               ,chuyen.CNG_SO(ngay_c.Text)
               ,cot
               ,"0"
            };
            // Only the first result table is used; if the procedure returns no table, Tables[0]
            // throws, and nothing in this method catches it.
            ds_kq_cot = dbsql.Fds_LKE(tt, "CPN_BC_TINH_TDO_PHAT");
            b_bieu = ds_kq_cot.Tables[0];
            // Copy gives a separate table, so renumbering and renaming leave the result set
            // untouched; "BK" and "CH" are the table names this method hands to both the export
            // and the viewer.
            b_bk = b_bieu.Copy();
            b_bk.TableName = "BK";
            // Overwrites the first column with 1-based row numbers whatever the procedure put
            // there: three rows get 1, 2, 3. The first column must accept an integer value.
            for (int ii = 1; ii <= b_bk.Rows.Count; ii++)
            {
                b_bk.Rows[ii - 1][0] = ii;
            }
            //end tien_do_bao_phat
            ds_ch.Tables.Add(b_bk);

            // One-row header table whose four string columns are filled by position below, so the
            // column order here must match the index assignments.
            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.TableName = "CH";
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("buu_dien", typeof(string));
            b_bieu_ch.Columns.Add("ten_cty", typeof(string));
            b_bieu_ch.Rows.Add();
            // The session object supplies the unit name for the header and the ten_db and ten_dbo
            // texts parsed in the Excel branch.
            se.se_nsd ra = se.Fse_KTRA();
            b_bieu_ch.Rows[0][0] = ngay_d.Text;
            b_bieu_ch.Rows[0][1] = ngay_c.Text;
            b_bieu_ch.Rows[0][2] = cot;
            b_bieu_ch.Rows[0][3] = ra.ten_dvi;
            b_bieu_ch.AcceptChanges();
            ds_ch.Tables.Add(b_bieu_ch);
            if (b_kieu_in == "E")
            {

                // Both values fall back to 0 if either text fails to parse; in this method the
                // export call below passes literal zeros and a fixed image name instead of these
                // values.
                float kc = 0, kcc = 0;
                try
                {
                    kc = float.Parse(ra.ten_db);
                    kcc = float.Parse(ra.ten_dbo);
                }
                catch { };
                string ct = "";//tien_do_bao_phat
                try
                {
                    // The template name is fixed here; any exception from the export is shown in a
                    // message box and the method then ends.
                    c_excelmau.InputExcel(ds_ch, "tien_do_bao_phat_190" + ".xml", "output/", ref ct, "nortedex.png", 0, 0, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any mode other than "E", including null, opens the Crystal-style viewer on the
                // same DataSet.
                BC_KT ktra = new BC_KT(ds_ch, "tien_do_bao_phat.rpt", "");
                ktra.Show();
            }
        }

        /// <summary>
        /// Same report shape as above, with two optional filters and an extra text filter and
        /// procedure variant when the session unit code is "200".
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            se.se_nsd bang = se.Fse_KTRA();
            //Cot_of DataSet
            DataSet ds_ch = new DataSet();
            DataSet ds_kq_cot = new DataSet();

            DataTable b_bieu = new DataTable();
            DataTable b_bk = new DataTable();

            string kh = ma_kh.Text;
            string b_kvuc = "1";
            // A hidden kvuc or trang_thai is ignored and its default ("1" or "0") is sent; a
            // visible control with a null Value makes ToString throw here.
            if (kvuc.Visible)
            {
                b_kvuc = kvuc.Value.ToString();
            }
            string tthai = "0";
            if (trang_thai.Visible)
            {
                tthai = trang_thai.Value.ToString();
            }
            string b_dvu = "";
            // Only unit "200" uses the dvu text, trimmed and upper-cased, so " ab " becomes "AB";
            // for other units it stays empty and is never sent.
            if (bang.ma_dvi == "200")
            {
                b_dvu = dvu.Text.Trim().ToUpper();
            }
            // tt has five parameters for CPN_BC_KH_TDO_PHAT_1; tt1 adds b_dvu as a sixth and is
            // used only with CPN_BC_KH_TDO_PHAT_200.
            object[] tt =
            {
                chuyen.CNG_SO(ngay_d.Text)
               ,chuyen.CNG_SO(ngay_c.Text)
               ,kh
               ,tthai
               ,b_kvuc
            };
            object[] tt1 =
            {
                chuyen.CNG_SO(ngay_d.Text)
               ,chuyen.CNG_SO(ngay_c.Text)
               ,kh
               ,tthai
               ,b_kvuc
               ,b_dvu
            };
            string b_sql = "CPN_BC_KH_TDO_PHAT_1";
            if (bang.ma_dvi == "200")
            {
                b_sql = "CPN_BC_KH_TDO_PHAT_200";
                ds_kq_cot = dbsql.Fds_LKE(tt1, b_sql);
            }
            else
            {
                ds_kq_cot = dbsql.Fds_LKE(tt, b_sql);


            }

            b_bieu = ds_kq_cot.Tables[0];
            b_bk = b_bieu.Copy();
            // Renumbers the first column 1..n before the table is renamed; the order of these two
            // steps does not affect the result.
            for (int ii = 1; ii <= b_bk.Rows.Count; ii++)
            {
                b_bk.Rows[ii - 1][0] = ii;
            }
          
            b_bk.TableName = "BK";
            ds_ch.Tables.Add(b_bk);
            //end tien_do_bao_phat_kh
            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.TableName = "CH";
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("buu_dien", typeof(string));
            b_bieu_ch.Columns.Add("ten_cty", typeof(string));
            b_bieu_ch.Rows.Add();
            b_bieu_ch.Rows[0][0] = ngay_d.Text;
            b_bieu_ch.Rows[0][1] = ngay_c.Text;
            b_bieu_ch.Rows[0][2] = kh;
            b_bieu_ch.Rows[0][3] =bang.ten_dvi;
            b_bieu_ch.AcceptChanges();
            ds_ch.Tables.Add(b_bieu_ch);
            // The default template name is replaced by the ten_bc value that PBP_KIEU_BC returns
            // for this key; on an error or an empty result the assignment never runs, so the
            // default stays.
            string ct = "";
            ct = "tien_do_bao_phat_kh";
            try
            {
                DataTable m_bca = dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                ct = m_bca.Rows[0]["ten_bc"].ToString();
            }
            catch { };
            string b_tep = "";

            // Unlike the first method, this export passes the session's ten_sv and the parsed kc
            // and kcc values.
            if (b_kieu_in == "E")
            {
                float kc = 0, kcc = 0;
                try
                {
                    kc = float.Parse(bang.ten_db);
                    kcc = float.Parse(bang.ten_dbo);
                }
                catch { };
                try
                {
                    c_excelmau.InputExcel(ds_ch, ct + ".xml", "output/", ref b_tep, bang.ten_sv, kc, kcc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                
                // The viewer always uses the fixed .rpt name, not the looked-up ct.
                BC_KT ktra = new BC_KT(ds_ch, "tien_do_bao_phat_kh.rpt", "");
                ktra.Show();
            }
        }
        
        /// <summary>
        /// Filters on ma_dtac.Text and trang_thai, then picks the Excel template by session unit
        /// code.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            //Cot_of DataSet
            DataSet ds_ch = new DataSet();
            DataSet ds_kq_cot = new DataSet();

            DataTable b_bieu = new DataTable();
            DataTable b_bk = new DataTable();

            string kh = ma_dtac.Text;
            string tthai = "0";
            // Any failure reading trang_thai, such as a null Value, is swallowed and leaves "0".
            try
            {
                tthai = trang_thai.Value.ToString();
            }
            catch { }
            object[] tt =
            {
                chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text)
                ,kh
                ,tthai
            };
            ds_kq_cot = dbsql.Fds_LKE(tt, "CPN_BC_DTAC_TDO_PHAT");
            b_bieu = ds_kq_cot.Tables[0];
            b_bk = b_bieu.Copy();
            b_bk.TableName = "BK";
            for (int ii = 1; ii <= b_bk.Rows.Count; ii++)
            {
                b_bk.Rows[ii - 1][0] = ii;
            }
            //end tien_do_bao_phat_kh
            ds_ch.Tables.Add(b_bk);

            // The header table is named "CH" only after it is filled, but still before it is added
            // to the DataSet.
            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("buu_dien", typeof(string));
            b_bieu_ch.Columns.Add("ten_cty", typeof(string));
            b_bieu_ch.Rows.Add();
            se.se_nsd ra = se.Fse_KTRA();
            b_bieu_ch.Rows[0][0] = ngay_d.Text;
            b_bieu_ch.Rows[0][1] = ngay_c.Text;
            b_bieu_ch.Rows[0][2] = kh;
            b_bieu_ch.Rows[0][3] = ra.ten_dvi;
            b_bieu_ch.AcceptChanges();
            b_bieu_ch.TableName = "CH";
            ds_ch.Tables.Add(b_bieu_ch);
            // The unit code chooses a template: "560", "200", "830" and "831" each get a suffixed
            // name. The codes do not overlap, so at most one if applies; for example, "831" gives
            // tien_do_bao_phat_dtac_830, and any other code keeps the default.
            string ct = "";
            ct = "tien_do_bao_phat_dtac";
            if (ra.ma_dvi == "560")
            {
                ct = "tien_do_bao_phat_dtac_560";
            }
            if (ra.ma_dvi == "200")
            {
                ct = "tien_do_bao_phat_dtac_200";
            }
            if (ra.ma_dvi == "830" || ra.ma_dvi == "831")
            {
                ct = "tien_do_bao_phat_dtac_830";
            }
            string b_tep = "";
            if (b_kieu_in == "E")
            {
                float kc = 0, kcc = 0;
                try
                {
                    kc = float.Parse(ra.ten_db);
                    kcc = float.Parse(ra.ten_dbo);
                }
                catch { };
                try
                {
                    c_excelmau.InputExcel(ds_ch, ct + ".xml", "output/", ref b_tep, ra.ten_sv, kc, kcc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer path ignores the unit-specific ct and always uses the same .rpt file.
                BC_KT ktra = new BC_KT(ds_ch, "tien_do_bao_phat_dtac.rpt", "");
                ktra.Show();
            }
        }
        
        /// <summary>
        /// Builds a summary by destination text, mapping it to another code through
        /// CPN_MA_TINH_MA_BCHINH before the main query; this method always opens the viewer.
        /// </summary>
        private void tien_do_bao_phat_th()
        {
            //Cot_of DataSet
            DataSet ds_ch = new DataSet();
            DataSet ds_kq_cot = new DataSet();

            DataTable b_bieu = new DataTable();
            DataTable b_bk = new DataTable();
            string tinh = noi_den.Text;
            string ma_tinhbc = tinh;
            // An empty noi_den is passed to the query unchanged; a non-empty one with no mapping
            // row shows a message and returns before any query or report.
            if (tinh != "")
            {
                DataTable m_bang = dbsql.Fdt_LKE(tinh, "CPN_MA_TINH_MA_BCHINH");
                if (m_bang.Rows.Count == 0)
                {
                    MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                // The mapped code is the first column of the first row; the header below still
                // shows the text as typed.
                ma_tinhbc = m_bang.Rows[0][0].ToString();
            }
            
            object[] tt =
            { 
                chuyen.CNG_SO(ngay_d.Text)
               ,chuyen.CNG_SO(ngay_c.Text)
               ,ma_tinhbc
            };
            ds_kq_cot = dbsql.Fds_LKE(tt, "CPN_BC_TINH_TDO_PHAT_TH");
            b_bieu = ds_kq_cot.Tables[0];
            b_bk = b_bieu.Copy();
            for (int ii = 1; ii <= b_bk.Rows.Count; ii++)
            {
                b_bk.Rows[ii - 1][0] = ii;
            }
            //end tien_do_bao_phat
            ds_ch.Tables.Add(b_bk);

            // Unlike the methods above, neither this header nor the detail copy is renamed to "CH"
            // or "BK" before being added.
            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("buu_dien", typeof(string));
            b_bieu_ch.Columns.Add("ten_cty", typeof(string));
            b_bieu_ch.Rows.Add();
            se.se_nsd ra = se.Fse_KTRA();
            b_bieu_ch.Rows[0][0] = ngay_d.Text;
            b_bieu_ch.Rows[0][1] = ngay_c.Text;
            b_bieu_ch.Rows[0][2] = tinh;
            b_bieu_ch.Rows[0][3] = ra.ten_dvi;
            b_bieu_ch.AcceptChanges();
            ds_ch.Tables.Add(b_bieu_ch);
            BC_KT ktra = new BC_KT(ds_ch, "tien_do_bao_phat_tinh_th.rpt", "");
            ktra.Show();
        }
        /// <summary>
        /// Customer summary with only dates and ma_kh.Text as parameters and no Excel path; its
        /// header uses a ten_kh column where the others use buu_dien.
        /// </summary>
        private void tien_do_bao_phat_kh()
        {
            //Cot_of DataSet
            DataSet ds_ch = new DataSet();
            DataSet ds_kq_cot = new DataSet();

            DataTable b_bieu = new DataTable();
            DataTable b_bk = new DataTable();

            string kh = ma_kh.Text;
            object[] tt =
            { 
                chuyen.CNG_SO(ngay_d.Text)
               ,chuyen.CNG_SO(ngay_c.Text)
               ,ma_kh.Text
            };
            ds_kq_cot = dbsql.Fds_LKE(tt, "CPN_BC_KH_TDO_PHAT_TH");
            b_bieu = ds_kq_cot.Tables[0];
            b_bk = b_bieu.Copy();
            for (int ii = 1; ii <= b_bk.Rows.Count; ii++)
            {
                b_bk.Rows[ii - 1][0] = ii;
            }
            //end tien_do_bao_phat
            ds_ch.Tables.Add(b_bk);

            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("ten_kh", typeof(string));
            b_bieu_ch.Columns.Add("ten_cty", typeof(string));
            b_bieu_ch.Rows.Add();
            se.se_nsd ra = se.Fse_KTRA();
            b_bieu_ch.Rows[0][0] = ngay_d.Text;
            b_bieu_ch.Rows[0][1] = ngay_c.Text;
            b_bieu_ch.Rows[0][2] = kh;
            b_bieu_ch.Rows[0][3] = ra.ten_dvi;
            b_bieu_ch.AcceptChanges();
            ds_ch.Tables.Add(b_bieu_ch);
            BC_KT ktra = new BC_KT(ds_ch, "tien_do_bao_phat_kh_th.rpt", "");
            ktra.Show();
        }
        /// <summary>
        /// Partner summary that needs two result tables, details and a totals table; any exception
        /// in the whole body, such as a missing table, too few totals rows or an unparsable test
        /// value, ends in the "Không có dữ liệu!" message.
        /// </summary>
        private void tien_do_bao_phat_dtac(string b_kieu_in)
        {
            try
            {
                //Cot_of DataSet
                DataSet ds_ch = new DataSet();
                DataSet ds_kq_cot = new DataSet();

                DataTable b_bieu = new DataTable();
                DataTable b_bieu_ho = new DataTable();
                DataTable b_bk = new DataTable();

                string kh = ma_kh.Text;
                object[] tt =
            { 
                chuyen.CNG_SO(ngay_d.Text)
               ,chuyen.CNG_SO(ngay_c.Text)
               ,ma_dtac.Text
            };
                ds_kq_cot = dbsql.Fds_LKE(tt, "CPN_BC_DTAC_TDO_PHAT_TH_120");
                b_bieu = ds_kq_cot.Tables[0];
                // The second table must hold at least five rows, because rows 0 to 4 are read by
                // index below.
                b_bieu_ho = ds_kq_cot.Tables[1];

                b_bk = b_bieu.Copy();
                b_bk.TableName = "BK";
                int test = 0;
                int demso = 0;
                // Rows whose test column parses to 1 have their display columns blanked; other
                // rows get consecutive stt numbers that skip the blanked rows. For test values 0,
                // 1, 0, stt becomes 1, "", 2. A null or empty test makes int.Parse throw, which
                // the outer catch handles.
                for (int ii = 0; ii < b_bk.Rows.Count; ii++)
                {
                    test = int.Parse(b_bk.Rows[ii]["test"].ToString());
                    if (test == 1)
                    {
                        b_bk.Rows[ii]["stt"] = "";
                        b_bk.Rows[ii]["ma_dtac"] = "";
                        b_bk.Rows[ii]["ten_dtac"] = "";
                        b_bk.Rows[ii]["tong"] = "";
                        b_bk.Rows[ii]["da_phat"] = "";
                        b_bk.Rows[ii]["ty_le_phat"] = "";
                        b_bk.Rows[ii]["chua_phat"] = "";
                        b_bk.Rows[ii]["ty_le_cphat"] = "";
                    }
                    else
                    {
                        b_bk.Rows[ii]["stt"] = demso + 1;
                        demso++;
                    }

                }
                //end tien_do_bao_phat_kh
                ds_ch.Tables.Add(b_bk);

                // The header has 33 columns: three text columns, then six groups of five (tong,
                // da_phat, ty_le_phat, chua_phat, ty_le_cphat), first without a suffix and then
                // with suffixes 0 to 4.
                DataTable b_bieu_ch = new DataTable();
                b_bieu_ch.Columns.Add("ngay_d", typeof(string));
                b_bieu_ch.Columns.Add("ngay_c", typeof(string));
                b_bieu_ch.Columns.Add("ten_dtac", typeof(string));
                b_bieu_ch.Columns.Add("tong", typeof(int));
                b_bieu_ch.Columns.Add("da_phat", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_phat", typeof(string));
                b_bieu_ch.Columns.Add("chua_phat", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_cphat", typeof(string));

                b_bieu_ch.Columns.Add("tong0", typeof(int));
                b_bieu_ch.Columns.Add("da_phat0", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_phat0", typeof(string));
                b_bieu_ch.Columns.Add("chua_phat0", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_cphat0", typeof(string));

                b_bieu_ch.Columns.Add("tong1", typeof(int));
                b_bieu_ch.Columns.Add("da_phat1", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_phat1", typeof(string));
                b_bieu_ch.Columns.Add("chua_phat1", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_cphat1", typeof(string));

                b_bieu_ch.Columns.Add("tong2", typeof(int));
                b_bieu_ch.Columns.Add("da_phat2", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_phat2", typeof(string));
                b_bieu_ch.Columns.Add("chua_phat2", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_cphat2", typeof(string));

                b_bieu_ch.Columns.Add("tong3", typeof(int));
                b_bieu_ch.Columns.Add("da_phat3", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_phat3", typeof(string));
                b_bieu_ch.Columns.Add("chua_phat3", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_cphat3", typeof(string));

                b_bieu_ch.Columns.Add("tong4", typeof(int));
                b_bieu_ch.Columns.Add("da_phat4", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_phat4", typeof(string));
                b_bieu_ch.Columns.Add("chua_phat4", typeof(int));
                b_bieu_ch.Columns.Add("ty_le_cphat4", typeof(string));

                b_bieu_ch.Rows.Add();
                se.se_nsd ra = se.Fse_KTRA();
                b_bieu_ch.Rows[0][0] = ngay_d.Text;
                b_bieu_ch.Rows[0][1] = ngay_c.Text;
                b_bieu_ch.Rows[0][2] = ma_dtac.Text;
                // The unsuffixed group comes from the plain columns of totals row 0, and group 0
                // from the _dvu columns of the same row. The int-typed header columns need values
                // that convert to int, or the assignment throws.
                b_bieu_ch.Rows[0][3] = b_bieu_ho.Rows[0]["tong"];
                b_bieu_ch.Rows[0][4] = b_bieu_ho.Rows[0]["da_phat"];
                b_bieu_ch.Rows[0][5] = b_bieu_ho.Rows[0]["ty_le_phat"];
                b_bieu_ch.Rows[0][6] = b_bieu_ho.Rows[0]["chua_phat"];
                b_bieu_ch.Rows[0][7] = b_bieu_ho.Rows[0]["ty_le_cphat"];
                b_bieu_ch.Rows[0][8] = b_bieu_ho.Rows[0]["tong_dvu"];
                b_bieu_ch.Rows[0][9] = b_bieu_ho.Rows[0]["da_phat_dvu"];
                b_bieu_ch.Rows[0][10] = b_bieu_ho.Rows[0]["ty_le_phat_dvu"];
                b_bieu_ch.Rows[0][11] = b_bieu_ho.Rows[0]["chua_phat_dvu"];
                b_bieu_ch.Rows[0][12] = b_bieu_ho.Rows[0]["ty_le_cphat_dvu"];

                // Each later totals row fills the next five header columns: row 1 goes to columns
                // 13–17, and row 4 ends at column 32.
                b_bieu_ch.Rows[0][13] = b_bieu_ho.Rows[1]["tong_dvu"];
                b_bieu_ch.Rows[0][14] = b_bieu_ho.Rows[1]["da_phat_dvu"];
                b_bieu_ch.Rows[0][15] = b_bieu_ho.Rows[1]["ty_le_phat_dvu"];
                b_bieu_ch.Rows[0][16] = b_bieu_ho.Rows[1]["chua_phat_dvu"];
                b_bieu_ch.Rows[0][17] = b_bieu_ho.Rows[1]["ty_le_cphat_dvu"];

                b_bieu_ch.Rows[0][18] = b_bieu_ho.Rows[2]["tong_dvu"];
                b_bieu_ch.Rows[0][19] = b_bieu_ho.Rows[2]["da_phat_dvu"];
                b_bieu_ch.Rows[0][20] = b_bieu_ho.Rows[2]["ty_le_phat_dvu"];
                b_bieu_ch.Rows[0][21] = b_bieu_ho.Rows[2]["chua_phat_dvu"];
                b_bieu_ch.Rows[0][22] = b_bieu_ho.Rows[2]["ty_le_cphat_dvu"];

                b_bieu_ch.Rows[0][23] = b_bieu_ho.Rows[3]["tong_dvu"];
                b_bieu_ch.Rows[0][24] = b_bieu_ho.Rows[3]["da_phat_dvu"];
                b_bieu_ch.Rows[0][25] = b_bieu_ho.Rows[3]["ty_le_phat_dvu"];
                b_bieu_ch.Rows[0][26] = b_bieu_ho.Rows[3]["chua_phat_dvu"];
                b_bieu_ch.Rows[0][27] = b_bieu_ho.Rows[3]["ty_le_cphat_dvu"];

                b_bieu_ch.Rows[0][28] = b_bieu_ho.Rows[4]["tong_dvu"];
                b_bieu_ch.Rows[0][29] = b_bieu_ho.Rows[4]["da_phat_dvu"];
                b_bieu_ch.Rows[0][30] = b_bieu_ho.Rows[4]["ty_le_phat_dvu"];
                b_bieu_ch.Rows[0][31] = b_bieu_ho.Rows[4]["chua_phat_dvu"];
                b_bieu_ch.Rows[0][32] = b_bieu_ho.Rows[4]["ty_le_cphat_dvu"];
                b_bieu_ch.AcceptChanges();
                b_bieu_ch.TableName = "CH";

                ds_ch.Tables.Add(b_bieu_ch);
                string ct = "";
                ct = "tien_do_bao_phat_dtac_th_120";
                string b_tep = "";
                if (b_kieu_in == "E")
                {
                    float kc = 0, kcc = 0;
                    try
                    {
                        kc = float.Parse(ra.ten_db);
                        kcc = float.Parse(ra.ten_dbo);
                    }
                    catch { };
                    try
                    {
                        c_excelmau.InputExcel(ds_ch, ct + ".xml", "output/", ref b_tep, ra.ten_sv, kc, kcc, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The viewer uses a fixed .rpt name shared with the parameterless overload
                    // below.
                    BC_KT ktra = new BC_KT(ds_ch, "tien_do_bao_phat_dtac_th.rpt", "");
                    ktra.Show();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Không có dữ liệu!");
            }
        }
        /// <summary>
        /// Parameterless overload that calls CPN_BC_DTAC_TDO_PHAT_TH with ma_dtac.Text and always
        /// opens the viewer; its header ten_kh cell gets ma_kh.Text, not the code used in the
        /// query.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            //Cot_of DataSet
            DataSet ds_ch = new DataSet();
            DataSet ds_kq_cot = new DataSet();

            DataTable b_bieu = new DataTable();
            DataTable b_bk = new DataTable();

            string kh = ma_kh.Text;
            object[] tt =
            { 
                chuyen.CNG_SO(ngay_d.Text)
               ,chuyen.CNG_SO(ngay_c.Text)
               ,ma_dtac.Text
            };
            ds_kq_cot = dbsql.Fds_LKE(tt, "CPN_BC_DTAC_TDO_PHAT_TH");
            b_bieu = ds_kq_cot.Tables[0];
            b_bk = b_bieu.Copy();
            for (int ii = 1; ii <= b_bk.Rows.Count; ii++)
            {
                b_bk.Rows[ii - 1][0] = ii;
            }
            //end tien_do_bao_phat_kh
            ds_ch.Tables.Add(b_bk);

            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("ten_kh", typeof(string));
            b_bieu_ch.Columns.Add("ten_cty", typeof(string));
            b_bieu_ch.Rows.Add();
            se.se_nsd ra = se.Fse_KTRA();
            b_bieu_ch.Rows[0][0] = ngay_d.Text;
            b_bieu_ch.Rows[0][1] = ngay_c.Text;
            b_bieu_ch.Rows[0][2] = kh;
            b_bieu_ch.Rows[0][3] = ra.ten_dvi;
            b_bieu_ch.AcceptChanges();
            ds_ch.Tables.Add(b_bieu_ch);
            BC_KT ktra = new BC_KT(ds_ch, "tien_do_bao_phat_dtac_th.rpt", "");
            ktra.Show();
        }
        


        /// <summary>
        /// COD detail report filtered by ma_kh.Text. An empty result or a query error shows a
        /// message and returns before any table is built.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet ds_ch = new DataSet();
            DataTable b_bieu_ho = new DataTable();
            DataTable bangho = new DataTable();


            string tinh = ma_kh.Text;


            //Cot_of DataSet
            object[] tt =
            {
                chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text)
                ,tinh
            };
            try
            {
                b_bieu_ho = dbsql.Fdt_LKE(tt, "CPN_BC_COD_CT");
                if (b_bieu_ho.Rows.Count == 0)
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

            var b_bieu = new DataTable();
            var b_bk = new DataTable();
            // Only the Excel path copies, renames to "BK" and writes 1-based numbers into a column
            // that must be named "STT"; the viewer path adds the query table as returned.
            if (b_kieu == "E")
            {


                b_bieu = b_bieu_ho;
                b_bk = b_bieu.Copy();
                b_bk.TableName = "BK";
                for (int ii = 0; ii < b_bk.Rows.Count; ii++)
                {
                    b_bk.Rows[ii]["STT"] = ii + 1;
                }

                ds_ch.Tables.Add(b_bk);
            }
            else ds_ch.Tables.Add(b_bieu_ho);
            // The header adds ngay_bc, the two date texts joined by a dash: "x" and "y" give
            // "x-y". The unit address comes from the session.
            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.TableName = "CH";
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("ngay_bc", typeof(string));
            b_bieu_ch.Columns.Add("ten_dvi", typeof(string));
            b_bieu_ch.Columns.Add("dchi_dvi", typeof(string));
            b_bieu_ch.Rows.Add();
            b_bieu_ch.Rows[0][0] = ngay_d.Text;
            b_bieu_ch.Rows[0][1] = ngay_c.Text;
            b_bieu_ch.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            se.se_nsd ra = se.Fse_KTRA();
            b_bieu_ch.Rows[0][3] = ra.ten_dvi;
            b_bieu_ch.Rows[0][4] = ra.dchi_dvi;
            ds_ch.Tables.Add(b_bieu_ch);
            // Here the looked-up name serves both the XML template and the .rpt file, so a
            // PBP_KIEU_BC entry changes both outputs.
            string ct = "";
            ct = "DT_COD_CT";
            try
            {
                DataTable m_bca = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                ct = m_bca.Rows[0]["ten_bc"].ToString();
            }
            catch { };
            string b_tep = "";
            if (b_kieu == "E")
            {

                float kc = 0, kcc = 0;
                try
                {
                    kc = float.Parse(ra.ten_db);
                    kcc = float.Parse(ra.ten_dbo);
                }
                catch { };
                try
                {
                    c_excelmau.InputExcel(ds_ch, ct + ".xml", "output/", ref b_tep, ra.ten_sv, kc, kcc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT ktra = new BC_KT(ds_ch, ct + ".rpt", "");
                ktra.Show();
            }
        }

        /// <summary>
        /// Cost summary with only the two dates as parameters; it follows the same flow as cod_ct,
        /// including the empty-result message and the STT numbering only on the Excel path.
        /// </summary>
        private void chi_phi_th(string b_kieu)
        {
            DataSet ds_ch = new DataSet();
            DataTable b_bieu_ho = new DataTable();
            DataTable bangho = new DataTable();


            //Cot_of DataSet
            object[] tt =
            {
                chuyen.CNG_SO(ngay_d.Text)
                ,chuyen.CNG_SO(ngay_c.Text)

            };
            try
            {
                b_bieu_ho = dbsql.Fdt_LKE(tt, "CPN_BC_CHI_PHI_TH");
                if (b_bieu_ho.Rows.Count == 0)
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

            var b_bieu = new DataTable();
            var b_bk = new DataTable();
            if (b_kieu == "E")
            {


                b_bieu = b_bieu_ho;
                b_bk = b_bieu.Copy();
                b_bk.TableName = "BK";
                for (int ii = 0; ii < b_bk.Rows.Count; ii++)
                {
                    b_bk.Rows[ii]["STT"] = ii + 1;
                }

                ds_ch.Tables.Add(b_bk);
            }
            else ds_ch.Tables.Add(b_bieu_ho);
            // A three-column header: the two date texts and the unit name.
            DataTable b_bieu_ch = new DataTable();
            b_bieu_ch.TableName = "CH";
            b_bieu_ch.Columns.Add("ngay_d", typeof(string));
            b_bieu_ch.Columns.Add("ngay_c", typeof(string));
            b_bieu_ch.Columns.Add("ten_dvi", typeof(string));
            b_bieu_ch.Rows.Add();
            b_bieu_ch.Rows[0][0] = this.ngay_d.Text;
            b_bieu_ch.Rows[0][1] = this.ngay_c.Text;
            se.se_nsd ra = se.Fse_KTRA();
            b_bieu_ch.Rows[0][2] =ra.ten_dvi;
            ds_ch.Tables.Add(b_bieu_ch);
            string ct = "";
            ct = "CHI_PHI_TH";
            try
            {
                DataTable m_bca = dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                ct = m_bca.Rows[0]["ten_bc"].ToString();
            }
            catch { };
            string b_tep = "";
            if (b_kieu == "E")
            {

                float kc = 0, kcc = 0;
                try
                {
                    kc = float.Parse(ra.ten_db);
                    kcc = float.Parse(ra.ten_dbo);
                }
                catch { };
                try
                {
                    c_excelmau.InputExcel(ds_ch, ct + ".xml", "output/", ref b_tep, ra.ten_sv, kc, kcc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Both outputs use the name looked up for CHI_PHI_TH, or the default if the lookup
                // fails.
                BC_KT ktra = new BC_KT(ds_ch, ct + ".rpt", "");
                ktra.Show();
            }
        }

        /// <summary>
        /// Returns the parsed integer, or 0 when parsing fails for any reason: "12" gives 12, while
        /// "", "abc", null or a value beyond int range gives 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int gan;
            try
            {
                gan = int.Parse(b_bien);
            }
            catch { gan = 0; }
            return gan;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }





        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }

        /// <summary>
        /// Loads gr_bc37 from CPN_BP_THEO_DOI_CHUYEN_THU_GIAO using the start date (0 when empty)
        /// and the customer code (empty string when empty).
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                se.se_nsd ra = new se.se_nsd();
                int dng_d = 0;
                if (ngay_d.Text != "")
                {
                    dng_d = chuyen.CNG_SO(ngay_d.Text);
                }
                string dng_kh = "";
                if (ma_kh.Text != "")
                {
                    dng_kh = ma_kh.Text;
                }
                object[] tt =
                {
                     dng_d
                    ,dng_kh
                };
                DataTable bang = dbsql.Fdt_LKE(tt, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // The grid is rebound only when rows come back, so an empty result leaves the
                // previous contents on screen; exceptions are swallowed without a message.
                if (bang.Rows.Count > 0)
                {
                    gr_bc37.DataSource = bang;
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Serializes every grid row into one XML string, wrapped in chuyenthu with one sochuyen
        /// element per row, and sends it as the only parameter to the update procedure.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string xml = "";
            // With no rows, nothing is built or sent.
            if (gr_bc37.Rows.Count > 0)
            {
                xml += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Cells 1 to 8 map by position to tinh, ten_dvi, ngay_ht, chuyen_thu, tui_so,
                    // kluong, tui_f and ghi_chu, and cell 0 is not sent; a null cell becomes an
                    // empty element, and values are inserted as raw text.
                    xml += " <sochuyen><tinh>" + gr_bc37.Rows[i].Cells[1].Value?.ToString()
                            + "</tinh><ten_dvi>" + gr_bc37.Rows[i].Cells[2].Value?.ToString()
                            + "</ten_dvi><ngay_ht>" + gr_bc37.Rows[i].Cells[3].Value?.ToString()
                            + "</ngay_ht><chuyen_thu>" + gr_bc37.Rows[i].Cells[4].Value?.ToString()
                            + "</chuyen_thu><tui_so>" + gr_bc37.Rows[i].Cells[5].Value?.ToString()
                            + "</tui_so><kluong>" + gr_bc37.Rows[i].Cells[6].Value?.ToString()
                            + "</kluong><tui_f>" + gr_bc37.Rows[i].Cells[7].Value?.ToString()
                            + "</tui_f><ghi_chu>" + gr_bc37.Rows[i].Cells[8].Value?.ToString()
                            + "</ghi_chu></sochuyen>";
                }
                xml += "</chuyenthu>";
                object[] tt =
                {
                    xml
                };
                try
                {
                    DataTable bang = dbsql.Fdt_LKE(tt, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // The success message appears only when the first cell of the first returned
                    // row is "1"; any other result, an empty table or an exception produces no
                    // message.
                    if (bang.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch { }

            }
        }
    }
}
