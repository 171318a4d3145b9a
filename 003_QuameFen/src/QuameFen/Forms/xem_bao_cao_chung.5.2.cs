/*
 * Builds revenue and detail reports for this form from stored-procedure results. Each method reads
 * filter values from the form's controls and runs a procedure through dbsql. It then packs the
 * rows into a DataSet, mostly as a detail table "BK" next to a one-row header table "CH" of dates,
 * unit details or column totals. Methods that take b_kieu send the DataSet to
 * c_excelmau.InputExcel with a .xml template when it is "E", and otherwise open a BC_KT viewer
 * with a .rpt file of the same base name. Template names are fixed, or looked up through
 * PBP_KIEU_BC with a fixed fallback, and some methods pick another procedure or template by the
 * unit code ma_dvi.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Cthuvien;
 

namespace QuameFen.Forms
{
	public partial class xem_bao_cao_chung : Cthuvien.fnhap
	{
        /// <summary>
        /// Per-day detail report from CPN_BC_DT_TT_NGAY_CT, with column totals in the header.
        /// b_kieu "E" exports to Excel; any other value, including lowercase "e", opens the .rpt
        /// viewer.
        /// </summary>
        private void tt_ct_ngay(string b_kieu)
        {
            DataSet sql = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            // These defaults are what the procedure receives when the dich_vu group is hidden or
            // reading the controls throws.
            string v_dv = "-1";
            string tinh3 = "";
            string gh = "";
            try
            {
                // The three reads run in order inside one try, so a failure partway keeps what was
                // already read: if tinh.Value is null, v_dv already holds the service value while
                // tinh3 and gh stay "".
                if (dich_vu.Visible == true)
                {
                    v_dv = dich_vu.Value.ToString();
                    tinh3 = tinh.Value.ToString();
                    // Only HCM and DNG are rewritten to numeric codes; any other tinh value
                    // reaches the procedure unchanged.
                    if (tinh3 == "HCM")
                        tinh3 = "700000";
                    if (tinh3 == "DNG")
                        tinh3 = "550000";
                    gh = giao_hang.Value.ToString();
                }
            }
            catch
            {
 
            }

              try
            {
                if (dich_vu.Visible == true)
                {
                    gh = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            // The array is positional: ngay_d, ngay_c, ma_kh, tinh3, gio, v_dv, loai_bp, gh.
            // Reordering it changes which value each procedure parameter gets. Both dates go
            // through chuyen.CNG_SO first.
            object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh3, gio.Value, v_dv, loai_bp.Value, gh };
            dt = dbsql.Fdt_LKE(parameters, "CPN_BC_DT_TT_NGAY_CT");
            string ngayhtht = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // stt is overwritten with the 1-based row position, so numbering follows the order
                // the procedure returns.
                dt.Rows[i]["stt"] = i + 1;

                ngayhtht = dt.Rows[i]["ngay_ht"].ToString();
                // ngay_ht is read as yyyyMMdd and rewritten as dd/MM/yyyy, e.g. 20190422 becomes
                // 22/04/2019. Substring throws ArgumentOutOfRangeException for a value shorter
                // than eight characters.
                dt.Rows[i]["ngay_ht"] = ngayhtht.Substring(6, 2) + "/" + ngayhtht.Substring(4, 2) + "/" + ngayhtht.Substring(0, 4);

            }

            // Copy takes schema and rows after the renumbering and date rewrite, so BK carries the
            // reformatted values.
            dt1 = dt.Copy();
            dt1.TableName = "BK";
            sql.Tables.Add(dt1);

            // CH holds one header row filled by column index, so the order of the Columns.Add
            // calls must match the indexes used below: index 3 is tong, 14 is kh_ton.
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            dt2.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            dt2.Columns.Add("ten_cty", System.Type.GetType("System.String"));

            dt2.Columns.Add("tong", System.Type.GetType("System.String"));
            dt2.Columns.Add("cc_ppnl_vat", System.Type.GetType("System.String"));
            dt2.Columns.Add("pp_vat", System.Type.GetType("System.String"));
            dt2.Columns.Add("giao_nhan", System.Type.GetType("System.String"));
            dt2.Columns.Add("gn_tt", System.Type.GetType("System.String"));
            dt2.Columns.Add("gn_ton", System.Type.GetType("System.String"));
            dt2.Columns.Add("chi_nhanh", System.Type.GetType("System.String"));
            dt2.Columns.Add("cn_tt", System.Type.GetType("System.String"));
            dt2.Columns.Add("cn_ton", System.Type.GetType("System.String"));
            dt2.Columns.Add("khcn", System.Type.GetType("System.String"));
            dt2.Columns.Add("kh_tt", System.Type.GetType("System.String"));
            dt2.Columns.Add("kh_ton", System.Type.GetType("System.String"));

            dt2.Rows.Add();

            // s1 supplies ten_dvi for the header and, in the Excel branch, the values parsed
            // before export.
            se.se_nsd s1 = se.Fse_KTRA();
            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;
            dt2.Rows[0][2] = s1.ten_dvi;


            // Each total is bang.Fn_TIM_TONG over the detail column of the same name, passed
            // through chuyen.SO_CSO with 1 and stored as text, since every CH column is a string.
            // The totals are read from dt, which holds the same rows as the BK copy.
            dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "tong"), 1); //t_bill
            dt2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cc_ppnl_vat"), 1);
            dt2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "pp_vat"), 1);
            dt2.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "giao_nhan"), 1); //t_gn
            dt2.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_tt"), 1);
            dt2.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "gn_ton"), 1);
            dt2.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "chi_nhanh"), 1); //t_cn
            dt2.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_tt"), 1);
            dt2.Rows[0][11] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "cn_ton"), 1);
            dt2.Rows[0][12] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "khcn"), 1); //t_kh
            dt2.Rows[0][13] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_tt"), 1);
            dt2.Rows[0][14] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kh_ton"), 1);
            dt2.AcceptChanges();
            sql.Tables.Add(dt2);

            // Default template base name, kept when the lookup below fails.
            string smavung1 = "TT_NGAY_CT";
          
            try
            {
                // If PBP_KIEU_BC returns no rows, Rows[0] throws and the catch keeps TT_NGAY_CT.
                // Otherwise ten_bc of the first row becomes the base name for both the .xml and
                // the .rpt file.
                DataTable dtMavung1 = dbsql.Fdt_LKE("TT_NGAY_CT", "PBP_KIEU_BC");
                smavung1 = dtMavung1.Rows[0]["ten_bc"].ToString(); //lay ma report khi xuat
            }
            catch
            {

            }

            string st11 = "";
            if (b_kieu == "E")
            {
                try
                {

                    float slammuic,sflammuir,sfthometr,sfdo;
                    slammuic = 0;
                    sflammuir = 0;
                    sfthometr = 0;
                    sfdo = 0;
                    try
                    {
                        // The fields are parsed in sequence, so a failed parse leaves that value
                        // and the ones after it at 0. For example, an unparsable ten_dbo keeps
                        // slammuic parsed but sends 0 for sflammuir and sfthometr.
                        slammuic = float.Parse(s1.ten_db);
                        sflammuir = float.Parse(s1.ten_dbo);
                        sfthometr = float.Parse(s1.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The BK and CH DataSet goes to the .xml template of the chosen name, with
                        // output/ as the folder argument, st11 passed by reference and ten_sv from
                        // the session object. Exceptions thrown here end in the empty catch below,
                        // so no message is shown for them.
                        c_excelmau.InputExcel(sql, smavung1 + ".xml", "output/", ref st11, s1.ten_sv, slammuic, sflammuir, sfthometr, sfdo);
                    }
                    catch 
                    {
                    }
 
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // The viewer receives the same DataSet and a .rpt name with the same base as the
                // Excel template.
                BC_KT d = new BC_KT(sql, smavung1 + ".rpt", "");
                d.Show();

            }
        }

        /// <summary>
        /// Same flow as tt_ct_ngay, but with CPN_BC_DT_CL_CT and a header of nine totals: so_kien,
        /// kluong and dt for each of the goc, cl and moi suffixes.
        /// </summary>
        private void bk_cl_ngay(string b_kieu)
        {
            DataSet sql = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string v_dv = "-1";
            string tinh3 = "";
            string gh = "";
            try
            {
                // Defaults "-1", "" and "" stay in place when dich_vu is hidden. A throw partway
                // keeps the values read before it.
                if (dich_vu.Visible == true)
                {
                    v_dv = dich_vu.Value.ToString();
                    tinh3 = tinh.Value.ToString();
                    // Only HCM and DNG are mapped to numeric codes; other values pass through.
                    if (tinh3 == "HCM")
                        tinh3 = "700000";
                    if (tinh3 == "DNG")
                        tinh3 = "550000";
                    gh = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }

            try
            {
                if (dich_vu.Visible == true)
                {
                    gh = giao_hang.Value.ToString();
                }
            }
            catch
            {

            }
            // Same positional parameter order as in tt_ct_ngay: dates, ma_kh, tinh3, gio, v_dv,
            // loai_bp, gh.
            object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh.Text, tinh3, gio.Value, v_dv, loai_bp.Value, gh };
            dt = dbsql.Fdt_LKE(parameters, "CPN_BC_DT_CL_CT");

            string ngayhtht = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;

                ngayhtht = dt.Rows[i]["ngay_ht"].ToString();
                // Rewrites yyyyMMdd as dd/MM/yyyy, e.g. 20190422 becomes 22/04/2019. A value
                // shorter than eight characters makes Substring throw.
                dt.Rows[i]["ngay_ht"] = ngayhtht.Substring(6, 2) + "/" + ngayhtht.Substring(4, 2) + "/" + ngayhtht.Substring(0, 4);


            }

            dt1 = dt.Copy();
            dt1.TableName = "BK";
            sql.Tables.Add(dt1);

            // This header has no ten_cty column, so s1 is read only for the Excel parameters.
            DataTable dt2 = new DataTable();
            dt2.TableName = "CH";
            dt2.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            dt2.Columns.Add("ngay_c", System.Type.GetType("System.String"));

            dt2.Columns.Add("so_kien_goc", System.Type.GetType("System.String"));
            dt2.Columns.Add("kluong_goc", System.Type.GetType("System.String"));
            dt2.Columns.Add("dt_goc", System.Type.GetType("System.String"));
            dt2.Columns.Add("so_kien_cl", System.Type.GetType("System.String"));
            dt2.Columns.Add("kluong_cl", System.Type.GetType("System.String"));
            dt2.Columns.Add("dt_cl", System.Type.GetType("System.String"));
            dt2.Columns.Add("so_kien_moi", System.Type.GetType("System.String"));
            dt2.Columns.Add("kluong_moi", System.Type.GetType("System.String"));
            dt2.Columns.Add("dt_moi", System.Type.GetType("System.String"));

            dt2.Rows.Add();

            se.se_nsd s1 = se.Fse_KTRA();
            dt2.Rows[0][0] = ngay_d.Text;
            dt2.Rows[0][1] = ngay_c.Text;


            // Indexes 2 to 10 follow the Columns.Add order above. Each total is computed over dt
            // and stored as a string.
            dt2.Rows[0][2] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_goc"), 1);
            dt2.Rows[0][3] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_goc"), 1);
            dt2.Rows[0][4] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_goc"), 1);
            dt2.Rows[0][5] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_cl"), 1);
            dt2.Rows[0][6] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_cl"), 1);
            dt2.Rows[0][7] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_cl"), 1);
            dt2.Rows[0][8] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "so_kien_moi"), 1);
            dt2.Rows[0][9] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "kluong_moi"), 1);
            dt2.Rows[0][10] = chuyen.SO_CSO(bang.Fn_TIM_TONG(dt, "dt_moi"), 1);

            dt2.AcceptChanges();
            sql.Tables.Add(dt2);

            string smavung1 = "DT_CL_CT";
            
            try
            {
                // On an empty lookup result the catch keeps DT_CL_CT as the template base name.
                DataTable dtMavung1 = dbsql.Fdt_LKE("DT_CL_CT", "PBP_KIEU_BC");
                smavung1 = dtMavung1.Rows[0]["ten_bc"].ToString(); //lay ma report khi xuat
            }
            catch
            {

            }

            string st11 = "";
            if (b_kieu == "E")
            {
                try
                {
                    float slammuic, sflammuir, sfthometr, sfdo;
                    slammuic = 0;
                    sflammuir = 0;
                    sfthometr = 0;
                    sfdo = 0;
                    try
                    {
                        // A failed parse leaves that value and all later ones at 0.
                        slammuic = float.Parse(s1.ten_db);
                        sflammuir = float.Parse(s1.ten_dbo);
                        sfthometr = float.Parse(s1.ip);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Export exceptions are swallowed by the empty catch that follows.
                        c_excelmau.InputExcel(sql, smavung1 + ".xml", "output/", ref st11, s1.ten_sv, slammuic, sflammuir, sfthometr, sfdo);
                    }
                    catch
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // Opens the viewer with the looked-up or default .rpt name.
                BC_KT d = new BC_KT(sql, smavung1 + ".rpt", "");
                d.Show();

            }
        }
         
        /// <summary>
        /// Summary revenue report. Unit 148 adds a trang_thai filter and uses its own procedure. If
        /// the procedure call fails, the message is shown and the method returns before any report
        /// is built.
        /// </summary>
        private void doanh_thu_th(string b_kieu)
        {
            DataSet a = new DataSet();
            // Only a is passed on to the export or the viewer.
            DataSet sql = new DataSet(); //input SelectDataSet
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            string tinh3 = "";
            try
            {
                // tinh3 comes from tinh when the dich_vu group is shown, and from the noi_den text
                // otherwise.
                if (dich_vu.Visible == true)
                {
                    tinh3 = tinh.Value.ToString();
                }
                else  
                {
                    tinh3 = noi_den.Text;
                }
                // Either value is mapped through TRAN_KT.ma_tinh_bchinh. If the mapping throws,
                // tinh3 keeps the unmapped value. If reading the control throws, it stays "".
                tinh3 = transporter.Classes.TRAN_KT.ma_tinh_bchinh(tinh3);
            }
            catch
            {

            }

            string tui = "";
            try
            {
                // An exception while reading tui_so leaves tui as "".
                tui = tui_so.Text;
            }
            catch
            {
                tui = "";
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

            // The checkboxes become flag strings: kh_moi1 is "1" or "0", and tctd1 is "C" or "K".
            string kh_moi1 = "0";
            if (chk_kh_moi.Checked == true)
                kh_moi1 = "1";
            string tctd1 = "K";
             if (chk_tct.Checked == true)
                tctd1 = "C";
            se.se_nsd b1 = se.Fse_KTRA();

            string tt = "";
            // Unit 148 sends an eighth parameter, trang_thai, as a string. It is "" when the
            // control's value cannot be read.
            if (b1.ma_dvi == "148")
            {
                try
                {
                    tt = trang_thai.Value.ToString();
                }
                catch
                {
                    tt = "";
                }
                object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tinh3, tui, lbc, kh_moi1, tctd1, tt };
                try
                {
                    // Catching here keeps a failed query from reaching the numbering loop. The
                    // return skips both the export and the viewer.
                    dt = dbsql.Fdt_LKE(parameters, "CPN_BC_DOANH_THU_TH_1_PHONG_22042019");
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            else
            {
                object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tinh3, tui, lbc, kh_moi1, tctd1 };
                
                try
                {
                    dt = dbsql.Fdt_LKE(parameters, "CPN_BC_DOANH_THU_TH_1");
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }     
            }
            
            


            // stt is assigned 1, 2, 3… in the order the rows came back.
            int stt = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                stt = stt + 1;
                dt.Rows[i]["stt"] = stt;
            }

     

            dt1 = dt.Copy();
            dt1.TableName = "BK";
            a.Tables.Add(dt1);

            // Header columns are filled by index, so dchi_dvi lands in dchi and ten_dvi in
            // ten_cty. The table is named CH only after it is filled.
            DataTable tt1 = new DataTable();
            tt1.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            tt1.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            tt1.Columns.Add("dchi", System.Type.GetType("System.String"));
            tt1.Columns.Add("ten_cty", System.Type.GetType("System.String"));

            tt1.Rows.Add();

            tt1.Rows[0][0] = ngay_d.Text;
            tt1.Rows[0][1] = ngay_c.Text;
            tt1.Rows[0][2] = b1.dchi_dvi;
            tt1.Rows[0][3] = b1.ten_dvi;
        

            tt1.AcceptChanges();
            tt1.TableName = "CH";
            a.Tables.Add(tt1);

            string smavung1 = "";
            // Fallback template name when the DT_NGAY_TH lookup returns nothing. The lookup key
            // differs from this default.
            string mtitle = "doanh_thu_th";
            try
            {
                DataTable dtMavung1 = dbsql.Fdt_LKE("DT_NGAY_TH", "PBP_KIEU_BC");
                mtitle = dtMavung1.Rows[0]["ten_bc"].ToString(); //lay ma report khi xuat
            }
            catch
            {

            }

            if (b_kieu == "E")
            {
                try
                {
                    float slammuic, sflammuir, sfthometr, sfdo;
                    slammuic = 0;
                    sflammuir = 0;
                    sfthometr = 0;
                    sfdo = 0;
                    try
                    {
                        // A failed parse leaves that value and the later ones at 0.
                        slammuic = float.Parse(b1.ten_db);
                        sflammuir = float.Parse(b1.ten_dbo);
                        sfthometr = float.Parse(b1.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The template is mtitle.xml, and smavung1 is the by-reference argument.
                        // Export exceptions are swallowed.
                        c_excelmau.InputExcel(a, mtitle + ".xml", "output/", ref smavung1, b1.ten_sv, slammuic, sflammuir, sfthometr, sfdo);
                    }
                    catch 
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {

                // The viewer uses the same base name with .rpt.
                BC_KT d = new BC_KT(a, mtitle + ".rpt", "");
                d.Show();

            }

        }

        /// <summary>
        /// Summary report with no b_kieu: it always opens the viewer with the fixed
        /// doanh_thu_th_cd.rpt. It filters by trimmed ma_kh and the raw tui_so text.
        /// </summary>
        private void doanh_thu_th_cd()
        {
            DataSet a = new DataSet();
            DataSet sql = new DataSet(); //input SelectDataSet
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
           
           string ma_kh1 = ma_kh.Text.Trim();
          
            string tui = tui_so.Text;

            object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),ma_kh1, tui};
            // Fds_LKE returns a DataSet, and only its first table is used.
            sql = dbsql.Fds_LKE(parameters, "CPN_BC_DOANH_THU_TH_CD");
            dt = sql.Tables[0];
            string smavung1 = "";
          
            // dt still belongs to the DataSet returned by Fds_LKE. A DataTable can belong to only
            // one DataSet, and adding it to a second throws ArgumentException, so a copy is added
            // instead.
            dt1 = dt.Copy();
            // No TableName is set here, so the DataSet gives this table and the header a default
            // name. No stt numbering is applied.
            a.Tables.Add(dt1);
           
            DataTable tt1 = new DataTable();
            tt1.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            tt1.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            tt1.Columns.Add("dchi", System.Type.GetType("System.String"));
            tt1.Columns.Add("ten_cty", System.Type.GetType("System.String"));

            tt1.Rows.Add();
            tt1.Rows[0][0] = ngay_d.Text;
            tt1.Rows[0][1] = ngay_c.Text;

            se.se_nsd s1 = se.Fse_KTRA();
            tt1.Rows[0][2] = s1.dchi_dvi;
            tt1.Rows[0][3] = s1.ten_dvi;
            tt1.AcceptChanges();
            a.Tables.Add(tt1);
            
            // The template name is fixed; no PBP_KIEU_BC lookup is made.
            BC_KT d = new BC_KT(a, "doanh_thu_th_cd.rpt", "");
            d.Show();
          
        }
        /// <summary>
        /// Summary report filtered only by the date range. It always opens the fixed dt_nv_th.rpt
        /// viewer.
        /// </summary>
        private void dt_nv_th()
        {
            DataSet a = new DataSet();
            DataSet sql = new DataSet(); //input SelectDataSet
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };
            sql = dbsql.Fds_LKE(parameters, "CPN_BC_DT_NV_TH");
            dt = sql.Tables[0];


            string smavung1 = "";
       
            // Numbers the rows 1..n in returned order before the copy.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
              

            }

            // A copy is required because dt is owned by the DataSet returned by Fds_LKE.
            dt1 = dt.Copy();
            a.Tables.Add(dt1);

            DataTable tt1 = new DataTable();
            tt1.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            tt1.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            tt1.Columns.Add("dchi", System.Type.GetType("System.String"));
            tt1.Columns.Add("ten_cty", System.Type.GetType("System.String"));

            tt1.Rows.Add();
            tt1.Rows[0][0] = ngay_d.Text;
            tt1.Rows[0][1] = ngay_c.Text;

            se.se_nsd s1 = se.Fse_KTRA();
            tt1.Rows[0][2] = s1.dchi_dvi;
            tt1.Rows[0][3] = s1.ten_dvi;
            tt1.AcceptChanges();
            a.Tables.Add(tt1);
            BC_KT d = new BC_KT(a, "dt_nv_th.rpt", "");
            d.Show();
        }

        /// <summary>
        /// Summary revenue report with a unit-specific path: unit 750 adds ma_kh and ma_cbo
        /// filters, calls CPN_BC_DT_NVKD_TH_750 and uses the _750 template.
        /// </summary>
        private void doanh_thu_nvkd_th(string b_kieu)
        {
            DataSet a = new DataSet();
            DataSet sql = new DataSet(); //input SelectDataSet
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            int tui = 0;
            try
            {
                // A null or non-numeric tui_so value leaves tui at 0.
                tui = int.Parse(tui_so.Value.ToString());
            }
            catch
            {
            }

            // tctd is "C" when chk_kh_moi is checked and "K" otherwise.
            string tctd = "K";
            if (chk_kh_moi.Checked == true)
                tctd = "C";

            se.se_nsd b1 = se.Fse_KTRA();
            string sp = "CPN_BC_DT_NVKD_TH_1";

            // Unit 750 sends six parameters, the last two being the raw ma_kh and ma_cbo text.
            // Other units send four.
            if (b1.ma_dvi == "750")
            {
                string mkh = ma_kh.Text;
                string mcbo = ma_cbo.Text;
                sp = "CPN_BC_DT_NVKD_TH_750";
                object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tui, tctd,mkh,mcbo };
                sql = dbsql.Fds_LKE(parameters, sp);
            }
            else
            {
                object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tui, tctd};
                sql = dbsql.Fds_LKE(parameters, "CPN_BC_DT_NVKD_TH_1");
            }
            
            dt = sql.Tables[0];


            string smavung1 = "";
      
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
               

            }

            // The copy is added as BK because dt is owned by the procedure's DataSet.
            dt1 = dt.Copy();
            dt1.TableName = "BK";
            a.Tables.Add(dt1);

            DataTable tt1 = new DataTable();
            tt1.TableName = "CH";
            tt1.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            tt1.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            tt1.Columns.Add("dchi", System.Type.GetType("System.String"));
            tt1.Columns.Add("ten_cty", System.Type.GetType("System.String"));

            tt1.Rows.Add();
            tt1.Rows[0][0] = ngay_d.Text;
            tt1.Rows[0][1] = ngay_c.Text;

            tt1.Rows[0][2] = b1.dchi_dvi;
            // For unit 750 the ten_cty slot is empty when ma_cbo is empty. Otherwise it takes nvkd
            // from the first detail row, falling back to ma_cbo.Text when there are no rows or no
            // nvkd column. Other units get ten_dvi.
            if (b1.ma_dvi == "750")
            {
                if (ma_cbo.Text.ToString() == "") 
                {
                    tt1.Rows[0][3] = ""; 
                }
                else
                {
                    try
                    {
                        tt1.Rows[0][3] = dt1.Rows[0]["nvkd"].ToString();
                    }
                    catch
                    {
                        tt1.Rows[0][3] = ma_cbo.Text;
                    }
                }
                
            }
            else
                tt1.Rows[0][3] = b1.ten_dvi;
            tt1.AcceptChanges();
            a.Tables.Add(tt1);

            smavung1 = "";
            string smavung = "doanh_thu_nvkd_th";
            // The template base name follows the same unit check as the procedure, so 750 pairs
            // its procedure with doanh_thu_nvkd_th_750.
            if (b1.ma_dvi == "750")
            {
                smavung = "doanh_thu_nvkd_th_750";
            }
            if (b_kieu == "E")
            {
                try
                {
                    float slammuic, sflammuir, sfthometr, sfdo;
                    slammuic = 0;
                    sflammuir = 0;
                    sfthometr = 0;
                    sfdo = 0;
                    try
                    {
                        // A failed parse leaves that value and the later ones at 0.
                        slammuic = float.Parse(b1.ten_db);
                        sflammuir = float.Parse(b1.ten_dbo);
                        sfthometr = float.Parse(b1.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Export exceptions end in the empty catch below.
                        c_excelmau.InputExcel(a, smavung + ".xml", "output/", ref smavung1, b1.ten_sv, slammuic, sflammuir, sfthometr, sfdo);
                    }
                    catch
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                
                BC_KT d = new BC_KT(a, smavung + ".rpt", "");
                d.Show();

            }

        }
        /// <summary>
        /// Summary report from BC_CK_KH_TH, or BC_CK_KH_TH_120 for unit 120. Unit 120 also gets the
        /// CKHAU_KH_TH_120 template.
        /// </summary>
        private void ck_kh_th(string b_kieu)
        {
            DataSet a = new DataSet();
            DataSet sql = new DataSet(); //input SelectDataSet
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            int tui = 0;
             try
            {
                tui = int.Parse(tui_so.Value.ToString());
            }
            catch
            {
            }
            string tctd = "K";
            string kh = ma_kh.Text;
            if (chk_kh_moi.Checked == true)
                tctd = "C";
            // The parameters are the dates, the ma_kh text and two fixed "K" values.
            object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), kh,"K", "K" };
            se.se_nsd b1 = se.Fse_KTRA();
            string sp = "BC_CK_KH_TH";

            // The procedure and the template are chosen by the same ma_dvi check, so they switch
            // together.
            if (b1.ma_dvi == "120")
            {
                sp = "BC_CK_KH_TH_120";
            }
            sql = dbsql.Fds_LKE(parameters, sp);
            dt = sql.Tables[0];

            // A copy is added because dt is owned by the DataSet returned by Fds_LKE.
            dt1 = dt.Copy();
            dt1.TableName = "BK";
            a.Tables.Add(dt1);

            DataTable tt1 = new DataTable();
            tt1.TableName = "CH";
            tt1.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            tt1.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            tt1.Columns.Add("dchi", System.Type.GetType("System.String"));
            tt1.Columns.Add("ten_cty", System.Type.GetType("System.String"));

            tt1.Rows.Add();
            tt1.Rows[0][0] = ngay_d.Text;
            tt1.Rows[0][1] = ngay_c.Text;
            tt1.Rows[0][2] = b1.dchi_dvi;
            tt1.Rows[0][3] = b1.ten_dvi;
            tt1.AcceptChanges();
            a.Tables.Add(tt1);

            string smavung1 = "";
            string smavung = "CKHAU_KH_TH";
            if (b1.ma_dvi == "120")
            {
                smavung = "CKHAU_KH_TH_120";
            }
            if (b_kieu == "E")
            {
                try
                {
                    float slammuic, sflammuir, sfthometr, sfdo;
                    slammuic = 0;
                    sflammuir = 0;
                    sfthometr = 0;
                    sfdo = 0;
                    try
                    {
                        // A failed parse leaves that value and the later ones at 0.
                        slammuic = float.Parse(b1.ten_db);
                        sflammuir = float.Parse(b1.ten_dbo);
                        sfthometr = float.Parse(b1.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Export exceptions are swallowed by the empty catch below.
                        c_excelmau.InputExcel(a, smavung + ".xml", "output/", ref smavung1, b1.ten_sv, slammuic, sflammuir, sfthometr, sfdo);
                    }
                    catch 
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                BC_KT d = new BC_KT(a, smavung + ".rpt", "");
                d.Show();

            }
        }

        /// <summary>
        /// Per-bill detail report for the ma_cbo entered on the form. The template name is fixed at
        /// DT_NVKD_CT with no lookup.
        /// </summary>
        private void doanh_thu_nvkd_ct(string b_kieu)
        {
            DataSet a = new DataSet();
            DataSet sql = new DataSet(); //input SelectDataSet
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            // ma_cbo.Text is passed as typed; an empty value goes to the procedure as "".
            object[] parameters = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_cbo.Text };
            sql = dbsql.Fds_LKE(parameters, "CPN_BC_DT_NVKD_CT_BILL");
            dt = sql.Tables[0];


            string smavung1 = "";
         
            // Rows are numbered 1..n in returned order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["stt"] = i + 1;
                

            }

            dt1 = dt.Copy();
            dt1.TableName = "BK";
            a.Tables.Add(dt1);

            DataTable tt1 = new DataTable();
            tt1.TableName = "CH";
            tt1.Columns.Add("ngay_d", System.Type.GetType("System.String"));
            tt1.Columns.Add("ngay_c", System.Type.GetType("System.String"));
            tt1.Columns.Add("dchi", System.Type.GetType("System.String"));
            tt1.Columns.Add("ten_cty", System.Type.GetType("System.String"));
            // This header has a fifth column, MA_CBO, filled from ma_cbo.ten rather than from the
            // typed text.
            tt1.Columns.Add("MA_CBO", System.Type.GetType("System.String"));
            tt1.Rows.Add();
            tt1.Rows[0][0] = ngay_d.Text;
            tt1.Rows[0][1] = ngay_c.Text;

            se.se_nsd s1 = se.Fse_KTRA();
            tt1.Rows[0][2] = s1.dchi_dvi;
            tt1.Rows[0][3] = s1.ten_dvi;
            tt1.Rows[0][4] = ma_cbo.ten;
            tt1.AcceptChanges();
            a.Tables.Add(tt1);

            string smavung = "DT_NVKD_CT";
            smavung1 = "";
            if (b_kieu == "E")
            {
                try
                {
                    float slammuic, sflammuir, sfthometr, sfdo;
                    slammuic = 0;
                    sflammuir = 0;
                    sfthometr = 0;
                    sfdo = 0;
                    try
                    {
                        // A failed parse leaves that value and the later ones at 0.
                        slammuic = float.Parse(s1.ten_db);
                        sflammuir = float.Parse(s1.ten_dbo);
                        sfthometr = float.Parse(s1.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Export exceptions are swallowed by the empty catch below.
                        c_excelmau.InputExcel(a, smavung + ".xml", "output/", ref smavung1, s1.ten_sv, slammuic, sflammuir, sfthometr, sfdo);
                    }
                    catch 
                    {
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else
            {
                // Opens DT_NVKD_CT.rpt with the BK and CH tables.
                BC_KT d = new BC_KT(a, smavung + ".rpt", "");
                d.Show();

            }


        }  
    }
}
