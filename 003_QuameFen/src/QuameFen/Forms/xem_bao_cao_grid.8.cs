/*
 * Builds delivery-progress, COD and cost reports, and loads and saves a tracking grid. Each report
 * method sends the dates from ngay_d and ngay_c, converted by chuyen.CNG_SO, plus an optional code
 * to a stored procedure through dbsql. It copies the first result table into a DataSet as the
 * detail table "BK" and adds a one-row header table "CH" with the dates, the code and key.ten_dvi
 * from se.Fse_KTRA(). When the print-kind argument is "E", the DataSet is filled into an XML
 * template by c_excelmau.InputExcel; otherwise a BC_KT window is opened on a .rpt file. Xem_tt_ct
 * binds rows to gr_xem, and ultraButton2_Click later serialises those grid rows by cell position
 * into XML for an update procedure, so the grid must be loaded first.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        #region Tiến do bào phát

        /// <summary>
        /// Sends the dates, the ma_kh text and a fixed "0" to CPN_BC_TINH_TDO_PHAT. Any b_kieu_in
        /// other than exactly "E" (the comparison is case-sensitive) opens the report viewer
        /// instead of the Excel export.
        /// </summary>
        private void tien_do_bao_phat(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet dsdb = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            string ma_kh = this.ma_kh.Text;
            object[] mangthamso = new object[] {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh,
                "0"
            };
            dsdb = dbsql.Fds_LKE(mangthamso, "CPN_BC_TINH_TDO_PHAT");
            tb = dsdb.Tables[0];
            // The detail table is copied because tb still belongs to dsdb, and a DataTable already
            // held by one DataSet cannot be added to another. The copy can then be renamed "BK"
            // and added to ds.
            tb2 = tb.Copy();
            tb2.TableName = "BK";
            // Overwrites the first column with a 1-based sequence whatever the procedure put
            // there: three rows become 1, 2, 3. An empty result leaves an empty BK table and no
            // error.
            for (int i = 1; i <= tb2.Rows.Count; i++)
            {
                tb2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(tb2);
            // The header table always has exactly one row. Its column names and the "CH" table
            // name are what the Excel template and the .rpt bind to, so renaming them breaks the
            // output.
            DataTable tb3 = new DataTable();
            tb3.TableName = "CH";
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("buu_dien", typeof(string));
            tb3.Columns.Add("ten_cty", typeof(string));
            tb3.Rows.Add();
            var key = se.Fse_KTRA();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            tb3.Rows[0][2] = ma_kh;
            tb3.Rows[0][3] = key.ten_dvi;
            // Marks the filled header row as unchanged before the table joins the DataSet.
            tb3.AcceptChanges();
            ds.Tables.Add(tb3);
            string bc = "tien_do_bao_phat_190";
            string dis = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float foX = 0, foY = 0;
                    // A missing or non-numeric ten_db or ten_dbo is swallowed here, leaving the
                    // offset at 0.
                    try
                    {
                        foX = float.Parse(key.ten_db);
                        foY = float.Parse(key.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref dis, "nortedex.png", 0, 0, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer path always uses this fixed .rpt name and does not use bc.
                BC_KT f = new BC_KT(ds, "tien_do_bao_phat" + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Customer variant with optional filters. Each filter is read only when its control is
        /// visible, and a code-dependent procedure is chosen by key.ma_dvi.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            var key = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet dsdb = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            string ma_kh = this.ma_kh.Text;

            string kvuc_cb = "1";
            // A hidden kvuc sends "1" and a hidden trang_thai sends "0", so the procedure always
            // receives a value for both.
            if (kvuc.Visible)
            {
                kvuc_cb = kvuc.Value.ToString();
            }
            string check_carb = "0";
            if (trang_thai.Visible)
            {
                check_carb = trang_thai.Value.ToString();
            }
            // Filled only for unit "200", from dvu trimmed and upper-cased. For other units it
            // stays empty and is never sent, because they use the five-item parameter list.
            string b_3889 = "";
            if (key.ma_dvi == "200")
            {
                b_3889 = dvu.Text.Trim().ToUpper();
            }
            object[] mangthamso = new object[] {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh,
                check_carb,
                kvuc_cb
            };
            object[] mangthamso2 = new object[] {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh,
                check_carb,
                kvuc_cb,
                b_3889
            };

            // Worked case: with ma_dvi "200" the call goes to CPN_BC_KH_TDO_PHAT_200 with six
            // parameters, the last being the dvu text. Any other unit calls CPN_BC_KH_TDO_PHAT_1
            // with five parameters.
            string b_ngu = "CPN_BC_KH_TDO_PHAT_1";
            if (key.ma_dvi == "200")
            {
                b_ngu = "CPN_BC_KH_TDO_PHAT_200";
                dsdb = dbsql.Fds_LKE(mangthamso2, b_ngu);
            }
            else
            {
                dsdb = dbsql.Fds_LKE(mangthamso, b_ngu);
            }


            tb = dsdb.Tables[0];
            tb2 = tb.Copy();

            // Numbers the rows 1..n in column 0 before the copy is named "BK".
            for (int i = 1; i <= tb2.Rows.Count; i++)
            {
                tb2.Rows[i - 1][0] = i;
            }

            tb2.TableName = "BK";
            ds.Tables.Add(tb2);
            DataTable tb3 = new DataTable();
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("buu_dien", typeof(string));
            tb3.Columns.Add("ten_cty", typeof(string));
            tb3.Rows.Add();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            tb3.Rows[0][2] = ma_kh;
            tb3.Rows[0][3] = key.ten_dvi;
            tb3.AcceptChanges();
            tb3.TableName = "CH";
            ds.Tables.Add(tb3);
            string bc = "tien_do_bao_phat_kh";
            // The Excel template name comes from PBP_KIEU_BC's ten_bc. If that lookup throws or
            // returns no rows (Rows[0] then throws), the empty catch keeps the default
            // "tien_do_bao_phat_kh".
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string dis = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float foX = 0, foY = 0;
                    try
                    {
                        foX = float.Parse(key.ten_db);
                        foY = float.Parse(key.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Here the template name, key.ten_sv and the parsed offsets are all passed to
                    // the export.
                    c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref dis, key.ten_sv, foX, foY, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer ignores the name from PBP_KIEU_BC and always opens this fixed .rpt.
                BC_KT f = new BC_KT(ds, "tien_do_bao_phat_kh" + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Layout hook for gr_xem with no body, so the grid keeps its default layout.
        /// </summary>
        private void gr_xem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        /// <summary>
        /// Partner variant: the code comes from ma_dtac instead of ma_kh, and the template is
        /// chosen by key.ma_dvi.
        /// </summary>
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet dsdb = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            string ma_kh = ma_dtac.Text;
            string check_carb = "0";
            // If reading trang_thai fails for any reason, check_carb stays "0".
            try
            {
                check_carb = trang_thai.Value.ToString();
            }
            catch
            {
            }
            object[] mangthamso = new object[] {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_kh,
                check_carb
            };
            dsdb = dbsql.Fds_LKE(mangthamso, "CPN_BC_DTAC_TDO_PHAT");
            tb = dsdb.Tables[0];
            tb2 = tb.Copy();
            tb2.TableName = "BK";
            for (int i = 1; i <= tb2.Rows.Count; i++)
            {
                tb2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(tb2);
            DataTable tb3 = new DataTable();
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("buu_dien", typeof(string));
            tb3.Columns.Add("ten_cty", typeof(string));
            tb3.Rows.Add();
            var key = se.Fse_KTRA();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            tb3.Rows[0][2] = ma_kh;
            tb3.Rows[0][3] = key.ten_dvi;
            tb3.AcceptChanges();
            tb3.TableName = "CH";
            ds.Tables.Add(tb3);
            string bc = "tien_do_bao_phat_dtac";
            // Picks the template by unit code: "560", "200", and "830" or "831" each have their
            // own, and anything else keeps the default. The checks are separate ifs, but they test
            // distinct values of one field, so at most one matches.
            if (key.ma_dvi == "560")
            {
                bc = "tien_do_bao_phat_dtac_560";
            }
            if (key.ma_dvi == "200")
            {
                bc = "tien_do_bao_phat_dtac_200";
            }
            if (key.ma_dvi == "830" || key.ma_dvi == "831")
            {
                bc = "tien_do_bao_phat_dtac_830";
            }
            string dis = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float foX = 0, foY = 0;
                    try
                    {
                        foX = float.Parse(key.ten_db);
                        foY = float.Parse(key.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref dis, key.ten_sv, foX, foY, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer path uses one .rpt for all units, so the per-unit choice above
                // affects only the Excel export.
                BC_KT f = new BC_KT(ds, "tien_do_bao_phat_dtac" + ".rpt", "");
                f.Show();
            }
        }

        /// <summary>
        /// Summary by destination that always opens the viewer. A non-empty noi_den is first mapped
        /// through CPN_MA_TINH_MA_BCHINH, and an empty one is passed through as "".
        /// </summary>
        private void tien_do_bao_phat_th()
        {
            DataSet ds = new DataSet();
            DataSet dsdb = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            string ma_kh = noi_den.Text;
            string ma_qg = ma_kh;
            if (ma_kh != "")
            {
                DataTable dt = dbsql.Fdt_LKE(ma_kh, "CPN_MA_TINH_MA_BCHINH");
                // An unmapped code stops the method with a message before the main query runs.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                // The first cell of the mapping row replaces the typed code as the procedure
                // parameter.
                ma_qg = dt.Rows[0][0].ToString();
            }
            object[] mangthamso = new object[] {
                chuyen.CNG_SO(ngay_d.Text),
                chuyen.CNG_SO(ngay_c.Text),
                ma_qg
            };
            dsdb = dbsql.Fds_LKE(mangthamso, "CPN_BC_TINH_TDO_PHAT_TH");
            tb = dsdb.Tables[0];
            tb2 = tb.Copy();
            for (int i = 1; i <= tb2.Rows.Count; i++)
            {
                tb2.Rows[i - 1][0] = i;
            }
            // Neither table is renamed to BK/CH here. The detail copy keeps the name it had in
            // dsdb, and the header is added without a TableName.
            ds.Tables.Add(tb2);
            DataTable tb3 = new DataTable();
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("buu_dien", typeof(string));
            tb3.Columns.Add("ten_cty", typeof(string));
            tb3.Rows.Add();
            var key = se.Fse_KTRA();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            // The header shows the raw noi_den text, not the mapped ma_qg that was sent to the
            // procedure.
            tb3.Rows[0][2] = ma_kh;
            tb3.Rows[0][3] = key.ten_dvi;
            tb3.AcceptChanges();
            ds.Tables.Add(tb3);
            BC_KT f = new BC_KT(ds, "tien_do_bao_phat_tinh_th" + ".rpt", "");
            f.Show();
        }

        /// <summary>
        /// Customer summary for the viewer only. Its header's third column is named ten_kh but
        /// receives the ma_kh code text.
        /// </summary>
        private void tien_do_bao_phat_kh()
        {
            DataSet ds = new DataSet();
            DataSet dsdb = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            string ma_kh = this.ma_kh.Text;
            object[] mangthamso = new object[] {chuyen.CNG_SO(ngay_d.Text),
                                                    chuyen.CNG_SO(ngay_c.Text),
                                                  this.ma_kh.Text};
            dsdb = dbsql.Fds_LKE(mangthamso, "CPN_BC_KH_TDO_PHAT_TH");
            tb = dsdb.Tables[0];
            tb2 = tb.Copy();
            for (int i = 1; i <= tb2.Rows.Count; i++)
            {
                tb2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(tb2);
            DataTable tb3 = new DataTable();
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("ten_kh", typeof(string));
            tb3.Columns.Add("ten_cty", typeof(string));
            tb3.Rows.Add();
            var key = se.Fse_KTRA();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            tb3.Rows[0][2] = ma_kh;
            tb3.Rows[0][3] = key.ten_dvi;
            tb3.AcceptChanges();
            ds.Tables.Add(tb3);
            BC_KT f = new BC_KT(ds, "tien_do_bao_phat_kh_th" + ".rpt", "");
            f.Show();
        }


        /// <summary>
        /// Partner summary whose procedure returns two tables: detail rows in Tables[0] and totals
        /// in Tables[1]. The whole body sits in a try, so a missing table, a missing totals row or
        /// an unparsable value ends in a single fixed message, with nothing exported.
        /// </summary>
        private void tien_do_bao_phat_dtac(string b_kieu_in)
        {
            try
            {
                DataSet ds = new DataSet();
                DataSet dsdb = new DataSet();
                DataTable tb = new DataTable();
                DataTable tb2 = new DataTable();
                DataTable tb3 = new DataTable();
                string ma_kh = this.ma_kh.Text;
                object[] mangthamso = new object[] {chuyen.CNG_SO(ngay_d.Text),
                                                    chuyen.CNG_SO(ngay_c.Text),
                                                    ma_dtac.Text};

                dsdb = dbsql.Fds_LKE(mangthamso, "CPN_BC_DTAC_TDO_PHAT_TH_120");

                tb = dsdb.Tables[0];
                tb3 = dsdb.Tables[1];
                tb2 = tb.Copy();
                tb2.TableName = "BK";
                // ddk counts only the rows that are not marked, so stt stays consecutive across
                // marked rows.
                int dem_test = 0;
                int ddk = 0;
                // Rows whose "test" value is 1 have stt and all figure columns blanked and do not
                // advance the counter. Example: test values 0, 1, 0 give stt 1, "", 2. A "test"
                // value that is not an integer throws and reaches the outer catch.
                for (int i = 0; i < tb2.Rows.Count; i++)
                {
                    dem_test = int.Parse(tb2.Rows[i]["test"].ToString());
                    if (dem_test == 1)
                    {
                        tb2.Rows[i]["stt"] = "";
                        tb2.Rows[i]["ma_dtac"] = "";
                        tb2.Rows[i]["ten_dtac"] = "";
                        tb2.Rows[i]["tong"] = "";
                        tb2.Rows[i]["da_phat"] = "";
                        tb2.Rows[i]["ty_le_phat"] = "";
                        tb2.Rows[i]["chua_phat"] = "";
                        tb2.Rows[i]["ty_le_cphat"] = "";
                    }
                    else
                    {
                        tb2.Rows[i]["stt"] = ddk + 1;
                        ddk = ddk + 1;
                    }
                }

                ds.Tables.Add(tb2);
                // Flat one-row header with 33 columns: dates and partner code, five overall
                // figures, then five groups of five figures with suffixes 0 to 4. The column order
                // must match the index assignments below.
                DataTable tb4 = new DataTable();
                tb4.Columns.Add("ngay_d", typeof(string));
                tb4.Columns.Add("ngay_c", typeof(string));
                tb4.Columns.Add("ten_dtac", typeof(string));
                tb4.Columns.Add("tong", typeof(int));
                tb4.Columns.Add("da_phat", typeof(int));
                tb4.Columns.Add("ty_le_phat", typeof(string));
                tb4.Columns.Add("chua_phat", typeof(int));
                tb4.Columns.Add("ty_le_cphat", typeof(string));
                tb4.Columns.Add("tong0", typeof(int));
                tb4.Columns.Add("da_phat0", typeof(int));
                tb4.Columns.Add("ty_le_phat0", typeof(string));
                tb4.Columns.Add("chua_phat0", typeof(int));
                tb4.Columns.Add("ty_le_cphat0", typeof(string));
                tb4.Columns.Add("tong1", typeof(int));
                tb4.Columns.Add("da_phat1", typeof(int));
                tb4.Columns.Add("ty_le_phat1", typeof(string));
                tb4.Columns.Add("chua_phat1", typeof(int));
                tb4.Columns.Add("ty_le_cphat1", typeof(string));
                tb4.Columns.Add("tong2", typeof(int));
                tb4.Columns.Add("da_phat2", typeof(int));
                tb4.Columns.Add("ty_le_phat2", typeof(string));
                tb4.Columns.Add("chua_phat2", typeof(int));
                tb4.Columns.Add("ty_le_cphat2", typeof(string));
                tb4.Columns.Add("tong3", typeof(int));
                tb4.Columns.Add("da_phat3", typeof(int));
                tb4.Columns.Add("ty_le_phat3", typeof(string));
                tb4.Columns.Add("chua_phat3", typeof(int));
                tb4.Columns.Add("ty_le_cphat3", typeof(string));
                tb4.Columns.Add("tong4", typeof(int));
                tb4.Columns.Add("da_phat4", typeof(int));
                tb4.Columns.Add("ty_le_phat4", typeof(string));
                tb4.Columns.Add("chua_phat4", typeof(int));
                tb4.Columns.Add("ty_le_cphat4", typeof(string));

                tb4.Rows.Add();
                var key = se.Fse_KTRA();
                tb4.Rows[0][0] = ngay_d.Text;
                tb4.Rows[0][1] = ngay_c.Text;
                // The header's third column shows the ma_dtac text, which is also the code sent to
                // the procedure.
                tb4.Rows[0][2] = ma_dtac.Text;
                //Tong,DaPhat....
                tb4.Rows[0][3] = tb3.Rows[0]["tong"];
                tb4.Rows[0][4] = tb3.Rows[0]["da_phat"];
                tb4.Rows[0][5] = tb3.Rows[0]["ty_le_phat"];
                tb4.Rows[0][6] = tb3.Rows[0]["chua_phat"];
                tb4.Rows[0][7] = tb3.Rows[0]["ty_le_cphat"];
                // Group 0 reads the _dvu columns of totals row 0, the same row that supplied the
                // overall figures. Groups 1 to 4 read rows 1 to 4. With fewer than five totals
                // rows, the indexer throws and the outer catch shows the no-data message.
                tb4.Rows[0][8] = tb3.Rows[0]["tong_dvu"];
                tb4.Rows[0][9] = tb3.Rows[0]["da_phat_dvu"];
                tb4.Rows[0][10] = tb3.Rows[0]["ty_le_phat_dvu"];
                tb4.Rows[0][11] = tb3.Rows[0]["chua_phat_dvu"];
                tb4.Rows[0][12] = tb3.Rows[0]["ty_le_cphat_dvu"];
                tb4.Rows[0][13] = tb3.Rows[1]["tong_dvu"];
                tb4.Rows[0][14] = tb3.Rows[1]["da_phat_dvu"];
                tb4.Rows[0][15] = tb3.Rows[1]["ty_le_phat_dvu"];
                tb4.Rows[0][16] = tb3.Rows[1]["chua_phat_dvu"];
                tb4.Rows[0][17] = tb3.Rows[1]["ty_le_cphat_dvu"];

                tb4.Rows[0][18] = tb3.Rows[2]["tong_dvu"];
                tb4.Rows[0][19] = tb3.Rows[2]["da_phat_dvu"];
                tb4.Rows[0][20] = tb3.Rows[2]["ty_le_phat_dvu"];
                tb4.Rows[0][21] = tb3.Rows[2]["chua_phat_dvu"];
                tb4.Rows[0][22] = tb3.Rows[2]["ty_le_cphat_dvu"];
                tb4.Rows[0][23] = tb3.Rows[3]["tong_dvu"];
                tb4.Rows[0][24] = tb3.Rows[3]["da_phat_dvu"];
                tb4.Rows[0][25] = tb3.Rows[3]["ty_le_phat_dvu"];
                tb4.Rows[0][26] = tb3.Rows[3]["chua_phat_dvu"];
                tb4.Rows[0][27] = tb3.Rows[3]["ty_le_cphat_dvu"];
                tb4.Rows[0][28] = tb3.Rows[4]["tong_dvu"];
                tb4.Rows[0][29] = tb3.Rows[4]["da_phat_dvu"];
                tb4.Rows[0][30] = tb3.Rows[4]["ty_le_phat_dvu"];
                tb4.Rows[0][31] = tb3.Rows[4]["chua_phat_dvu"];
                tb4.Rows[0][32] = tb3.Rows[4]["ty_le_cphat_dvu"];

                tb4.AcceptChanges();
                tb4.TableName = "CH";
                ds.Tables.Add(tb4);
                string bc = "tien_do_bao_phat_dtac_th_120";
                string dis = "";
                // The inner try reports export errors with their own text, while the outer try
                // covers only building the data.
                if (b_kieu_in == "E")
                {
                    try
                    {
                        float foX = 0, foY = 0;
                        try
                        {
                            foX = float.Parse(key.ten_db);
                            foY = float.Parse(key.ten_dbo);
                        }
                        catch
                        {
                        }
                        c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref dis, key.ten_sv, foX, foY, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The viewer path uses a fixed .rpt, not bc.
                    BC_KT f = new BC_KT(ds, "tien_do_bao_phat_dtac_th" + ".rpt", "");
                    f.Show();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Không có dữ liệu!");
            }
        }
        /// <summary>
        /// Parameterless overload that always opens the viewer, built from CPN_BC_DTAC_TDO_PHAT_TH
        /// with the ma_dtac code.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            DataSet ds = new DataSet();
            DataSet dsdb = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            string ma_kh = this.ma_kh.Text;
            object[] mangthamso = new object[] {chuyen.CNG_SO(ngay_d.Text),
                                                chuyen.CNG_SO(ngay_c.Text),
                                                  ma_dtac.Text};
            dsdb = dbsql.Fds_LKE(mangthamso, "CPN_BC_DTAC_TDO_PHAT_TH");
            tb = dsdb.Tables[0];
            tb2 = tb.Copy();
            for (int i = 1; i <= tb2.Rows.Count; i++)
            {
                tb2.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(tb2);
            DataTable tb3 = new DataTable();
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("ten_kh", typeof(string));
            tb3.Columns.Add("ten_cty", typeof(string));
            tb3.Rows.Add();
            var key = se.Fse_KTRA();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            tb3.Rows[0][2] = ma_kh;
            tb3.Rows[0][3] = key.ten_dvi;
            tb3.AcceptChanges();
            ds.Tables.Add(tb3);
            BC_KT f = new BC_KT(ds, "tien_do_bao_phat_dtac_th" + ".rpt", "");
            f.Show();
        }
        #endregion

        #region Cod chi tiết
        /// <summary>
        /// COD detail report. An empty result or a query exception shows a message and returns, so
        /// no empty report is ever opened.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            DataTable tb3 = new DataTable();
            string ma_kh = this.ma_kh.Text;
            object[] mangthamso = new object[] {chuyen.CNG_SO(ngay_d.Text),
                                                chuyen.CNG_SO(ngay_c.Text),
                                                ma_kh};
            try
            {
                tb = dbsql.Fdt_LKE(mangthamso, "CPN_BC_COD_CT");
                if (tb.Rows.Count == 0)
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
            // Only the Excel path copies, renames to BK and renumbers. Numbering goes by column
            // name "STT", so the result must contain that column. The viewer path adds the
            // procedure's table unchanged, with its own name and values.
            if (b_kieu == "E")
            {
                tb2 = tb.Copy();
                tb2.TableName = "BK";
                for (int i = 0; i < tb2.Rows.Count; i++)
                {
                    tb2.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(tb2);
            }
            else
            {
                ds.Tables.Add(tb);
            }
            tb3 = new DataTable();
            tb3.TableName = "CH";
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("ngay_bc", typeof(string));
            tb3.Columns.Add("ten_dvi", typeof(string));
            tb3.Columns.Add("dchi_dvi", typeof(string));
            tb3.Rows.Add();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            // ngay_bc is the two date texts joined by a hyphen, in the form "<ngay_d>-<ngay_c>".
            tb3.Rows[0][2] = ngay_d.Text+"-"+ngay_c.Text;
            var key = se.Fse_KTRA();
            tb3.Rows[0][3] = key.ten_dvi;
            tb3.Rows[0][4] = key.dchi_dvi;
            ds.Tables.Add(tb3);
            string bc = "DT_COD_CT";
            // ten_bc from PBP_KIEU_BC overrides the default when found. Here the viewer .rpt also
            // follows bc, so both outputs change together.
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string dis = "";
            if (b_kieu == "E")
            {
                try
                {
                    float foX = 0, foY = 0;
                    try
                    {
                        foX = float.Parse(key.ten_db);
                        foY = float.Parse(key.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref dis, key.ten_sv, foX, foY, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds,bc+ ".rpt", "");
                f.Show();
            }
        }
        #endregion

        /// <summary>
        /// Cost summary over the date range only. It has the same empty-result and error exits as
        /// cod_ct, and a three-column header.
        /// </summary>
        private void chi_phi_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable tb = new DataTable();
            DataTable tb2 = new DataTable();
            DataTable tb3 = new DataTable();
            object[] mangthamso = new object[] {chuyen.CNG_SO(ngay_d.Text),
                                                chuyen.CNG_SO(ngay_c.Text)
                                                 };
            try
            {
                tb = dbsql.Fdt_LKE(mangthamso, "CPN_BC_CHI_PHI_TH");
                if (tb.Rows.Count == 0)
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
            // STT is renumbered by column name only for the Excel export. The viewer path gets the
            // procedure's table unchanged.
            if (b_kieu == "E")
            {
                tb2 = tb.Copy();
                tb2.TableName = "BK";
                for (int i = 0; i < tb2.Rows.Count; i++)
                {
                    tb2.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(tb2);
            }
            else
            {
                ds.Tables.Add(tb);
            }
            tb3 = new DataTable();
            tb3.TableName = "CH";
            tb3.Columns.Add("ngay_d", typeof(string));
            tb3.Columns.Add("ngay_c", typeof(string));
            tb3.Columns.Add("ten_dvi", typeof(string));
            tb3.Rows.Add();
            tb3.Rows[0][0] = ngay_d.Text;
            tb3.Rows[0][1] = ngay_c.Text;
            var key = se.Fse_KTRA();
            tb3.Rows[0][2] = key.ten_dvi;
            ds.Tables.Add(tb3);
            string bc = "CHI_PHI_TH";
            // As in cod_ct, a lookup failure keeps "CHI_PHI_TH", and the chosen name drives both
            // the template and the .rpt.
            try
            {
                DataTable dtbc = dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                bc = dtbc.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }
            string dis = "";
            if (b_kieu == "E")
            {
                try
                {
                    float foX = 0, foY = 0;
                    try
                    {
                        foX = float.Parse(key.ten_db);
                        foY = float.Parse(key.ten_dbo);
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(ds, bc + ".xml", "output/", ref dis, key.ten_sv, foX, foY, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, bc + ".rpt", "");
                f.Show();
            }
        }


        /// <summary>
        /// Returns the parsed integer, or 0 on any failure: "12" gives 12, while "abc", null, or a
        /// value beyond the int range all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int kq = 0;
            try
            {
                kq = int.Parse(b_bien);
            }
            catch
            {
            }
            return kq;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the tracking grid when the button is clicked.
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Reads rows for one day and an optional customer or partner code, then binds them to
        /// gr_xem.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                var key = new se.se_nsd();

                // An empty ngay_d sends 0 as the date instead of calling CNG_SO on empty text.
                int ngay = 0;
                if (ngay_d.Text != "")
                {
                    ngay = chuyen.CNG_SO(ngay_d.Text);
                }

                string ma_kh_dtac = "";
                if (ma_kh.Text != "")
                {
                    ma_kh_dtac = ma_kh.Text;
                }
                object[] mangthamso = new object[] {
                    ngay,ma_kh_dtac
                };

                DataTable tbt = dbsql.Fdt_LKE(mangthamso, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                // With no rows the grid keeps whatever data it showed before, and any exception is
                // swallowed without a message.
                if (tbt.Rows.Count>0)
                {
                    gr_xem.DataSource = tbt;
                }

                else
                {
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Saves the grid rows by building one XML string and passing it as the only parameter of
        /// the update procedure.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string dpk_cn = "";
            // With an empty grid nothing is built or sent.
            if (gr_xem.Rows.Count > 0)
            {
                dpk_cn += "<chuyenthu>";
                for (int i = 0; i < gr_xem.Rows.Count; i++)
                {
                    // Cells are read by position 1 to 8, and cell 0 is skipped, so the column
                    // order of the loaded grid must match these element names. A null cell becomes
                    // an empty element, because the null-conditional result concatenates as "".
                    dpk_cn += " <sochuyen>" +
                   "<tinh>" + gr_xem.Rows[i].Cells[1].Value?.ToString() + "</tinh>" +
                   "<ten_dvi>" + gr_xem.Rows[i].Cells[2].Value?.ToString() + "</ten_dvi>" +
                   "<ngay_ht>" + gr_xem.Rows[i].Cells[3].Value?.ToString() + "</ngay_ht>" +
                   "<chuyen_thu>" + gr_xem.Rows[i].Cells[4].Value?.ToString() + "</chuyen_thu>" +
                   "<tui_so>" + gr_xem.Rows[i].Cells[5].Value?.ToString() + "</tui_so>" +
                   "<kluong>" + gr_xem.Rows[i].Cells[6].Value?.ToString() + "</kluong>" +
                   "<tui_f>" + gr_xem.Rows[i].Cells[7].Value?.ToString() + "</tui_f>" +
                   "<ghi_chu>" + gr_xem.Rows[i].Cells[8].Value?.ToString() + "</ghi_chu>" +
                   "</sochuyen>";
                }
                dpk_cn += "</chuyenthu>";
                object[] mangthamso = new object[] {
                       dpk_cn
                    };
                try
                {
                    DataTable tb = dbsql.Fdt_LKE(mangthamso, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is shown only when the first cell of the result is "1". Any other
                    // result, no rows, or an exception leaves the user without a message.
                    if (tb.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }

                catch
                {

                }
            }
            else
            {

            }
        }
    }
}
