/*
 * Builds report data from the filter controls on this form and either exports it to Excel or opens
 * it in a report viewer. Each method turns the typed dates through chuyen.CNG_SO, collects the
 * destination, customer and option values, and passes them by position to a stored procedure
 * through dbsql. The result is copied into a DataSet next to a one-row header table holding the
 * date range, session unit details and, in some reports, formatted totals. Most methods take a
 * template name from PBP_KIEU_BC or a fixed default. A b_kieu of "E" sends the DataSet to
 * c_excelmau.InputExcel with the .xml template, and any other value opens a BC_KT viewer on the
 * .rpt of the same name.
 */
using Cthuvien;
using static Cthuvien.se;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap
    {
        /// <summary>
        /// Detail report from CPN_KQKD_NGAY_CT_1. b_kieu "E" exports it to Excel and any other
        /// value opens the .rpt viewer. If the procedure throws, its message is shown and the
        /// method returns before any table or output is built.
        /// </summary>
        private void kqkd_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            // These defaults are what the procedure receives if the control reads below throw:
            // "-1" for the service and empty strings for destination and delivery. An exception
            // partway through the try keeps whatever was assigned before it.
            string dv_van_chuyen = "-1";
            string tinh_den = "";
            string giao_hang = "";
            try
            {
                // With dich_vu shown, the destination comes from the tinh selector, with two codes
                // replaced by fixed values. For example, "HCM" is sent as "700000". With dich_vu
                // hidden, the free text in noi_den goes through TRAN_KT.ma_tinh_bchinh instead.
                if (dich_vu.Visible)
                {
                    dv_van_chuyen = dich_vu.Value.ToString();
                    tinh_den = tinh.Value.ToString();
                    if (tinh_den == "HCM") tinh_den = "700000";
                    if (tinh_den == "DNG") tinh_den = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
                else
                {
                    tinh_den = noi_den.Text;
                    tinh_den = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den);
                }
            }
            catch
            {

            }

            string tso_inh = "";


            // Reads giao_hang again in its own try, so the delivery value is still set when the
            // block above threw before reaching its own read of it.
            try
            {
                if (dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            // The tui_so text becomes the ninth and last parameter. It stays empty if reading it
            // throws.
            try
            {
                tso_inh = tui_so.Text;
            }
            catch
            {

            }


            // Parameters are positional and must keep this order for the procedure: from-date,
            // to-date, customer code, destination, gio, service, loai_bp, delivery, tui_so.
            // gio.Value and loai_bp.Value go in as objects, without ToString.
            object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh_den, gio.Value, dv_van_chuyen, loai_bp.Value, giao_hang, tso_inh };

            try
            {
                dt = dbsql.Fdt_LKE(plist, "CPN_KQKD_NGAY_CT_1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            string str_loai_ct = "";
            // Numbers the stt column 1..n in the order the procedure returned the rows. The result
            // must have an stt column, otherwise indexing it by name throws.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }
            // The copy, named BK, is what goes into the DataSet. dt stays outside it and is still
            // read below for the header total.
            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);

            // Header table CH has exactly one row, filled by column index for the first three
            // cells and by name for the total. Its cells hold strings, so numbers are formatted
            // before they are stored.
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("tong_thu", typeof(string));
            dt_ch.Rows.Add();

            // se.Fse_KTRA supplies the session object that provides the unit name here and the
            // Excel layout values and ten_sv further down.
            se_nsd nsd = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = nsd.ten_dvi;

            // The total is what bang.Fn_TIM_TONG returns for column tong_thu of the procedure
            // result, turned into text by chuyen.SO_CSO with argument 1.
            dt_ch.Rows[0]["tong_thu"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong_thu"), 1);
            // AcceptChanges marks the header row as unchanged before the table is added to the
            // DataSet.
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            //Show Báo cáo
            string tt = "KQKD_CT_200";
            // The template base name is read from ten_bc in the first row PBP_KIEU_BC returns for
            // key KQKD_CT. Any exception, including one from an empty result, leaves the default
            // KQKD_CT_200.
            try
            {
                DataTable dt_t = dbsql.Fdt_LKE("KQKD_CT", "PBP_KIEU_BC");
                tt = dt_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string str_File_Name = "";
            if (b_kieu == "E")
            {
                try
                {
                    // Numeric layout values for InputExcel come from the session fields ten_db,
                    // ten_dbo and ip, in that order. Parsing stops at the first failure, so the
                    // later values stay 0, and dongct_tk1 is always 0.
                    float so_dong_bk = 0;
                    float dong_ndm = 0;
                    float dong_td = 0;
                    float dongct_tk1 = 0;

                    try
                    {
                        so_dong_bk = float.Parse(nsd.ten_db);
                        dong_ndm = float.Parse(nsd.ten_dbo);
                        dong_td = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Any exception from InputExcel is caught here and dropped, so an Excel
                        // failure produces no message. str_File_Name goes in by ref starting
                        // empty, along with the .xml template and the output/ folder.
                        c_excelmau.InputExcel(ds, tt + ".xml", "output/", ref str_File_Name, nsd.ten_sv, so_dong_bk, dong_ndm, dong_td, dongct_tk1);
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
                //Show Báo cáo
                BC_KT bc = new BC_KT(ds, tt + ".rpt", "");
                // Any b_kieu other than "E" opens the BC_KT viewer with the matching .rpt template
                // and an empty third argument.
                bc.Show();
            }
        }

        /// <summary>
        /// Same flow as kqkd_ct, with procedure CPN_BC_DT_TT_NGAY_CT and eight parameters (no
        /// tui_so). The procedure call is not wrapped here, so its exceptions leave the method.
        /// With dich_vu hidden, the destination stays empty rather than being taken from noi_den.
        /// </summary>
        private void tt_ct_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string dv_van_chuyen = "-1";
            string tinh_den = "";
            string giao_hang = "";
            try
            {
                if (dich_vu.Visible)
                {
                    dv_van_chuyen = dich_vu.Value.ToString();
                    tinh_den = tinh.Value.ToString();
                    if (tinh_den == "HCM") tinh_den = "700000";
                    if (tinh_den == "DNG") tinh_den = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            // Second read of giao_hang, so the delivery value is set even if the service or tinh
            // read above threw first.
            try
            {
                if (dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            // Eight positional parameters, in the same order as kqkd_ct without the trailing
            // tui_so.
            object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh_den, gio.Value, dv_van_chuyen, loai_bp.Value, giao_hang };

            dt = dbsql.Fdt_LKE(plist, "CPN_BC_DT_TT_NGAY_CT");

            string str_dd = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;

                // ngay_ht is expected to hold at least eight characters laid out as yyyyMMdd. It
                // is rewritten in place as dd/MM/yyyy from positions 6-7, 4-5 and 0-3. A shorter
                // value throws ArgumentOutOfRangeException, which nothing in this method catches.
                str_dd = dt.Rows[i]["ngay_ht"].ToString();
                dt.Rows[i]["ngay_ht"] = str_dd.Substring(6, 2) + "/" + str_dd.Substring(4, 2) + "/" + str_dd.Substring(0, 4);
            }

            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);

            // Header CH carries the date range, the unit name and one formatted total for each
            // amount column of the detail rows. Every header column is named after the result
            // column its total is taken from.
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("ten_cty", typeof(string));
            dt_ch.Columns.Add("tong", typeof(string));
            dt_ch.Columns.Add("cc_ppnl_vat", typeof(string));
            dt_ch.Columns.Add("pp_vat", typeof(string));
            dt_ch.Columns.Add("giao_nhan", typeof(string));
            dt_ch.Columns.Add("gn_tt", typeof(string));
            dt_ch.Columns.Add("gn_ton", typeof(string));
            dt_ch.Columns.Add("chi_nhanh", typeof(string));
            dt_ch.Columns.Add("cn_tt", typeof(string));
            dt_ch.Columns.Add("cn_ton", typeof(string));
            dt_ch.Columns.Add("khcn", typeof(string));
            dt_ch.Columns.Add("kh_tt", typeof(string));
            dt_ch.Columns.Add("kh_ton", typeof(string));
            dt_ch.Rows.Add();

            se_nsd nsd = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = nsd.ten_dvi;
            // Each total follows one pattern: bang.Fn_TIM_TONG over the named column of dt, then
            // chuyen.SO_CSO with argument 1. Adding an amount to the header means adding both its
            // column above and a line here.
            dt_ch.Rows[0]["tong"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1);
            dt_ch.Rows[0]["cc_ppnl_vat"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt_ch.Rows[0]["pp_vat"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt_ch.Rows[0]["giao_nhan"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1);
            dt_ch.Rows[0]["gn_tt"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt_ch.Rows[0]["gn_ton"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt_ch.Rows[0]["chi_nhanh"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1);
            dt_ch.Rows[0]["cn_tt"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt_ch.Rows[0]["cn_ton"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt_ch.Rows[0]["khcn"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1);
            dt_ch.Rows[0]["kh_tt"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt_ch.Rows[0]["kh_ton"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            // The template name defaults to TT_NGAY_CT and is replaced by ten_bc when the
            // PBP_KIEU_BC lookup for key TT_NGAY_CT returns a row.
            string tt = "TT_NGAY_CT";
            try
            {
                DataTable dt_t = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                tt = dt_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }
            string str_File_Name = "";

            if (b_kieu == "E")
            {
                try
                {
                    float so_dong_bk = 0;
                    float dong_ndm = 0;
                    float dong_td = 0;
                    float dongct_tk1 = 0;

                    try
                    {
                        // Same parsing as the other exports: a failed parse leaves that value and
                        // every later one at 0.
                        so_dong_bk = float.Parse(nsd.ten_db);
                        dong_ndm = float.Parse(nsd.ten_dbo);
                        dong_td = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Excel errors are dropped without a message. The viewer branch below has
                        // no such guard.
                        c_excelmau.InputExcel(ds, tt + ".xml", "output/", ref str_File_Name, nsd.ten_sv, so_dong_bk, dong_ndm, dong_td, dongct_tk1);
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
                //Show Báo cáo
                BC_KT bc = new BC_KT(ds, tt + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Same flow as tt_ct_ngay, with procedure CPN_BC_DT_CL_CT. Its header has no unit name,
        /// and it totals three groups of count, weight and amount, with the suffixes _goc, _cl and
        /// _moi.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string dv_van_chuyen = "-1";
            string tinh_den = "";
            string giao_hang = "";
            try
            {
                if (dich_vu.Visible)
                {
                    dv_van_chuyen = dich_vu.Value.ToString();
                    tinh_den = tinh.Value.ToString();
                    if (tinh_den == "HCM") tinh_den = "700000";
                    if (tinh_den == "DNG") tinh_den = "550000";
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            try
            {
                if (dich_vu.Visible)
                {
                    giao_hang = this.giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh_den, gio.Value, dv_van_chuyen, loai_bp.Value, giao_hang };

            dt = dbsql.Fdt_LKE(plist, "CPN_BC_DT_CL_CT");

            string str_dd = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;

                str_dd = dt.Rows[i]["ngay_ht"].ToString();
                // Same yyyyMMdd to dd/MM/yyyy slicing as in tt_ct_ngay. A value under eight
                // characters throws out of the method.
                dt.Rows[i]["ngay_ht"] = str_dd.Substring(6, 2) + "/" + str_dd.Substring(4, 2) + "/" + str_dd.Substring(0, 4);
            }

            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);

            // Only ngay_d and ngay_c are filled by index. Every other cell of the single header
            // row is set by name from a total of the same name.
            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(string));
            dt_ch.Columns.Add("ngay_c", typeof(string));
            dt_ch.Columns.Add("so_kien_goc", typeof(string));
            dt_ch.Columns.Add("kluong_goc", typeof(string));
            dt_ch.Columns.Add("dt_goc", typeof(string));
            dt_ch.Columns.Add("so_kien_cl", typeof(string));
            dt_ch.Columns.Add("kluong_cl", typeof(string));
            dt_ch.Columns.Add("dt_cl", typeof(string));
            dt_ch.Columns.Add("so_kien_moi", typeof(string));
            dt_ch.Columns.Add("kluong_moi", typeof(string));
            dt_ch.Columns.Add("dt_moi", typeof(string));
            dt_ch.Rows.Add();

            // nsd is fetched here for the Excel layout values and ten_sv used below. This header
            // takes nothing from it.
            se_nsd nsd = se.Fse_KTRA();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0]["so_kien_goc"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_goc"), 1);
            dt_ch.Rows[0]["kluong_goc"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_goc"), 1); ;
            dt_ch.Rows[0]["dt_goc"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_goc"), 1);
            dt_ch.Rows[0]["so_kien_cl"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_cl"), 1);
            dt_ch.Rows[0]["kluong_cl"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_cl"), 1);
            dt_ch.Rows[0]["dt_cl"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_cl"), 1);
            dt_ch.Rows[0]["so_kien_moi"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_moi"), 1);
            dt_ch.Rows[0]["kluong_moi"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_moi"), 1);
            dt_ch.Rows[0]["dt_moi"] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_moi"), 1);
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            // The template name defaults to DT_CL_CT unless PBP_KIEU_BC returns ten_bc for key
            // DT_CL_CT.
            string tt = "DT_CL_CT";
            try
            {
                DataTable dt_t = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                tt = dt_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            string str_File_Name = "";

            if (b_kieu == "E")
            {
                try
                {
                    float so_dong_bk = 0;
                    float dong_ndm = 0;
                    float dong_td = 0;
                    float dongct_tk1 = 0;

                    try
                    {
                        // The layout values parse in the order ten_db, ten_dbo, ip. The first
                        // failure leaves it and the rest at 0.
                        so_dong_bk = float.Parse(nsd.ten_db);
                        dong_ndm = float.Parse(nsd.ten_dbo);
                        dong_td = float.Parse(nsd.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Excel export errors are swallowed, so only the MessageBox in the outer
                        // catch can report a problem in this branch.
                        c_excelmau.InputExcel(ds, tt + ".xml", "output/", ref str_File_Name, nsd.ten_sv, so_dong_bk, dong_ndm, dong_td, dongct_tk1);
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
                //Show Báo cáo
                BC_KT bc = new BC_KT(ds, tt + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Summary report filtered by date, destination, tui_so, report type and two checkboxes,
        /// without customer, service or delivery filters. Its procedure and parameter count depend
        /// on the session unit code.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string tinh_den = "";
            try
            {
                if (dich_vu.Visible)
                {

                    tinh_den = tinh.Value.ToString();

                }
                else
                {
                    tinh_den = noi_den.Text;
                }
                // Both branches pass the destination through ma_tinh_bchinh here, including the
                // tinh selector value. In kqkd_ct only the noi_den text is mapped this way. An
                // exception leaves tinh_den at its last assigned value.
                tinh_den = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh_den);
            }
            catch
            {

            }

            // tso_inh falls back to an empty string when reading tui_so.Text throws.
            string tso_inh = "";
            try
            {

                tso_inh = tui_so.Text;


            }
            catch
            {
                tso_inh = "";
            }

            // lbc is sent as "0" when l_bc has no readable value.
            string lbc = "0";
            try
            {
                lbc = l_bc.Value.ToString();
            }
            catch
            {

            }

            // This procedure receives the flags as "1"/"0" for new customers and "C"/"K" for
            // chk_tct. Other methods here encode the new-customer flag as "C"/"K".
            string khmoi = "0";
            if (chk_kh_moi.Checked) khmoi = "1";

            string tct = "K";
            if (chk_tct.Checked) tct = "C";

            se_nsd nsd = se.Fse_KTRA();
            string trang_thai = "";

            // When the session ma_dvi is "148", trang_thai is appended as an eighth parameter
            // (empty if unreadable) and a separate procedure is called. Otherwise
            // CPN_BC_DOANH_THU_TH_1 takes seven parameters. Both branches show the error and
            // return if the call throws.
            if (nsd.ma_dvi == "148")
            {
                try
                {

                    trang_thai = this.trang_thai.Value.ToString();

                }
                catch
                {
                    trang_thai = "";
                }

                object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tinh_den, tso_inh, lbc, khmoi, tct, trang_thai };
                try
                {
                    dt = dbsql.Fdt_LKE(plist, "CPN_BC_DOANH_THU_TH_1_PHONG_22042019");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
                object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tinh_den, tso_inh, lbc, khmoi, tct };
                try
                {
                    dt = dbsql.Fdt_LKE(plist, "CPN_BC_DOANH_THU_TH_1");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }

            // so_php counts rows to fill stt from 1. This gives the same numbering as i + 1 in the
            // other methods.
            int so_php = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                so_php = so_php + 1;
                dt.Rows[i]["stt"] = so_php;
            }

            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);

            // This header holds the address and unit name but no totals. Naming it CH after the
            // row is filled has the same effect as naming it first.
            DataTable dt_ch = new DataTable();

            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("dchi", typeof(System.String));
            dt_ch.Columns.Add("ten_cty", typeof(System.String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = nsd.dchi_dvi;
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds.Tables.Add(dt_ch);



            // tt is passed by ref to InputExcel, starting empty. The template name lives in
            // date_tit instead.
            string tt = "";
            //Show Báo cáo

            string date_tit = "doanh_thu_th";
            // The template base name comes from ten_bc for key DT_NGAY_TH, with doanh_thu_th kept
            // when the lookup throws or returns no row.
            try
            {
                DataTable dt_t = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                date_tit = dt_t.Rows[0]["ten_bc"].ToString();
            }
            catch
            {

            }

            if (b_kieu == "E")
            {
                try
                {
                    float dongbk = 0;
                    float dongndmucbk = 0;
                    float dongtd = 0;
                    float dongctbk = 0;

                    try
                    {
                        dongbk = float.Parse(nsd.ten_db);
                        dongndmucbk = float.Parse(nsd.ten_dbo);
                        dongtd = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        // A failed export is swallowed here without a message.
                        c_excelmau.InputExcel(ds, date_tit + ".xml", "output/", ref tt, (nsd.ten_sv), dongbk, dongndmucbk, dongtd, dongctbk);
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
                // Non-Excel requests open the viewer on the same base name with .rpt.
                BC_KT bc = new BC_KT(ds, date_tit + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Always opens the viewer, with no Excel path and no stt numbering. Procedure failures
        /// propagate to the caller.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();


            // The customer code is trimmed here, while the other methods pass ma_kh.Text
            // unchanged.
            string ma_khach = ma_kh.Text.Trim();
            string tso_inh = tui_so.Text;
            object[] plist = { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), ma_khach, tso_inh };

            // Fds_LKE returns a DataSet. Only its first table is used.
            ds2 = dbsql.Fds_LKE(plist, "CPN_BC_DOANH_THU_TH_CD");
            dt = ds2.Tables[0];

            String date_tit = "";

            // The copy is needed because dt still belongs to ds2, and a DataTable already in one
            // DataSet cannot be added to another. Neither table added here gets a name, so the
            // DataSet assigns default ones.
            dt1 = dt.Copy();
            ds.Tables.Add(dt1);

            DataTable dt_ch = new DataTable();

            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("dchi", typeof(System.String));
            dt_ch.Columns.Add("ten_cty", typeof(System.String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            se_nsd nsd = se.Fse_KTRA();
            dt_ch.Rows[0][2] = nsd.dchi_dvi;
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            //Show Báo cáo

            BC_KT bc = new BC_KT(ds, date_tit + "doanh_thu_th_cd.rpt", "");
            // date_tit is empty, so the template opened is doanh_thu_th_cd.rpt.
            bc.Show();
        }

        /// <summary>
        /// Summary over the date range only, shown with the fixed template dt_nv_th.rpt. It has no
        /// Excel option, and procedure errors propagate.
        /// </summary>
        private void dt_nv_th()
        {

            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            ds2 = dbsql.Fds_LKE(plist, "CPN_BC_DT_NV_TH");
            dt = ds2.Tables[0];

            String date_tit = "";
            int so_php = 0;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                so_php = so_php + 1;
                dt.Rows[i]["stt"] = so_php;
            }
            // A copy is added because dt belongs to ds2. Like the header below it, the copy is
            // left unnamed.
            dt1 = dt.Copy();
            ds.Tables.Add(dt1);

            DataTable dt_ch = new DataTable();

            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("dchi", typeof(System.String));
            dt_ch.Columns.Add("ten_cty", typeof(System.String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            se_nsd nsd = se.Fse_KTRA();
            dt_ch.Rows[0][2] = nsd.dchi_dvi;
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            //Show Báo cáo
            BC_KT bc = new BC_KT(ds, "dt_nv_th.rpt", "");
            bc.Show();
        }

        /// <summary>
        /// Staff summary whose procedure, header and template change for unit "750". b_kieu "E"
        /// exports to Excel and any other value opens the viewer.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            int tso_inh = 0;
            try
            {
                // tui_so.Value must parse as an int. Otherwise 0 is sent, unlike the string tui_so
                // values passed by the other reports.
                tso_inh = int.Parse(tui_so.Value.ToString());
            }
            catch
            {

            }

            String khmoi = "K";
            if (chk_kh_moi.Checked) khmoi = "C";

            se_nsd nsd = se.Fse_KTRA();

            String str_THUC_THI = "CPN_BC_DT_NVKD_TH_1";

            // Unit "750" calls CPN_BC_DT_NVKD_TH_750 with the customer and ma_cbo texts added.
            // Other units call CPN_BC_DT_NVKD_TH_1 with four parameters. In both cases the
            // returned DataSet becomes ds itself.
            if (nsd.ma_dvi == "750")
            {
                string ma_kh = this.ma_kh.Text;
                string ma_cb = this.ma_cbo.Text;
                str_THUC_THI = "CPN_BC_DT_NVKD_TH_750";
                object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tso_inh, khmoi, ma_kh, ma_cb };
                ds = dbsql.Fds_LKE(plist, str_THUC_THI);
            }
            else
            {
                object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tso_inh, khmoi };
                ds = dbsql.Fds_LKE(plist, "CPN_BC_DT_NVKD_TH_1");
            }

            // Rows are numbered in the first returned table, before it is copied.
            dt = ds.Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
            }


            // BK and CH are appended to the DataSet the procedure returned, so ds still holds the
            // procedure's own tables when it reaches the template.
            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);

            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("dchi", typeof(System.String));
            dt_ch.Columns.Add("ten_cty", typeof(System.String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = nsd.dchi_dvi;
            // For unit "750", the ten_cty cell is empty when no ma_cbo is entered. Otherwise it
            // takes nvkd from the first result row, falling back to the ma_cbo text when there are
            // no rows or no such column.
            if (nsd.ma_dvi == "750")
            {
                if (this.ma_cbo.Text.ToString() == "")
                {
                    dt_ch.Rows[0][3] = "";
                }
                else
                {
                    try
                    {
                        dt_ch.Rows[0][3] = dt1.Rows[0]["nvkd"].ToString();
                    }
                    catch
                    {
                        dt_ch.Rows[0][3] = this.ma_cbo.Text;
                    }
                }
            }
            else
                dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            string tt = "";

            // The template name is fixed, with the _750 suffix for that unit. No PBP_KIEU_BC
            // lookup happens here.
            string date_tit = "doanh_thu_nvkd_th";
            if (nsd.ma_dvi == "750")
            {
                date_tit = "doanh_thu_nvkd_th_750";
            }

            if (b_kieu == "E")
            {
                try
                {
                    float dongbk = 0;
                    float dongndmucbk = 0;
                    float dongtd = 0;
                    float dongctbk = 0;

                    try
                    {
                        dongbk = float.Parse(nsd.ten_db);
                        dongndmucbk = float.Parse(nsd.ten_dbo);
                        dongtd = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        // An export failure is swallowed without a message. tt goes in by ref
                        // starting empty.
                        c_excelmau.InputExcel(ds, date_tit + ".xml", "output/", ref tt, (nsd.ten_sv), dongbk, dongndmucbk, dongtd, dongctbk);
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
                BC_KT bc = new BC_KT(ds, date_tit + ".rpt", "");
                bc.Show();
            }
        }

        /// <summary>
        /// Customer summary from BC_CK_KH_TH, or its _120 variant for unit "120". b_kieu "E"
        /// exports and any other value opens the viewer.
        /// </summary>
        private void ck_kh_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds2 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            int tso_inh = 0;
            try
            {
                tso_inh = int.Parse(tui_so.Value.ToString());
            }
            catch
            {

            }
            String khmoi = "K";

            if (chk_kh_moi.Checked) khmoi = "C";

            String str_MAKH = ma_kh.Text;

            // The customer code goes in untrimmed, and the last two parameters are the fixed
            // string "K".
            object[] plist = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), str_MAKH, "K", "K" };
            se_nsd nsd = se.Fse_KTRA();

            string str_THUCTHI = "BC_CK_KH_TH";

            // Unit "120" switches both the procedure here and the template below to their _120
            // names.
            if (nsd.ma_dvi == "120")
            {
                str_THUCTHI = "BC_CK_KH_TH_120";
            }
            ds2 = dbsql.Fds_LKE(plist, str_THUCTHI);
            // Only the first table of the returned DataSet is used, and its rows keep the
            // numbering the procedure gave them.
            dt = ds2.Tables[0];

            // A copy is needed because dt belongs to ds2. It is named BK for the template.
            dt1 = dt.Copy();
            dt1.TableName = "BK";
            ds.Tables.Add(dt1);

            DataTable dt_ch = new DataTable();
            dt_ch.TableName = "CH";
            dt_ch.Columns.Add("ngay_d", typeof(System.String));
            dt_ch.Columns.Add("ngay_c", typeof(System.String));
            dt_ch.Columns.Add("dchi", typeof(System.String));
            dt_ch.Columns.Add("ten_cty", typeof(System.String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;

            dt_ch.Rows[0][2] = nsd.dchi_dvi;
            dt_ch.Rows[0][3] = nsd.ten_dvi;
            dt_ch.AcceptChanges();
            ds.Tables.Add(dt_ch);

            string tt = "";
            // The template base name is fixed per unit, with no PBP_KIEU_BC lookup.
            string khtit = "CKHAU_KH_TH";
            if (nsd.ma_dvi == "120")
            {
                khtit = "CKHAU_KH_TH_120";
            }

            if (b_kieu == "E")
            {
                try
                {
                    float dongbk = 0;
                    float dongndmucbk = 0;
                    float dongtd = 0;
                    float dongctbk = 0;

                    try
                    {
                        // The parsed layout values default to 0 from the first field that fails to
                        // parse.
                        dongbk = float.Parse(nsd.ten_db);
                        dongndmucbk = float.Parse(nsd.ten_dbo);
                        dongtd = float.Parse(nsd.ip);
                    }
                    catch { }
                    try
                    {
                        // Export exceptions are dropped silently, the same as in the other
                        // reports.
                        c_excelmau.InputExcel(ds, khtit + ".xml", "output/", ref tt, (nsd.ten_sv), dongbk, dongndmucbk, dongtd, dongctbk);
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
                //Show Báo cáo
                BC_KT bc = new BC_KT(ds, khtit + ".rpt", "");
                // Any b_kieu other than "E" opens the viewer on the .rpt with the same base name.
                bc.Show();
            }
        }

    }
}
