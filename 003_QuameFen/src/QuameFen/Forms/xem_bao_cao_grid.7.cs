/*
 * Four private methods of the form read the date, code and filter controls, call a stored
 * procedure through dbsql, and reshape the result into a DataSet for a report. Each DataSet holds
 * a detail table and a one-row header table; bd3_doitac and bd3_ghichu name them "BK" and "CH".
 * Three of the listings can fold detail rows into two side-by-side halves of one table, so a
 * report prints them in two columns. In bd3_doitac the session from Cthuvien.se.Fse_KTRA decides
 * which codes are accepted, which extra columns are built and which template is used. Output goes
 * to a BC_KT viewer with a .rpt template or, for kind "E", to c_excelmau.InputExcel with a .xml
 * template written under output/.
 */
using System;
using System.Data;
using System.Windows.Forms;
using transporter;
using System.Management;
using ClosedXML.Excel;
using System.Drawing.Imaging;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Cthuvien;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_grid : fnhap

    {

        /// <summary>
        /// Builds the listing selected either by the so_bke text or by the date range and code
        /// controls, checks the code against the session, and prints it. b_kieu_in "E" sends it to
        /// Excel and any other value to a BC_KT viewer. b_so_cot 1 gives one detail line per result
        /// row, with extra columns for the units listed below; b_so_cot 2 folds the rows into two
        /// halves. Every early exit shows a MessageBox and returns without output.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot)
        {
            string ngay_d_the = "";
            string ngay_c_the = "";
            string ma_dtac_the = "";

            // The session read here supplies ma_dvi and nsd for the code checks and column
            // choices, ten_dvi for the header, and ten_db, ten_dbo and ten_sv for the Excel
            // export.
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();

            // tui_so_the stays 0 and so_hieu stays "0" unless a branch below sets them, and these
            // defaults are what the stored procedure then receives.
            int tui_so_the = 0;
            string so_hieu = "0";


            // A non-empty so_bke takes precedence, so the date, code and tui_so controls are not
            // read for the query in that case.
            if (so_bke.Text.Trim() != "")
            {
                try
                {
                    string ngay_nhan = DateTime.Now.ToString("yyyy");
                    // When the trimmed text starts with the current four-digit year, ngay_d_the
                    // becomes that year followed by characters 0–3, ngay_c_the that year followed
                    // by characters 8–11, and ma_dtac_the everything from character 8 on.
                    // Substring works on the untrimmed text, which needs at least 12 characters; a
                    // shorter text throws and lands in the catch below.
                    if (so_bke.Text.Trim().Substring(0, 4) == ngay_nhan)
                    {
                        ngay_d_the = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(0, 4);
                        ngay_c_the = DateTime.Now.ToString("yyyy") + so_bke.Text.Substring(8, 4);
                        ma_dtac_the = so_bke.Text.Substring(8);
                    }
                    else if (so_bke.Text.Trim() !="")
                    {
                        so_hieu = so_bke.Text.Trim();
                        ngay_d_the = "0";
                        ngay_c_the = "0";
                    }
                   

                }
                catch
                {
                    // Any Substring failure falls back to the same so_hieu treatment. Dates set
                    // before the throw are overwritten with "0" here, while ma_dtac_the keeps
                    // whatever was assigned before the throw, which is empty when the second
                    // Substring threw.
                    so_hieu = so_bke.Text.Trim();
                    ngay_d_the = "0";
                    ngay_c_the = "0";
                }

            }
            else
            {
                // Without so_bke, the range comes from ngay_d and ngay_c after chuyen.CNG_CSO, and
                // the code comes from ma_dtac.
                ngay_d_the = chuyen.CNG_CSO(ngay_d.Text);
                ngay_c_the = chuyen.CNG_CSO(ngay_c.Text);
                ma_dtac_the = ma_dtac.Text;
                try
                {
                    // A non-numeric or empty tui_so is ignored and leaves tui_so_the at 0.
                    tui_so_the = int.Parse(tui_so.Text);
                }

                catch
                {

                }
            }


            // For each of these three session combinations only one code is accepted. Any other
            // value, including an empty one from the so_bke fallback, stops the report with an
            // error box before any query runs. The & evaluates both comparisons but gives the same
            // result as &&.
            if (nsd.ma_dvi == "200" & nsd.nsd == "HCM")
            {
                if (ma_dtac_the != "SPXHCM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }

            }
            if (nsd.ma_dvi == "210" & nsd.nsd == "HANOI")
            {
                if (ma_dtac_the != "HANOI")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }

            }
            if (nsd.ma_dvi == "210" & nsd.nsd == "BINHMINH")
            {
                if (ma_dtac_the != "BM")
                {
                    MessageBox.Show("loi: Doi tac khong hop le :loi");
                    return;
                }

            }



            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_con = new DataTable();
            DataTable dt = new DataTable();

            // ma_kh_moi is read only while the control is visible; otherwise an empty string is
            // sent.
            String ma_kh_moi_them="";
            if (ma_kh_moi.Visible)
            {
                ma_kh_moi_them = ma_kh_moi.Text;

            }

            // A non-empty dvu value is wrapped between "%," and "%" before being sent, and an
            // empty one is passed unchanged.
            string ma_loai_bp = dvu.Text;
            if (ma_loai_bp.Trim() != "")
                ma_loai_bp = "%," + ma_loai_bp + "%";

            // The array is positional, so this order must match the parameters of
            // CPN_DTAC_BK_CT_1.
            object[] pas1 ={ma_dtac_the,ngay_d_the, ngay_c_the, tui_so_the,ma_nv.Text,kvuc.Value,ma_loai_bp,so_hieu, ma_kh_moi_them };
            try
            {
                ds1 = dbsql.Fds_LKE(pas1, "CPN_DTAC_BK_CT_1");
                dt = ds1.Tables[0];
                // An empty first result table ends the method with a message, and errors from the
                // call itself are reported by the outer catch.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
                try
                {
                    // A second result table with a non-empty first cell fills ma_dtac only if the
                    // user left it blank, and a missing table or row throws and is ignored. The
                    // later name lookups use ma_dtac.Text, not ma_dtac_the.
                    if (ds1.Tables[1].Rows[0][0].ToString() != "")
                    {
                        if (ma_dtac.Text.Trim() =="")
                        {
                            ma_dtac.Text = ds1.Tables[1].Rows[0][0].ToString();
                        }
                    }
                }
                catch (Exception)
                {

                }

            }
            catch (Exception vl)
            {
                MessageBox.Show("Lỗi: " + vl.Message);
                return;
            }


            // dt_bill always starts with six columns. The units below add eighteen more when
            // b_so_cot is 1, giving 24, and b_so_cot 2 adds six "_1" columns, giving 12.
            DataTable dt_bill = new DataTable();
            dt_bill.Columns.Add("stt", typeof(string));
            dt_bill.Columns.Add("so_hieu", typeof(string));
            dt_bill.Columns.Add("ma_kh", typeof(string));
            dt_bill.Columns.Add("kluong", typeof(string));
            dt_bill.Columns.Add("tinh", typeof(string));
            dt_bill.Columns.Add("ghi_chu", typeof(string));
            if((nsd.ma_dvi == "200" || nsd.ma_dvi == "141" || nsd.ma_dvi == "148" || nsd.ma_dvi == "210" || nsd.ma_dvi == "230" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "490" || nsd.ma_dvi == "610" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590"|| nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "540") & b_so_cot == 1)
            {
                dt_bill.Columns.Add("bill_dtac", typeof(string));
                dt_bill.Columns.Add("dchi", typeof(string));
                dt_bill.Columns.Add("dvu", typeof(string));
                dt_bill.Columns.Add("loai_bp", typeof(string));
                dt_bill.Columns.Add("ngay_ht", typeof(string));
                dt_bill.Columns.Add("ten_kh", typeof(string));
                dt_bill.Columns.Add("ngay_phat", typeof(string));
                dt_bill.Columns.Add("gio_phat", typeof(string));
                dt_bill.Columns.Add("dtac", typeof(string));
                dt_bill.Columns.Add("cod", typeof(string));
                dt_bill.Columns.Add("nguoi_nhan", typeof(string));
                dt_bill.Columns.Add("ttdn", typeof(string));
                dt_bill.Columns.Add("phong", typeof(string));
                dt_bill.Columns.Add("dt_gui", typeof(string));
                dt_bill.Columns.Add("dchi_kh", typeof(string));
                dt_bill.Columns.Add("nvgn", typeof(string));
                dt_bill.Columns.Add("so_kien", typeof(int));
                dt_bill.Columns.Add("mo_ta", typeof(string));

            }
            if (b_so_cot == 2)
            {
                dt_bill.Columns.Add("stt_1", typeof(string));
                dt_bill.Columns.Add("so_hieu_1", typeof(string));
                dt_bill.Columns.Add("ma_kh_1", typeof(string));
                dt_bill.Columns.Add("kluong_1", typeof(string));
                dt_bill.Columns.Add("tinh_1", typeof(string));
                dt_bill.Columns.Add("ghi_chu_1", typeof(string));

            }





            // In the two-column layout the first half of the rows fills the left six cells and the
            // second half fills the right six. With 5 rows, a is 2.5 and b_tam is 2, so rows 0 and
            // 1 sit beside rows 2 and 3, numbered 1/3 and 2/4, and the block below adds row 4 as
            // number 5.
            if (b_so_cot == 2)
            {


                double a = dt.Rows.Count / 2d;
                int b_tam = (int)Math.Floor(a);

                for (int i = 0; i < b_tam; i++)
                {
                    DataRow dr_bill = dt_bill.NewRow();

                    dr_bill[0] = i + 1;
                    dr_bill[1] = dt.Rows[i][1].ToString();
                    dr_bill[2] = dt.Rows[i][2].ToString();
                    dr_bill[3] = dt.Rows[i][3].ToString();
                    dr_bill[4] = dt.Rows[i][4].ToString();
                    dr_bill[5] = dt.Rows[i][5].ToString();

                    dr_bill[6] = i + b_tam +1;
                    dr_bill[7] = dt.Rows[i + b_tam][1].ToString();
                    dr_bill[8] = dt.Rows[i + b_tam][2].ToString();
                    dr_bill[9] = dt.Rows[i + b_tam][3].ToString();
                    dr_bill[10] = dt.Rows[i + b_tam][4].ToString();
                    dr_bill[11] = dt.Rows[i + b_tam][5].ToString();
                    dt_bill.Rows.Add(dr_bill);
                    dt_bill.AcceptChanges();

                }
                // Only an odd row count leaves a row over. It goes into the right half of an extra
                // line whose left six cells stay empty.
                if (b_tam < Math.Ceiling(a))
                {
                    DataRow dr_bill = dt_bill.NewRow();
                    dr_bill[6] = dt.Rows.Count;
                    dr_bill[7] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    dr_bill[8] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    dr_bill[9] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    dr_bill[10] = dt.Rows[dt.Rows.Count - 1][4].ToString();
                    dr_bill[11] = dt.Rows[dt.Rows.Count - 1][5].ToString();

                    dt_bill.Rows.Add(dr_bill);
                    dt_bill.AcceptChanges();
                }
            }
            else
            {
                // Each result row gets one line: a running number in cell 0, then result columns
                // 1–5, so result column 0 is not copied.
                int b = dt.Rows.Count;

                for (int i = 0; i < b; i++)
                {
                    DataRow dr_bill = dt_bill.NewRow();

                    dr_bill[0] = i + 1;
                    dr_bill[1] = dt.Rows[i][1].ToString();
                    dr_bill[2] = dt.Rows[i][2].ToString();
                    dr_bill[3] = dt.Rows[i][3].ToString();
                    dr_bill[4] = dt.Rows[i][4].ToString();
                    dr_bill[5] = dt.Rows[i][5].ToString();
                    // Every unit here also appears in the column list above, so with b_so_cot 1
                    // the extra cells exist. For unit 530, which is only in that earlier list,
                    // they stay empty.
                    if (nsd.ma_dvi == "200"  || nsd.ma_dvi == "210"  || nsd.ma_dvi == "230" || nsd.ma_dvi == "141"  || nsd.ma_dvi == "148" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251"  || nsd.ma_dvi == "490" || nsd.ma_dvi == "610" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590"|| nsd.ma_dvi == "640"  || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262" || nsd.ma_dvi == "540")
                    {
                        dr_bill[6] = dt.Rows[i][6].ToString();
                        dr_bill[7] = dt.Rows[i][7].ToString();
                        dr_bill[8] = dt.Rows[i][8].ToString();
                        dr_bill[9] = dt.Rows[i][9].ToString();
                        dr_bill[10] = dt.Rows[i][10].ToString();
                        dr_bill[11] = dt.Rows[i][11].ToString();
                        dr_bill[12] = dt.Rows[i][12].ToString();
                        dr_bill[13] = dt.Rows[i][13].ToString();
                        dr_bill[14] = dt.Rows[i][14].ToString();
                        dr_bill[15] = dt.Rows[i][15].ToString();
                        dr_bill[16] = dt.Rows[i][16].ToString();
                        dr_bill[17] = dt.Rows[i][17].ToString();
                        dr_bill[18] = dt.Rows[i][18].ToString();
                        dr_bill[19] = dt.Rows[i][19].ToString();
                        dr_bill[20] = dt.Rows[i][20].ToString();
                        // Cells 21–23 take result columns 22–24. A result with fewer columns
                        // throws here, leaving those cells empty while keeping cells 6–20 already
                        // written.
                        try
                        {
                            dr_bill[21] = dt.Rows[i][22].ToString();
                            dr_bill[22] = dt.Rows[i][23].ToString();
                            dr_bill[23] = dt.Rows[i][24].ToString();
                        }
                        catch
                        {

                        }

                    }

                    dt_bill.Rows.Add(dr_bill);
                    dt_bill.AcceptChanges();

                }
            }
            // Unit 560 skips dt_bill and sends the raw result with column 0 overwritten by running
            // numbers as strings; every other unit sends the built dt_bill. Either copy is named
            // BK in the DataSet.
            if (nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][0] = (i + 1).ToString();
                }
                dt_con = dt.Copy();
            }
            else dt_con = dt_bill.Copy();

            dt_con.TableName = "BK";
            ds.Tables.Add(dt_con);
            // The first cell of this lookup becomes the header's tinh value. An empty result
            // throws at that read, and this method does not catch it.
            DataTable dt_ma_kh = dbsql.Fdt_LKE(ma_dtac.Text, "CPN_MA_KH_TEN");


            // The header table "CH" has one row. Units 200 and 210 add nv_phat and dtac at
            // positions 5 and 6. The units in the next list, with b_so_cot 1, add so_bke, tong_kl,
            // tong_sl, dtac and cod at 5–9. barcode is always last, and the positional writes
            // below rely on this layout.
            DataTable dt_mot_dong = new DataTable();
            dt_mot_dong.TableName = "CH";

            dt_mot_dong.Columns.Add("tinh", typeof(string));
            dt_mot_dong.Columns.Add("tong", typeof(string));
            dt_mot_dong.Columns.Add("ngay_ht", typeof(string));
            dt_mot_dong.Columns.Add("ten_dvi", typeof(string));
            dt_mot_dong.Columns.Add("ten_bc", typeof(string));
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "210")
            {
                dt_mot_dong.Columns.Add("nv_phat", typeof(string));
                dt_mot_dong.Columns.Add("dtac", typeof(string));
            }

            if ((nsd.ma_dvi == "560" || nsd.ma_dvi == "141"|| nsd.ma_dvi == "148" || nsd.ma_dvi == "142" || nsd.ma_dvi == "230" || nsd.ma_dvi == "250" || nsd.ma_dvi == "251" || nsd.ma_dvi == "610" || nsd.ma_dvi == "630" || nsd.ma_dvi == "631" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530" || nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262") & b_so_cot == 1)

            {

                dt_mot_dong.Columns.Add("so_bke", typeof(string));
                dt_mot_dong.Columns.Add("tong_kl", typeof(string));
                dt_mot_dong.Columns.Add("tong_sl", typeof(string));
                dt_mot_dong.Columns.Add("dtac", typeof(string));
                dt_mot_dong.Columns.Add("cod", typeof(string));
            }

            dt_mot_dong.Columns.Add("barcode", typeof(string));
            dt_mot_dong.Rows.Add();
            dt_mot_dong.Rows[0][0] = dt_ma_kh.Rows[0][0].ToString();
            dt_mot_dong.Rows[0][1] = dt.Rows.Count;
            dt_mot_dong.Rows[0][2] = ngay_d.Text;
            dt_mot_dong.Rows[0][3] = nsd.ten_dvi;
            dt_mot_dong.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";



            // For unit 200, position 5 holds the ma_nv label, or an empty string when ma_nv is
            // blank. Position 6 holds the name looked up for "K" plus ma_dtac, and a failed lookup
            // leaves it empty.
            if (nsd.ma_dvi == "200" || nsd.ma_dvi == "200")
            {
                if (ma_nv.Text != "")
                {

                    dt_mot_dong.Rows[0][5] = "Nhân viên phát: " + ma_nv.Text;
                }
                else
                    dt_mot_dong.Rows[0][5] = "";
                try
                {
                    object[] vas1 ={"K" + ma_dtac.Text};
                    DataTable dt_nv = new DataTable();
                    dt_nv = dbsql.Fdt_LKE(vas1, "CPN_MA_CN_CT");
                    dt_mot_dong.Rows[0][6] = dt_nv.Rows[0]["ten"].ToString();
                }
                catch
                {
                    dt_mot_dong.Rows[0][6] = "";
                }

            }
            // This is the same unit set and b_so_cot test as for the columns added above, so
            // positions 5–8 here are so_bke, tong_kl, tong_sl and dtac.
            if ((nsd.ma_dvi == "560" || nsd.ma_dvi == "141" || nsd.ma_dvi == "142"  || nsd.ma_dvi == "148" || nsd.ma_dvi == "230" || nsd.ma_dvi == "251" || nsd.ma_dvi == "250" || nsd.ma_dvi == "610" || nsd.ma_dvi == "631" || nsd.ma_dvi == "630" || nsd.ma_dvi == "101" || nsd.ma_dvi == "102" || nsd.ma_dvi == "590" || nsd.ma_dvi == "640" || nsd.ma_dvi == "530"|| nsd.ma_dvi == "160" || nsd.ma_dvi == "260" || nsd.ma_dvi == "261" || nsd.ma_dvi == "262") & b_so_cot == 1)

            {

                // Units 141, 142, 148, 250 and 251 print the so_bke text as typed. The others
                // rebuild it from characters 4–7 of each converted date plus ma_dtac_the, the same
                // string the barcode carries between its asterisks.
                if (nsd.ma_dvi == "141" || nsd.ma_dvi == "142" || nsd.ma_dvi == "148" || nsd.ma_dvi == "251" || nsd.ma_dvi == "250")
                {
                    dt_mot_dong.Rows[0][5] = so_bke.Text;
                }
                else
                {
                    dt_mot_dong.Rows[0][5] = chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + ma_dtac_the;
                    

                }


                // The total weight is the sum of the kluong column of the raw result through
                // bang.Fn_TIM_TONG, and the count is its row count.
                dt_mot_dong.Rows[0][6] = bang.Fn_TIM_TONG(dt,"kluong");
                dt_mot_dong.Rows[0][7] = dt.Rows.Count;

                object[] pram4 ={"K"+ ma_dtac.Text};
                DataTable dt_tp = new DataTable();
                // A failed lookup here leaves dtac unset in the header row.
                try
                {
                    dt_tp = dbsql.Fdt_LKE(pram4, "CPN_MA_CN_CT");
                    dt_mot_dong.Rows[0][8] = dt_tp.Rows[0]["ten"].ToString();

                }
                catch
                {

                }

            }
            // The barcode is written for every unit. It reads characters 4–7 of chuyen.CNG_CSO
            // applied to both date controls, outside any try, so those conversions need at least 8
            // characters even when so_bke drove the query.
            dt_mot_dong.Rows[0]["barcode"] = "*" + chuyen.CNG_CSO(ngay_d.Text).Substring(4, 4) + chuyen.CNG_CSO(ngay_c.Text).Substring(4, 4) + ma_dtac_the + "*";
            try
            {
                // Only units that received a cod column get a value here; for the others the write
                // by name throws and the catch skips it. The sum passes through chuyen.CH_CSO with
                // argument 1 before it is stored.
                dt_mot_dong.Rows[0]["cod"] = chuyen.CH_CSO(bang.Fn_TIM_TONG(dt, "cod").ToString(),1);
            }
           catch
            {

            }
            ds.Tables.Add(dt_mot_dong);

          

            // The template name is "bd3_dtac" unless PBP_KIEU_BC returns a ten_bc for "BD3_DTAC".
            // It is then suffixed with "_" and the dr_mau value when one is set, and unit 210
            // replaces all of this with a fixed name.
            string ten_bc = "bd3_dtac";
            try
            {
                DataTable dt_tinh_ten = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                ten_bc = dt_tinh_ten.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
          

            try
            {
                string b_mau =dr_mau.Value.ToString();
                if (b_mau != "")
                {
                    ten_bc = ten_bc + "_" + b_mau;
                }
            }
            catch
            {
                
            }
            if (nsd.ma_dvi == "210")
                ten_bc = "BD3_DTAC_210_1";

            string snguyen = "";
           
            
            // The Excel export parses two floats from the session's ten_db and ten_dbo. A parse
            // failure keeps 0 for that value and for any not yet parsed. Export errors show their
            // message, and snguyen, passed by ref, is not read afterwards.
            if (b_kieu_in == "E")
            {

                try
                {
                    float lx_sv = 0;
                    float lx_sh = 0;
                    try
                    {
                        lx_sv = float.Parse(nsd.ten_db);

                        lx_sh = float.Parse(nsd.ten_dbo);

                    }
                    catch
                    {

                    }
                    
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref snguyen, nsd.ten_sv,lx_sv,lx_sh, 0, 0);
                }
                catch (Exception cp)
                {
                    MessageBox.Show(cp.Message);
                   
                }
            }
            else
            {
                // Any kind other than "E" opens the BC_KT viewer non-modally with the .rpt
                // template, and the method returns right after Show.
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");

                f.Show();

            }
        }
        /// <summary>
        /// Lists the rows CPN_GHI_CHU_CT returns for the ngay_d–ngay_c range and prints them.
        /// b_kieu "E" sends the raw rows to Excel, and any other value sends the two-column table
        /// to BC_KT. An empty result or a query error shows a message and returns.
        /// </summary>
        private void bd3_ghichu(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_con = new DataTable();
            DataTable dt = new DataTable();
            DataTable dt_bill1 = new DataTable();
            DataTable dt_bill = new DataTable();
            int tui_so_the = 0;
            try
            {
                tui_so_the = int.Parse(tui_so.Text);
            }

            catch
            {

            }
                    string ma_tinh = transporter.Classes.TRAN_KT.ma_tinh_bchinh(ma_kh.Text);
            // Both dates go through chuyen.CNG_SO, not CNG_CSO as in bd3_doitac, and are passed as
            // start then end.
            object[] pas1 ={chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text)};
            try
            {
                ds1 = dbsql.Fds_LKE(pas1, "CPN_GHI_CHU_CT");
                dt = ds1.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

            }
            catch (Exception vl)
            {
                MessageBox.Show("Lỗi: " + vl.Message);
                return;
            }


            // There are twelve columns: six for the left half and six "_1" columns for the right.
            // Unlike bd3_doitac, each half holds the running number followed by result columns
            // 0–4.
            dt_bill = new DataTable();
            dt_bill.Columns.Add("stt", typeof(string));
            dt_bill.Columns.Add("ngay_ht", typeof(string));
            dt_bill.Columns.Add("so_hieu", typeof(string));
            dt_bill.Columns.Add("kluong", typeof(string));
            dt_bill.Columns.Add("dthu", typeof(string));
            dt_bill.Columns.Add("ghi_chu", typeof(string));
          
            dt_bill.Columns.Add("stt_1", typeof(string));
            dt_bill.Columns.Add("ngay_ht_1", typeof(string));
            dt_bill.Columns.Add("so_hieu_1", typeof(string));
            dt_bill.Columns.Add("kluong_1", typeof(string));
            dt_bill.Columns.Add("dthu_1", typeof(string));
            dt_bill.Columns.Add("ghi_chu_1", typeof(string));
          

            {


                // This is the same split as in bd3_doitac. With 7 rows b_tam is 3: rows 0–2 sit
                // beside rows 3–5, numbered 4–6, and row 6 goes alone into the right half of a
                // fourth line numbered 7.
                double a = dt.Rows.Count / 2d;
                int b_tam = (int)Math.Floor(a);

                for (int i = 0; i < b_tam; i++)
                {
                    DataRow dr_bill = dt_bill.NewRow();

                    dr_bill[0] = i + 1;
                    dr_bill[1] = dt.Rows[i][0].ToString();
                    dr_bill[2] = dt.Rows[i][1].ToString();
                    dr_bill[3] = dt.Rows[i][2].ToString();
                    dr_bill[4] = dt.Rows[i][3].ToString();
                    dr_bill[5] = dt.Rows[i][4].ToString();

                    dr_bill[6] = i + b_tam + 1;
                    dr_bill[7] = dt.Rows[i + b_tam][0].ToString();
                    dr_bill[8] = dt.Rows[i + b_tam][1].ToString();
                    dr_bill[9] = dt.Rows[i + b_tam][2].ToString();
                    dr_bill[10] = dt.Rows[i + b_tam][3].ToString();
                    dr_bill[11] = dt.Rows[i + b_tam][4].ToString();
                    dt_bill.Rows.Add(dr_bill);
                    dt_bill.AcceptChanges();

                }
                if (b_tam < Math.Ceiling(a))
                {
                    DataRow dr_bill = dt_bill.NewRow();
                    dr_bill[6] = dt.Rows.Count;
                    dr_bill[7] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                    dr_bill[8] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                    dr_bill[9] = dt.Rows[dt.Rows.Count - 1][2].ToString();
                    dr_bill[10] = dt.Rows[dt.Rows.Count - 1][3].ToString();
                    dr_bill[11] = dt.Rows[dt.Rows.Count - 1][4].ToString();

                    dt_bill.Rows.Add(dr_bill);
                    dt_bill.AcceptChanges();
                }
            }
            

            dt_bill1 = dt_bill.Copy();
            // Excel gets a copy of the raw result renamed "BK" with an added STT column of running
            // numbers. The viewer gets the two-column copy, added without setting a name.
            if (b_kieu == "E")
            {
                dt_con = dt.Copy();
                dt_con.TableName = "BK";
                dt_con.Columns.Add("STT");
                
                for (int i = 0; i < dt_con.Rows.Count; i++)
                {
                    dt_con.Rows[i]["STT"] = i + 1;
                }
                ds.Tables.Add(dt_con);
            }
            else
            {
                ds.Tables.Add(dt_bill1);
            }
            // In the header row, tinh is left empty, tong is the raw row count, and ngay_ht is
            // both date texts joined by "-". ten_dvi comes from the session, which this method
            // reads only after the query.
            DataTable dt_mot_dong = new DataTable();
            dt_mot_dong.TableName = "CH";

            dt_mot_dong.Columns.Add("tinh", typeof(string));
            dt_mot_dong.Columns.Add("tong", typeof(string));
            dt_mot_dong.Columns.Add("ngay_ht", typeof(string));
            dt_mot_dong.Columns.Add("ten_dvi", typeof(string));
            dt_mot_dong.Columns.Add("ten_bc", typeof(string));
            dt_mot_dong.Rows.Add();
            dt_mot_dong.Rows[0][0] = "";
            dt_mot_dong.Rows[0][1] = dt.Rows.Count;
            dt_mot_dong.Rows[0][2] = ngay_d.Text + "-" + ngay_c.Text;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_mot_dong.Rows[0][3] = nsd.ten_dvi;
            dt_mot_dong.Rows[0][4] = "BẢN KÊ VẬN ĐƠN CÓ GHI CHÚ";
            
            ds.Tables.Add(dt_mot_dong);

            DataTable dt_tinh_ten ;
            // The template name is "bd3_gchu" unless PBP_KIEU_BC has a ten_bc for "BD3_GCHU".
            // There is no dr_mau suffix or unit override here.
            string ten_bc = "bd3_gchu";
            try
            {
                dt_tinh_ten = dbsql.Fdt_LKE("BD3_GCHU", "PBP_KIEU_BC");
                ten_bc = dt_tinh_ten.Rows[0]["ten_bc"].ToString();
            }
            catch
            { }
            string snguyen = "";
            
            // The export path matches bd3_doitac: ten_db and ten_dbo are parsed to floats, keeping
            // 0 on failure, and then c_excelmau.InputExcel runs with the .xml template.
            if (b_kieu == "E")
            {

                try
                {
                    float lx_sv = 0;
                    float lx_sh = 0;
                    try
                    {
                        lx_sv = float.Parse(nsd.ten_db);
                        lx_sh = float.Parse(nsd.ten_dbo);

                    }
                    catch
                    {

                    }
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref snguyen, nsd.ten_sv,lx_sv,lx_sh, 0, 0);
                }
                catch (Exception cp)
                {
                    MessageBox.Show(cp.Message);
                }
            }
            else
            {
                BC_KT f = new BC_KT(ds, ten_bc + ".rpt", "");

                f.Show();

            }


        }

   
        /// <summary>
        /// Lists one customer's rows from CPN_KH_BP_NGAY in the two-column layout and opens
        /// BD3_KH.rpt in BC_KT, with no Excel path. Both date parameters are built from
        /// ngay_d.Text, and a failed query or an empty result shows a message and returns.
        /// </summary>
        private void bd3_kh(string b_kieu_in)
        {

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_con = new DataTable();
            DataTable dt = new DataTable();

            object[] pas1 ={ma_kh.Text, chuyen.CNG_SO(ngay_d.Text),chuyen.CNG_SO(ngay_d.Text) };
            try
            {
                ds1 = dbsql.Fds_LKE(pas1, "CPN_KH_BP_NGAY");
                dt = ds1.Tables[0];
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }

            }
            catch (Exception vl)
            {
                MessageBox.Show("Lỗi: " + vl.Message);
                return;
            }


            // There are eight columns, each half holding a running number and result columns 0–2.
            // With 3 rows b_tam is 1, so one line pairs rows 0 and 1 as numbers 1 and 2, and row 2
            // goes alone into the right half as number 3.
            DataTable dt_bill = new DataTable();
            dt_bill.Columns.Add("stt", typeof(string));
            dt_bill.Columns.Add("so_hieu", typeof(string));
            dt_bill.Columns.Add("kluong", typeof(string));
            dt_bill.Columns.Add("tinh", typeof(string));

            dt_bill.Columns.Add("stt_1", typeof(string));
            dt_bill.Columns.Add("so_hieu_1", typeof(string));
            dt_bill.Columns.Add("kluong_1", typeof(string));
            dt_bill.Columns.Add("tinh_1", typeof(string));


            double a = dt.Rows.Count / 2d;
            int b_tam = (int)Math.Floor(a);

            for (int i = 0; i < b_tam; i++)
            {
                DataRow dr_bill = dt_bill.NewRow();

                dr_bill[0] = i + 1;
                dr_bill[1] = dt.Rows[i][0].ToString();
                dr_bill[2] = dt.Rows[i][1].ToString();
                dr_bill[3] = dt.Rows[i][2].ToString();

                dr_bill[4] = i + b_tam + 1;
                dr_bill[5] = dt.Rows[i + b_tam][0].ToString();
                dr_bill[6] = dt.Rows[i + b_tam][1].ToString();
                dr_bill[7] = dt.Rows[i + b_tam][2].ToString();

                dt_bill.Rows.Add(dr_bill);
                dt_bill.AcceptChanges();

            }
            if (b_tam < Math.Ceiling(a))
            {
                DataRow dr_bill = dt_bill.NewRow();
                dr_bill[4] = dt.Rows.Count;
                dr_bill[5] = dt.Rows[dt.Rows.Count - 1][0].ToString();
                dr_bill[6] = dt.Rows[dt.Rows.Count - 1][1].ToString();
                dr_bill[7] = dt.Rows[dt.Rows.Count - 1][2].ToString();

                dt_bill.Rows.Add(dr_bill);
                dt_bill.AcceptChanges();
            }

            dt_con = dt_bill.Copy();
            ds.Tables.Add(dt_con);

            // The header's tinh and ten_kh both take the first cell of this lookup for ma_kh, and
            // an empty result throws outside any try. The detail and header tables here are added
            // without names.
            DataTable dt_ma_kh = dbsql.Fdt_LKE(ma_kh.Text, "CPN_MA_KH_TEN");


            DataTable dt_mot_dong = new DataTable();
            dt_mot_dong.Columns.Add("tinh", typeof(string));
            dt_mot_dong.Columns.Add("tong", typeof(string));
            dt_mot_dong.Columns.Add("ngay_ht", typeof(string));
            dt_mot_dong.Columns.Add("ten_dvi", typeof(string));
            dt_mot_dong.Columns.Add("ten_kh", typeof(string));
           dt_mot_dong.Rows.Add();
             dt_mot_dong.Rows[0][0] = dt_ma_kh.Rows[0][0].ToString();
            dt_mot_dong.Rows[0][1] = dt.Rows.Count;
            dt_mot_dong.Rows[0][2] = ngay_d.Text;
            Cthuvien.se.se_nsd nsd = Cthuvien.se.Fse_KTRA();
            dt_mot_dong.Rows[0][3] = nsd.ten_dvi;
            dt_mot_dong.Rows[0][4] = dt_ma_kh.Rows[0][0].ToString();
           
            ds.Tables.Add(dt_mot_dong);
            BC_KT f = new BC_KT(ds, "BD3_KH.rpt", "");

            f.Show();
        }
       
        /// <summary>
        /// Builds a summary from CPN_TINH_DOANH_THU_TH_TAT for the ngay_d–ngay_c range, with a
        /// fixed third parameter "0", and opens cong_no_th_ttinh.rpt. Nothing here is inside a try,
        /// so a failed query or a missing result table propagates to the caller, and an empty
        /// result is not rejected.
        /// </summary>
        void cong_no_th_ttinh()
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_con = new DataTable();
            DataTable dt = new DataTable();

            object[] pas1 ={chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text),"0"  };
            ds1 = dbsql.Fds_LKE(pas1, "CPN_TINH_DOANH_THU_TH_TAT");
            dt = ds1.Tables[0];
            dt_con = dt.Copy();
            ds.Tables.Add(dt_con);

            // The header names do not follow the source columns in order. tong_1 to tong_3 take
            // the sums of sluong1 to sluong3, tong_4 the sum of so_du, tong the sum of tien, and
            // tong_5 the sum of tong, each through bang.Fn_TIM_TONG over the raw result.
            DataTable dt_mot_dong = new DataTable();
            dt_mot_dong.Columns.Add("ngay_d", typeof(string));
            dt_mot_dong.Columns.Add("ngay_c", typeof(string));
            dt_mot_dong.Columns.Add("tong_1", typeof(string));
            dt_mot_dong.Columns.Add("tong_2", typeof(string));
            dt_mot_dong.Columns.Add("tong_3", typeof(string));
            dt_mot_dong.Columns.Add("tong_4", typeof(string));
            dt_mot_dong.Columns.Add("tong", typeof(string));
            dt_mot_dong.Columns.Add("tong_5", typeof(string));

            dt_mot_dong.Rows.Add();
            dt_mot_dong.Rows[0][0] = ngay_d.Text;
            dt_mot_dong.Rows[0][1] = ngay_c.Text;
            dt_mot_dong.Rows[0][2] = bang.Fn_TIM_TONG(dt, "sluong1");
            dt_mot_dong.Rows[0][3] = bang.Fn_TIM_TONG(dt, "sluong2");
            dt_mot_dong.Rows[0][4] = bang.Fn_TIM_TONG(dt, "sluong3");
            dt_mot_dong.Rows[0][5] = bang.Fn_TIM_TONG(dt, "so_du");
            dt_mot_dong.Rows[0][6] = bang.Fn_TIM_TONG(dt, "tien");
            dt_mot_dong.Rows[0][7] = bang.Fn_TIM_TONG(dt, "tong");
            dt_mot_dong.AcceptChanges();
            ds.Tables.Add(dt_mot_dong);
            BC_KT f = new BC_KT(ds, "cong_no_th_ttinh.rpt", "");

            f.Show();


        }
    }
}
