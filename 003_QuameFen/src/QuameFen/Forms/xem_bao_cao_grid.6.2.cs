/*
 * Builds several report outputs for a form from the period in ngay_d and ngay_c. Each report
 * method calls a stored procedure through dbsql, numbers the returned rows in an "stt" column and
 * copies them into a DataSet. It adds a one-row header table holding the dates and the unit
 * address and name from se.Fse_KTRA. If b_kieu is "E" the set goes to c_excelmau.InputExcel with
 * an .xml template; otherwise it opens a BC_KT window with an .rpt layout of the same base name.
 * cong_no chooses between grid display and Excel, and cong_no_xem binds a detail table to gr_xem,
 * picking the procedure and its arguments by the unit code r.ma_dvi.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        private void doanh_thu_nvkd_ct(string b_kieu)
        {
            DataSet mtds = new DataSet(), grds = new DataSet();
            DataTable dt_nv = new DataTable(), dt_bk = new DataTable();
            // Both dates are converted by chuyen.CNG_SO before being passed, and the staff code is
            // the third argument to the procedure.
            object[] alk = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text };
            grds = dbsql.Fds_LKE(alk, "CPN_BC_DT_NVKD_CT_BILL");
            dt_nv = grds.Tables[0];
            for (int k = 0; k < dt_nv.Rows.Count; k++)
            {
                // Rows are numbered 1 to n in the order the procedure returned them, so the result
                // must contain an "stt" column.
                dt_nv.Rows[k]["stt"] = k + 1;
            }
            // Copy is needed because a DataTable that already belongs to grds cannot be added to a
            // second DataSet; Tables.Add would throw.
            dt_bk = dt_nv.Copy(); dt_bk.TableName = "BK";
            mtds.Tables.Add(dt_bk);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string)); dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string)); dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("MA_CBO", typeof(string));
            // The header table always has exactly one row, filled by column position, so the
            // positions below must match the column order above.
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            se.se_nsd r = se.Fse_KTRA();
            dt_ch.Rows[0][2] = r.dchi_dvi;
            dt_ch.Rows[0][3] = r.ten_dvi;
            dt_ch.Rows[0][4] = ma_cbo.ten;
            // AcceptChanges marks the header row as unchanged before it is handed on with the
            // data.
            dt_ch.AcceptChanges();
            mtds.Tables.Add(dt_ch);
            string loai = "DT_NVKD_CT";
            string file = "";
            if (b_kieu == "E")
            {
                try
                {
                    // proc is never parsed and stays 0. If parsing fails partway, the values
                    // parsed before the failure are kept and the rest stay 0.
                    float tp = 0, lg = 0, ip = 0, proc = 0;
                    try
                    {
                        tp = float.Parse(r.ten_db); lg = float.Parse(r.ten_dbo); ip = float.Parse(r.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(mtds, loai + ".xml", "output/", ref file, r.ten_sv, tp, lg, ip, proc);
                    }
                    catch { }
                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else
            {
                // Any b_kieu other than "E", including an empty one, opens the report window
                // instead of exporting.
                BC_KT f = new BC_KT(mtds, loai + ".rpt", "");
                f.Show();
            }
        }

        private void cong_no_th(string b_kieu)
        {
            DataSet mtds = new DataSet(), grds = new DataSet();
            DataTable dt_nv = new DataTable(), dt_bk = new DataTable();
            string kh_moi = "";
            // The procedure receives "1" when new customers are requested and an empty string
            // otherwise.
            if (chk_kh_moi.Checked) kh_moi = "1";
            object[] alk = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), kh_moi };
            grds = dbsql.Fds_LKE(alk, "CPN_BC_TH_KH");
            dt_nv = grds.Tables[0];
            for (int k = 0; k < dt_nv.Rows.Count; k++)
            {
                dt_nv.Rows[k]["stt"] = k + 1;
            }
            dt_bk = dt_nv.Copy(); dt_bk.TableName = "BK";
            mtds.Tables.Add(dt_bk);
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string)); dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string)); dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("cuoc_tn", typeof(string));
            dt_ch.Columns.Add("cuoc_qt", typeof(string));
            dt_ch.Columns.Add("so_kien", typeof(string));
            dt_ch.Columns.Add("kluong", typeof(string));

            dt_ch.Rows.Add();
            se.se_nsd r = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = r.dchi_dvi;
            dt_ch.Rows[0][3] = r.ten_dvi;
            // Column totals are computed with bang.Fn_TIM_TONG over the fetched rows and stored as
            // the header's summary fields.
            dt_ch.Rows[0][4] = bang.Fn_TIM_TONG(dt_nv, "tong"); try
            {
                dt_ch.Rows[0][5] = bang.Fn_TIM_TONG(dt_nv, "cuoc_tn");
                dt_ch.Rows[0][6] = bang.Fn_TIM_TONG(dt_nv, "cuoc_qt");
            }
            catch
            {
                dt_ch.Rows[0][7] = bang.Fn_TIM_TONG(dt_nv, "so_kien");
                dt_ch.Rows[0][8] = bang.Fn_TIM_TONG(dt_nv, "kluong");
            }
            dt_ch.AcceptChanges();
            mtds.Tables.Add(dt_ch);

            string loai = "cong_no_th";
            try
            {
                // The report name can be overridden by the "ten_bc" value in the first row of the
                // PBP_KIEU_BC lookup for "DT_KH_TH". If that lookup fails or returns no rows,
                // "cong_no_th" is kept.
                DataTable tablemn = dbsql.Fdt_LKE("DT_KH_TH", "PBP_KIEU_BC");
                loai = tablemn.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string file = "";
            if (b_kieu == "E")
            {
                try
                {
                    float tp = 0, lg = 0, ip = 0, proc = 0;
                    try
                    {
                        tp = float.Parse(r.ten_db); lg = float.Parse(r.ten_dbo); ip = float.Parse(r.ip);
                    }
                    catch { }
                    try
                    {
                        c_excelmau.InputExcel(mtds, loai + ".xml", "output/", ref file, r.ten_sv, tp, lg, ip, proc);
                    }
                    catch { }

                }
                catch (Exception ex)
                { MessageBox.Show(ex.Message); }
            }
            else
            {
                BC_KT f = new BC_KT(mtds, loai + ".rpt", "");
                f.Show();
            }
        }
        private void cong_no_th_dtac()
        {
            DataSet mtds = new DataSet(), grds = new DataSet();
            DataTable dt_nv = new DataTable(), dt_bk = new DataTable();
            object[] alk = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            grds = dbsql.Fds_LKE(alk, "cpn_bc_th_doitac");
            dt_nv = grds.Tables[0];
            for (int k = 0; k < dt_nv.Rows.Count; k++)
            {
                dt_nv.Rows[k]["stt"] = k + 1;
            }
            // The header table is added here without being renamed, unlike the BK/CH naming in the
            // other two reports.
            dt_bk = dt_nv.Copy();
            mtds.Tables.Add(dt_bk);
            DataTable dt_ch = new DataTable();
            dt_ch.Columns.Add("ngay_d", typeof(string)); dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("dchi", typeof(string)); dt_ch.Columns.Add("ten_cty", typeof(string));
            
            dt_ch.Rows.Add();
            se.se_nsd r = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = r.dchi_dvi;
            dt_ch.Rows[0][3] = r.ten_dvi;
            dt_ch.AcceptChanges();
            mtds.Tables.Add(dt_ch);
            // This report has no Excel path and always opens the fixed layout.
            BC_KT f = new BC_KT(mtds, "cong_no_th_dtac.rpt", "");
            f.Show();

        }

        private void cong_no(string b_kieu)
        {
            // An empty kind shows the data in the grid; any other value is passed on to the Excel
            // routine.
            if (b_kieu == "")
            { cong_no_xem(""); }
            else
                cong_no_ecxel(b_kieu);
        }
        private void cong_no_xem(string b_kieu)
        {
            try
            {

                DataTable source = new DataTable();
                se.se_nsd r = se.Fse_KTRA();
                // Each checkbox becomes a one-character flag for the procedure: "1"/"0" for ct_tku
                // and ct_trang, and "C"/"K" for ma_tcuoc.
                string ct_tku = "0";
                if (chk_tt.Checked) ct_tku = "1";
                string ct_trang = "0";
                if (chk_khtong.Checked) ct_trang = "1";
                string ma_tcuoc = "K";
                if (chk_tct.Checked) ma_tcuoc = "C";
                string in_kieu = "K";
                // in_kieu defaults to "K" and is set to "C" for cong_no_ps or "T" for
                // cong_no_treo, depending on the current report name.
                if (m_ten_bao_cao == "cong_no_ps") in_kieu = "C";
                if (m_ten_bao_cao == "cong_no_treo") in_kieu = "T";
                object[] alk;
                // Unit "230" sends ten arguments, adding the area value, the partner code and an
                // integer new-customer flag. Other units send eight arguments with an empty area.
                if (r.ma_dvi == "230")
                {
                    string doitac = "";
                    // The partner code is read from the selected row only when the drop-down text
                    // is non-empty; otherwise an empty string is sent.
                    if (dr_doitac.Text != "")
                        doitac = dr_doitac.SelectedRow.Cells["ma"].Text;
                    int kh_moi = 0; if (chk_kh_moi.Checked) { kh_moi = 1; }
                    alk = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(
                        ngay_c.Text), ma_kh.Text, ct_tku,kvuc.Value.ToString(), ct_trang,ma_tcuoc,in_kieu,doitac,kh_moi };
                }
                else
                {
                    alk = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(
                    ngay_c.Text), ma_kh.Text, ct_tku,"", ct_trang,ma_tcuoc,in_kieu };
                }
                string pro = "CPN_BC_CONG_NO_CTIET";
                // Unit "300" uses a different procedure with the same eight arguments.
                if (r.ma_dvi == "300") pro = "CPN_BC_CONG_NO_CTIET_300";
                // Unit "720" discards the argument list built above and sends nine arguments,
                // ending with the template value MA_PBAN from dr_mau. For example, a value of "3"
                // selects CPN_BC_CONG_NO_CTIET_720_qt, and a value of "1" selects
                // CPN_BC_CONG_NO_CTIET_720.
                if (r.ma_dvi == "720")
                {
                    string MA_PBAN = dr_mau.Value.ToString();
                    if (MA_PBAN == "2" || MA_PBAN == "3")
                    {
                        alk = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(
                    ngay_c.Text), ma_kh.Text, ct_tku, kvuc.Value.ToString(), ct_trang, ma_tcuoc, in_kieu, MA_PBAN };
                        pro = "CPN_BC_CONG_NO_CTIET_720_qt";
                        source = dbsql.Fdt_LKE(alk, pro);
                    }
                    else
                    {
                        alk = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(
                    ngay_c.Text), ma_kh.Text, ct_tku, kvuc.Value.ToString(), ct_trang, ma_tcuoc, in_kieu, MA_PBAN };
                        pro = "CPN_BC_CONG_NO_CTIET_720";
                        source = dbsql.Fdt_LKE(alk, pro);
                    }

                }
                else
                {
                    source = dbsql.Fdt_LKE(alk, pro);

                }
                // The fetched table is bound directly to the grid, with no row numbering or header
                // table.
                gr_xem.DataSource = source;


            }
            catch (Exception)
            {
                // Any exception in the block, including a missing selected row or a failed
                // procedure call, produces this same fixed message.
                MessageBox.Show("Lỗi: Không có số liệu");
            }
        }

        
    }
}
