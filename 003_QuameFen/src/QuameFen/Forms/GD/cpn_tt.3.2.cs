/*
 * Handles report output and bill entry for the cpn_tt form. in_phieu_thu sends the ticked rows of
 * gr_lke to the CPN_BP_CN_IN procedure through dbsql. It packs the detail rows (table BK) and a
 * one-row header (table CH) into a DataSet, which is either shown through BC_KT or written to
 * Excel by c_excelmau. The loai_dt value (K, C or D) decides which table binds to ma_kh, which
 * controls appear, and which column of a looked-up bill must match ma_kh. Bills reach gr_lke
 * either one at a time, by typing a number into so_hieu and pressing Enter, or in bulk from an
 * Excel sheet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Process = System.Diagnostics.Process;
using System.Data.OleDb;

namespace QuameFen.Forms.GD
{
	public partial class cpn_tt : fnhap
	{
        #region trình lưu xử lý in phiếu thu
        /// <summary>
        /// b_kieu picks the output: "XEM" opens a BC_KT form, "E" writes an Excel file, and any
        /// other value, such as the empty string from nut1_Click, takes the last branch.
        /// </summary>
        private void in_phieu_thu(String b_kieu)
        {
            //kiem tra da chon th tin chua
            if (b_so_id_tt == "0")
            {
                // A b_so_id_tt of "0" ends the method here, before any query runs.
                MessageBox.Show("chua chon thanh toan");
                return;
            }

            DataSet ds1 = new DataSet();
            DataTable dt1=new DataTable();
            DataTable dt_ch = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable ds_bp = new DataTable();
            DataTable ds_ma_kh = new DataTable();

            //gán tham s
            int b_ngayd = chuyen.CNG_SO(ngay_d.Text);
            int b_ngayc = chuyen.CNG_SO(ngay_c.Text);
            string b_ma_kh = ma_kh.Text;
            // Only the so_id and chon columns of gr_lke are taken. The table is named "bp" and
            // serialised by bang.bang_xml into the second procedure parameter.
            ds_bp = grid2.Fdt_GRID_BANG(gr_lke, new string[] {"so_id", "chon" });
            ds_bp.TableName = "bp";
            string bc = bang.bang_xml(ds_bp);
            // The loai_dt value is prefixed to the typed code: loai_dt "K" with ma_kh "ABC" gives
            // "KABC".
            string b_ma_kh1 = loai_dt.Value.ToString() + b_ma_kh;
            string b_so_id = b_so_id_tt;
            object[] parms61 = { b_ma_kh1, bc, b_so_id };
            //load chi tiet phieu
            DataSet ds = dbsql.Fds_LKE(parms61, "CPN_BP_CN_IN");
            string ten_kh = "";
            try
            {
                // If the second table or its first row is absent, the exception is swallowed and
                // ten_kh stays the empty string.
                ten_kh = ds.Tables[1].Rows[0][0].ToString();
            }
            catch { }


            // Working on a Copy leaves the procedure's own DataSet untouched by the later column
            // edits.
            dt1 = ds.Tables[0].Copy();

            bang.P_DOI_TENCOL(ref dt1, "phi", "dthu");

            se.se_nsd k = se.Fse_KTRA();
            // ds1 ends up holding two tables, BK with the detail rows and CH with one header row.
            // Both BC_KT and c_excelmau.InputExcel receive this DataSet.
            dt2 = dt1.Copy();
            dt2.TableName = "BK";
            ds1.Tables.Add(dt2);
            string b_tt_mc="";
            try
            {
                ma_kh.Text.Substring(1, ma_kh.Text.Length - 1);
                object[] parms6 = { b_tt_mc };
                ds_ma_kh = dbsql.Fdt_LKE(parms6,"CPN_MA_KH_CTIET");
            }
            catch { }
            // The header row is filled by column index below, so the order of these Columns.Add
            // calls must match indices 0 to 7.
            dt_ch.Columns.Add("ngayd", typeof(String));
            dt_ch.Columns.Add("ngayc", typeof(String));
            dt_ch.Columns.Add("ma_kh", typeof(String));
            dt_ch.Columns.Add("ten_kh", typeof(String));
            dt_ch.Columns.Add("dchi", typeof(String));
            dt_ch.Columns.Add("ngay_bc", typeof(String));
            dt_ch.Columns.Add("ten_cty", typeof(String));
            dt_ch.Columns.Add("dchi_cty", typeof(String));
            dt_ch.Rows.Add();
            dt_ch.Rows[0][0] = ngay_d.Text;
            dt_ch.Rows[0][1] = ngay_c.Text;
            dt_ch.Rows[0][2] = b_ma_kh;
            dt_ch.Rows[0][3] = ten_kh;
           try
            {
                // When ds_ma_kh has no row or no dchi column, the catch writes an empty address
                // instead.
                dt_ch.Rows[0][4] = ds_ma_kh.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt_ch.Rows[0][4] = "";
            }
            // Today's date is written as text with a two-digit day and month and a four-digit
            // year.
            dt_ch.Rows[0][5] = DateTime.Now.ToString("dd/MM/yyyy");

            dt_ch.Rows[0][6] = k.ten_dvi;
            dt_ch.Rows[0][7] = k.dchi_dvi;


            // AcceptChanges marks the added row as unchanged before the table joins ds1.
            dt_ch.AcceptChanges();
            dt_ch.TableName = "CH";
            ds1.Tables.Add(dt_ch);
            // Default layout; the checks below replace it only when chk_cod is ticked and loai_dt
            // is D or K.
            string rpt = "bke_cn_ct_chon.rpt";

            // For k.ma_dvi "682" the COD layouts are chosen before b_kieu is tested, so they also
            // reach the last branch.
            if (k.ma_dvi == "682")
            {
                if (loai_dt.Value.ToString() == "D" & chk_cod.Checked == true)
                {
                    rpt = "bke_cn_ct_cod_tp_chon.rpt";
                } 
                if (loai_dt.Value.ToString() == "K" & chk_cod.Checked == true)
                {
                    rpt = "bke_cn_ct_cod_chon.rpt";
                }
            }

            // In "XEM" the COD choice applies to every k.ma_dvi: for example "850" with loai_dt D
            // and chk_cod ticked gives bke_cn_ct_cod_tp_chon_850.rpt, while any other unit with
            // the same settings gets bke_cn_ct_cod_tp_chon.rpt.
            if (b_kieu == "XEM")
            {
                if (loai_dt.Value.ToString() == "D" & chk_cod.Checked == true)
                {
                        if (k.ma_dvi == "850")
                            rpt = "bke_cn_ct_cod_tp_chon_850.rpt";
                        else
                            rpt = "bke_cn_ct_cod_tp_chon.rpt";
                }
                if (loai_dt.Value.ToString() == "K" & chk_cod.Checked == true )
                {
                    rpt = "bke_cn_ct_cod_chon.rpt";
                }
                // Show is modeless, so the method returns while the report form stays open.
                BC_KT frm = new BC_KT(ds1, rpt,"");
                frm.Show();
            }
            else if (b_kieu == "E")
            {
                // xu ly file excel
                rpt = "bke_cn_ct_chon";
                // The "E" branch first resets rpt to the plain name without extension, so the
                // template passed on is always "bke_cn_ct_chon.xml", whatever the checkboxes say.
                string b_file_name = "";
                try
                {
                    float d = 0;
                    float s = 0;
                    float kt = 0;
                    float ma = 0;
                    try
                    {
                        // The three values are parsed in order, so a parse failure keeps the
                        // values already parsed and leaves the rest at 0; ma is never changed from
                        // 0.
                        d = float.Parse(k.ten_db);
                        s = float.Parse(k.ten_dbo);
                        kt = float.Parse(k.ip);
                    }
                    catch
                    {
                    }
                    try
                    {
                        string mau = k.ten_sv;
                        // b_file_name is passed by ref and the output goes to the "output/"
                        // folder. An exception from this call is caught by the inner handler and
                        // shows no message.
                        c_excelmau.InputExcel(ds1, rpt + ".xml", "output/", ref b_file_name, mau, d, s, kt, ma);
                    }
                    catch (System.Exception e)
                    {
                        
                    }


                }
                catch (Exception ex)
                {
                    // Only failures outside the inner export try reach this message box.
                    MessageBox.Show(ex.Message);

                }

            }
            else
            {
                // The last branch passes "1" as the third BC_KT argument where "XEM" passes the
                // empty string.
                BC_KT frm = new BC_KT(ds1, rpt, "1");
            }
        }
        #endregion
   #region xử lý thanh toán chọn loại đối tác
        /// <summary>
        /// Runs whenever loai_dt changes and rebinds ma_kh for the new type: K goes through
        /// chon_kh, C uses se.b_dt_cbo, and D depends on k.ma_dvi.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            se.se_nsd k = se.Fse_KTRA();
            lbl_ma_kh.Visible = false;
            ma_kh_loc.Visible = false;
            // These three controls are hidden first, and only the D branch (for k.ma_dvi "682")
            // shows any of them again.
            tp_dtt.Visible = false;
            if (loai_dt.Value.ToString() == "K")
            {
                chk_phi_phat.Visible = false;
                chon_kh();
            }
            else if (loai_dt.Value.ToString() == "C")
            {
                // For C the table taken from se is passed to bang.P_DOI_VTRI with "ma" and "ten"
                // and bound directly, with no Copy.
                DataTable ds1 = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref ds1, "ma", "ten");
                ma_kh.DataSource = ds1;
                chk_phi_phat.Visible = false;
            }
            else if(loai_dt.Value.ToString() == "D")
            {
                // A Copy is used so that the row and column removals done through bang act on a
                // separate table and not on se.b_dt_ma_kh.
                DataTable ds11 = se.b_dt_ma_kh.Copy();
                if (k.ma_dvi == "370")
                {

                    // For k.ma_dvi "370" the rows are filtered on loai "1" and ten_tat is kept
                    // beside ma, so ma_kh lists the same customer table as type K uses.
                    bang.P_BO_HANG(ref ds11, "loai", "1");
                    bang.P_BO_COT(ref ds11, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt"
                , "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                    bang.P_DOI_VTRI(ref ds11, "ma", "ten_tat");
                    ma_kh.DataSource = ds11;
                }
                else
                {
                    // For all other units ma_kh binds to the BP_MA_BCUOC_DT result, showing and
                    // returning the ma column. ma_kh_loc gets the customer copy filtered on loai
                    // "2".
                    b_dt_phat = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                    ma_kh.DataSource = b_dt_phat;
                    ma_kh.DisplayMember = "ma";

                    ma_kh.ValueMember = "ma";
                    DataTable ds111 = se.b_dt_ma_kh.Copy();
                    bang.P_BO_HANG(ref ds111, "loai", "2");
                    bang.P_BO_COT(ref ds111, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt"
                , "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "mat_khau", "dchi_lh", "di_dong", "dien_thoai", "email" });
                    bang.P_DOI_VTRI(ref ds111, "ma", "ten");
                    ma_kh_loc.DataSource = ds111;
                    // The ma_kh_loc filter and its label appear only for k.ma_dvi "682".
                    if (k.ma_dvi == "682")
                    {
                        ma_kh_loc.Visible = true;
                        lbl_ma_kh.Visible = true;
                    }
                    // chk_tho is shown for k.ma_dvi "680" through "685"; this handler never hides
                    // it.
                    if(k.ma_dvi == "680" || k.ma_dvi == "681" || k.ma_dvi == "682"
                        || k.ma_dvi == "683" || k.ma_dvi == "684" || k.ma_dvi == "685")
                    {
                        chk_tho.Visible = true;
                    }

                    if(k.ma_dvi == "590")
                    {
                        chk_phi_phat.Visible = true;
                    }    
                }
                

            }
        }
   

        /// <summary>
        /// Binds ma_kh to a filtered copy of se.b_dt_ma_kh. Both branches filter on loai "2" and
        /// drop the same extra columns, except that one of ten and ten_tat is kept.
        /// </summary>
        private void chon_kh()
        {
            se.se_nsd k = se.Fse_KTRA();
            DataTable ds = se.b_dt_ma_kh.Copy();
            // Units "370" and "520" keep ten_tat as the column beside ma; every other unit keeps
            // ten.
            if (k.ma_dvi == "370" || k.ma_dvi == "520")
            {
                bang.P_BO_HANG(ref ds, "loai", "2");
                bang.P_BO_COT(ref ds, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt"
                , "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "mat_khau", "dchi_lh" });
                bang.P_DOI_VTRI(ref ds, "ma", "ten_tat");
                
            }
            else
            {
                
                bang.P_BO_HANG(ref ds, "loai", "2");
                bang.P_BO_COT(ref ds, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt"
                , "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "mat_khau", "dchi_lh" });
                bang.P_DOI_VTRI(ref ds, "ma", "ten");
            }
            ma_kh.DataSource = ds;
        }

        /// <summary>
        /// After the user leaves ma_kh, the typed text is replaced by the ma cell of the selected
        /// row. If reading that cell throws, the typed text stays as it is.
        /// </summary>
        private void ma_kh_Leave(object sender, EventArgs e)
        {
            if (ma_kh.Text.Trim() != "")
            {
                try
                {
                    ma_kh.Text = ma_kh.SelectedRow.Cells["ma"].Value.ToString();

                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Passes the empty string, so in_phieu_thu takes its last branch.
        /// </summary>
        private void nut1_Click(object sender, EventArgs e)
        {
            in_phieu_thu("");
        }
        #endregion

        /// <summary>
        /// Only when pthuc is "P", each grid row's so_id is looked up through CPN_HOI_DTAC and its
        /// bang_cuoc value is compared against the first row's value.
        /// </summary>
        private void pthuc_Leave(object sender, EventArgs e)
        {
            if (pthuc.Value.ToString() == "P")
            {

                string ma_dt = "";
                string ma_dtt = "";
                string ma_dttp = "";
                DataTable dt = new DataTable();
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    ma_dt = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                    // One query runs for each grid row, so leaving pthuc costs as many round trips
                    // as there are rows.
                    dt = dbsql.Fdt_LKE(ma_dt, "CPN_HOI_DTAC");
                    try
                    {

                        // The first row fixes the reference value ma_dttp. A value of "0" stops
                        // the whole check, naming the bill from so_hieu.
                        if (i == 0)
                        {
                            ma_dttp = dt.Rows[i]["bang_cuoc"].ToString();
                            if (ma_dttp == "0")
                            {
                                MessageBox.Show("loi: bill " + gr_lke.Rows[0].Cells["so_hieu"].Value.ToString() + " chua khai thac");
                                return;
                            }

                        }
                        ma_dtt = dt.Rows[i]["bang_cuoc"].ToString();
                        if (ma_dtt == "0")
                        {
                            MessageBox.Show("loi: bill " + gr_lke.Rows[i].Cells["so_hieu"].Value.ToString() + " chua khai thac");
                            return;
                        }
                        // Example: if the values read are T1, T1, T2, then ma_thu_ho is set to T1
                        // twice and the third row stops with the different-value message. An
                        // exception on a row skips only that row.
                        if (ma_dtt != ma_dttp)
                        {
                            MessageBox.Show("loi: bill " + gr_lke.Rows[i].Cells["so_hieu"].Value.ToString() + " Khac doi tac");
                            return;
                        }
                        else{
                            ma_thu_ho.Text = ma_dttp;
                        }
                    }
                    catch
                    {
                    }

                }
            }
        }

        /// <summary>
        /// Ticking shows the cod column and takes its width from ten_kh, so the total band width is
        /// kept; unticking reverses both steps.
        /// </summary>
        private void chk_cod_CheckedChanged(object sender, EventArgs e)
        {
            se.se_nsd k = se.Fse_KTRA();
            tp_dtt.Visible = false;
            if (chk_cod.Checked == true)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cod"].Hidden = false;
                // Example: with ten_kh at 300 and cod at 80, ten_kh becomes 220, and it returns to
                // 300 on untick. This relies on CheckedChanged firing only on a real change, which
                // keeps the subtractions and additions paired.
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width - gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width;
                if (loai_dt.Value.ToString() == "K")
                {
                    tp_dtt.Visible = true;
                }
                if (loai_dt.Value.ToString() == "D" & k.ma_dvi=="850")
                {
                    tp_dtt.Visible = true;
                }
                chk_ptc.Visible = true;
                // Clearing chk_phi, together with chk_phi_CheckedChanged clearing chk_cod, keeps
                // the two boxes from both being ticked.
                chk_phi.Checked = false;
            }
            else
            {
                // The untick path also resets the phi column caption.
                gr_lke.DisplayLayout.Bands[0].Columns["phi"].Header.Caption = "Phí";
                gr_lke.DisplayLayout.Bands[0].Columns["cod"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width;
            }
           

        }

        /// <summary>
        /// Imports bill numbers from an Excel file into gr_lke. At least one of chk_phi, chk_cod or
        /// chk_phi_phat must be ticked first.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {

            // The non-short-circuit & is harmless here because every operand is a plain property
            // read.
            if (chk_phi.Checked == false & chk_cod.Checked == false & chk_phi_phat.Checked == false)
            {
                MessageBox.Show("loi:Chọn ít nhất một loại tiền:loi");
                return;

            }
            string FilePath = string.Empty;
            DataTable dt = new DataTable();
            dt.TableName = "bill";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The dialog offers two filters, .xls and .xlsx.
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";

            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                FilePath = openFileDialog.FileName;
            // A cancelled dialog leaves FilePath empty and the method returns without touching the
            // grid.
            if (FilePath == string.Empty)
            { 
             return;
            }
            try
            {
               
                OleDbConnection con = new OleDbConnection();
                
                // Paths containing "xlsx" use the ACE 12.0 provider and all others use Jet 4.0.
                // HDR=NO makes the header row come back as data, and IMEX=1 with
                // ImportMixedTypes=Text reads mixed columns as text.
                if(FilePath.Contains("xlsx"))
                {
                    con.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                
                }
                // The workbook must have a sheet named Sheet1; otherwise Fill throws and the catch
                // below shows the message.
                OleDbDataAdapter adapter = new OleDbDataAdapter("select * from  [Sheet1$]", con);
                adapter.Fill(dt);
                // Column 0 takes its name from the first row's first cell, and from the second
                // pass on the column at index 1 is removed as the count shrinks. Example with two
                // columns: i=0 renames the first column, i=1 removes the second, and the loop ends
                // with one column.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i < 1)
                    {
                        dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 0)
                            dt.Columns.RemoveAt(1);
                    }
                    catch
                    {
                    }

                }
                 
                // The header row that HDR=NO returned as data is deleted, and AcceptChanges
                // removes it from the table for good.
                dt.Rows[0].Delete();
                dt.AcceptChanges();
                // P_MOI runs before P_LKE_EXCEL receives the imported table named "bill".
                P_MOI();
                P_LKE_EXCEL(dt);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           


        }

        /// <summary>
        /// Opens the template bc\thanh_toan_mau.xls under the application start-up folder.
        /// </summary>
        private void nut2_Click(object sender, EventArgs e)
        {
            se.se_nsd k = se.Fse_KTRA();
            string f = "";

            f = System.Windows.Forms.Application.StartupPath + "\\bc\\thanh_toan_mau.xls";

            try
            {
                // The first attempt uses the shell's file association.
                System.Diagnostics.Process.Start(f);
            }
            catch (Exception e1)
            {
                try
                {
                    // If the shell start fails, Excel is driven through interop: the workbook is
                    // opened with every optional argument as Type.Missing, then made visible,
                    // zoomed to 100 and maximised.
                    Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                    Workbook wbook = excelApp.Workbooks.Open(f, 
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    excelApp.Visible = true;
                    excelApp.ActiveWindow.Zoom = 100;
                    excelApp.ActiveWindow.WindowState = XlWindowState.xlMaximized;
                    excelApp.WindowState = XlWindowState.xlMaximized;

                }
                catch (Exception e2)
                {
                    // A failure of the interop path is rethrown to the caller of this handler.
                    throw;
                }
                finally
                {
                    // Forcing a collection and waiting for finalizers is the usual way to let the
                    // runtime wrappers of the COM objects be released.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }



        }
     
        /// <summary>
        /// Enter with a non-blank so_hieu processes that bill, clears the box and sets
        /// b_so_hieu_enter to "1". Any other key clears the flag.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    so_hieu.Focus();
                    // The flag lets so_hieu_Leave pull focus back once after Enter, so the next
                    // number can be typed straight away.
                    b_so_hieu_enter = "1";
                }
                else
                {
                    so_hieu.Focus();
                }
            }
            else
            {
                b_so_hieu_enter = "0";
                so_hieu.Focus();
            }
            
        }
        /// <summary>
        /// Adds or ticks one bill by its number. A number already in gr_lke only gets chon set to
        /// "X". A new one is looked up and must match the partner already chosen in ma_kh before
        /// P_LKE_BILL runs.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd k = se.Fse_KTRA();
            string b_so_hieu = "";
            // The number is trimmed and upper-cased before the search, so " ab12 " is looked up as
            // "AB12".
            b_so_hieu = so_hieu.Text.Trim().ToUpper();
            // A row index of 0 or more means the bill is already listed, so no query runs.
            int b_row = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if(b_row >=0)
            {
                gr_lke.Rows[b_row].Cells["so_hieu"].Activate();
                gr_lke.Rows[b_row].Cells["chon"].Value = "X";

            }
            else
            {
                DataTable parms30 = new DataTable();

                object[] parms31 = { b_so_hieu };
                parms30 = dbsql.Fdt_LKE(parms31, "CPN_SO_HIEU_TTOAN");
                if (parms30.Rows.Count > 0)
                {
                    // Any ma_tke other than "0" rejects the bill.
                    if (parms30.Rows[0]["ma_tke"].ToString() != "0")
                    {
                        MessageBox.Show("loi: Bill " + b_so_hieu + " chưa hoàn thành :loi");
                        so_hieu.Focus();

                        return;
                    }
                    // For type K the bill's ma_kh column is compared. An empty ma_kh takes the
                    // first bill's value, so the first bill entered fixes the partner for the
                    // following ones.
                    if (chuyen.OBJ_S(loai_dt.Value) == "K")
                    {
                        if (ma_kh.Text.Trim() == "")
                        {


                            ma_kh.Text = parms30.Rows[0]["ma_kh"].ToString();


                        }
                        else
                        {

                            if (ma_kh.Text.Trim() != parms30.Rows[0]["ma_kh"].ToString())
                            {
                                MessageBox.Show("loi:Bill của khách hàng khác " + parms30.Rows[0]["ma_kh"].ToString() + ":loi");
                                so_hieu.Focus();
                                return;
                            }

                        }
                    }
                    // Type D applies the same rule using the bill's bang_cuoc column.
                    if (chuyen.OBJ_S(loai_dt.Value) == "D")
                    {
                        if (ma_kh.Text.Trim() == "")
                        {


                            ma_kh.Text = parms30.Rows[0]["bang_cuoc"].ToString();


                        }
                        else
                        {

                            if (ma_kh.Text.Trim() != parms30.Rows[0]["bang_cuoc"].ToString())
                            {
                                MessageBox.Show("loi:Bill giao cho tuyến phát khác " + parms30.Rows[0]["bang_cuoc"].ToString() + ":loi");
                                so_hieu.Focus();
                                return;
                            }

                        }
                    }
                    // Type C applies the same rule using the bill's ng_nhan column.
                    if (chuyen.OBJ_S(loai_dt.Value) == "C")
                    {
                        if (ma_kh.Text.Trim() == "")
                        {


                            ma_kh.Text = parms30.Rows[0]["ng_nhan"].ToString();


                        }
                        else
                        {

                            if (ma_kh.Text.Trim() != parms30.Rows[0]["ng_nhan"].ToString())
                            {
                                MessageBox.Show("loi:Người nhận khác " + parms30.Rows[0]["ng_nhan"].ToString() + " lấy bill:loi");
                                so_hieu.Focus();
                                return;
                            }

                        }
                    }
                    // P_LKE_BILL is reached only after every check above has passed.
                    P_LKE_BILL();
                    // Focus moves to ten_tt and then straight back to so_hieu, ready for the next
                    // number.
                    ten_tt.Focus();
                    so_hieu.Focus();

                }
                else
                {
                    // An empty lookup result means the number is unknown, and nothing is added.
                    MessageBox.Show("loi: Bill khong ton tai :loi");
                    so_hieu.Focus();
                }
            }
        }
      
        #region class tinh



        /// <summary>
        /// Calls P_MOI, the same step the Excel import runs before loading rows.
        /// </summary>
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        #endregion

        /// <summary>
        /// Sends focus back to so_hieu whenever a grid row is activated, including when BILL_CT
        /// activates an existing row.
        /// </summary>
        private void gr_lke_AfterRowActivate(object sender, EventArgs e)
        {
            so_hieu.Focus();
        }

        /// <summary>
        /// Same rule as ma_kh_Leave, applied to the ma_kh_loc filter.
        /// </summary>
        private void ma_kh_loc_Leave(object sender, EventArgs e)
        {
            if (ma_kh_loc.Text.Trim() != "")
            {
                try
                {
                    ma_kh_loc.Text = ma_kh_loc.SelectedRow.Cells["ma"].Value.ToString();

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Undoes the focus loss that follows an Enter in so_hieu once, then clears the flag so a
        /// later exit is not blocked.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
        }

        private void gr_tt_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Shows or hides phi_phat, moving its width to or from ten_kh as chk_cod does for cod. For
        /// type K ticking also shows tp_dtt.
        /// </summary>
        private void chk_phi_phat_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_phi_phat.Checked == true)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Hidden = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width - gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Width;
                if (loai_dt.Value.ToString() == "K")
                {
                    tp_dtt.Visible = true;
                }

            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Width;
            }
        }

        /// <summary>
        /// Passes "E", so in_phieu_thu takes the Excel export branch.
        /// </summary>
        private void nut3_Click(object sender, EventArgs e)
        {
            in_phieu_thu("E");
        }

        /// <summary>
        /// Only a tick acts here. It clears chk_cod, whose handler then hides the cod column and
        /// gives its width back to ten_kh.
        /// </summary>
        private void chk_phi_CheckedChanged(object sender, EventArgs e)
        {
            if(chk_phi.Checked == true)
            {
                chk_cod.Checked = false;
            }
        }

        /// <summary>
        /// Releases the components container when disposing is true, then hands on to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
