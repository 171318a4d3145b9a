/*
 * Loads a manifest with P_CTU_CT and handles the screen's buttons, grid events and spreadsheet
 * imports and exports. KTRA_BILL_SDBS binds table 0 of the result to gr_lke through
 * ultraDataSource1. It stores tables 1 and 2 in the shared Cthuvien.se.ket_qua and
 * Cthuvien.se.dv_gt, and sets the form field b_so_id_ctu. b_so_id_ctu and b_so_id_sdbs use "0" for
 * "none". btn_ngay_bke_Click and btn_excel_Click act on whatever b_so_id_ctu holds, so a manifest
 * must be loaded first. Imports read Sheet1 through OLE DB and send the rows to stored procedures
 * as XML, and exports go to Excel or to report templates.
 */
#region USING

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;


using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Excel = Microsoft.Office.Interop.Excel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using Newtonsoft.Json;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

#endregion

namespace QuameFen.Forms.GD
{
public partial class giao_dich_200 : Cthuvien.fnhap
{
	/// <summary>
	/// Loads one manifest into the grid. When b_id_ctu is "0" the id comes from the active row of
	/// gr_ctu. The method runs in one of two modes. If b_so_id_sdbs is not "0" and the grid already
	/// had rows, the new rows are appended to the shared tables. Otherwise everything is replaced
	/// and the header controls are filled from the first row. Any exception, including a missing
	/// active row or an empty table 0, ends in one message box at the end.
	/// </summary>
	private void KTRA_BILL_SDBS(String b_id_ctu, string b_so_id)
        {
        try
        {
        // kiem tra - tim kiem bill
		Cthuvien.se.se_nsd user = Cthuvien.se.Fse_KTRA();

        // i is the row count before reloading; together with b_so_id_sdbs it picks the append path
        // below.
        int i = ultraDataSource1.Rows.Count;
        gr_lke.Enabled = true;
			// The chosen id is kept in the field b_so_id_ctu, which the date, export and new-entry
			// handlers read later.
			if (b_id_ctu=="0")
			b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
			else
			b_so_id_ctu=b_id_ctu;

        DataSet ds = P_CTU_CT(b_so_id_ctu, b_so_id);


        // DataTable.Copy makes a separate table, so P_DON working on dt by reference leaves
        // ds.Tables[1] as it was for the row counts checked below.
        DataTable dt = ds.Tables[1].Copy();
        bang.P_DON(ref dt, "so_cod");
        DataTable dt1 = ds.Tables[0];


        // kiem tra ma kho tat
        if (user.ma_dvi == "190")
        {
        // Only for unit code 190, each ma_kh in table 0 is replaced by the value P_HOI_TEN_TAT
        // returns for it before the rows are bound.
        for (int j = 0; j < dt1.Rows.Count; j++)
            {
            dt1.Rows[j]["ma_kh"] = P_HOI_TEN_TAT(dt1.Rows[j]["ma_kh"].ToString());
                 
            }
        }



        // b_so_id_sdbs
        if (b_so_id_sdbs != "0" & i > 0)
        {
                   // ---------- b_so_id_ctu chung tu; b_so_id_sdbs sdbs------------------

               try
               {
				// The empty catch blocks absorb failures here, such as ket_qua or dv_gt not yet
				// existing, so a load can go on with only part of the extra data.
				if (ds.Tables[1].Rows.Count>0)
               bang.P_THEM_HANG(ref Cthuvien.se.ket_qua,dt);
               }
               catch
               {
                   }
            try
             {
			   if (ds.Tables[2].Rows.Count > 0)
               bang.P_THEM_HANG(ref Cthuvien.se.dv_gt, ds.Tables[2]);
              }
              catch
              {
              }



               // The header inputs are disabled so they can't be edited while rows are added to an
               // existing list.
               if (i > 0)
               {
                ngay_nh.Enabled = false;
                ma_bcuoc.Enabled = false;
                tui_so.Enabled = false;
                ma_nt.Enabled=false;
                tu_dvi.Enabled=false;
              }



          // These three columns are dropped before binding so they don't reach the grid. In this
          // path their values are not read into the header controls.
          bang.P_BO_COT(ref dt1, "gio_nh");
          bang.P_BO_COT(ref dt1, "ma_nt");
          bang.P_BO_COT(ref dt1, "ma_tke");
          bang.bang_ultra(ref ultraDataSource1, dt1,1);

        }


        else
        {
            // Fresh-load path. Header values come from row 0 of table 0, so an empty table 0
            // throws and ends in the catch at the bottom.
            String b_ten_ctu = dt1.Rows[0]["ten_ctu"].ToString();

              tui_so.Value = chuyen.OBJ_N(dt1.Rows[0]["tui_so"]);
              tinh_gui.Text = dt1.Rows[0]["ma_dvi_htai"].ToString();
              // Resulting tax-flag state: vat "0" with unit 170 gives checked, vat "0" with unit
              // 100 gives unchecked, and any other vat value gives checked. Unit 640 then forces
              // checked in every case.
              if (dt1.Rows[0]["vat"].ToString()=="0")
				{
				if (user.ma_dvi=="150" || user.ma_dvi=="170" || user.ma_dvi=="171" ||user.ma_dvi=="720")
				{
				chk_vat.Checked =true;	
				}
				else
				{
				chk_vat.Checked =false;
				}

              
              }
              else
              chk_vat.Checked = true;
              if (user.ma_dvi=="640")
              chk_vat.Checked = true;
              

            try
            {
                    // The shared tables are emptied first. A null table is ignored by the catch.
                    Cthuvien.se.ket_qua.Rows.Clear();
            }
            catch
            {
            }

            try
              {
                Cthuvien.se.dv_gt.Rows.Clear();
            }
            catch
            {
            }

             // Each shared table is replaced only when the new table has rows. With an empty
             // result the cleared table stays in place.
             if (ds.Tables[1].Rows.Count > 0)
                  Cthuvien.se.ket_qua = dt.Copy();

            if (ds.Tables[2].Rows.Count > 0)
                Cthuvien.se.dv_gt = ds.Tables[2].Copy();


            // The receiver drop-down is set only when the feature check for "giao_nhan" returns
            // "C".
            if (lenh.FQL_KTRA("giao_nhan") == "C")
            {
                nguoi_nhan.SelectedValue = dt1.Rows[0]["ng_nhan"].ToString();
            }

            
            try
            {
                String ma_nt1 = dt1.Rows[0]["ma_nt"].ToString();
                ma_nt.Text = ma_nt1;
                // A two-character ma_tinh sets tn_qt to "QT", which raises tn_qt_TextChanged and
                // runs CT_QT.
                if (dt1.Rows[0]["ma_tinh"].ToString().Length==2)
                {
                    tn_qt.Text = "QT";
                }
                else
                {

                }
            
            }
            catch
            {
            }

            try
            {
                 knoi.SelectedValue = dt1.Rows[0]["knoi"].ToString();
            }
            catch
            {
            }
            try
            {
               
                // An empty or missing gio_nh falls back to the current time as "HH:mm".
                gio_nh.Text = dt1.Rows[0]["gio_nh"].ToString();
                if (gio_nh.Text.ToString() == "")
                {
                    gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
                }
            }
            catch
            {
            gio_nh.Text = System.DateTime.Now.ToString("HH:mm");
              }

            // The columns are removed only after their values are copied into the controls above,
            // so the grid doesn't show them.
            bang.P_BO_COT(ref dt1, "gio_nh");
            bang.P_BO_COT(ref dt1, "ma_nt");
            bang.P_BO_COT(ref dt1, "ma_tke");

            lbl_nsd.Text = "NSD " + chuyen.OBJ_S(dt1.Rows[0]["nsd"]);
         // -------------
            if (ma_nt.Text == "USD")
            {

                // USD amounts get extra decimals: unit 231 gets "###.###.###.##" and every other
                // unit "###.###.###.####". The format goes to the six money columns only; other
                // currencies keep the grid's format.
                String b_sof = "###.###.###";
                if (user.ma_dvi=="231") 
                    b_sof += ".##";
                else b_sof += ".####";
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_sof;
                gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_sof;
                gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_sof;
                gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_sof;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_sof;
                gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_sof;
            }

            
            
            ten_ctu.Text = b_ten_ctu;
            bang.bang_ultra(ref ultraDataSource1, dt1);

            // gr_sua is applied to the grid unless trang_thai reads "Treo".
            if (trang_thai.Text != "Treo")
            {


                gr_sua(gr_lke);
            }

            ma_bcuoc.SelectedValue = dt1.Rows[0]["bang_cuoc"].ToString();
            String ngay_ht = dt1.Rows[0]["ngay_ht"].ToString();
            // ngay_ht is taken as eight digits in year-month-day order and rearranged to
            // day-month-year, e.g. "yyyyMMdd" becomes "ddMMyyyy". A shorter string throws in
            // Substring.
            ngay_nh.Text = ngay_ht.Substring(6, 2) + ngay_ht.Substring(4, 2) + ngay_ht.Substring(0, 4);

            // The shared b_dt_dv table is reloaded from BP_MA_TSC_XEM_CTIET with the argument 1.
            Cthuvien.se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");

              }

        // Both paths end here: rebind, totals through chung_tu_tong, row numbers through
        // P_DAT_STT, then CT_TREO, and AN_HIEN_740 for units 740, 741 and 743.
        gr_lke.DataSource = ultraDataSource1;
		chung_tu_tong(gr_lke);
        
        grid2.P_DAT_STT(gr_lke);

        CT_TREO();
        if (user.ma_dvi=="740" ||user.ma_dvi=="741" || user.ma_dvi=="743") 
        {
            AN_HIEN_740();
        }

}
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }

	}


    #region EVENT

    void BILL_HOAN_CT(string b_so_hieu)
    { 
    
    }
    /// <summary>
    /// In append mode, a pending flag "1" pulls focus back into so_hieu once. The flag is reset to
    /// "0" so the next leave goes through.
    /// </summary>
    private void so_hieu_Leave(object sender, EventArgs e)
    {
        if (b_so_id_sdbs != "0")
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }
      
        

    }


    /// <summary>
    /// Each checkbox handler passes its own checkbox and gr_lke to chon_cot.
    /// </summary>
    private void kluong_qd_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(kluong_qd, gr_lke);
    }

    private void ng_nhan_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(ng_nhan, gr_lke);
    }

    private void ng_phat_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(ng_phat, gr_lke);
    }

    /// <summary>
    /// Opens the template file bc\file_mau_001.xlsx under the startup folder through the shell. If
    /// that fails, it opens the file in a new visible, maximized Excel instance at 100% zoom.
    /// </summary>
    private void btn_mau_Click(object sender, EventArgs e)
    {
        Cthuvien.se.se_nsd user = Cthuvien.se.Fse_KTRA();
        String b_excel_mau = "";

       
                b_excel_mau = Application.StartupPath + @"\bc\file_mau_001.xlsx";
       
        try
        {
            System.Diagnostics.Process.Start(b_excel_mau);
        }
        catch (Exception)
        {
            try
            {
                Excel.Application excelApp = new Excel.Application();
                Excel.Workbook workbook = excelApp.Workbooks.Open(b_excel_mau);
                excelApp.Visible = true;
           // trinh bay theo man hinh
                excelApp.ActiveWindow.Zoom = 100;
                excelApp.ActiveWindow.WindowState = Excel.XlWindowState.xlMaximized;
                excelApp.WindowState = Excel.XlWindowState.xlMaximized;
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {

                // A forced collection followed by waiting for finalizers lets the interop wrappers
                // give up their COM references.
                GC.Collect();
                GC.WaitForPendingFinalizers();

            }

            throw;
        }
    }

    /// <summary>
    /// ma_bcuoc is shown only while chk_dtac is checked.
    /// </summary>
    private void chk_dtac_CheckedChanged(object sender, EventArgs e)
    {
        if (chk_dtac.Checked)
        ma_bcuoc.Visible=true;
        else ma_bcuoc.Visible=false;
    }

    /// <summary>
    /// Pressing Enter in tinh_gui starts a new entry through ctu_moi.
    /// </summary>
    private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            ctu_moi();
           
           

        }
    }
    /// <summary>
    /// Reads the grid rows. When chk_bill_td is unchecked and ten_ctu is blank, P_DON runs on
    /// so_hieu. If no manifest is loaded (b_so_id_ctu "0") and 0 or 1 rows remain, a new entry is
    /// started. With 2 or more rows nothing happens.
    /// </summary>
    private void ten_ctu_Leave(object sender, EventArgs e)
    {
         
       
        DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);



        if (chk_bill_td.Checked)
         {
		 }
        
		else  if (ten_ctu.Text.ToString().Trim()=="")
        {
		bang.P_DON(ref dt, "so_hieu");
        }

        if (b_so_id_ctu == "0")
        {
        if ((dt.Rows.Count == 0 || dt.Rows.Count == 1))
            {
              ctu_moi();
        }
        }
    }

    /// <summary>
    /// Imports partner bills from Sheet1. HDR=NO makes the header row come in as data row 0. IMEX=1
    /// and ImportMixedTypes=Text read mixed columns as text so the fare can be cleaned before
    /// parsing.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        String tt_file = string.Empty;
        DataTable Fbill = new DataTable();
        Fbill.TableName = "bill";


        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
        openFileDialog1.Title = "Select a Excel file";

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
            tt_file = openFileDialog1.FileName;

        if (tt_file == string.Empty)
            return;
        // ---------------------------
        try
        {
            System.Data.OleDb.OleDbConnection MyConnection;
            MyConnection = new System.Data.OleDb.OleDbConnection();
            // Any path containing "xlsx" uses the ACE provider, and anything else uses the Jet
            // provider for the older format.
            if (tt_file.Contains("xlsx"))
            {
            MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + tt_file + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
            }
            else
            {
            MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tt_file + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";

            }// ---------------
            
           
            System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
            MyCommand.Fill(Fbill);
            // so_bill cu, ngay_gui, nd_trinh
            for (int i = 0; i < Fbill.Columns.Count; i++)
            {

                // The first three columns take their names from the values in row 0, which holds
                // the sheet's header.
                if (i <3)
                {
                Fbill.Columns[i].ColumnName = Fbill.Rows[0][i].ToString();
                }
                try
                {
                    if (i > 2)
                    Fbill.Columns.RemoveAt(4);
                }
                catch
                {
                   
                }
                
            }
            // Delete followed by AcceptChanges removes the header row for good, so the loops below
            // see only bills.
            Fbill.Rows[0].Delete();
            Fbill.AcceptChanges();
            bang.P_DON(ref Fbill, "so_bill");
            DataColumnCollection col = Fbill.Columns;
            // A missing cuoc column is added so every row can be given a fare.
            if (col.Contains("cuoc"))
            { }
            else
            {
                Fbill.Columns.Add("cuoc");
            }

            for (int i = 0; i <Fbill.Rows.Count; i++)
            {
                if (Fbill.Rows[i]["cuoc"].ToString().Trim()=="")
                {
                    Fbill.Rows[i]["cuoc"] = "0";
                }
                // Blank fares become "0". Both "," and "." are stripped before int.Parse, so
                // "1.250" and "1,250" both become 1250. A value that still won't parse shows the
                // zero-based row index and stops the import before anything is sent.
                Fbill.Rows[i]["cuoc"] = Fbill.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                try
                {


                    Fbill.Rows[i]["cuoc"] = int.Parse(Fbill.Rows[i]["cuoc"].ToString());
                }
                catch
                {
                    MessageBox.Show("lỗi cước dòng: " + i.ToString());
                    return;
                }
                
            }
            // ---------------
            String tt_xml = bang.bang_xml(Fbill);
            // The whole cleaned table goes to CPN_BILL_DTAC_NH_EXCEL as one XML string.
            dbsql.P_GOIHAM(tt_xml, "CPN_BILL_DTAC_NH_EXCEL");
            
            MessageBox.Show("Cap nhat bill doi tac thanh cong");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    private void so_hieu_TextChanged(object sender, EventArgs e)
    {
        
    }

    private void tong_cuoc_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Changes the date of the loaded manifest. A CNG_SO result of 30000101 is treated as a bad
    /// entry and returns focus to ngay_nh.
    /// </summary>
    private void btn_ngay_bke_Click(object sender, EventArgs e)
    {
        int b_so = chuyen.CNG_SO(ngay_nh.Text);
        if (b_so == 30000101)
        {
            MessageBox.Show("loi:ngay nhap bang ke:loi");
            ngay_nh.Focus(); return;
        }
         // With no manifest loaded the message shows but the method does not return. The condition
         // below then skips the call because the id is "0".
         if (b_so_id_ctu == "0")
          {
            MessageBox.Show("loi:chua chon bang ke:loi");
        }


        // The update runs only for a loaded manifest outside append mode. It sends the id, the
        // numeric date and the current ten_ctu text.
        if (b_so_id_ctu != "0" & b_so_id_sdbs == "0" )
        {
            Object[] pa = new Object[] { b_so_id_ctu, b_so, ten_ctu.Text };
            try
            {
                dbsql.P_GOIHAM(pa, "CPN_BKE_NGAY_SUA");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
                
        }



    }

    private void cod_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(cod, gr_lke);
    }

    private void gr_lke_Leave(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// b_enter is cleared while ktra_dthu runs and then restored, so code reached during the check
    /// sees it as false. Leaving either dthu or dthu_qd checks the dthu column, and only for VND.
    /// </summary>
    private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
    {
        Boolean b_enter1 = b_enter;
        b_enter = false;
        String ma_cot = gr_lke.ActiveCell.Column.Key;

        if ((ma_cot == "dthu" ) & (ma_nt.Text == "VND"))
        {
              ktra_dthu(gr_lke, "dthu");
        }
		  if ((ma_cot == "dthu_qd" ) & (ma_nt.Text == "VND"))
        {
              ktra_dthu(gr_lke, "dthu");
        }
        b_enter=b_enter1;
    }

    /// <summary>
    /// Exports the loaded manifest. Unit 620 loads its rows through P_CTU_CT_EXCEL. The listed
    /// units, and any session where "kieu_000" is enabled, get a plain dump of table 0. The rest
    /// get a report built from table BK and a one-row header table CH.
    /// </summary>
    private void btn_excel_Click(object sender, EventArgs e)
    {



        Cthuvien.se.se_nsd user = Cthuvien.se.Fse_KTRA();
        DataSet ds1 = new DataSet();
        DataTable tbl = new DataTable();
        DataTable cuoc = new DataTable();
        DataTable ch = new DataTable();
        DataSet ds2 = new DataSet();

        if (user.ma_dvi == "620")
        {
            ds2 = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
           }
        else
        {
            ds2 = P_CTU_CT(b_so_id_ctu, "0");
    }

        DataTable tbl_bk = ds2.Tables[0];

        try
        {
            // b_kieu_cty is a field, so once set to "000" it stays set for later exports on this
            // form.
            if (lenh.FQL_KTRA("kieu_000") == "C")
            {
                b_kieu_cty = "000";
            }


        }
        catch
        {

        }
        if (user.ma_dvi == "640" || user.ma_dvi == "350" || user.ma_dvi == "351" || user.ma_dvi == "400" || user.ma_dvi == "401" || user.ma_dvi == "460" || user.ma_dvi=="200" || b_kieu_cty=="000")
        {
            bang.Excel_FromDataTable(tbl_bk);
        }
        else
        {
            



            tbl = tbl_bk.Copy();
            tbl.TableName = "BK";

            ch.TableName = "CH";
            ch.Columns.Add("ngay_ht", typeof(String));
            ch.Columns.Add("ten_bke", typeof(String));
            ch.Columns.Add("so_bke", typeof(String));
            ch.Columns.Add("barcode", typeof(String));
            ch.Rows.Add();
            ch.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            ch.Rows[0]["ten_bke"] = ten_ctu.Text;
            // so_bke is six characters starting at index 8 of the id, so the id must be at least
            // 14 characters long. The barcode field is the same six characters between asterisks.
            ch.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            ch.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
            ds1.Tables.Add(tbl);
            ds1.Tables.Add(ch);

          string dir_kq = "";


            String b_file_ct = "BKE_CT";
            

            // The template name is BKE_CT, with unit-specific variants for 360, 620 and 650.
            if (user.ma_dvi == "360")
            {
              b_file_ct = "BKE_CT_360";
             }

            if (user.ma_dvi=="620")
            {
                b_file_ct = "BKE_CT_620";

            }
            if (user.ma_dvi == "650")
            {
                b_file_ct = "BKE_CT_650";

            }

            try
            {
                        float x_bk = 0;
                        float y_bk = 0;
						// Unit 650 builds the file with bang_to_excel and opens the path returned
						// in nd. Failures to open it are ignored. Other units fill the XML
						// template into output/ with zero offsets.
						if (user.ma_dvi=="650")
						{
						
						
						 try{
				  x_bk=0;
				   y_bk=0;
				  
				  }
				  catch{}
						
                        string nd = "";
				 Cthuvien.bang.bang_to_excel(ds1, b_file_ct, ref nd);

                        try
                        {


                            System.Diagnostics.Process.Start(nd);
                        }
                        catch (Exception)
                        {
                        }
						
						}
						else
						{
						 c_excelmau.InputExcel(ds1, b_file_ct + ".xml", @"output/", ref dir_kq, user.ten_sv, x_bk, y_bk,0,0);  
						}
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }





    }

    /// <summary>
    /// Deletes the chosen parcels after confirmation. dt receives the rows picked by P_THEM_CHON,
    /// and dt_g is the full grid copy that is rebound at the end.
    /// </summary>
    private void btn_xoa_bill_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            try
            {

                DataTable dt = grid2.Fdt_CTRUC_BANG(gr_lke);
                grid2.P_THEM_CHON(ref dt, gr_lke);

                DataTable dt_g = grid2.Fdt_GRID_BANG(gr_lke);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        string so_id = dt.Rows[i]["so_id"].ToString();
                        // A row without so_id has not been saved. Only the active grid row is
                        // removed, and the method returns at once, skipping the remaining rows,
                        // the rebind and the success message.
                        if (so_id == "")
                        {
                            b_xoa_dong = "C";
                            gr_lke.ActiveRow.Delete();
                            b_xoa_dong = "K";
                            return;
                        }



                        // Each saved parcel is deleted through CPN_BILL_XOA and then dropped from
                        // dt_g. A database error shows a message and returns; deletions already
                        // made stay done, but the grid is not rebound.
                        object[] pa = { so_id };
                        try
                        {
                                dbsql.P_GOIHAM(pa, "CPN_BILL_XOA");
                                try {
                                    bang.P_BO_HANG(ref dt_g, "so_id", so_id);
                                }
                                catch {
                                 }
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("loi: " + ex.Message);
                            return;
                        }
                    }


                    catch (Exception)
                    {
                    }
                }

                bang.bang_ultra(ref ultraDataSource1, dt_g);
                gr_lke.DataSource = ultraDataSource1;




                MessageBox.Show("Xóa bưu phẩm thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        else
        {
        }

    }

    /// <summary>
    /// Any change to tn_qt, including the "QT" set during loading, runs CT_QT.
    /// </summary>
    private void tn_qt_TextChanged(object sender, EventArgs e)
    {
        CT_QT();
    }

    private void btnchon_Click(object sender, EventArgs e)
    {
        // b_xoa_dong is set to "C" before the active row is deleted.
        b_xoa_dong = "C";
        gr_lke.ActiveRow.Delete();

    }

    /// <summary>
    /// Splits the bills in Sheet1 into used and unused. With the default header setting the first
    /// sheet row supplies the column names. The bill list goes to CPN_BP_EXCEL_PT as XML.
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
        Cthuvien.se.se_nsd user = Cthuvien.se.Fse_KTRA();
        String tt_file = string.Empty;
        DataTable Fbill = new DataTable();
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
        openFileDialog1.Title = "Select a Excel file";

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
            tt_file = openFileDialog1.FileName;

        if (tt_file == string.Empty)
            return;
        try
        {
            System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection();
           
            // xac dinh file xls hay xlsx
            if (tt_file.Contains("xlsx"))
            {
                MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + tt_file + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
            }
            else
            {
                MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tt_file + ";Extended Properties=\"Excel 8.0;IMEX=1\";";

            }
            System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter();
            MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
            MyCommand.Fill(Fbill);
            bang.P_DON(ref Fbill, "so_bill");
            Fbill.TableName = "bp";
            String bp1 = bang.bang_xml(Fbill);
            DataTable dt1 = dbsql.Fdt_LKE(bp1, "CPN_BP_EXCEL_PT");
            DataTable dt2 = Fbill.Copy();
            DataTable dt3 = Fbill.Copy();
            // dt2 and dt3 both start as full copies. A returned row with ktra "1" removes that
            // bill from dt3, and any other ktra removes it from dt2. Bills 1 and 2 returned with
            // ktra "1" and "0" leave dt2 holding bill 1 and dt3 holding bill 2. Bills not returned
            // stay in both lists.
            int b_tong_ton = 0;
            for (int i=0; i<dt1.Rows.Count; i++)
            {
              if (dt1.Rows[i]["ktra"].ToString()=="1")
                {
                      bang.P_BO_HANG(ref dt3, "so_bill", dt1.Rows[i]["so_bill"].ToString());
                }
                else
                {
                bang.P_BO_HANG(ref dt2, "so_bill", dt1.Rows[i]["so_bill"].ToString());

                }
            }

            // Only the used list gets the tinh_trang column before both lists are shown in
            // separate Excel windows.
            bang.P_THEM_COL(ref dt2, "tinh_trang", "Đã sử dụng");
            MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
            Excel_FromDataTable(dt2);
            MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
            Excel_FromDataTable(dt3);

            MessageBox.Show("Phân tích excel thành công!");

        }
        catch (Exception)
        {
        }
    }
        /// <summary>
        /// Writes a table into a new workbook in a fresh, visible Excel instance. Column names fill
        /// row 1 and data starts at row 2, one cell at a time through interop.
        /// </summary>
        private void Excel_FromDataTable(DataTable dt)
        {
            
            int sa = dt.Rows.Count;
            double width = 0;
            int i1 = 0;
            Excel.Application excel2010;

            excel2010 = new Excel.Application();


            Excel.Workbook wb = excel2010.Application.Workbooks.Add(true);
            var k = 0;
            // tieu đê
            foreach (DataColumn item in dt.Columns)
            {
                k = k + 1;
                excel2010.Cells[1, k] = item.ColumnName;
            }

            // du lieu
            int j2 = 0;
            foreach (DataRow item in dt.Rows)
            {
                
                i1 = i1 + 1;
                j2 = j2 + 1;

                k = 0;
                foreach (DataColumn item1 in dt.Columns)
                {
                    k = k + 1;

                    excel2010.Cells[j2 + 1, k] = item[item1.ColumnName];
                }
                double a_1 = i1 * 100 / sa;

                width = Math.Floor(a_1);
            }

            object misValue = System.Reflection.Missing.Value;

            excel2010.Visible = true;
            Excel.Worksheet sheet1 = (Excel.Worksheet) excel2010.ActiveSheet;
            sheet1.Activate();
    }

        /// <summary>
        /// Starts a new entry and loads a file through nhap_file with both flags set. b_file_bstt
        /// goes back to 0 afterwards. b_nhap_file stays 1 until btn_bstt_Click succeeds.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
    {
        ctu_moi();
        b_nhap_file = 1;
        b_file_bstt = 1;
        nhap_file();
        b_file_bstt = 0;
        

    }

   

    private void mau_in_ValueChanged(object sender, EventArgs e)
    {

    }

    private void dr_kh_Leave(object sender, EventArgs e)
    {
	    


    }

    private void dr_kh_RowSelected(object sender, RowSelectedEventArgs e)
    {
        try
        {
            String ma = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sends the extra details of every grid row. Commas are removed from kluong_qd, and
    /// ma_dvi_htai is set from tinh_gui.
    /// </summary>
    private void btn_bstt_Click(object sender, EventArgs e)
    {
        DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
        dt.TableName = "bp";

        for(int i=0; i<dt.Rows.Count;i++)
        {
            dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
            dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
            // A ma_tinh of 3 or 4 characters stops the send and reports the one-based row number.
            // Other lengths, such as two characters, pass.
            if ((dt.Rows[i]["ma_tinh"].ToString().Length == 3) || (dt.Rows[i]["ma_tinh"].ToString().Length == 4))
            {
                MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                return;
            }
        }
      // calralix_xa is renamed to xa before the table becomes XML for CPN_BSTT_KVIET_1. The import
      // flag is cleared only if the call succeeds.
      bang.P_DOI_TENCOL(ref dt, "calralix_xa", "xa");
        String b_xml = bang.bang_xml(dt);
        Object[] pa = { b_xml };
        try
        {
            dbsql.P_GOIHAM(pa, "CPN_BSTT_KVIET_1");
            b_nhap_file = 0;
            MessageBox.Show("BSTT thành công");

        }
        catch (Exception ex)
        {

            MessageBox.Show("loi:" + ex.Message + ":loi");
        }

    }

    private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
    {
        // While b_so_hieu_enter is "-1", every key press in so_hieu is swallowed and focus is kept
        // there.
        if (b_so_hieu_enter == "-1")
        {
            e.Handled = true;
            so_hieu.Focus();
        }
        else
            e.Handled = false;
    }

    private void so_hieu_Click(object sender, EventArgs e)
    {

    }
    #endregion


    private void so_kien_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(so_kien, gr_lke);
    }

    private void dien_thoai_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(dien_thoai, gr_lke);
    }

    private void ten_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(ten, gr_lke);
    }

    private void qh_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(qh, gr_lke);
    }

    private void xp_CheckedChanged(object sender, EventArgs e)
    {
        chon_cot(xp, gr_lke);
    }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
