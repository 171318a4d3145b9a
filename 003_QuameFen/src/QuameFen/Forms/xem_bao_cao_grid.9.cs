/*
 * Builds delivery-progress, COD and cost reports for this grid form, and edits a handover-tracking
 * grid. Most report methods follow one path: take the date range from ngay_d and ngay_c, convert
 * it with chuyen.CNG_SO, call a stored procedure through dbsql, copy the result into a table named
 * "BK" and renumber it, then add a one-row header table "CH" filled from the inputs and the
 * session from se.Fse_KTRA. A kind argument of "E" sends that DataSet to c_excelmau.InputExcel
 * with an .xml template; any other value opens it in the BC_KT viewer with an .rpt file. Some
 * methods read the template name from PBP_KIEU_BC. The last methods load the grid from a procedure
 * and send its rows back as one XML string.
 */
namespace QuameFen.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win;
    using Cthuvien;

    public partial class xem_bao_cao_grid : fnhap
    {
        //chi tiết tiến độ bao phát
        private void tien_do_bao_phat(string b_kieu_in)
        {
            // ds_bptd collects the tables handed to the export or viewer, and ds_tdbp receives the
            // raw procedure result.
            DataSet ds_bptd = new DataSet();
            DataSet ds_tdbp = new DataSet();
            DataTable Packet;
            DataTable dt_export;
            string s_ma_kh = ma_kh.Text;
            //lay du lieu
            object[] p106_tdbp = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s_ma_kh, "0" };
            // Arguments go in the order start date, end date, customer code, then the literal "0".
            // Tables[0] is read with no check, so an exception from the procedure or an empty
            // result set is not caught in this method.
            ds_tdbp = dbsql.Fds_LKE(p106_tdbp, "CPN_BC_TINH_TDO_PHAT");
            Packet = ds_tdbp.Tables[0];
            // The copy is needed because a DataTable can belong to only one DataSet, and Packet
            // already belongs to ds_tdbp. Adding it to ds_bptd directly would throw.
            dt_export = Packet.Copy();
            dt_export.TableName = "BK";
            // Overwrites column 0 with a 1-based row number whatever the procedure put there. For
            // example, three rows become 1, 2 and 3. Column 0 must accept an integer.
            for (int i = 1; i <= dt_export.Rows.Count; i++)
            {
                dt_export.Rows[i - 1][0] = i;
            }
            ds_bptd.Tables.Add(dt_export);
            // Single-row header: the two dates as typed, the customer code under buu_dien, and the
            // session unit name under ten_cty.
            DataTable dt_header = new DataTable();
            dt_header.TableName = "CH";
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("buu_dien", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            // Rows.Add() with no arguments adds a row of nulls, which the next lines fill by
            // column index in the order the columns were added.
            dt_header.Rows.Add();
            se.se_nsd sv = se.Fse_KTRA();

            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            dt_header.Rows[0][2] = s_ma_kh;
            dt_header.Rows[0][3] = sv.ten_dvi;
            // AcceptChanges marks the filled header row as unchanged before it is attached to the
            // DataSet.
            dt_header.AcceptChanges();
            ds_bptd.Tables.Add(dt_header);

            // This report uses a fixed template name; it does not look one up in PBP_KIEU_BC.
            string ty_bc = "tien_do_bao_phat_190";
            string inputFile = "";
            // The comparison is exact and case-sensitive, so "e" or an empty string opens the
            // viewer instead.
            if (b_kieu_in == "E")
            {
                try
                {
                    float db = 0;
                    float dbo = 0;
                    try
                    {
                        db = float.Parse(sv.ten_db);
                        dbo = float.Parse(sv.ten_dbo);
                    }
                    catch { }
                    // inputFile is passed by ref so InputExcel can write a value back into it. The
                    // image file name is passed in place of the session values that the other
                    // exports send.
                    c_excelmau.InputExcel(ds_bptd, ty_bc + ".xml", "output/", ref inputFile, "nortedex.png");
                }
                catch (Exception ex)
                {
                    // Any export failure is only shown as a message box; the form stays open and
                    // nothing is retried.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer receives the whole DataSet and resolves the tables itself from the
                // .rpt file named here.
                BC_KT frm = new BC_KT(ds_bptd, "tien_do_bao_phat.rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Customer detail progress report. It picks the procedure and its arguments from the
        /// session unit code, then looks up the export template name before exporting or viewing.
        /// </summary>
        private void tien_do_bao_phat_khct(string b_kieu_in)
        {
            DataSet ds_bptd = new DataSet();
            DataSet ds_tdbp = new DataSet();
            DataTable Packet;
            DataTable dt_export;
            string s_ma_kh = ma_kh.Text;
            //lay du lieu
            string s_trang_thai = "1";
            // s_trang_thai is filled from the kvuc control and s_don_vu from the trang_thai
            // control. A hidden control leaves its default, "1" or "0", in place.
            if (kvuc.Visible)
            {
                s_trang_thai = kvuc.Value.ToString();
            }
            string s_don_vu = "0";
            if (trang_thai.Visible)
            {
                s_don_vu = trang_thai.Value.ToString();
            }
            string s_tinh = "";
            se.se_nsd sv = se.Fse_KTRA();
            // Only when the session unit code equals "200" is dvu text used, trimmed and
            // upper-cased. For example, " ab " becomes "AB"; for every other unit s_tinh stays
            // empty.
            if (sv.ma_dvi == "200")
            {
                s_tinh = dvu.Text.Trim().ToUpper();
            }
            object[] p106_khct = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s_ma_kh, s_don_vu, s_trang_thai };
            // This array repeats the five arguments of p106_khct and adds s_tinh as a sixth. Only
            // the "_200" procedure receives it.
            object[] p106_khct1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s_ma_kh, s_don_vu, s_trang_thai, s_tinh };
            string store_name = "CPN_BC_KH_TDO_PHAT_1";
            if (sv.ma_dvi == "200")
            {
                store_name = "CPN_BC_KH_TDO_PHAT_200";
                ds_tdbp = dbsql.Fds_LKE(p106_khct1, store_name);
            }
            else
            {
                ds_tdbp = dbsql.Fds_LKE(p106_khct, store_name);
            }
            Packet = ds_tdbp.Tables[0];
            dt_export = Packet.Copy();
            // Same 1-based renumbering of column 0 as the other detail reports. Here it runs
            // before the table is renamed "BK", which makes no difference to the result.
            for (int i = 1; i <= dt_export.Rows.Count; i++)
            {
                dt_export.Rows[i - 1][0] = i;
            }
            dt_export.TableName = "BK";
            ds_bptd.Tables.Add(dt_export);
            // The header's TableName is set at the end of its setup instead of first. This works
            // because the name only has to be set before the table is added to ds_bptd.
            DataTable dt_header = new DataTable();
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("buu_dien", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            dt_header.Rows.Add();

            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            dt_header.Rows[0][2] = s_ma_kh;
            dt_header.Rows[0][3] = sv.ten_dvi;
            dt_header.AcceptChanges();
            dt_header.TableName = "CH";
            ds_bptd.Tables.Add(dt_header);
            string ty_bc = "tien_do_bao_phat_kh";
            try
            {
                // Looks up the template name under the key "tien_do_bao_phat_kh" and takes ten_bc
                // from the first row. A failed call or a result with no rows is swallowed, and the
                // default name is kept.
                DataTable dt_bc = dbsql.Fdt_LKE("tien_do_bao_phat_kh", "PBP_KIEU_BC");
                ty_bc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string inputFile = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // db and dbo default to 0. If ten_db does not parse, ten_dbo is not tried and
                    // both stay 0. If only ten_dbo fails, db keeps its parsed value. float.Parse
                    // follows the current culture.
                    float db = 0;
                    float dbo = 0;
                    try
                    {
                        db = float.Parse(sv.ten_db);
                        dbo = float.Parse(sv.ten_dbo);
                    }
                    catch { }
                    // Unlike the first report, this call passes the session's ten_sv together with
                    // the two parsed numbers.
                    c_excelmau.InputExcel(ds_bptd, ty_bc + ".xml", "output/", ref inputFile, sv.ten_sv, db, dbo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer always opens the fixed .rpt file; the looked-up ty_bc affects only
                // the Excel export.
                BC_KT frm = new BC_KT(ds_bptd, "tien_do_bao_phat_kh.rpt", "");
                frm.Show();
            }
        }
        private void gr_xem_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }
        //chi tiết tiến độ bao phát dtac
        private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
        {
            // Partner detail progress report. It filters by partner code and a status from
            // trang_thai, and picks a template variant by session unit code.
            DataSet ds_bptd = new DataSet();
            DataSet ds_tdbp = new DataSet();
            DataTable Packet;
            DataTable dt_export;
            string s_ma_dtac = ma_dtac.Text;
            //lay du lieu
            string s_trang_thai = "0";
            // Unlike the customer report, visibility is not checked here. If reading
            // trang_thai.Value throws, for example on a null value, the status stays "0".
            try
            {
                s_trang_thai = trang_thai.Value.ToString();
            }
            catch { }
            object[] p106_tdbp = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s_ma_dtac, s_trang_thai };
            ds_tdbp = dbsql.Fds_LKE(p106_tdbp, "CPN_BC_DTAC_TDO_PHAT");
            Packet = ds_tdbp.Tables[0];
            dt_export = Packet.Copy();
            dt_export.TableName = "BK";
            for (int i = 1; i <= dt_export.Rows.Count; i++)
            {
                dt_export.Rows[i - 1][0] = i;
            }
            ds_bptd.Tables.Add(dt_export);
            DataTable dt_header = new DataTable();
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("buu_dien", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            dt_header.Rows.Add();
            se.se_nsd sv = se.Fse_KTRA();
            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            // The partner code typed in ma_dtac goes into the header's buu_dien column.
            dt_header.Rows[0][2] = (string)ma_dtac.Text;
            dt_header.Rows[0][3] = sv.ten_dvi;
            dt_header.AcceptChanges();
            dt_header.TableName = "CH";
            ds_bptd.Tables.Add(dt_header);

            string ty_bc = "tien_do_bao_phat_dtac";
            // The unit-code checks run in sequence, but they test distinct values, so at most one
            // changes ty_bc. "830" and "831" share one template, and any other code keeps the
            // default name.
            if (sv.ma_dvi == "560")
            {
                ty_bc = "tien_do_bao_phat_dtac_560";
            }
            if (sv.ma_dvi == "200")
            {
                ty_bc = "tien_do_bao_phat_dtac_200";
            }
            if (sv.ma_dvi == "830" || sv.ma_dvi == "831")
            {
                ty_bc = "tien_do_bao_phat_dtac_830";
            }
            string inputFile = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float db = 0;
                    float dbo = 0;
                    try
                    {
                        db = float.Parse(sv.ten_db);
                        dbo = float.Parse(sv.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_bptd, ty_bc + ".xml", "output/", ref inputFile, sv.ten_sv, db, dbo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // The viewer path ignores the unit-specific template choice and always opens the
                // same .rpt.
                BC_KT frm = new BC_KT(ds_bptd, "tien_do_bao_phat_dtac.rpt", "");
                frm.Show();
            }
        }
        //tien do bao phat tinh th
        private void tien_do_bao_phat_th()
        {
            // Province summary report. It takes no kind argument and always opens the viewer.
            DataSet ds_bptd = new DataSet();
            DataSet ds_tdbp = new DataSet();
            DataTable Packet;
            DataTable dt_export;

            string s_noi_den = noi_den.Text;
            string s_bchinh = s_noi_den;
            // A non-empty noi_den is first mapped through CPN_MA_TINH_MA_BCHINH, taking the first
            // column of the first row. If the mapping returns no row, a message is shown and
            // nothing is built. An empty noi_den is passed to the report procedure as "".
            if (s_noi_den != "")
            {
                DataTable dt_bchinh = dbsql.Fdt_LKE((string)s_noi_den, "CPN_MA_TINH_MA_BCHINH");
                if (dt_bchinh.Rows.Count == 0)
                {
                    MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                s_bchinh = dt_bchinh.Rows[0][0].ToString();
            }
            object[] p106_tdbp = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s_bchinh };
            ds_tdbp = dbsql.Fds_LKE(p106_tdbp, "CPN_BC_TINH_TDO_PHAT_TH");
            Packet = ds_tdbp.Tables[0];
            dt_export = Packet.Copy();
            // The same row renumbering as the detail reports. The tables in this method are not
            // renamed "BK" or "CH".
            for (int i = 1; i <= dt_export.Rows.Count; i++)
            {
                dt_export.Rows[i - 1][0] = i;
            }
            ds_bptd.Tables.Add(dt_export);
            DataTable dt_header = new DataTable();
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("buu_dien", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            dt_header.Rows.Add();
            se.se_nsd sv = se.Fse_KTRA();

            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            // The header shows the province text as typed, not the mapped value sent to the
            // procedure.
            dt_header.Rows[0][2] = s_noi_den;
            dt_header.Rows[0][3] = sv.ten_dvi;
            dt_header.AcceptChanges();
            ds_bptd.Tables.Add(dt_header);


            BC_KT frm = new BC_KT(ds_bptd, "tien_do_bao_phat_tinh_th.rpt", "");
            frm.Show();
        }
        // tien do bao phat khach hang tong hop
        private void tien_do_bao_phat_kh()
        {
            // Customer summary report. It always opens the viewer, and the customer code goes both
            // to the procedure and into the header's ten_kh column.
            DataSet ds_bptd = new DataSet();
            DataSet ds_tdbp = new DataSet();
            DataTable Packet;
            DataTable dt_export;

            string s_ma_kh = ma_kh.Text;
            object[] p106_tdbp = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text };
            ds_tdbp = dbsql.Fds_LKE(p106_tdbp, "CPN_BC_KH_TDO_PHAT_TH");
            Packet = ds_tdbp.Tables[0];
            dt_export = Packet.Copy();
            for (int i = 1; i <= dt_export.Rows.Count; i++)
            {
                dt_export.Rows[i - 1][0] = i;
            }
            ds_bptd.Tables.Add(dt_export);
            DataTable dt_header = new DataTable();
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("ten_kh", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            dt_header.Rows.Add();
            se.se_nsd sv = se.Fse_KTRA();

            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            dt_header.Rows[0][2] = s_ma_kh;
            dt_header.Rows[0][3] = sv.ten_dvi;
            dt_header.AcceptChanges();
            ds_bptd.Tables.Add(dt_header);


            BC_KT frm = new BC_KT(ds_bptd, "tien_do_bao_phat_kh_th.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// Partner summary report. The procedure returns two tables: detail rows, and a per-service
        /// summary read row by row into the header. The whole body sits in one try, so any failure
        /// shows the same "no data" message. That includes a missing second table, fewer than five
        /// summary rows, or a non-numeric test value.
        /// </summary>
        private void tien_do_bao_phat_dtac(string b_kieu_in)
        {
            try
            {
                DataSet ds_bptd = new DataSet();
                DataSet ds_tdbp = new DataSet();
                DataTable Packet;
                DataTable dt_export;
                DataTable dt;
                string s_ma_kh = ma_kh.Text;
                //lay du lieu
                object[] p106_tdbp = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
                ds_tdbp = dbsql.Fds_LKE(p106_tdbp, "CPN_BC_DTAC_TDO_PHAT_TH_120");
                Packet = ds_tdbp.Tables[0];
                dt = ds_tdbp.Tables[1];
                dt_export = Packet.Copy();
                dt_export.TableName = "BK";
                int test = 0;
                int dem_stt = 0;
                // Rows whose test column equals 1 have their display fields blanked and do not use
                // up a number. Other rows are numbered consecutively. For example, test values 0,
                // 1, 0 give stt 1, empty, 2.
                for (int i = 0; i < dt_export.Rows.Count; i++)
                {
                    // int.Parse needs an integer string. A null or empty test value throws here
                    // and lands in the outer catch.
                    test = int.Parse(dt_export.Rows[i]["test"].ToString());
                    if (test == 1)
                    {
                        dt_export.Rows[i]["stt"] = "";
                        dt_export.Rows[i]["ma_dtac"] = "";
                        dt_export.Rows[i]["ten_dtac"] = "";
                        dt_export.Rows[i]["tong"] = "";
                        dt_export.Rows[i]["da_phat"] = "";
                        dt_export.Rows[i]["ty_le_phat"] = "";
                        dt_export.Rows[i]["chua_phat"] = "";
                        dt_export.Rows[i]["ty_le_cphat"] = "";


                    }
                    else
                    {
                        dt_export.Rows[i]["stt"] = dem_stt + 1;
                        dem_stt++;
                    }
                }
                ds_bptd.Tables.Add(dt_export);

                // The header has 33 columns: three text fields, then six groups of five (tong,
                // da_phat, ty_le_phat, chua_phat, ty_le_cphat). The unsuffixed group holds the
                // overall totals, and groups 0 to 4 hold per-service figures.
                DataTable dt_header = new DataTable();
                dt_header.Columns.Add("ngay_d", typeof(string));
                dt_header.Columns.Add("ngay_c", typeof(string));
                dt_header.Columns.Add("ten_dtac", typeof(string));
                dt_header.Columns.Add("tong", typeof(int));
                dt_header.Columns.Add("da_phat", typeof(int));
                dt_header.Columns.Add("ty_le_phat", typeof(string));
                dt_header.Columns.Add("chua_phat", typeof(int));
                dt_header.Columns.Add("ty_le_cphat", typeof(string));
                dt_header.Columns.Add("tong0", typeof(int));
                dt_header.Columns.Add("da_phat0", typeof(int));
                dt_header.Columns.Add("ty_le_phat0", typeof(string));
                dt_header.Columns.Add("chua_phat0", typeof(int));
                dt_header.Columns.Add("ty_le_cphat0", typeof(string));
                dt_header.Columns.Add("tong1", typeof(int));
                dt_header.Columns.Add("da_phat1", typeof(int));
                dt_header.Columns.Add("ty_le_phat1", typeof(string));
                dt_header.Columns.Add("chua_phat1", typeof(int));
                dt_header.Columns.Add("ty_le_cphat1", typeof(string));
                dt_header.Columns.Add("tong2", typeof(int));
                dt_header.Columns.Add("da_phat2", typeof(int));
                dt_header.Columns.Add("ty_le_phat2", typeof(string));
                dt_header.Columns.Add("chua_phat2", typeof(int));
                dt_header.Columns.Add("ty_le_cphat2", typeof(string));
                dt_header.Columns.Add("tong3", typeof(int));
                dt_header.Columns.Add("da_phat3", typeof(int));
                dt_header.Columns.Add("ty_le_phat3", typeof(string));
                dt_header.Columns.Add("chua_phat3", typeof(int));
                dt_header.Columns.Add("ty_le_cphat3", typeof(string));
                dt_header.Columns.Add("tong4", typeof(int));
                dt_header.Columns.Add("da_phat4", typeof(int));
                dt_header.Columns.Add("ty_le_phat4", typeof(string));
                dt_header.Columns.Add("chua_phat4", typeof(int));
                dt_header.Columns.Add("ty_le_cphat4", typeof(string));

                dt_header.Rows.Add();
                se.se_nsd sv = se.Fse_KTRA();

                dt_header.Rows[0][0] = ngay_d.Text;
                dt_header.Rows[0][1] = ngay_c.Text;
                dt_header.Rows[0][2] = (string)ma_dtac.Text;
                // Indexes 3 to 7 take the plain total columns of summary row 0. Group k, for k
                // from 0 to 4, fills indexes 8+5k to 12+5k from the _dvu columns of summary row k.
                // For example, group 2 fills 18 to 22 from row 2.
                dt_header.Rows[0][3] = dt.Rows[0]["tong"];
                dt_header.Rows[0][4] = dt.Rows[0]["da_phat"];
                dt_header.Rows[0][5] = dt.Rows[0]["ty_le_phat"];
                dt_header.Rows[0][6] = dt.Rows[0]["chua_phat"];
                dt_header.Rows[0][7] = dt.Rows[0]["ty_le_cphat"];
                dt_header.Rows[0][8] = dt.Rows[0]["tong_dvu"];
                dt_header.Rows[0][9] = dt.Rows[0]["da_phat_dvu"];
                dt_header.Rows[0][10] = dt.Rows[0]["ty_le_phat_dvu"];
                dt_header.Rows[0][11] = dt.Rows[0]["chua_phat_dvu"];
                dt_header.Rows[0][12] = dt.Rows[0]["ty_le_cphat_dvu"];
                dt_header.Rows[0][13] = dt.Rows[1]["tong_dvu"];
                dt_header.Rows[0][14] = dt.Rows[1]["da_phat_dvu"];
                dt_header.Rows[0][15] = dt.Rows[1]["ty_le_phat_dvu"];
                dt_header.Rows[0][16] = dt.Rows[1]["chua_phat_dvu"];
                dt_header.Rows[0][17] = dt.Rows[1]["ty_le_cphat_dvu"];
                dt_header.Rows[0][18] = dt.Rows[2]["tong_dvu"];
                dt_header.Rows[0][19] = dt.Rows[2]["da_phat_dvu"];
                dt_header.Rows[0][20] = dt.Rows[2]["ty_le_phat_dvu"];
                dt_header.Rows[0][21] = dt.Rows[2]["chua_phat_dvu"];
                dt_header.Rows[0][22] = dt.Rows[2]["ty_le_cphat_dvu"];
                dt_header.Rows[0][23] = dt.Rows[3]["tong_dvu"];
                dt_header.Rows[0][24] = dt.Rows[3]["da_phat_dvu"];
                dt_header.Rows[0][25] = dt.Rows[3]["ty_le_phat_dvu"];
                dt_header.Rows[0][26] = dt.Rows[3]["chua_phat_dvu"];
                dt_header.Rows[0][27] = dt.Rows[3]["ty_le_cphat_dvu"];
                dt_header.Rows[0][28] = dt.Rows[4]["tong_dvu"];
                dt_header.Rows[0][29] = dt.Rows[4]["da_phat_dvu"];
                dt_header.Rows[0][30] = dt.Rows[4]["ty_le_phat_dvu"];
                dt_header.Rows[0][31] = dt.Rows[4]["chua_phat_dvu"];
                dt_header.Rows[0][32] = dt.Rows[4]["ty_le_cphat_dvu"];

                dt_header.AcceptChanges();
                dt_header.TableName = "CH";
                ds_bptd.Tables.Add(dt_header);

                // Excel uses the fixed "_120" template, while the viewer opens the same .rpt as
                // the parameterless overload below.
                string ty_bc = "tien_do_bao_phat_dtac_th_120";
                string inputFile = "";
                if (b_kieu_in == "E")
                {
                    try
                    {

                        float db = 0;
                        float dbo = 0;
                        try
                        {
                            db = float.Parse(sv.ten_db);
                            dbo = float.Parse(sv.ten_dbo);
                        }
                        catch { }
                        c_excelmau.InputExcel(ds_bptd, ty_bc + ".xml", "output/", ref inputFile, sv.ten_sv, db, dbo);


                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    BC_KT frm = new BC_KT(ds_bptd, "tien_do_bao_phat_dtac_th.rpt", "");
                    frm.Show();
                }
            }
            catch (Exception)
            {

                MessageBox.Show("Không có dữ liệu!");
            }

        }
        /// <summary>
        /// Parameterless overload: it calls the summary procedure without the "_120" suffix, keeps
        /// the rows as returned apart from renumbering, and always opens the viewer.
        /// </summary>
        private void tien_do_bao_phat_dtac()
        {
            DataSet ds_bptd = new DataSet();
            DataSet ds_tdbp = new DataSet();
            DataTable Packet;
            DataTable dt_export;

            string s_ma_kh = ma_kh.Text;
            object[] p106_tdbp = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac.Text };
            ds_tdbp = dbsql.Fds_LKE(p106_tdbp, "CPN_BC_DTAC_TDO_PHAT_TH");
            Packet = ds_tdbp.Tables[0];
            dt_export = Packet.Copy();
            for (int i = 1; i <= dt_export.Rows.Count; i++)
            {
                dt_export.Rows[i - 1][0] = i;
            }
            ds_bptd.Tables.Add(dt_export);
            DataTable dt_header = new DataTable();
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            // The ten_kh header column is filled from ma_kh, while the procedure is filtered by
            // ma_dtac.
            dt_header.Columns.Add("ten_kh", typeof(string));
            dt_header.Columns.Add("ten_cty", typeof(string));
            dt_header.Rows.Add();
            se.se_nsd sv = se.Fse_KTRA();

            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            dt_header.Rows[0][2] = s_ma_kh;
            dt_header.Rows[0][3] = sv.ten_dvi;
            dt_header.AcceptChanges();
            ds_bptd.Tables.Add(dt_header);


            BC_KT frm = new BC_KT(ds_bptd, "tien_do_bao_phat_dtac_th.rpt", "");
            frm.Show();
        }
        /// <summary>
        /// COD detail report. It uses Fdt_LKE, which returns a single table, and stops with a
        /// message when there are no rows or the call fails.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet ds_bptd = new DataSet();
            DataTable dt_cod = new DataTable();
            DataTable dt_export;
            string s_ma_kh = ma_kh.Text;
            object[] p106_cod = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), s_ma_kh };
            try
            {
                dt_cod = dbsql.Fdt_LKE(p106_cod, "CPN_BC_COD_CT");
                if (dt_cod.Rows.Count == 0)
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
            // Only the Excel path copies the table, renames it "BK" and renumbers its STT column
            // by name. The viewer gets the returned table as is.
            if (b_kieu == "E")
            {
                dt_export = dt_cod.Copy();
                dt_export.TableName = "BK";
                for (int i = 0; i < dt_export.Rows.Count; i++)
                {
                    dt_export.Rows[i]["STT"] = i + 1;
                }
                ds_bptd.Tables.Add(dt_export);
            }
            else
            {
                ds_bptd.Tables.Add(dt_cod);
            }
            DataTable dt_header = new DataTable();
            dt_header.TableName = "CH";
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("ngay_bc", typeof(string));
            dt_header.Columns.Add("ten_dvi", typeof(string));
            dt_header.Columns.Add("dchi_dvi", typeof(string));
            
            dt_header.Rows.Add();
            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            // ngay_bc joins the two date texts with a hyphen, so "X" and "Y" become "X-Y".
            dt_header.Rows[0][2] = (string)(ngay_d.Text + "-" + ngay_c.Text);
            se.se_nsd sv = se.Fse_KTRA();
            dt_header.Rows[0][3] = sv.ten_dvi;
            dt_header.Rows[0][4] = sv.dchi_dvi;
            ds_bptd.Tables.Add(dt_header);

            string ty_bc = "DT_COD_CT";
            try
            {
                // Here ty_bc also names the viewer's .rpt file, so a PBP_KIEU_BC entry for
                // "DT_COD_CT" changes both the Excel template and the report.
                DataTable dt_bc = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                ty_bc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string inputFile = "";
            if (b_kieu == "E")
            {
                try
                {
                    float db = 0;
                    float dbo = 0;
                    try
                    {
                        db = float.Parse(sv.ten_db);
                        dbo = float.Parse(sv.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_bptd, ty_bc + ".xml", "output/", ref inputFile, sv.ten_sv, db, dbo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(ds_bptd, ty_bc + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Cost summary report. It follows the same flow as cod_ct, but the procedure gets only the
        /// two dates and the header has just the dates and unit name.
        /// </summary>
        private void chi_phi_th(string b_kieu)
        {
            DataSet ds_bptd = new DataSet();
            DataTable dt_cod=new DataTable();
            DataTable dt_export;
            object[] p_cp = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)};
            try
            {
                dt_cod = dbsql.Fdt_LKE(p_cp, "CPN_BC_CHI_PHI_TH");
                if (dt_cod.Rows.Count == 0)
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
            if (b_kieu == "E")
            {
                dt_export = dt_cod.Copy();
                dt_export.TableName = "BK";
                for (int i = 0; i < dt_export.Rows.Count; i++)
                {
                    dt_export.Rows[i]["STT"] = i + 1;
                }
                ds_bptd.Tables.Add(dt_export);
            }
            else
            {
                ds_bptd.Tables.Add(dt_cod);
            }
            DataTable dt_header = new DataTable();
            dt_header.TableName = "CH";
            dt_header.Columns.Add("ngay_d", typeof(string));
            dt_header.Columns.Add("ngay_c", typeof(string));
            dt_header.Columns.Add("ten_dvi", typeof(string));
            dt_header.Rows.Add();
            dt_header.Rows[0][0] = ngay_d.Text;
            dt_header.Rows[0][1] = ngay_c.Text;
            se.se_nsd sv = se.Fse_KTRA();
            dt_header.Rows[0][2] = sv.ten_dvi;
            ds_bptd.Tables.Add(dt_header);

            string ty_bc = "CHI_PHI_TH";
            try
            {
                // A ten_bc value found under "CHI_PHI_TH" replaces both the .xml and the .rpt
                // name. Any failure keeps "CHI_PHI_TH".
                DataTable dt_bc = dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                ty_bc = dt_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string inputFile = "";
            if (b_kieu == "E")
            {
                try
                {
                    float db = 0;
                    float dbo = 0;
                    try
                    {
                        db = float.Parse(sv.ten_db);
                        dbo = float.Parse(sv.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds_bptd, ty_bc + ".xml", "output/", ref inputFile, sv.ten_sv, db, dbo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                BC_KT frm = new BC_KT(ds_bptd, ty_bc + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Returns the integer value of b_bien, or 0 when parsing throws. For example, "12" gives
        /// 12, while "1.5", an empty string, null, or "3000000000" (too large for Int32) all give
        /// 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int i_return;
            try
            {
                i_return = Int32.Parse(b_bien);
            }
            catch { i_return = 0; }
            return i_return;
        }
        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button only delegates to Xem_tt_ct, so the grid load can also be called without a
        /// click.
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Loads the handover-tracking rows into gr_xem. It binds the grid only when the procedure
        /// returns rows, so an empty result leaves the previous grid contents shown. Exceptions are
        /// swallowed without a message.
        /// </summary>
        private void Xem_tt_ct()
        {
            try
            {
                se.se_nsd sua = new se.se_nsd();
                int ngay_d = 0;
                // An empty start date is sent as 0 instead of going through CNG_SO.
                if (this.ngay_d.Text != "") { ngay_d = chuyen.CNG_SO(this.ngay_d.Text); }
                string dtac = "";
                if (ma_kh.Text != "")
                {
                    dtac = ma_kh.Text;
                }                
                object[] p105 = { ngay_d,dtac };
                DataTable dt = dbsql.Fdt_LKE(p105, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                if (dt.Rows.Count > 0)
                {
                    gr_xem.DataSource = dt;
                }
                else
                {
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Sends every grid row back as one XML string. Nothing is sent when the grid is empty.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string xml_str = "";
            if (gr_xem.Rows.Count > 0)
            {
                xml_str += "<chuyenthu>";
                for (int i = 0; i < gr_xem.Rows.Count; i++)
                {
                    // Cells are read by position: cells 1 to 8 map to tinh, ten_dvi, ngay_ht,
                    // chuyen_thu, tui_so, kluong, tui_f and ghi_chu, and cell 0 is not sent.
                    // Reordering the grid columns changes what is saved. A null cell value becomes
                    // empty text between its tags.
                    xml_str += " <sochuyen><tinh>" + gr_xem.Rows[i].Cells[1].Value + "</tinh><ten_dvi>" + gr_xem.Rows[i].Cells[2].Value + "</ten_dvi><ngay_ht>" + gr_xem.Rows[i].Cells[3].Value + "</ngay_ht><chuyen_thu>" + gr_xem.Rows[i].Cells[4].Value + "</chuyen_thu><tui_so>" + gr_xem.Rows[i].Cells[5].Value + "</tui_so><kluong>" + gr_xem.Rows[i].Cells[6].Value + "</kluong><tui_f>" + gr_xem.Rows[i].Cells[7].Value + "</tui_f><ghi_chu>" + gr_xem.Rows[i].Cells[8].Value + "</ghi_chu></sochuyen>";
                }
                xml_str += "</chuyenthu>";
                object[] prm = { xml_str };
                try
                {
                    DataTable dt37 = dbsql.Fdt_LKE(prm, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");
                    // Success is reported only when the first cell of the first result row is "1".
                    // Any other result, and any exception, ends silently.
                    if (dt37.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("Cập nhật BC37 thành công!");
                    }
                }
                catch { }
            }
        }
    }
}
