/*
 * Builds operations reports for a chosen report key. Each report reads the date range and optional
 * filter controls and passes them to a stored procedure through dbsql.Fds_LKE. The result then
 * goes one of two ways. It is either bound straight to a grid, or copied into a new DataSet with a
 * "BK" table of rows and a one-row "CH" header table, which goes either to an Excel template
 * export or to a BC_KT viewer with a .rpt file. chon_bc picks the report from m_ten_bao_cao, and
 * most reports have a small wrapper that sends an empty print type to its "_xem" grid method and
 * any other type to its "_excel" method. Filter controls are read inside empty catch blocks, so a
 * control without a value leaves its default in place. Cthuvien.se.Fse_KTRA supplies the unit code
 * and name and the template placement values.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Newtonsoft.Json;
using ClosedXML.Excel;
using clsd = Cthuvien.chuyen;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : Cthuvien.fnhap
    {
        #region [Khai báo biến]
        // Chọn báo cáo cần xử lý
        private void chon_bc(string b_kieu_in)
        {
            Cthuvien.se.se_nsd bp= Cthuvien.se.Fse_KTRA();
            // Matching is exact and case-sensitive on m_ten_bao_cao; a key with no case falls
            // through and nothing runs, with no message.
            switch (m_ten_bao_cao)
            {
                case "sl_khai_thac_th":
                    sl_khai_thac_th(b_kieu_in);
                    break;
                case "knai_ct":
                    knai_ct(b_kieu_in);
                    break;
                case "sl_khai_thac_di_th":
                    sl_khai_thac_di_th(b_kieu_in);
                    break;
                case "sl_khai_thac_di_ct":
                    sl_khai_thac_di_ct(b_kieu_in);
                    break;
                case "sl_khai_thac_den_th":
                    sl_khai_thac_den_th(b_kieu_in);
                    break;
                case "sl_khai_thac_den_ct":
                    sl_khai_thac_den_ct(b_kieu_in);
                    break;
                case "sl_khai_thac_di_den_ct":
                    sl_khai_thac_di_den_ct(b_kieu_in);
                    break;
                // The key here ends in "_den_di_ct_2" while the called method is named
                // sl_khai_thac_den_d_ct_2; the two strings are independent, so renaming one does
                // not affect the other.
                case "sl_khai_thac_den_di_ct_2":
                    sl_khai_thac_den_d_ct_2(b_kieu_in);
                    break;
                case "sl_hoan_ct":
                    sl_hoan_ct(b_kieu_in);
                    break;
                case "lai_xe_cham_cong":
                    lai_xe_cham_cong(b_kieu_in);
                    break;
                case "bill_treo":
                    bill_treo(b_kieu_in);
                    break;
                case "ma_so_dh":
                    ma_so_dh(b_kieu_in);
                    break;
                case "tinh_trang_bill":
                    tinh_hinh_bill_ctiet(b_kieu_in);
                    break;
                case "bill_cho_xac_nhan":
                    bill_cho_xac_nhan_ctiet(b_kieu_in);
                    break;
                case "tinh_trang_cuoc_goi":
                    tinh_trang_cuoc_goi_ctiet(b_kieu_in);
                    break;
            }
        }
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Passes an empty print type, so wrapped reports take their grid path. knai_ct has no
            // wrapper and opens the BC_KT viewer for "". ma_so_dh builds its DataSet but only
            // exports when the type is "E".
            chon_bc("");
        }
        #endregion
        private void lbl_mau_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs cpn_bc_mau_so_dh_850 with the dates, the ma_dt and ma_kh values and a numeric
        /// tt_knai filter. It then exports the rows through the MAU_SO_DH_850 template; that export
        /// happens only for print type "E".
        /// </summary>
        private void ma_so_dh(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            string sp_dt = "";
            try
            {
                // If ma_dt holds no value, Value is null and ToString throws, so the catch leaves
                // sp_dt as "".
                sp_dt = ma_dt.Value.ToString();
            }
            catch { }
            string sp_kh = "";
            try
            {
                sp_kh = ma_kh.Value.ToString();
            }
            catch { }
            int sp_tt_knai = 0;
            try
            {
                // int.Parse throws on an empty or non-numeric value, and the catch then leaves 0,
                // so "abc" and a missing value both send 0.
                sp_tt_knai = int.Parse(tt_knai.Value.ToString());
            }
            catch { }
            // The procedure takes its arguments by position, so this order (start date, end date,
            // ma_dt, ma_kh, tt_knai) must match it; both date texts pass through clsd.CNG_SO
            // first.
            object[] _p =
            {   clsd.CNG_SO(ngay_d.Text)
                ,clsd.CNG_SO(ngay_c.Text)
                ,sp_dt,sp_kh,sp_tt_knai};


            ds_p = dbsql.Fds_LKE(_p, "cpn_bc_mau_so_dh_850");
            // Only the first result table is used; if the procedure returns no table, Tables[0]
            // throws and no handler here catches it.
            _dtc = ds_p.Tables[0];
            // A DataTable can belong to only one DataSet and _dtc already belongs to ds_p, so
            // adding it directly to ds would throw; the copy avoids that.
            _dtp = _dtc.Copy();
            _dtp.TableName = "BK";
            ds.Tables.Add(_dtp);
            DataTable dtch = new DataTable();
            dtch.Columns.Add("ngay_d", typeof(string));
            dtch.Columns.Add("ngay_c", typeof(string));
            dtch.Columns.Add("buu_dien", typeof(string));
            dtch.Columns.Add("ten_cty", typeof(string));
            // Adds one empty row so the header fields below can be set through Rows[0].
            dtch.Rows.Add();
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            dtch.Rows[0]["ngay_d"] = ngay_d.Text;
            dtch.Rows[0]["ngay_c"] = ngay_c.Text;
            // Here buu_dien gets the selected ma_dt value, while the other reports in this form
            // put the unit name there.
            dtch.Rows[0]["buu_dien"] = sp_dt;
            dtch.Rows[0]["ten_cty"] = bp.ten_dvi;
            dtch.AcceptChanges();
            dtch.TableName = "CH";
            ds.Tables.Add(dtch);
            // Danh sách đơn hàng giống kiểu Excel
            // Xử lý excel
            string _xb_excel = "MAU_SO_DH_850";
            string _xb_name_excel = "";
            if (b_kieu_in == "E")// excel
            {
                try
                {
                    // Placement values come from the session fields ten_db and ten_dbo. If the
                    // first parses and the second fails, _pos_c keeps its number and _pos_cc stays
                    // 0; for example "12" and "x" give 12 and 0.
                    float _pos_c = 0, _pos_cc = 0;
                    try
                    {
                        _pos_c = float.Parse(bp.ten_db);
                        _pos_cc = float.Parse(bp.ten_dbo);
                    }
                    catch { }
                    // The template file is the report name plus ".xml", written under "output/";
                    // _xb_name_excel goes by ref so InputExcel can set it.
                    c_excelmau.InputExcel(ds, _xb_excel + ".xml", "output/", ref _xb_name_excel, bp.ten_sv, _pos_c, _pos_cc, 0, 0);

                }
                catch (Exception ex)
                {
                    // Any export failure only shows its message; nothing is rethrown and the
                    // method just returns.
                    MessageBox.Show(ex.Message);

                }
            }

        }
        private void sl_khai_thac_th(string b_kieu)
        {
            // An empty type goes to the grid; any other string goes to the export method, where
            // only "E" gives Excel and everything else opens the viewer.
            if (b_kieu == "")
                sl_khai_thac_th_xem("");
            else
                sl_khai_thac_th_excel(b_kieu);
        }
        private void sl_khai_thac_th_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            object[] _p =
            {       clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)};


            // This summary procedure takes only the two dates.
            ds_p = dbsql.Fds_LKE(_p, "CPN_TKE_SL_KTHAC_TH");
            _dtc = ds_p.Tables[0];
            _dtc = ds_p.Tables[0];
            // bang.P_BO_COT is called on the table with this column list and flag 1 before
            // binding, so the grid shows the table as it leaves that call.
            bang.P_BO_COT(ref _dtc, "stt,ngay_ht,dvi_den,sl_den,sl_di,sl_ton,sl_bao_phat,sl_bao_phat_ton", 1);
            gr_sl_tong_hop.DataSource = _dtc;
        }
        private void sl_khai_thac_th_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            object[] _p =
            {       clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)};


            ds_p = dbsql.Fds_LKE(_p, "CPN_TKE_SL_KTHAC_TH");
            _dtc = ds_p.Tables[0];
            _dtp = _dtc.Copy();
            _dtp.TableName = "BK";
            // Overwrites the first column with a 1-based sequence, so three rows get 1, 2 and 3;
            // an empty table skips the loop. The first column must accept integers.
            for (int i = 1; i <= _dtp.Rows.Count; i++)
            {
                _dtp.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(_dtp);
            DataTable dtch = new DataTable();
            dtch.Columns.Add("ngay_d", typeof(string));
            dtch.Columns.Add("ngay_c", typeof(string));
            dtch.Columns.Add("buu_dien", typeof(string));

            dtch.Rows.Add();
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            dtch.Rows[0]["ngay_d"] = ngay_d.Text;
            dtch.Rows[0]["ngay_c"] = ngay_c.Text;
            dtch.Rows[0]["buu_dien"] = bp.ten_dvi;
            dtch.AcceptChanges();
            dtch.TableName = "CH";
            ds.Tables.Add(dtch);
            // Danh sách đơn hàng giống kiểu Excel
            // Xử lý excel
            string _xb_excel = "sl_khai_thac_th";
            string _xb_name_excel = "";
            if (b_kieu_in == "E")// excel
            {
                try
                {
                    float _pos_c = 0, _pos_cc = 0;
                    try
                    {
                        _pos_c = float.Parse(bp.ten_db);
                        _pos_cc = float.Parse(bp.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, _xb_excel + ".xml", "output/", ref _xb_name_excel, bp.ten_sv, _pos_c, _pos_cc, 0, 0);


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
            else
            {
                // Any non-empty type other than "E" ends here, and this viewer uses the fixed
                // tien_do_bao_phat_dtac.rpt rather than the sl_khai_thac_th name.
                QuameFen.Forms.BC_KT frm = new QuameFen.Forms.BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                frm.Show();
            }


        }
        /// <summary>
        /// Has no grid path. It calls CPN_KNAI_CT with the dates, the tt_knai number, an empty
        /// string and the ma_kh value, then exports to KNAI_CT.xml for "E" or opens the viewer
        /// otherwise.
        /// </summary>
        private void knai_ct(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            // Unlike the other reports, the ma_kh filter defaults to "0" instead of "" when the
            // control holds no value.
            string sp_ktra = "0";
            try
            {
                sp_ktra = ma_kh.Value.ToString();
            }
            catch
            {

            }
            int temp_knai = 0;
            try
            {
                temp_knai = int.Parse(tt_knai.Value.ToString());
            }
            catch
            {

            }
            // Positional order for CPN_KNAI_CT: start date, end date, tt_knai, an empty string,
            // then the ma_kh value.
            object[] _p1 =
            {   clsd.CNG_SO(ngay_d.Text)
                ,clsd.CNG_SO(ngay_c.Text)
                ,temp_knai,"",sp_ktra};

            ds_p = dbsql.Fds_LKE(_p1, "CPN_KNAI_CT");
            _dtc = ds_p.Tables[0];
            _dtp = _dtc.Copy();
            _dtp.TableName = "BK";
            for (int i = 1; i <= _dtp.Rows.Count; i++)
            {
                _dtp.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(_dtp);
            DataTable dtch = new DataTable();
            dtch.Columns.Add("ngay_d", typeof(string));
            dtch.Columns.Add("ngay_c", typeof(string));
            dtch.Columns.Add("buu_dien", typeof(string));

            dtch.Rows.Add();
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            dtch.Rows[0]["ngay_d"] = ngay_d.Text;
            dtch.Rows[0]["ngay_c"] = ngay_c.Text;
            dtch.Rows[0]["buu_dien"] = bp.ten_dvi;
            dtch.AcceptChanges();
            dtch.TableName = "CH";
            ds.Tables.Add(dtch);
            // Danh sách đơn hàng giống kiểu Excel
            // Xử lý excel
            string _xb_excel = "KNAI_CT";
            string _xb_name_excel = "";
            if (b_kieu_in == "E")// excel
            {
                try
                {
                    float _pos_c = 0, _pos_cc = 0;
                    try
                    {
                        _pos_c = float.Parse(bp.ten_db);
                        _pos_cc = float.Parse(bp.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, _xb_excel + ".xml", "output/", ref _xb_name_excel, bp.ten_sv, _pos_c, _pos_cc, 0, 0);


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
            else
            {
                QuameFen.Forms.BC_KT frm = new QuameFen.Forms.BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                frm.Show();
            }


        }
        private void sl_khai_thac_di_th(string b_kieu)
        {
            if (b_kieu == "")
                sl_khai_thac_di_th_xem("");
            else
                sl_khai_thac_di_th_excel(b_kieu);
        }
        private void sl_khai_thac_di_th_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            object[] _p =
            {   clsd.CNG_SO(ngay_d.Text)
                ,clsd.CNG_SO(ngay_c.Text)
                ,""};


            ds_p = dbsql.Fds_LKE(_p, "CPN_KTHAC_DI_TDO_PHAT_TH");
            _dtc = ds_p.Tables[0];
            // Same 1-based numbering as the export loops, written with a 0-based index.
            for (int i = 0; i < _dtc.Rows.Count; i++)
            {
                _dtc.Rows[i][0] = (i + 1);
            }
            bang.P_BO_COT(ref _dtc, "stt,ten,sl_tong,sl_nhap,sl_cnhap,ty_le", 1);
            // The "di" and "den" summary grid methods both bind to gr_sl_di_th.
            gr_sl_di_th.DataSource = _dtc;
        }
        private void sl_khai_thac_di_th_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            object[] _p =
            {   clsd.CNG_SO(ngay_d.Text)
                ,clsd.CNG_SO(ngay_c.Text)
                ,""};


            ds_p = dbsql.Fds_LKE(_p, "CPN_KTHAC_DI_TDO_PHAT_TH");
            _dtc = ds_p.Tables[0];
            _dtp = _dtc.Copy();
            // Numbering happens on the copy, so the ds_p table keeps the procedure's own
            // first-column values.
            for (int i = 1; i <= _dtp.Rows.Count; i++)
            {
                _dtp.Rows[i - 1][0] = i;
            }
            _dtp.TableName = "BK";
            ds.Tables.Add(_dtp);
            DataTable dtch = new DataTable();
            dtch.Columns.Add("ngay_d", typeof(string));
            dtch.Columns.Add("ngay_c", typeof(string));
            dtch.Columns.Add("ten_kh", typeof(string));
            dtch.Columns.Add("ten_cty", typeof(string));
            dtch.Columns.Add("ty_le", typeof(string));
            dtch.Rows.Add();
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            dtch.Rows[0]["ngay_d"] = ngay_d.Text;
            dtch.Rows[0]["ngay_c"] = ngay_c.Text;
            dtch.Rows[0]["ten_kh"] = "";
            dtch.Rows[0]["ten_cty"] = bp.ten_dvi;

            // The header ratio is sum of sl_nhap times 100 over sum of sl_tong, rounded: 45 and 60
            // give 75. Math.Round rounds halves to even, so 62.5 gives 62. A zero sl_tong total
            // divides in double arithmetic and yields NaN or infinity text instead of throwing.
            double doanh_thu = bang.Fn_TIM_TONG(_dtp, "sl_nhap");
            double doanh_thu_t = bang.Fn_TIM_TONG(_dtp, "sl_tong");
            dtch.Rows[0]["ty_le"] = Math.Round((doanh_thu) * 100 / doanh_thu_t).ToString();
            dtch.AcceptChanges();
            dtch.TableName = "CH";
            ds.Tables.Add(dtch);
            // Danh sách đơn hàng giống kiểu Excel
            // Xử lý excel
            string _xb_excel = "tien_do_bao_phat_dtac_th";
            string _xb_name_excel = "";
            if (b_kieu_in == "E")// excel
            {
                try
                {
                    float _pos_c = 0, _pos_cc = 0;
                    try
                    {
                        _pos_c = float.Parse(bp.ten_db);
                        _pos_cc = float.Parse(bp.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, _xb_excel + ".xml", "output/", ref _xb_name_excel, bp.ten_sv, _pos_c, _pos_cc, 0, 0);


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
            else
            {
                QuameFen.Forms.BC_KT frm = new QuameFen.Forms.BC_KT(ds, _xb_excel + ".rpt", "");
                frm.Show();
            }


        }
        private void sl_khai_thac_den_th(string b_kieu)
        {
            if (b_kieu == "")
                sl_khai_thac_den_th_xem("");
            else
                sl_khai_thac_den_th_excel(b_kieu);
        }
        private void sl_khai_thac_den_th_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            object[] _p =
            {   clsd.CNG_SO(ngay_d.Text)
                ,clsd.CNG_SO(ngay_c.Text)
                ,""};


            // Same shape as the "di" summary but calls CPN_KTHAC_DEN_TDO_PHAT_TH; the column list
            // and target grid are identical.
            ds_p = dbsql.Fds_LKE(_p, "CPN_KTHAC_DEN_TDO_PHAT_TH");
            _dtc = ds_p.Tables[0];
            for (int i = 0; i < _dtc.Rows.Count; i++)
            {
                _dtc.Rows[i][0] = (i + 1);
            }
            bang.P_BO_COT(ref _dtc, "stt,ten,sl_tong,sl_nhap,sl_cnhap,ty_le", 1);
            gr_sl_di_th.DataSource = _dtc;
        }
        private void sl_khai_thac_den_th_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            object[] _p =
            {   clsd.CNG_SO(ngay_d.Text)
                ,clsd.CNG_SO(ngay_c.Text)
                ,""};


            ds_p = dbsql.Fds_LKE(_p, "CPN_KTHAC_DEN_TDO_PHAT_TH");
            _dtc = ds_p.Tables[0];
            _dtp = _dtc.Copy();
            for (int i = 1; i <= _dtp.Rows.Count; i++)
            {
                _dtp.Rows[i - 1][0] = i;
            }
            _dtp.TableName = "BK";
            ds.Tables.Add(_dtp);
            DataTable dtch = new DataTable();
            dtch.Columns.Add("ngay_d", typeof(string));
            dtch.Columns.Add("ngay_c", typeof(string));
            dtch.Columns.Add("ten_kh", typeof(string));
            dtch.Columns.Add("ten_cty", typeof(string));
            dtch.Columns.Add("ty_le", typeof(string));
            dtch.Rows.Add();
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            dtch.Rows[0]["ngay_d"] = ngay_d.Text;
            dtch.Rows[0]["ngay_c"] = ngay_c.Text;
            dtch.Rows[0]["ten_kh"] = "";
            dtch.Rows[0]["ten_cty"] = bp.ten_dvi;

            double doanh_thu = bang.Fn_TIM_TONG(_dtp, "sl_nhap");
            double doanh_thu_t = bang.Fn_TIM_TONG(_dtp, "sl_tong");
            dtch.Rows[0]["ty_le"] = Math.Round((doanh_thu) * 100 / doanh_thu_t).ToString();
            dtch.AcceptChanges();
            dtch.TableName = "CH";
            ds.Tables.Add(dtch);
            // Danh sách đơn hàng giống kiểu Excel
            // Xử lý excel
            string _xb_excel = "tien_do_bao_phat_dtac_th";
            string _xb_name_excel = "";
            if (b_kieu_in == "E")// excel
            {
                try
                {
                    float _pos_c = 0, _pos_cc = 0;
                    try
                    {
                        _pos_c = float.Parse(bp.ten_db);
                        _pos_cc = float.Parse(bp.ten_dbo);
                    }
                    catch { }
                    c_excelmau.InputExcel(ds, _xb_excel + ".xml", "output/", ref _xb_name_excel, bp.ten_sv, _pos_c, _pos_cc, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
            else
            {
                QuameFen.Forms.BC_KT frm = new QuameFen.Forms.BC_KT(ds, _xb_excel + ".rpt", "");
                frm.Show();
            }


        }
        private void sl_khai_thac_di_ct(string b_kieu)
        {
            if (b_kieu == "")
                sl_khai_thac_di_ct_xem("");
            else
                sl_khai_thac_di_ct_excel(b_kieu);
        }
        private void sl_khai_thac_di_ct_xem(string b_kieu_in)
        {
            Cthuvien.se.se_nsd bp = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            string sp_dt = "";
            try
            {
                sp_dt = ma_dt.Value.ToString();
            }
            catch { }
            string sp_kh = "";
            try
            {
                sp_kh = ma_kh.Value.ToString();
            }
            catch { }
            string sp_tt = "";
            try
            {
                sp_tt = tt_phat.Value.ToString();
            }
            catch { }
            // CPN_KTHAC_DI_TDO_PHAT_CT_1 is the default, unit 230 switches only the procedure
            // name, and unit 330 also adds tt_knai as a sixth argument.
            string p = "CPN_KTHAC_DI_TDO_PHAT_CT_1";
            object[] _p =
            {       clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)
                    ,sp_dt,sp_kh,sp_tt};
            // Unit 230 still uses the five-argument _p array built above.
            if(bp.ma_dvi=="230")
            {
                p = "CPN_KTHAC_DI_TDO_PHAT_CT_230";
            }
            // Here tt_knai is passed as text and defaults to "0", while ma_so_dh and knai_ct parse
            // it to an int.
            string temp_knai = "0";
            try
            {
                temp_knai = tt_knai.Value.ToString();
            }
            catch
            {

            }
            // This check runs after the 230 check, but one unit code cannot match both, so at most
            // one override applies.
            if (bp.ma_dvi =="330")
            {
                p = "CPN_KTHAC_DI_TDO_PHAT_CT_330";
                object[] _p23 =
                {   clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)
                    ,sp_dt,sp_kh,sp_tt,temp_knai};

                ds_p = dbsql.Fds_LKE(_p23, p);
            }
            else
            {
                ds_p = dbsql.Fds_LKE(_p, p);
            }
            _dtc = ds_p.Tables[0];
            for (int i = 0; i < _dtc.Rows.Count; i++)
            {
                // The result must have stt and ngay_ht columns, or the indexer throws. stt is
                // written as text, and a ngay_ht value without "/" is rewritten through
                // clsd.CSO_CNG, while one that already has a slash is left as it is.
                _dtc.Rows[i]["stt"] = (i+1).ToString();
                if(_dtc.Rows[i]["ngay_ht"].ToString().Contains("/")==false)
                {
                    _dtc.Rows[i]["ngay_ht"] = clsd.CSO_CNG(_dtc.Rows[i]["ngay_ht"].ToString());
                }
            }
            // This column list must follow the names the detail procedures return; it is applied
            // before binding to gr_xem.
            bang.P_BO_COT(ref _dtc, "stt,ngay_ht,so_hieu,nguoi_nhan,ngay_nhan,gio_nhan,dchi_ct,tinh,bill_dtac,ghi_chu,ma_kh,kluong,ngay_kt_di,dtac,ly_do,tt_phat,cod,dt_gui,loai_bp,ngay_kt_den,gio_kt_den,bta_xn", 1);
            gr_xem.DataSource = _dtc;
        }
        /// <summary>
        /// Chooses the procedure the same way as the grid method, then builds the header with the
        /// row count and tong_dchi. It next resolves the template name from a lookup, an optional
        /// suffix and the unit before exporting.
        /// </summary>
        private void sl_khai_thac_di_ct_excel(string b_kieu_in)
        {
            Cthuvien.se.se_nsd bp=Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            string sp_dt = "";
            try
            {
                sp_dt = ma_dt.Value.ToString();
            }
            catch { }
            string sp_kh = "";
            try
            {
                sp_kh = ma_kh.Value.ToString();
            }
            catch { }
            string sp_tt = "";
            try
            {
                sp_tt = tt_phat.Value.ToString();
            }
            catch { }
            // This selection block repeats the one in sl_khai_thac_di_ct_xem, so a change to the
            // unit rules has to be made in both.
            string p = "CPN_KTHAC_DI_TDO_PHAT_CT_1";
            object[] _p =
            {       clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)
                    ,sp_dt,sp_kh,sp_tt};
            if (bp.ma_dvi == "230")
            {
                p = "CPN_KTHAC_DI_TDO_PHAT_CT_230";
            }
            string temp_knai = "0";
            try
            {
                temp_knai = tt_knai.Value.ToString();
            }
            catch
            {

            }
            if (bp.ma_dvi == "330")
            {
                p = "CPN_KTHAC_DI_TDO_PHAT_CT_330";
                object[] _p23 =
                {   clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)
                    ,sp_dt,sp_kh,sp_tt,temp_knai};

                ds_p = dbsql.Fds_LKE(_p23, p);
            }
            else
            {
                ds_p = dbsql.Fds_LKE(_p, p);
            }
            _dtc = ds_p.Tables[0];
            _dtp = _dtc.Copy();
            _dtp.TableName = "BK";
            for (int i = 1; i <= _dtp.Rows.Count; i++)
            {
                _dtp.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(_dtp);
            DataTable dtch = new DataTable();
            dtch.Columns.Add("ngay_d", typeof(string));
            dtch.Columns.Add("ngay_c", typeof(string));
            dtch.Columns.Add("buu_dien", typeof(string));
            dtch.Columns.Add("ten_cty", typeof(string));
            dtch.Columns.Add("tong_sl", typeof(string));
            dtch.Columns.Add("tong_dchi", typeof(string));
            dtch.Rows.Add();
            dtch.Rows[0]["ngay_d"] = ngay_d.Text;
            dtch.Rows[0]["ngay_c"] = ngay_c.Text;
            dtch.Rows[0]["buu_dien"] = sp_dt;
            dtch.Rows[0]["ten_cty"] = bp.ten_dvi;
            // tong_sl is the number of rows returned, counted after numbering, so 0 for an empty
            // result.
            dtch.Rows[0]["tong_sl"] = _dtp.Rows.Count;
            try
            {
                // tong_dchi is read from the first row only; an empty result or a missing column
                // throws, and the catch leaves "".
                dtch.Rows[0]["tong_dchi"] = _dtp.Rows[0]["tong_dchi"].ToString();
            }
            catch
            {
                dtch.Rows[0]["tong_dchi"] = "";
            }
            dtch.AcceptChanges();
            dtch.TableName = "CH";
            ds.Tables.Add(dtch);
            // Danh sách đơn hàng giống kiểu Excel
            // Xử lý excel
            string _xb_excel = "tke_kthac_di_ct";
            string _xb_name_excel = ""; string bc = "";
            try
            {
                // dbsql.Fdt_LKE is called with "TKE_KTHAC_DI_CT" and "PBP_KIEU_BC". Its first
                // row's ten_bc replaces the default template name and kieu fills bc. Any failure
                // keeps "tke_kthac_di_ct" and an empty bc.
                DataTable dr = dbsql.Fdt_LKE("TKE_KTHAC_DI_CT", "PBP_KIEU_BC");

                _xb_excel = dr.Rows[0]["ten_bc"].ToString();
                try
                {
                    bc = dr.Rows[0]["kieu"].ToString();
                }
                catch
                {

                }
            }
            catch
            {

            }
            try
            {
                // A non-empty dr_mau value is appended after an underscore, so ten_bc
                // "tke_kthac_di_ct" with value "2" loads tke_kthac_di_ct_2.xml; a null value
                // throws into the catch and adds nothing.
                string xa_mau = dr_mau.Value.ToString();
                if (xa_mau != "")
                    _xb_excel += "_" + xa_mau;
            }
            catch { }
            _xb_name_excel = "";
            if (b_kieu_in == "E")// excel
            {
                try
                {
                    float _pos_c = 0, _pos_cc = 0;
                    try
                    {
                        _pos_c = float.Parse(bp.ten_db);
                        _pos_cc = float.Parse(bp.ten_dbo);
                    }
                    catch { }
                    // Unit 920, or a lookup kieu of exactly "excel", uses InputExcel_goc_NoExcel,
                    // which takes no server or placement arguments; every other case uses
                    // InputExcel with them.
                    if (bp.ma_dvi == "920" || bc == "excel")
                        c_excelmau.InputExcel_goc_NoExcel(ds, _xb_excel + ".xml", "output/", ref _xb_name_excel);
                    else
                        c_excelmau.InputExcel(ds, _xb_excel + ".xml", "output/", ref _xb_name_excel, bp.ten_sv, _pos_c, _pos_cc, 0, 0);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }
            }
            else
            {
                // The viewer always opens tien_do_bao_phat_dtac.rpt, so the looked-up name and
                // dr_mau suffix affect only the Excel path.
                QuameFen.Forms.BC_KT frm = new QuameFen.Forms.BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                frm.Show();
            }


        }
        private void sl_khai_thac_den_ct(string b_kieu)
        {
            if (b_kieu == "")
                sl_khai_thac_den_ct_xem("");
            else
                sl_khai_thac_den_ct_excel(b_kieu);
        }
        /// <summary>
        /// Reads five filters: ma_dt, ma_kh, the ma_cbo type, tt_phat and the unit picked in
        /// ma_dvi. It then calls a detail procedure chosen by the session unit code, numbers the
        /// rows, applies the column list and binds to gr_kt_den_ct.
        /// </summary>
        private void sl_khai_thac_den_ct_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds_p = new DataSet();
            DataTable _dtc = new DataTable();
            DataTable _dtp = new DataTable();
            // The session object here is iP_ma_dvi; its ma_dvi field, not the ma_dvi combo,
            // decides which procedure runs.
            Cthuvien.se.se_nsd iP_ma_dvi = Cthuvien.se.Fse_KTRA();
            string sp_dt = "";
            try
            {
                sp_dt =ma_dt.Value.ToString();
            }
            catch { }
            string sp_kh = "";
            try
            {
                sp_kh = ma_kh.Value.ToString();
            }
            catch { }
            string sp_loai = "";
            try
            {
                sp_loai = ma_cbo.Value.ToString();
            }
            catch
            {

            }

            string sp_tt = "";
            try
            {
                sp_tt =tt_phat.Value.ToString();
            }
            catch { }
            string p_dvi = "";
            try
            {
                // SelectedValue is null when nothing is selected, so ToString throws and p_dvi
                // stays "".
                p_dvi = ma_dvi.SelectedValue.ToString();
            }
            catch { }
            object[] _p =
            {       clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)
                    ,sp_dt,sp_kh,sp_tt};

            // Both argument arrays are built up front. The seven-argument one adds ma_cbo and the
            // selected unit and is used only by the 640 and 830 unit groups.
            object[] _p23 =
            {       clsd.CNG_SO(ngay_d.Text)
                    ,clsd.CNG_SO(ngay_c.Text)
                    ,sp_dt,sp_kh,sp_tt,sp_loai,p_dvi};
            string pp = "CPN_KTHAC_DEN_TDO_PHAT_CT_1";
            // Units 640, 641 and 642 share the _640_1 procedure, and 830, 831 and 832 share _830;
            // both take the seven-argument array.
            if (iP_ma_dvi.ma_dvi == "640" || iP_ma_dvi.ma_dvi == "641" || iP_ma_dvi.ma_dvi == "642")
            {
                
                pp = "CPN_KTHAC_DEN_TDO_PHAT_CT_640_1";
                ds_p = dbsql.Fds_LKE(_p23, pp);
            }
            else if (iP_ma_dvi.ma_dvi == "830" || iP_ma_dvi.ma_dvi == "831" || iP_ma_dvi.ma_dvi == "832")
            {
              
                pp = "CPN_KTHAC_DEN_TDO_PHAT_CT_830";
                ds_p = dbsql.Fds_LKE(_p23, pp);
            }
            else
            {
                // The fallback names the procedure literally rather than through pp, which still
                // holds the same _1 name at this point.
                ds_p = dbsql.Fds_LKE(_p, "CPN_KTHAC_DEN_TDO_PHAT_CT_1");
            }
            _dtc = ds_p.Tables[0];
            for (int i = 0; i < _dtc.Rows.Count; i++)
            {
                // Writes a 1-based integer into the first column, so that column must accept
                // numbers; an empty result skips the loop and binds an empty grid.
                _dtc.Rows[i][0] = (i + 1);
            }
            // The column list includes ten_dvi, ten_bp, huyen, dvu and phong, which the "di"
            // detail list does not have.
            bang.P_BO_COT(ref _dtc, "stt,ngay_ht,so_hieu,nguoi_nhan,ngay_nhan,gio_nhan,dchi,tinh,bill_dtac,ghi_chu,ma_kh,kluong,ngay_kt_di,dtac,ten_dvi,ten_bp,tt_phat,cod,huyen,dvu,phong", 1);
            gr_kt_den_ct.DataSource = _dtc;
        }
    }
}
