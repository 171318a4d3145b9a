/*
 * Builds a family of reports from the form's filter controls. Each method reads dates, customer,
 * province, service and other selections, and passes them positionally to a stored procedure
 * through c.dbsql.Fdt_LKE or Fds_LKE. It numbers the result rows in "stt" and puts a copy of the
 * result into a new DataSet next to a one-row header table holding the date range, unit name or
 * address, and formatted totals. Session data from c.se.Fse_KTRA supplies the unit code, unit name
 * and the server values used for export. Most methods then look up a template name through
 * PBP_KIEU_BC, and either export to Excel with c_excelmau.InputExcel when the kind is "E" or open
 * a BC_KT viewer on the matching .rpt file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using c = Cthuvien;
using Cthuvien;
using Infragistics.Win;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao : c.fnhap
    {
        /// <summary>
        /// Builds the detailed daily revenue report. It collects the filters, picks a stored
        /// procedure and argument list by unit code, and fills detail table "BK" and header "CH"
        /// with three totals. It then resolves the template name plus an optional variant suffix
        /// and sends the DataSet to Excel or to the BC_KT viewer, depending on b_kieu.
        /// </summary>
        private void doanh_thu(string b_kieu)
        {
            // Session data is read first because the unit code decides the procedure name and
            // argument list below, and the unit name and server values are needed for the header
            // and the export.
            c.se.se_nsd ds_dvi = c.se.Fse_KTRA();
            DataSet DS = new DataSet();
            DataTable dtT = new DataTable();
            DataTable dtTI = new DataTable();
            // An empty service box becomes "-1". This value is replaced later if the dich_vu combo
            // is visible.
            string s_dvu = dvu.Text.Trim();
            if (s_dvu == "")
                s_dvu = "-1";
            string ma_tinh = "";
            string ma_cbo_text = "";
            try
            {
                // The visible dich_vu combo selects which filter set is used. With it visible,
                // service, province and delivery come from the combos, and the codes HCM and DNG
                // are swapped for fixed six-digit codes. Otherwise the province comes from
                // noi_den's text through ma_tinh_bchinh. If any read throws (for example a null
                // Value), the remaining variables keep their earlier values.
                if (dich_vu.Visible)
                {
                    s_dvu = dich_vu.Value.ToString();
                    ma_tinh = tinh.Value.ToString();
                    if (ma_tinh=="HCM")
                        ma_tinh = "700000";
                    
                    if (ma_tinh == "DNG")
                        ma_tinh = "550000";
                    
                    ma_cbo_text  = giao_hang.Value.ToString();
                }
                else
                {
                    ma_tinh = noi_den.Text;
                    ma_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_tinh);
                }
            }
            catch
            {

            }


            // Delivery is read again in its own try. If the block above threw before reaching
            // giao_hang, for instance on a null tinh.Value, ma_cbo_text still gets its value here.
            try
            {
                if (dich_vu.Visible)
                {
                    ma_cbo_text = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            string tui_so_text = "";
            try
            {
                tui_so_text = tui_so.Text;
            }
            catch
            {

            }
            //Chon kieu bao cao
            string bao_cao = "K";
            // The report kind is "K" by default. It becomes "C" when chk_tct is ticked or when the
            // current report name is doanh_thu_tct, so either condition alone is enough.
            if (chk_tct.Checked)
                bao_cao = "C";

            if (m_ten_bao_cao=="doanh_thu_tct")
            {
                bao_cao = "C";
            }

            string ma_bp = "";
            try
            {
                // ma_bp is only sent to the procedure in the twelve-argument list used for unit
                // code "640". For every other unit it is read but not passed on.
                ma_bp = ma_cbo.Value.ToString();
            }
            catch
            {

            }

            string bc_khu_vuc = "";
            // The area filter is read only while kvuc is visible. Otherwise an empty string is
            // sent as the last argument of obj.
            if (kvuc.Visible)
            {
                try
                {
                    bc_khu_vuc = kvuc.Value.ToString();
                }
                catch { }
            }
            
            // The procedure binds these values by position, so their order must match its
            // parameters. obj1 is obj with ma_bp appended as a twelfth value.
            object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, s_dvu, loai_bp.Value, ma_cbo_text, tui_so_text, bao_cao, bc_khu_vuc};
            object[] obj1= { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, s_dvu, loai_bp.Value, ma_cbo_text, tui_so_text, bao_cao, bc_khu_vuc, ma_bp };
            // The procedure name starts at a default and is overridden by unit code. The three
            // codes are distinct, so at most one override applies.
            string bao_cao_cr = "CPN_BC_DT_NGAY_CT_1";
            if (ds_dvi.ma_dvi =="230")
            {
                bao_cao_cr = "VTAI_BC_DT_NGAY_CT_PHONG_04_01_2019";
            }


            if (ds_dvi.ma_dvi == "590")
            {
                bao_cao_cr = "CPN_BC_DT_NGAY_CT_590";
            }

            if (ds_dvi.ma_dvi == "640")
            {
                bao_cao_cr = "CPN_BC_DT_NGAY_CT";
            }

            
                // The two argument arrays are chosen by the same unit-code test as the procedure
                // name above. A query failure shows the message and returns without building any
                // report.
                try
            {
                if (ds_dvi.ma_dvi == "640")
                {
                    dtT = c.dbsql.Fdt_LKE(obj1, bao_cao_cr);
                }
                else
                    dtT = c.dbsql.Fdt_LKE(obj, bao_cao_cr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Row numbers start at 1, so the first row gets stt 1 and a 3-row result gets 1, 2, 3.
            // The result must contain an "stt" column, or the assignment throws.
            for (int i = 0; i < dtT.Rows.Count; i++)
            {
                dtT.Rows[i]["stt"] = i + 1;
            }
            // A DataTable can belong to only one DataSet. Adding a copy named "BK" keeps
            // DS.Tables.Add from failing if the returned table is already owned elsewhere.
            dtTI = dtT.Copy();
            dtTI.TableName = "BK";
            DS.Tables.Add(dtTI);

            // The header table "CH" holds exactly one row, with every column typed as string, so
            // the totals are stored as already-formatted text.
            DataTable dt = new DataTable();
            dt.TableName = "CH";
            dt.Columns.Add("ngay_d", typeof(string));
            dt.Columns.Add("ngay_c", typeof(string));
            dt.Columns.Add("ten_cty", typeof(string));
            dt.Columns.Add("tong", typeof(string));
            dt.Columns.Add("cc_ppnl_vat", typeof(string));
            dt.Columns.Add("pp_vat", typeof(string));
            dt.Columns.Add("nvgn", typeof(string));
            dt.Rows.Add();
            dt.Rows[0][0] = ngay_d.Text;
            dt.Rows[0][1] = ngay_c.Text;
            dt.Rows[0][2] = ds_dvi.ten_dvi;
            // Each total is the Fn_TIM_TONG result for the named column of the detail table,
            // passed through SO_CSO with argument 1 before it is stored as text.
            dt.Rows[0][3] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "tong"), 1);
            dt.Rows[0][4] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "cc_ppnl_vat"), 1);
            dt.Rows[0][5] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "pp_vat"), 1);
            // The nvgn header field is filled with the tui_so text, not with a computed value.
            dt.Rows[0][6] = tui_so_text;
            dt.AcceptChanges();
            DS.Tables.Add(dt);


            // The template name defaults to "DT_NGAY_CT". A stored override from PBP_KIEU_BC
            // replaces it, and if the lookup throws or returns no rows, the exception is swallowed
            // and the default stays.
            string bc_mau_excel = "DT_NGAY_CT";
            try
            {
                DataTable lmau = c.dbsql.Fdt_LKE("DT_NGAY_CT", "PBP_KIEU_BC");
                bc_mau_excel = lmau.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }


            try
            {
                // A non-zero selection in dr_mau adds a variant suffix. For example, template
                // "DT_NGAY_CT" with index 2 becomes "DT_NGAY_CT_2", and index 0 leaves the name
                // unchanged.
                string odr = dr_mau.SelectedIndex.ToString();
                if (odr != "0")
                {
                    bc_mau_excel = bc_mau_excel + "_" + odr;
                }
            }
            catch
            {

            }

            string bc_output = "";
            // output excel
            if (b_kieu == "E")
            {
                try
                {
                    // The three values are parsed in one try. If ten_db parses but ten_dbo does
                    // not, both _dbo and _dip stay 0. _dvp is never assigned and is always passed
                    // as 0.
                    float _db = 0;
                    float _dbo = 0;
                    float _dip = 0;
                    float _dvp = 0;
                    try
                    {
                        _db = float.Parse(ds_dvi.ten_db);
                        _dbo = float.Parse(ds_dvi.ten_dbo);
                        _dip = float.Parse(ds_dvi.ip);
                    }
                    catch
                    {

                    }

                    try
                    {


                        // The export receives the DataSet, the template file name with ".xml", the
                        // output folder and the server name, and it can set bc_output through the
                        // ref parameter. In this method its errors are shown to the user.
                        c_excelmau.InputExcel(DS, bc_mau_excel + ".xml", "output/", ref bc_output, ds_dvi.ten_sv, _db, _dbo, _dip, _dvp);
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
                // Any b_kieu other than "E" opens the BC_KT viewer on the same template name with
                // ".rpt".
                BC_KT mf1 = new BC_KT(DS, bc_mau_excel + ".rpt", "");
                mf1.Show();
            }

        }
        /// <summary>
        /// Builds the detailed business-result report. It follows the same flow as doanh_thu, with
        /// these differences: the service starts at "-1" without reading dvu, a fixed procedure
        /// takes nine arguments, the header has one total (tong_thu), and there is no template
        /// variant suffix.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            DataSet DS = new DataSet();
            DataTable dtT = new DataTable();
            DataTable dtTI = new DataTable();
            string s_dvu = "-1";
            string ma_tinh = "";
            string ma_cbo_text = "";
            try
            {
                if (dich_vu.Visible)
                {
                    s_dvu = dich_vu.Value.ToString();
                    ma_tinh = tinh.Value.ToString();
                    if (ma_tinh == "HCM")
                        ma_tinh = "700000";

                    if (ma_tinh == "DNG")
                        ma_tinh = "550000";

                    ma_cbo_text = giao_hang.Value.ToString();
                }
                else
                {
                    ma_tinh = noi_den.Text;
                    ma_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_tinh);
                }
            }
            catch
            {

            }


            try
            {
                if (dich_vu.Visible)
                {
                    ma_cbo_text = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            string tui_so_text = "";
            try
            {
                tui_so_text = tui_so.Text;
            }
            catch
            {

            }


            // These nine values follow the same positional order as the first nine arguments of
            // doanh_thu's list. There is no report kind, area or department value.
            object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, s_dvu, loai_bp.Value, ma_cbo_text, tui_so_text };
            try
            {
                dtT = c.dbsql.Fdt_LKE(obj, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            for (int i = 0; i < dtT.Rows.Count; i++)
            {
                dtT.Rows[i]["stt"] = i + 1;
            }
            dtTI = dtT.Copy();
            dtTI.TableName = "BK";
            DS.Tables.Add(dtTI);

            DataTable dt = new DataTable();
            dt.TableName = "CH";
            dt.Columns.Add("ngay_d", typeof(string));
            dt.Columns.Add("ngay_c", typeof(string));
            dt.Columns.Add("ten_cty", typeof(string));
            dt.Columns.Add("tong_thu", typeof(string));
            dt.Rows.Add();
            // Session data is read here only for the header's unit name and the export settings.
            // The procedure call above does not depend on it.
            c.se.se_nsd ds_dvi = c.se.Fse_KTRA();
            dt.Rows[0][0] = ngay_d.Text;
            dt.Rows[0][1] = ngay_c.Text;
            dt.Rows[0][2] = ds_dvi.ten_dvi;
            dt.Rows[0][3] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "tong_thu"), 1);
            dt.AcceptChanges();
            DS.Tables.Add(dt);


            // The fallback name "KQKD_CT_200" differs from the lookup key "KQKD_CT", so a failed
            // lookup renders with that fixed template.
            string bc_mau_excel = "KQKD_CT_200";
            try
            {
                DataTable lmau = c.dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                bc_mau_excel = lmau.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }




            string bc_output = "";
            // output excel
            if (b_kieu == "E")
            {
                try
                {
                    float _db = 0;
                    float _dbo = 0;
                    float _dip = 0;
                    float _dvp = 0;
                    try
                    {
                        _db = float.Parse(ds_dvi.ten_db);
                        _dbo = float.Parse(ds_dvi.ten_dbo);
                        _dip = float.Parse(ds_dvi.ip);
                    }
                    catch
                    {

                    }

                    try
                    {


                        // Unlike doanh_thu, an export failure here is swallowed by the inner
                        // catch, so no message appears and no output is produced.
                        c_excelmau.InputExcel(DS, bc_mau_excel + ".xml", "output/", ref bc_output, ds_dvi.ten_sv, _db, _dbo, _dip, _dvp);
                    }
                    catch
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
                BC_KT mf1 = new BC_KT(DS, bc_mau_excel + ".rpt", "");
                mf1.Show();
            }


        }
        /// <summary>
        /// Builds the daily payment report. When dich_vu is hidden there is no fallback branch, so
        /// ma_tinh stays an empty string and the service stays "-1".
        /// </summary>
        private void tt_ct_ngay(string b_kieu)
        {
            DataSet DS = new DataSet();
            DataTable dtT = new DataTable();
            DataTable dtTI = new DataTable();
            string s_dvu ="-1";
            string ma_tinh = "";
            string ma_cbo_text = "";
            try
            {
                if (dich_vu.Visible)
                {
                    s_dvu = dich_vu.Value.ToString();
                    ma_tinh = tinh.Value.ToString();
                    if (ma_tinh == "HCM")
                        ma_tinh = "700000";

                    if (ma_tinh == "DNG")
                        ma_tinh = "550000";

                    ma_cbo_text = giao_hang.Value.ToString();
                }
                
            }
            catch
            {

            }


            try
            {
                if (dich_vu.Visible)
                {
                    ma_cbo_text = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, s_dvu, loai_bp.Value, ma_cbo_text};
            // The query is not wrapped in try here, so a database error leaves this method as an
            // exception instead of showing a message box.
            dtT = c.dbsql.Fdt_LKE(obj, "CPN_BC_DT_TT_NGAY_CT");
            string ma_h= "";
            for (int i = 0; i < dtT.Rows.Count; i++)
            {
                dtT.Rows[i]["stt"] = i + 1;
                ma_h = dtT.Rows[i]["ngay_ht"].ToString();
                // ngay_ht arrives as an eight-character year-month-day string and is rewritten as
                // day/month/year: "20190422" becomes "22/04/2019". A value shorter than eight
                // characters makes Substring throw.
                dtT.Rows[i]["ngay_ht"] = ma_h.Substring(6,2) + "/" + ma_h.Substring(4, 2) + "/" + ma_h.Substring(0, 4);
            }
            dtTI = dtT.Copy();
            dtTI.TableName = "BK";
            DS.Tables.Add(dtTI);

            DataTable dt = new DataTable();
            dt.TableName = "CH";
            dt.Columns.Add("ngay_d", typeof(string));
            dt.Columns.Add("ngay_c", typeof(string));
            dt.Columns.Add("ten_cty", typeof(string));
            dt.Columns.Add("tong", typeof(string));
            dt.Columns.Add("cc_ppnl_vat", typeof(string));
            dt.Columns.Add("pp_vat", typeof(string));
            dt.Columns.Add("giao_nhan", typeof(string));
            dt.Columns.Add("gn_tt", typeof(string));
            dt.Columns.Add("gn_ton", typeof(string));
            // The header carries twelve totals in three groups (giao_nhan, chi_nhanh, khcn), each
            // with its own _tt and _ton pair. Every column here must exist in the detail result
            // for its total to be taken.
            dt.Columns.Add("chi_nhanh", typeof(string));
            dt.Columns.Add("cn_tt", typeof(string));
            dt.Columns.Add("cn_ton", typeof(string));
            dt.Columns.Add("khcn", typeof(string));
            dt.Columns.Add("kh_tt", typeof(string));
            dt.Columns.Add("kh_ton", typeof(string));
            dt.Rows.Add();
            c.se.se_nsd ds_dvi = c.se.Fse_KTRA();
            dt.Rows[0][0] = ngay_d.Text;
            dt.Rows[0][1] = ngay_c.Text;
            dt.Rows[0][2] = ds_dvi.ten_dvi;
            // Header columns 3 to 14 are filled by position, so they must stay in the same order
            // as the Columns.Add calls above.
            dt.Rows[0][3] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "tong"), 1);
            dt.Rows[0][4] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "cc_ppnl_vat"), 1);
            dt.Rows[0][5] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "pp_vat"), 1);
            dt.Rows[0][6] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "giao_nhan"), 1);
            dt.Rows[0][7] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "gn_tt"), 1);
            dt.Rows[0][8] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "gn_ton"), 1);
            dt.Rows[0][9] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "chi_nhanh"), 1);
            dt.Rows[0][10] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "cn_tt"), 1);
            dt.Rows[0][11] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "cn_ton"), 1);
            dt.Rows[0][12] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "khcn"), 1);
            dt.Rows[0][13] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "kh_tt"), 1);
            dt.Rows[0][14] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "kh_ton"), 1);
            dt.AcceptChanges();
            DS.Tables.Add(dt);


            string bc_mau_excel = "TT_NGAY_CT";
            try
            {
                DataTable lmau = c.dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                bc_mau_excel = lmau.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }


            string bc_output = "";
            // output excel
            if (b_kieu == "E")
            {
                try
                {
                    float _db = 0;
                    float _dbo = 0;
                    float _dip = 0;
                    float _dvp = 0;
                    try
                    {
                        _db = float.Parse(ds_dvi.ten_db);
                        _dbo = float.Parse(ds_dvi.ten_dbo);
                        _dip = float.Parse(ds_dvi.ip);
                    }
                    catch
                    {

                    }

                    try
                    {


                        c_excelmau.InputExcel(DS, bc_mau_excel + ".xml", "output/", ref bc_output, ds_dvi.ten_sv, _db, _dbo, _dip, _dvp);
                    }
                    catch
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
                BC_KT mf1 = new BC_KT(DS, bc_mau_excel + ".rpt", "");
                mf1.Show();
            }
        }
        /// <summary>
        /// Builds the daily difference listing. It uses the same filter and date handling as
        /// tt_ct_ngay, with a different procedure, and its header compares original, difference and
        /// new values for count, weight and revenue.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet DS = new DataSet();
            DataTable dtT = new DataTable();
            DataTable dtTI = new DataTable();
            string s_dvu = "-1";
            string ma_tinh = "";
            string ma_cbo_text = "";
            try
            {
                if (dich_vu.Visible)
                {
                    s_dvu = dich_vu.Value.ToString();
                    ma_tinh = tinh.Value.ToString();
                    if (ma_tinh == "HCM")
                        ma_tinh = "700000";

                    if (ma_tinh == "DNG")
                        ma_tinh = "550000";

                    ma_cbo_text = giao_hang.Value.ToString();
                }

            }
            catch
            {

            }


            try
            {
                if (dich_vu.Visible)
                {
                    ma_cbo_text = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, ma_tinh, gio.Value, s_dvu, loai_bp.Value, ma_cbo_text };
            // As in tt_ct_ngay, a query error is not caught here and propagates to the caller.
            dtT = c.dbsql.Fdt_LKE(obj, "CPN_BC_DT_CL_CT");
            string ma_h = "";
            for (int i = 0; i < dtT.Rows.Count; i++)
            {
                dtT.Rows[i]["stt"] = i + 1;
                ma_h = dtT.Rows[i]["ngay_ht"].ToString();
                // Same date rewrite as in tt_ct_ngay: "20190422" becomes "22/04/2019".
                dtT.Rows[i]["ngay_ht"] = ma_h.Substring(6, 2) + "/" + ma_h.Substring(4, 2) + "/" + ma_h.Substring(0, 4);
            }
            dtTI = dtT.Copy();
            dtTI.TableName = "BK";
            DS.Tables.Add(dtTI);

            DataTable dt = new DataTable();
            dt.TableName = "CH";
            dt.Columns.Add("ngay_d", typeof(string));
            dt.Columns.Add("ngay_c", typeof(string));
            // This header has no unit name column. Its nine totals start at index 2, in the same
            // order as the columns added here.
            dt.Columns.Add("so_kien_goc", typeof(string));
            dt.Columns.Add("kluong_goc", typeof(string));
            dt.Columns.Add("dt_goc", typeof(string));
            dt.Columns.Add("so_kien_cl", typeof(string));
            dt.Columns.Add("kluong_cl", typeof(string));
            dt.Columns.Add("dt_cl", typeof(string));
            dt.Columns.Add("so_kien_moi", typeof(string));
            dt.Columns.Add("kluong_moi", typeof(string));
            dt.Columns.Add("dt_moi", typeof(string));
            dt.Rows.Add();
            c.se.se_nsd ds_dvi = c.se.Fse_KTRA();
            dt.Rows[0][0] = ngay_d.Text;
            dt.Rows[0][1] = ngay_c.Text;
            dt.Rows[0][2] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "so_kien_goc"), 1);
            dt.Rows[0][3] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "kluong_goc"), 1);
            dt.Rows[0][4] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "dt_goc"), 1);
            dt.Rows[0][5] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "so_kien_cl"), 1);
            dt.Rows[0][6] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "kluong_cl"), 1);
            dt.Rows[0][7] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "dt_cl"), 1);
            dt.Rows[0][8] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "so_kien_moi"), 1);
            dt.Rows[0][9] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "kluong_moi"), 1);
            dt.Rows[0][10] = c.chuyen.SO_CSO(c.bang.Fn_TIM_TONG(dtT, "dt_moi"), 1);
            dt.AcceptChanges();
            DS.Tables.Add(dt);


            string bc_mau_excel = "DT_CL_CT";
            try
            {
                DataTable lmau = c.dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                bc_mau_excel = lmau.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }


            string bc_output = "";
            // output excel
            if (b_kieu == "E")
            {
                try
                {
                    float _db = 0;
                    float _dbo = 0;
                    float _dip = 0;
                    float _dvp = 0;
                    try
                    {
                        _db = float.Parse(ds_dvi.ten_db);
                        _dbo = float.Parse(ds_dvi.ten_dbo);
                        _dip = float.Parse(ds_dvi.ip);
                    }
                    catch
                    {

                    }

                    try
                    {


                        c_excelmau.InputExcel(DS, bc_mau_excel + ".xml", "output/", ref bc_output, ds_dvi.ten_sv, _db, _dbo, _dip, _dvp);
                    }
                    catch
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
                BC_KT mf1 = new BC_KT(DS, bc_mau_excel + ".rpt", "");
                mf1.Show();
            }
        }
        /// <summary>
        /// Builds the summary revenue report. Its procedure takes the date range, province, bag
        /// grouping, report type, new-customer filter, report kind and, for unit code "148" only, a
        /// status value.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            DataSet DS = new DataSet();
            DataTable dtT = new DataTable();
            string ma_tinh = "";
            try
            {
                if (dich_vu.Visible)
                {
                    ma_tinh = tinh.Value.ToString();
                }
                else
                {
                    ma_tinh = noi_den.Text;
                }
                // Unlike doanh_thu, the ma_tinh_bchinh mapping is applied here to both the combo
                // value and the noi_den text.
                ma_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_tinh);
            }
            catch
            {

            }


            //Nhom theo tui
            string nhom_tui = "";
            // If reading tui_so throws, the grouping falls back to an empty string.
            try
            {
                nhom_tui = tui_so.Text;
            }
            catch
            {
                nhom_tui = "";
            }

            

            // The report type defaults to "0" and keeps it if l_bc has no value.
            string kieu_bc = "0";
                        try
            {
                kieu_bc = l_bc.Value.ToString();
                }
            catch { }
            //Loc kh moi
            string chk_lockh_moi = "0";
            // The new-customer filter is sent as the string "1" or "0", not as a boolean.
            if (chk_kh_moi.Checked)
                chk_lockh_moi = "1";

            //Chon kieu bao cao
            string bao_cao = "K";
            if (chk_tct.Checked)
                bao_cao = "C";

            c.se.se_nsd ds_dvi = c.se.Fse_KTRA();
            string ma_tthai = "";
            // Unit code "148" sends an eighth argument, the status from trang_thai (empty if it
            // cannot be read), to its own procedure. All other units send seven arguments.
            if (ds_dvi.ma_dvi == "148")
            {

                try
                {
                    ma_tthai = trang_thai.Value.ToString();
                }
                catch
                {
                    ma_tthai = "";
                }


                object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_tinh, nhom_tui, kieu_bc, chk_lockh_moi, bao_cao, ma_tthai };

                try
                {
                    dtT = c.dbsql.Fdt_LKE(obj, "CPN_BC_DOANH_THU_TH_1_PHONG_22042019");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
                object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_tinh, nhom_tui, kieu_bc, chk_lockh_moi, bao_cao };

                try
                {
                    dtT = c.dbsql.Fdt_LKE(obj, "CPN_BC_DOANH_THU_TH_1");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            
            // The counter dem always equals i + 1, so numbering matches the other methods.
            int dem = 0;
            for (int i = 0; i < dtT.Rows.Count; i++)
            {
                dem = dem + 1;
                dtT.Rows[i]["stt"] = dem;
            }

            DataTable dtT_B = new DataTable();
            dtT_B = dtT.Copy();
            dtT_B.TableName = "BK";
            DS.Tables.Add(dtT_B);


            // The header name "CH" is set after the row is filled but before the table is added to
            // DS. Only the name at add time matters for lookup.
            DataTable dtT_C = new DataTable();
            dtT_C.Columns.Add("ngay_d", typeof(string));
            dtT_C.Columns.Add("ngay_c", typeof(string));
            dtT_C.Columns.Add("dchi", typeof(string));
            dtT_C.Columns.Add("ten_cty", typeof(string));
            dtT_C.Rows.Add();
            dtT_C.Rows[0][0] = ngay_d.Text;
            dtT_C.Rows[0][1] = ngay_c.Text;
            dtT_C.Rows[0][2] = ds_dvi.dchi_dvi;
            dtT_C.Rows[0][3] = ds_dvi.ten_dvi;
            dtT_C.AcceptChanges();
            dtT_C.TableName = "CH";
            DS.Tables.Add(dtT_C);


            string bc_output = "";
            // The fallback template name "doanh_thu_th" differs from the lookup key "DT_NGAY_TH".
            // A failed lookup keeps the fallback.
            string mau_excel = "doanh_thu_th";
            try
            {
                DataTable lmau = c.dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                mau_excel = lmau.Rows[0]["ten_bc"].ToString();
            }
            catch
            {
            }

            // output excel
            if (b_kieu == "E")
            {
                try
                {
                    float _db = 0;
                    float _dbo = 0;
                    float _dip = 0;
                    float _dvp = 0;
                    try
                    {
                        _db = float.Parse(ds_dvi.ten_db);
                        _dbo = float.Parse(ds_dvi.ten_dbo);
                        _dip = float.Parse(ds_dvi.ip);
                    }
                    catch
                    {

                    }

                    try
                    {
                        // Export errors are swallowed here as well, so a failed export shows
                        // nothing.
                        c_excelmau.InputExcel(DS, mau_excel + ".xml", "output/", ref bc_output, ds_dvi.ten_sv, _db, _dbo, _dip, _dvp);
                    }
                    catch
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
                BC_KT mf1 = new BC_KT(DS, mau_excel + ".rpt", "");
                mf1.Show();
            }

        }
        /// <summary>
        /// Builds a fixed summary report from customer, bag and date range. It only opens the
        /// viewer on "doanh_thu_th_cd.rpt", with no template lookup, no row numbering and no Excel
        /// path.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            DataSet DS = new DataSet();
            DataSet DS1 = new DataSet();
            DataTable dtT = new DataTable();


            string ma_kh_text = ma_kh.Text.Trim();
            
            // tui_so is read without a try, unlike in the other methods, so a failure here leaves
            // the method.
            string tui_so_text = tui_so.Text;

            
            object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text), ma_kh_text, tui_so_text };

            // Fds_LKE returns a DataSet and only its first table is used. An empty result set
            // makes Tables[0] throw, with no handler in this method.
            DS1 = c.dbsql.Fds_LKE(obj, "CPN_BC_DOANH_THU_TH_CD");
            dtT = DS1.Tables[0];
            DataTable dtT_B = new DataTable();
            // The first table still belongs to DS1. Copying detaches it so that it can be added to
            // DS, since a DataTable cannot sit in two DataSets at once.
            dtT_B = dtT.Copy();
            DS.Tables.Add(dtT_B);

            DataTable dtT_C = new DataTable();
            dtT_C.Columns.Add("ngay_d", typeof(string));
            dtT_C.Columns.Add("ngay_c", typeof(string));
            dtT_C.Columns.Add("dchi", typeof(string));
            dtT_C.Columns.Add("ten_cty", typeof(string));
            dtT_C.Rows.Add();
            dtT_C.Rows[0][0] = ngay_d.Text;
            dtT_C.Rows[0][1] = ngay_c.Text;

            c.se.se_nsd ds_dvi = c.se.Fse_KTRA();
            dtT_C.Rows[0][2] = ds_dvi.dchi_dvi;
            dtT_C.Rows[0][3] = ds_dvi.ten_dvi;
            dtT_C.AcceptChanges();
            DS.Tables.Add(dtT_C);
            // The report file name is fixed rather than resolved through PBP_KIEU_BC.
            BC_KT mf = new BC_KT(DS, "doanh_thu_th_cd.rpt", "");
            mf.Show();
            
        }


        /// <summary>
        /// Builds a staff revenue summary for the date range only. It numbers the rows, adds a
        /// header with the unit address and name, and opens "dt_nv_th.rpt" in the viewer.
        /// </summary>
        private void dt_nv_th()
        {
            DataSet DS = new DataSet();
            DataSet DS1 = new DataSet();
            DataTable dtT = new DataTable();
            
            object[] obj = { c.chuyen.CNG_SO(ngay_d.Text), c.chuyen.CNG_SO(ngay_c.Text) };

            DS1 = c.dbsql.Fds_LKE(obj, "CPN_BC_DT_NV_TH");
            dtT = DS1.Tables[0];

            // The first table returned must have an "stt" column. Numbering starts at 1.
            for (int i = 0; i < dtT.Rows.Count; i++)
            {
                dtT.Rows[i]["stt"] = i + 1;
            }


            DataTable dtT_B = new DataTable();
            // As in doanh_thu_th_cd, the copy is needed because dtT is still owned by DS1.
            dtT_B = dtT.Copy();
            DS.Tables.Add(dtT_B);

            DataTable dtT_C = new DataTable();
            dtT_C.Columns.Add("ngay_d", typeof(string));
            dtT_C.Columns.Add("ngay_c", typeof(string));
            dtT_C.Columns.Add("dchi", typeof(string));
            dtT_C.Columns.Add("ten_cty", typeof(string));
            dtT_C.Rows.Add();
            dtT_C.Rows[0][0] = ngay_d.Text;
            dtT_C.Rows[0][1] = ngay_c.Text;

            c.se.se_nsd ds_dvi = c.se.Fse_KTRA();
            dtT_C.Rows[0][2] = ds_dvi.dchi_dvi;
            dtT_C.Rows[0][3] = ds_dvi.ten_dvi;
            dtT_C.AcceptChanges();
            DS.Tables.Add(dtT_C);
            BC_KT mf = new BC_KT(DS, "dt_nv_th.rpt", "");
            mf.Show();

        }
    }
}
