/*
 * Builds delivery-progress, COD and cost reports for this form, and loads and saves a tracking
 * grid. Each report method turns the date text boxes into numbers with chuyen.CNG_SO and calls a
 * stored procedure through dbsql. It copies the first result table and numbers its rows, then adds
 * a one-row header table of dates, a code and the unit name taken from se.Fse_KTRA(). A kind flag
 * of "E" sends the data set to c_excelmau.InputExcel with an .xml template and the "output/"
 * folder; any other value, or a method with no flag, opens a BC_KT window with an .rpt layout.
 * Xem_tt_ct fills gr_bc37 from the database, and ultraButton2_Click writes the grid back as one
 * XML string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Cthuvien;
namespace QuameFen.Forms{
public partial class xem_bao_cao: fnhap 
{
	#region Method
	   /// <summary>
	   /// Builds the delivery-progress report for the customer code typed in ma_kh over the date
	   /// range, as a "BK" detail table plus a "CH" header table.
	   /// </summary>
	   private void tien_do_bao_phat(string b_kieu_in)
	       {
            DataSet ds = new DataSet(), mh = new DataSet();
            DataTable mh1 = new DataTable(), mh2 = new DataTable();
            string ma_kh = this.ma_kh.Text;
            // The fourth procedure argument is always the literal "0". Both dates go through
            // chuyen.CNG_SO before the call.
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, "0" };
            mh = dbsql.Fds_LKE(mang, "CPN_BC_TINH_TDO_PHAT");
            mh1 = mh.Tables[0];
            mh2 = mh1.Copy();
            mh2.TableName = "BK";
            // Overwrites the first column of every row with a 1-based sequence, whatever the
            // procedure put there, so three rows become 1, 2, 3. An empty result leaves the loop
            // with nothing to do, and the first column must accept an int.
            for (int i = 1; i <= mh2.Rows.Count; i++)
                {
                    mh2.Rows[i-1][0] = i;
                }
            ds.Tables.Add(mh2);

            // Header table with a single row: start date text, end date text, the customer code
            // (stored in column buu_dien) and the unit name.
            DataTable bg = new DataTable();
            bg.TableName = "CH";
            bg.Columns.Add("ngay_d", typeof(String));
            bg.Columns.Add("ngay_c", typeof(String));
            bg.Columns.Add("buu_dien", typeof(String));
            bg.Columns.Add("ten_cty", typeof(String));
            bg.Rows.Add();
            // The session object supplies ten_dvi for the header and, on the Excel path, the
            // values parsed below.
            se.se_nsd hd = se.Fse_KTRA();
            bg.Rows[0][0] = ngay_d.Text;
            bg.Rows[0][1] = ngay_c.Text;
            bg.Rows[0][2] = ma_kh;
            bg.Rows[0][3] = hd.ten_dvi;
            bg.AcceptChanges();
            ds.Tables.Add(bg);
		    string tendoituong = "tien_do_bao_phat_190", tenfile = "";
		    // "E" selects the Excel export. Every other value, including null, opens the viewer
		    // window.
		    if (b_kieu_in == "E")
		    {
		        try{
                float ten_db = 0, ten_dbo = 0;
                	// If either value is not a valid float, the inner catch keeps the zeros and
                	// the export still runs.
                	try{
                	ten_db = float.Parse(hd.ten_db);
                	ten_dbo = float.Parse(hd.ten_dbo);
                	}
                	catch{}
                
               	// Uses template tien_do_bao_phat_190.xml and writes into output/. This call passes
               	// a fixed image name and zeros for the four numeric arguments. tenfile goes by
               	// ref, so InputExcel can set it.
               	c_excelmau.InputExcel(ds, tendoituong + ".xml", @"output/", ref tenfile, "nortedex.png", 0, 0, 0, 0);
               		}
                                
                catch (Exception em)
                {
                    MessageBox.Show(em.Message);
                }
		    }
		    else
		    {
                // The viewer always uses tien_do_bao_phat.rpt, whatever the Excel template name
                // is.
                BC_KT xembctt_ttv = new BC_KT(ds, "tien_do_bao_phat.rpt", "");
                xembctt_ttv.Show();
            }
            

        }
	   /// <summary>
	   /// Customer delivery-progress report with optional area and status filters. Unit "200" uses
	   /// its own procedure, which takes an extra service argument.
	   /// </summary>
	   private void tien_do_bao_phat_khct(string b_kieu_in)
	       {
            se.se_nsd hd = se.Fse_KTRA();
            DataSet ds = new DataSet(), mh = new DataSet();
            DataTable mh1 = new DataTable(), mh2 = new DataTable();
            string ma_kh = this.ma_kh.Text;
	            // Area defaults to "1" and is read from the kvuc control only while that control
	            // is visible.
	            string kvuc = "1";
	            if(this.kvuc.Visible)
	            {
                	kvuc = this.kvuc.Value.ToString();
	            }
	            
	            // Status defaults to "0" under the same visibility rule, using trang_thai.
	            string tt = "0";
	            if(this.trang_thai.Visible)
	            {
	            	tt = this.trang_thai.Value.ToString();
	            }
	            
	            string tthu_sbk = "";
	            // Only unit "200" reads the service box. Its text is trimmed and upper-cased, so "
	            // ab " becomes "AB". For other units the value stays empty and is not sent.
	            if(hd.ma_dvi == "200")
	            {
	            	tthu_sbk = this.dvu.Text.Trim().ToUpper();
	            }
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, tt, kvuc };
            // mang1 is mang with the service text added as a sixth argument. The two arrays must
            // match the parameter lists of their procedures.
            object[] mang1 = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh,tt, kvuc, tthu_sbk };
		    string tt_dao = "CPN_BC_KH_TDO_PHAT_1";
		    
		    // Picks the procedure and argument array together. Unit "200" gets
		    // CPN_BC_KH_TDO_PHAT_200 with six arguments, and every other unit gets
		    // CPN_BC_KH_TDO_PHAT_1 with five.
		    if(hd.ma_dvi == "200")
		    {
		    	tt_dao = "CPN_BC_KH_TDO_PHAT_200";
		    	mh = dbsql.Fds_LKE(mang1, tt_dao);
		    }
		    else
		    {
            	mh = dbsql.Fds_LKE(mang, tt_dao);
		    }
            mh1 = mh.Tables[0];
            mh2 = mh1.Copy();
            // Renumbers the first column 1..n over the copied rows, as in the other report
            // methods.
            for (int i = 1; i <= mh2.Rows.Count; i++)
                {
                    mh2.Rows[i-1][0] = i;
                }
            mh2.TableName = "BK";

            ds.Tables.Add(mh2);

            DataTable bg = new DataTable();
            bg.Columns.Add("ngay_d", typeof(String));
            bg.Columns.Add("ngay_c", typeof(String));
            bg.Columns.Add("buu_dien", typeof(String));
            bg.Columns.Add("ten_cty", typeof(String));
            bg.Rows.Add();
            bg.Rows[0][0] = ngay_d.Text;
            bg.Rows[0][1] = ngay_c.Text;
            bg.Rows[0][2] = ma_kh;
            bg.Rows[0][3] = hd.ten_dvi;
            bg.AcceptChanges();
            // The header is named "CH" before it is added to ds, which is the point where the name
            // is needed.
            bg.TableName = "CH";
            ds.Tables.Add(bg);
		    String tendoituong = "tien_do_bao_phat_kh";
		    // Looks up the Excel template name for key "tien_do_bao_phat_kh" in PBP_KIEU_BC. If
		    // the lookup fails or returns no row (Rows[0] then throws), the default name is kept.
		    try{
		    	DataTable k_bc = dbsql.Fdt_LKE(tendoituong,"PBP_KIEU_BC");
		    	tendoituong = k_bc.Rows[0]["ten_bc"].ToString();
		    }catch{}
		    
		    string tenfile = "";
		    if (b_kieu_in == "E")
		    {
		        try{
                float ten_db = 0, ten_dbo = 0;
                	try{
                	ten_db = float.Parse(hd.ten_db);
                	ten_dbo = float.Parse(hd.ten_dbo);
                	}
                	catch{}
                
                    
               	// Passes the session's ten_sv and the two parsed floats, or 0 if parsing failed,
               	// to the export.
               	c_excelmau.InputExcel(ds, tendoituong + ".xml", @"output/", ref tenfile, hd.ten_sv, ten_db, ten_dbo, 0, 0);
               		}
                catch (Exception em)
                {
                    MessageBox.Show(em.Message);
                }
		    }
		    else
		    {
                // The viewer layout is fixed at tien_do_bao_phat_kh.rpt and does not use the
                // looked-up template name.
                BC_KT xembctt_ttv = new BC_KT(ds, "tien_do_bao_phat_kh.rpt", "");
                xembctt_ttv.Show();
            }
        }
        
	   /// <summary>
	   /// Delivery-progress report for the partner code in ma_dtac, filtered by status.
	   /// </summary>
	   private void tien_do_bao_phat_dtac_ct(string b_kieu_in)
	       {
            DataSet ds = new DataSet(), mh = new DataSet();
            DataTable mh1 = new DataTable(), mh2 = new DataTable();
            string ma_dtac = this.ma_dtac.Text;
            string tt = "0";
            // Status is read inside a try with no visibility check. Any exception while reading it
            // leaves "0".
            try{
            	tt = this.trang_thai.Value.ToString();
            }catch{}
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dtac, tt };
            mh = dbsql.Fds_LKE(mang, "CPN_BC_DTAC_TDO_PHAT");
            mh1 = mh.Tables[0];
            mh2 = mh1.Copy();
            mh2.TableName = "BK";
            for (int i = 1; i <= mh2.Rows.Count; i++)
                {
                    mh2.Rows[i-1][0] = i;
                }
            ds.Tables.Add(mh2);

            DataTable bg = new DataTable();
            bg.Columns.Add("ngay_d", typeof(String));
            bg.Columns.Add("ngay_c", typeof(String));
            bg.Columns.Add("buu_dien", typeof(String));
            bg.Columns.Add("ten_cty", typeof(String));
            bg.Rows.Add();
            se.se_nsd hd = se.Fse_KTRA();
            bg.Rows[0][0] = ngay_d.Text;
            bg.Rows[0][1] = ngay_c.Text;
            bg.Rows[0][2] = ma_dtac;
            bg.Rows[0][3] = hd.ten_dvi;
            bg.AcceptChanges();
            bg.TableName = "CH";
            ds.Tables.Add(bg);
            // Chooses the Excel template by unit code. Unit 560 maps to _560, unit 200 to _200,
            // units 830 and 831 to _830, and all other units keep the default. The codes are
            // distinct, so at most one override applies.
            string tenmoi = "tien_do_bao_phat_dtac";
            if (hd.ma_dvi == "560")
            {
                tenmoi = "tien_do_bao_phat_dtac_560";
            }
            if (hd.ma_dvi == "200")
            {
                tenmoi = "tien_do_bao_phat_dtac_200";
            }
            if (hd.ma_dvi == "830" || hd.ma_dvi == "831")
            {
                tenmoi = "tien_do_bao_phat_dtac_830";
            }
		    string tenfile = "";
		    if (b_kieu_in == "E")
		    {
		        try{
                float ten_db = 0, ten_dbo = 0;
                	try{
                	ten_db = float.Parse(hd.ten_db);
                	ten_dbo = float.Parse(hd.ten_dbo);
                	}
                	catch{}
                
                	// Exports with the chosen template name plus ".xml".
                	c_excelmau.InputExcel(ds, tenmoi + ".xml", @"output/", ref tenfile, hd.ten_sv, ten_db, ten_dbo, 0, 0);
                }
                catch (Exception em)
                {
                    MessageBox.Show(em.Message);
                }
		    }
		    else
		    {
                // The viewer layout stays tien_do_bao_phat_dtac.rpt for every unit.
                BC_KT xembctt_ttv = new BC_KT(ds, "tien_do_bao_phat_dtac.rpt", "");
                xembctt_ttv.Show();
                }
        }
		/// <summary>
		/// Summary by destination province, always shown in the viewer. An empty noi_den is passed
		/// to the procedure as an empty string.
		/// </summary>
		private void tien_do_bao_phat_th()
		{
            DataSet ds = new DataSet(), mh = new DataSet();
            DataTable mh1 = new DataTable(), mh2 = new DataTable();
            
            string noi_den = this.noi_den.Text;
            string tinh = noi_den;
            if(noi_den != "")
            {
                // A non-empty destination is mapped through CPN_MA_TINH_MA_BCHINH, and the first
                // column of the first row becomes the code sent to the query.
                DataTable ngoai = dbsql.Fdt_LKE(noi_den,"CPN_MA_TINH_MA_BCHINH");
                // With no mapping row, the method shows a message and returns before running the
                // report.
                if(ngoai.Rows.Count == 0)
                {
                    MessageBox.Show("loi:tinh chua khai bao");
                    return;
                }
                tinh = ngoai.Rows[0][0].ToString();
            }
            
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), tinh };
            mh = dbsql.Fds_LKE(mang, "CPN_BC_TINH_TDO_PHAT_TH");
            mh1 = mh.Tables[0];
            mh2 = mh1.Copy();
            // Numbers the first column 1..n. This table keeps the name it had when copied, because
            // no "BK" name is assigned here.
            for (int i = 1; i <= mh2.Rows.Count; i++)
                {
                    mh2.Rows[i-1][0] = i;
                }
             
            ds.Tables.Add(mh2);

            // The header stores the typed noi_den text, not the mapped code.
            DataTable bg = new DataTable();
            bg.Columns.Add("ngay_d", typeof(String));
            bg.Columns.Add("ngay_c", typeof(String));
            bg.Columns.Add("buu_dien", typeof(String));
            bg.Columns.Add("ten_cty", typeof(String));
            bg.Rows.Add();
            se.se_nsd hd1 = se.Fse_KTRA();
            bg.Rows[0][0] = ngay_d.Text;
            bg.Rows[0][1] = ngay_c.Text;
            bg.Rows[0][2] = noi_den;
            bg.Rows[0][3] = hd1.ten_dvi;
            bg.AcceptChanges();
            ds.Tables.Add(bg);
            
            
            
                BC_KT xembctt_ttv = new BC_KT(ds, "tien_do_bao_phat_tinh_th.rpt", "");
                xembctt_ttv.Show();
		}

		/// <summary>
		/// Customer summary built from CPN_BC_KH_TDO_PHAT_TH and always shown in the viewer. The
		/// header column ten_kh receives the customer code text.
		/// </summary>
		private void tien_do_bao_phat_kh()
		{
            DataSet ds = new DataSet(), mh = new DataSet();
            DataTable mh1 = new DataTable(), mh2 = new DataTable();
            String ma_kh = this.ma_kh.Text;
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), this.ma_kh.Text };
            mh = dbsql.Fds_LKE(mang, "CPN_BC_KH_TDO_PHAT_TH");
            mh1 = mh.Tables[0];
            mh2 = mh1.Copy();
            for (int i = 1; i <= mh2.Rows.Count; i++)
                {
                    mh2.Rows[i-1][0] = i;
                }
            ds.Tables.Add(mh2);

            DataTable bg = new DataTable();
            bg.Columns.Add("ngay_d", typeof(String));
            bg.Columns.Add("ngay_c", typeof(String));
            bg.Columns.Add("ten_kh", typeof(String));
            bg.Columns.Add("ten_cty", typeof(String));
            bg.Rows.Add();
            se.se_nsd hd1 = se.Fse_KTRA();
            bg.Rows[0][0] = ngay_d.Text;
            bg.Rows[0][1] = ngay_c.Text;
            bg.Rows[0][2] = ma_kh;
            bg.Rows[0][3] = hd1.ten_dvi;
            bg.AcceptChanges();
            ds.Tables.Add(bg);
            
            
            
                BC_KT xembctt_ttv = new BC_KT(ds, "tien_do_bao_phat_kh_th.rpt", "");
                xembctt_ttv.Show();
		}
		/// <summary>
		/// Partner summary with a per-service breakdown. The whole body sits in one try, so any
		/// failure shows the no-data message. That includes a second result table with fewer than
		/// five rows, or a non-integer "test" value.
		/// </summary>
		private void tien_do_bao_phat_dtac(string b_kieu_in)
		{
		    try{
            DataSet ds = new DataSet(), mh = new DataSet();
            DataTable mh1 = new DataTable(), mh2 = new DataTable(), mh3 = new DataTable();
            String ma_kh = this.ma_kh.Text;
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), this.ma_dtac.Text};
            // The procedure must return two tables: detail rows first, then the totals used for
            // the header.
            mh = dbsql.Fds_LKE(mang, "CPN_BC_DTAC_TDO_PHAT_TH_120");
            
            // ket qua tong 
            mh1 = mh.Tables[0];
            // mh3 row 0 carries the overall totals and the first service group. Rows 1 to 4 carry
            // the remaining four service groups.
            mh3 = mh.Tables[1];
            
            
            mh2 = mh1.Copy();
                    
            mh2.TableName = "BK";
            // Rows whose "test" column parses to 1 have their display columns blanked. Every other
            // row gets a running number that counts only non-blanked rows, so test values 0, 1, 0
            // give stt 1, "", 2.
            int test = 0;
            int stt = 0;
            //an nhung dong tong cong
            for (int i = 0; i < mh2.Rows.Count; i++)
            {
                test = int.Parse(mh2.Rows[i]["test"].ToString());
                if(test == 1)
                {
                    // Assigning "" to these columns works only if the procedure returns them as
                    // text. Otherwise the outer catch shows the no-data message.
                    mh2.Rows[i]["stt"] = "";
                    mh2.Rows[i]["ma_dtac"] = "";
                    mh2.Rows[i]["ten_dtac"] = "";
                    mh2.Rows[i]["tong"] = "";
                    mh2.Rows[i]["da_phat"] = "";
                    mh2.Rows[i]["ty_le_phat"] = "";
                    mh2.Rows[i]["chua_phat"] = "";
                    mh2.Rows[i]["ty_le_cphat"] = "";
                }
                else
                {
                    mh2.Rows[i]["stt"] = stt+1;
                    stt++;
                }
                
                
            }
            ds.Tables.Add(mh2);

            // Header with 33 columns: three text fields, five overall totals, then five groups of
            // five columns with suffixes 0 to 4. Columns are filled by position, so this order
            // must match the indexes used below.
            DataTable bg = new DataTable();
            bg.Columns.Add("ngay_d", typeof(String));
            bg.Columns.Add("ngay_c", typeof(String));
            bg.Columns.Add("ten_dtac", typeof(String));
            bg.Columns.Add("tong", typeof(int));
            bg.Columns.Add("da_phat", typeof(int));
            bg.Columns.Add("ty_le_phat", typeof(String));
            bg.Columns.Add("chua_phat", typeof(int));
            bg.Columns.Add("ty_le_cphat", typeof(String));
            
            bg.Columns.Add("tong0", typeof(int));
            bg.Columns.Add("da_phat0", typeof(int));
            bg.Columns.Add("ty_le_phat0", typeof(String));
            bg.Columns.Add("chua_phat0", typeof(int));
            bg.Columns.Add("ty_le_cphat0", typeof(String));
            
            bg.Columns.Add("tong1", typeof(int));
            bg.Columns.Add("da_phat1", typeof(int));
            bg.Columns.Add("ty_le_phat1", typeof(String));
            bg.Columns.Add("chua_phat1", typeof(int));
            bg.Columns.Add("ty_le_cphat1", typeof(String));
            
            bg.Columns.Add("tong2", typeof(int));
            bg.Columns.Add("da_phat2", typeof(int));
            bg.Columns.Add("ty_le_phat2", typeof(String));
            bg.Columns.Add("chua_phat2", typeof(int));
            bg.Columns.Add("ty_le_cphat2", typeof(String));
            
            bg.Columns.Add("tong3", typeof(int));
            bg.Columns.Add("da_phat3", typeof(int));
            bg.Columns.Add("ty_le_phat3", typeof(String));
            bg.Columns.Add("chua_phat3", typeof(int));
            bg.Columns.Add("ty_le_cphat3", typeof(String));
            
            bg.Columns.Add("tong4", typeof(int));
            bg.Columns.Add("da_phat4", typeof(int));
            bg.Columns.Add("ty_le_phat4", typeof(String));
            bg.Columns.Add("chua_phat4", typeof(int));
            bg.Columns.Add("ty_le_cphat4", typeof(String));
            
            
            
            bg.Rows.Add();
            se.se_nsd hd1 = se.Fse_KTRA();
            bg.Rows[0][0] = ngay_d.Text;
            bg.Rows[0][1] = ngay_c.Text;
            bg.Rows[0][2] = this.ma_dtac.Text;
            // Positions 3 to 7 take the overall totals from mh3 row 0.
            bg.Rows[0][3] = mh3.Rows[0]["tong"];
            bg.Rows[0][4] = mh3.Rows[0]["da_phat"];
            bg.Rows[0][5] = mh3.Rows[0]["ty_le_phat"];
            bg.Rows[0][6] = mh3.Rows[0]["chua_phat"];
            bg.Rows[0][7] = mh3.Rows[0]["ty_le_cphat"];
            
            // Each suffix n takes its group from mh3 row n. For example, suffix 0 fills positions
            // 8 to 12 from row 0 and suffix 2 fills positions 18 to 22, so tong2 equals
            // Rows[2]["tong_dvu"].
            bg.Rows[0][8] = mh3.Rows[0]["tong_dvu"];
            bg.Rows[0][9] = mh3.Rows[0]["da_phat_dvu"];
            bg.Rows[0][10] = mh3.Rows[0]["ty_le_phat_dvu"];
            bg.Rows[0][11] = mh3.Rows[0]["chua_phat_dvu"];
            bg.Rows[0][12] = mh3.Rows[0]["ty_le_cphat_dvu"];
            
            bg.Rows[0][13] = mh3.Rows[1]["tong_dvu"];
            bg.Rows[0][14] = mh3.Rows[1]["da_phat_dvu"];
            bg.Rows[0][15] = mh3.Rows[1]["ty_le_phat_dvu"];
            bg.Rows[0][16] = mh3.Rows[1]["chua_phat_dvu"];
            bg.Rows[0][17] = mh3.Rows[1]["ty_le_cphat_dvu"];
            
            bg.Rows[0][18] = mh3.Rows[2]["tong_dvu"];
            bg.Rows[0][19] = mh3.Rows[2]["da_phat_dvu"];
            bg.Rows[0][20] = mh3.Rows[2]["ty_le_phat_dvu"];
            bg.Rows[0][21] = mh3.Rows[2]["chua_phat_dvu"];
            bg.Rows[0][22] = mh3.Rows[2]["ty_le_cphat_dvu"];
            
            bg.Rows[0][23] = mh3.Rows[3]["tong_dvu"];
            bg.Rows[0][24] = mh3.Rows[3]["da_phat_dvu"];
            bg.Rows[0][25] = mh3.Rows[3]["ty_le_phat_dvu"];
            bg.Rows[0][26] = mh3.Rows[3]["chua_phat_dvu"];
            bg.Rows[0][27] = mh3.Rows[3]["ty_le_cphat_dvu"];
            
            
            bg.Rows[0][28] = mh3.Rows[4]["tong_dvu"];
            bg.Rows[0][29] = mh3.Rows[4]["da_phat_dvu"];
            bg.Rows[0][30] = mh3.Rows[4]["ty_le_phat_dvu"];
            bg.Rows[0][31] = mh3.Rows[4]["chua_phat_dvu"];
            bg.Rows[0][32] = mh3.Rows[4]["ty_le_cphat_dvu"];
            
            bg.AcceptChanges();
            
            bg.TableName = "CH";
            ds.Tables.Add(bg);
            // Fixed Excel template name for this breakdown report. No PBP_KIEU_BC lookup is made.
            String ma_qu_mcto = "tien_do_bao_phat_dtac_th_120";
            string tenfile = "";
            if (b_kieu_in == "E")
		    {
		        try{
                float ten_db = 0, ten_dbo = 0;
                	try{
                	ten_db = float.Parse(hd1.ten_db);
                	ten_dbo = float.Parse(hd1.ten_dbo);
                	}
                	catch{}
                
               	c_excelmau.InputExcel(ds, ma_qu_mcto + ".xml", @"output/", ref tenfile, hd1.ten_sv, ten_db, ten_dbo, 0, 0);
               		}
                catch (Exception em)
                {
                    MessageBox.Show(em.Message);
                }
		    }
		    else
		    {
                // The viewer shares the tien_do_bao_phat_dtac_th.rpt layout with the parameterless
                // overload below.
                BC_KT xembctt_ttv = new BC_KT(ds, "tien_do_bao_phat_dtac_th.rpt", "");
                xembctt_ttv.Show();
            }
                
                
            }
            catch(Exception){MessageBox.Show("Không có dữ liệu!");}
		}
		/// <summary>
		/// Parameterless overload that queries CPN_BC_DTAC_TDO_PHAT_TH without the breakdown and
		/// always opens the viewer. The query uses the ma_dtac text, while the header column ten_kh
		/// receives the ma_kh text.
		/// </summary>
		private void tien_do_bao_phat_dtac()
		{
            DataSet ds = new DataSet(), mh = new DataSet();
            DataTable mh1 = new DataTable(), mh2 = new DataTable();
            String ma_kh = this.ma_kh.Text;
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), this.ma_dtac.Text};
            mh = dbsql.Fds_LKE(mang, "CPN_BC_DTAC_TDO_PHAT_TH");
            mh1 = mh.Tables[0];
            mh2 = mh1.Copy();
            // Numbers the first column 1..n, as in the other summaries.
            for (int i = 1; i <= mh2.Rows.Count; i++)
                {
                    mh2.Rows[i-1][0] = i;
                }
            ds.Tables.Add(mh2);

            DataTable bg = new DataTable();
            bg.Columns.Add("ngay_d", typeof(String));
            bg.Columns.Add("ngay_c", typeof(String));
            bg.Columns.Add("ten_kh", typeof(String));
            bg.Columns.Add("ten_cty", typeof(String));
            bg.Rows.Add();
            se.se_nsd hd1 = se.Fse_KTRA();
            bg.Rows[0][0] = ngay_d.Text;
            bg.Rows[0][1] = ngay_c.Text;
            bg.Rows[0][2] = ma_kh;
            bg.Rows[0][3] = hd1.ten_dvi;
            bg.AcceptChanges();
            ds.Tables.Add(bg);
            
            
            
                BC_KT xembctt_ttv = new BC_KT(ds, "tien_do_bao_phat_dtac_th.rpt", "");
                xembctt_ttv.Show();
                    
		}
		
        /// <summary>
        /// COD detail report for the customer in ma_kh. An empty result or a query error shows a
        /// message and returns before any table is built.
        /// </summary>
        private void cod_ct(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(), db1 = new DataTable(), db2 = new DataTable();
            string ma_kh = this.ma_kh.Text;
            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh };

            try
            {
                dt = dbsql.Fdt_LKE(mang, "CPN_BC_COD_CT");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            // Only the Excel path copies the result, names it "BK" and fills STT from 1. The
            // viewer gets the raw table under whatever name it came back with.
            if (b_kieu == "E")
            {
                db1 = dt.Copy();
                db1.TableName = "BK";
                for (int i = 0; i < db1.Rows.Count; i++)
                {
                    db1.Rows[i]["STT"] = i + 1;

                }
                ds.Tables.Add(db1);
            }
            else
            {
                ds.Tables.Add(dt);

            }

            // Header "CH" with dates, a combined period, and the unit name and address.
            DataTable db = new DataTable();

            db.TableName = "CH";
            db.Columns.Add("ngay_d", typeof(String));
            db.Columns.Add("ngay_c", typeof(String));
            db.Columns.Add("ngay_bc", typeof(String));
            db.Columns.Add("ten_dvi", typeof(String));
            db.Columns.Add("dchi_dvi", typeof(String));
            db.Rows.Add();
            db.Rows[0][0] = ngay_d.Text;
            db.Rows[0][1] = ngay_c.Text;
            // The period is the start text, a hyphen and the end text with no spaces.
            db.Rows[0][2] = ngay_d.Text+"-"+ngay_c.Text;
            se.se_nsd hd = se.Fse_KTRA();
            db.Rows[0][3] = hd.ten_dvi;
            db.Rows[0][4] = hd.dchi_dvi;

            ds.Tables.Add(db);
            // Key for the PBP_KIEU_BC lookup and default base name. The same base name picks both
            // the .xml template and the .rpt layout.
            String tendoituong = "DT_COD_CT";
            try
            {
                DataTable kieu = dbsql.Fdt_LKE("DT_COD_CT", "PBP_KIEU_BC");
                tendoituong = kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string tenfile = "";
            if (b_kieu == "E")
            {
                try
                {
                    float ten_db = 0, ten_dbo = 0;
                    try
                    {
                        ten_db = float.Parse(hd.ten_db);
                        ten_dbo = float.Parse(hd.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds, tendoituong + ".xml", @"output/", ref tenfile, hd.ten_sv, ten_db, ten_dbo, 0, 0);
                }
                catch (Exception em)
                {
                    MessageBox.Show(em.Message);
                }
            }
            else
            {
                BC_KT xembctt_ttv = new BC_KT(ds, tendoituong + ".rpt", "");
                xembctt_ttv.Show();

            }
            

        }
        /// <summary>
        /// Cost summary over the date range only, using the same fetch, numbering and output
        /// pattern as the COD report, with the key CHI_PHI_TH.
        /// </summary>
        private void chi_phi_th(string b_kieu)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(), db1 = new DataTable(), db2 = new DataTable();

            object[] mang = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text) };

            try
            {
                
                // No rows, or an exception, shows a message and stops before the header and output
                // are built.
                dt = dbsql.Fdt_LKE(mang, "CPN_BC_CHI_PHI_TH");
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Lỗi: " + e.Message);
                return;
            }
            if (b_kieu == "E")
            {
                db1 = dt.Copy();
                db1.TableName = "BK";
                for (int i = 0; i < db1.Rows.Count; i++)
                {
                    db1.Rows[i]["STT"] = i + 1;

                }
                ds.Tables.Add(db1);
            }
            else
            {
                ds.Tables.Add(dt);

            }

            // This header carries only the two dates and the unit name.
            DataTable db = new DataTable();

            db.TableName = "CH";
            db.Columns.Add("ngay_d", typeof(String));
            db.Columns.Add("ngay_c", typeof(String));
            db.Columns.Add("ten_dvi", typeof(String));
            db.Rows.Add();
            db.Rows[0][0] = ngay_d.Text;
            db.Rows[0][1] = ngay_c.Text;
            se.se_nsd hd = se.Fse_KTRA();
            db.Rows[0][2] = hd.ten_dvi;


            ds.Tables.Add(db);
            String tendoituong = "CHI_PHI_TH";
            try
            {
                DataTable kieu = dbsql.Fdt_LKE("CHI_PHI_TH", "PBP_KIEU_BC");
                tendoituong = kieu.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string tenfile = "";
            if (b_kieu == "E")
            {
                try
                {
                    float ten_db = 0, ten_dbo = 0;
                    try
                    {
                        ten_db = float.Parse(hd.ten_db);
                        ten_dbo = float.Parse(hd.ten_dbo);
                    }
                    catch { }

                    c_excelmau.InputExcel(ds, tendoituong + ".xml", @"output/", ref tenfile, hd.ten_sv, ten_db, ten_dbo,0,0);
                }
                catch (Exception em)
                {
                    MessageBox.Show(em.Message);
                }
            }
            else
            {
                BC_KT xembctt_ttv = new BC_KT(ds, tendoituong + ".rpt", "");
                xembctt_ttv.Show();

            }
        }
		    #endregion

       
        /// <summary>
        /// Parses an int and returns 0 on any failure. "12" gives 12, while "abc", null and
        /// "99999999999" (overflow) all give 0.
        /// </summary>
        private int chuyen_int(string b_bien)
        {
            int mh;
            try
            {
                mh = int.Parse(b_bien);
            }
            catch
            {
                mh = 0;
            }
            return mh;
        }

        private void lbl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the tracking grid when clicked.
        /// </summary>
        private void tt_ct_Click(object sender, EventArgs e)
        {
            Xem_tt_ct();
        }
        /// <summary>
        /// Fills gr_bc37 from CPN_BP_THEO_DOI_CHUYEN_THU_GIAO with the start date as a number (0
        /// when the box is empty) and the ma_kh text. With no rows the grid keeps its previous
        /// data. Every exception is swallowed without a message.
        /// </summary>
        private void Xem_tt_ct()
        {
            try{
	            se.se_nsd nsd = new se.se_nsd();
	            int ngay_ht = 0;
                if(ngay_d.Text!="")
                {
                	ngay_ht= chuyen.CNG_SO(ngay_d.Text);
                }
                string tinh = "";
                if(this.ma_kh.Text!="")
                {
                	tinh = this.ma_kh.Text;
                }
                object[] mang2={ngay_ht,tinh};
                DataTable dt_dtuong = dbsql.Fdt_LKE(mang2, "CPN_BP_THEO_DOI_CHUYEN_THU_GIAO");
                if (dt_dtuong.Rows.Count >0)
                {
                    this.gr_bc37.DataSource = dt_dtuong;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Sends every grid row back as one XML string to CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO.
        /// An empty grid sends nothing.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string chuyenthu = "";
            if (gr_bc37.Rows.Count > 0)
            {
                chuyenthu += "<chuyenthu>";
                for (int i = 0; i < gr_bc37.Rows.Count; i++)
                {
                    // Each row becomes one sochuyen element built from cells 1 to 8 in a fixed
                    // order: tinh, ten_dvi, ngay_ht, chuyen_thu, tui_so, kluong, tui_f, ghi_chu.
                    // Cell 0 is not sent.
                    chuyenthu += " <sochuyen><tinh>" + gr_bc37.Rows[i].Cells[1].Value + "</tinh><ten_dvi>" + gr_bc37.Rows[i].Cells[2].Value + "</ten_dvi><ngay_ht>" + gr_bc37.Rows[i].Cells[3].Value + "</ngay_ht><chuyen_thu>" + gr_bc37.Rows[i].Cells[4].Value + "</chuyen_thu><tui_so>" + gr_bc37.Rows[i].Cells[5].Value + "</tui_so><kluong>" + gr_bc37.Rows[i].Cells[6].Value + "</kluong><tui_f>" + gr_bc37.Rows[i].Cells[7].Value + "</tui_f><ghi_chu>" + gr_bc37.Rows[i].Cells[8].Value + "</ghi_chu></sochuyen>";
                }
                chuyenthu += "</chuyenthu>";
                object[] mang = { chuyenthu};
                // Success is shown only when the first cell of the result is "1". Any other
                // result, or an exception, passes silently.
                try { DataTable capnhat_ct = dbsql.Fdt_LKE(mang, "CPN_BP_UPDATE_THEO_DOI_CHUYEN_THU_GIAO");

                if (capnhat_ct.Rows[0][0].ToString() == "1")
                {
                    MessageBox.Show("Cập nhật BC37 thành công!");
                }
                }
                catch { }
            }
        }
    }
}
