/*
 * Builds and prints settlement statements for a chosen set of bills. Bills enter the grid gr_lke
 * in one of two ways: one at a time, where BILL_CT checks each scanned so_hieu against the party
 * of the bills already accepted for the current loai_dt, or in bulk from a spreadsheet through
 * btn_nhap_file_Click. These paths end in P_LKE_BILL and P_LKE_EXCEL. loai_dt decides which list
 * feeds the ma_kh combo and which bill field must match, while chk_cod, chk_phi and chk_phi_phat
 * show or hide grid columns and pick the report layout. in_phieu_thu sends the ticked rows to
 * CPN_BP_CN_IN and builds the BK detail and CH header tables for viewing, Excel export or the
 * default report.
 */
using System;
using System.Data;
using Cthuvien;
using System.Windows.Forms;
using System.Data.OleDb;
using Infragistics.Win;
using Infragistics.Shared;
namespace QuameFen.Forms.GD
{
    public partial class cpn_tt : Cthuvien.fnhap
    {
        /// <summary>
        /// Three modes: "XEM" shows the report, "E" exports through c_excelmau, and anything else
        /// (nut1 passes "") constructs BC_KT with the flag "1". The selection comes from the grid's
        /// so_id and chon columns, so the procedure sees exactly which bills are ticked.
        /// </summary>
        private void in_phieu_thu(string b_kieu)
        {
            // A settlement id of "0" means none is chosen, and nothing is fetched or printed.
            if (b_so_id_tt == "0")
            {
                MessageBox.Show("chua chon thanh toan");
                return;
            }
            var ds_A = new System.Data.DataSet();
            DataTable dt_A = new DataTable();
            DataTable dt_B = new DataTable();
            DataTable dt_C = new DataTable();
            DataTable dt_D = new DataTable();
            DataTable dt_Kh = new DataTable();



            int b_ngayd = chuyen.CNG_SO(ngay_d.Text);
            int b_ngayc = chuyen.CNG_SO(ngay_c.Text);
            string b_kh = ma_kh.Text;

            // Only so_id and chon are read from gr_lke; bang.bang_xml serialises them, under the
            // table name "bp", into the XML parameter.
            dt_Kh = grid2.Fdt_GRID_BANG(gr_lke, new string[] { "so_id", "chon" });
            dt_Kh.TableName = "bp";


            string b_xml = bang.bang_xml(dt_Kh);
            // The party key is the loai_dt letter followed by the typed code, e.g. loai_dt K and
            // ma_kh ABC give KABC.
            string b_ma_kh = loai_dt.Value.ToString() + b_kh;


            object[] p = { b_ma_kh, b_xml, b_so_id_tt };
            // Table 0 of the result holds the statement lines, and the first cell of table 1 holds
            // the party name.
            DataSet ds_kh = dbsql.Fds_LKE(p, "CPN_BP_CN_IN");

            string b_ten_kh = "";
            // A missing second table or an empty result leaves b_ten_kh empty instead of stopping
            // the print.
            try
            {
                b_ten_kh = ds_kh.Tables[1].Rows[0][0].ToString();
            }
            catch
            {
            }
            // Table 0 is copied and its phi column renamed dthu before a second copy goes into
            // ds_A.
            dt_A = ds_kh.Tables[0].Copy();
            bang.P_DOI_TENCOL(ref dt_A, "phi", "dthu");
            se.se_nsd P_nsd = se.Fse_KTRA();

            // The detail table is added under the fixed name BK, next to the header CH below; the
            // whole DataSet is what the viewer and the exporter receive.
            dt_B = dt_A.Copy();
            dt_B.TableName = "BK";
            ds_A.Tables.Add(dt_B);




            // Any failure of the address lookup leaves dt_D empty, and the header address then
            // falls back to blank.
            string b_dchi = "";
            try
            {
                string ma = ma_kh.Text.Substring(1, ma_kh.Text.Length - 1);
                object[] p1 = { b_dchi };
                dt_D = dbsql.Fdt_LKE(p1, "CPN_MA_KH_CTIET");
            }
            catch
            {
            }


            // CH is a one-row header table; its column order matters because the row is filled by
            // index 0 to 7 below.
            dt_C.Columns.Add("ngayd", typeof(string));
            dt_C.Columns.Add("ngayc", typeof(string));
            dt_C.Columns.Add("ma_kh", typeof(string));
            dt_C.Columns.Add("ten_kh", typeof(string));
            dt_C.Columns.Add("dchi", typeof(string));
            dt_C.Columns.Add("ngay_bc", typeof(string));

            dt_C.Columns.Add("ten_cty", typeof(string));
            dt_C.Columns.Add("dchi_cty", typeof(string));

            dt_C.Rows.Add();

            dt_C.Rows[0][0] = ngay_d.Text;
            dt_C.Rows[0][1] = ngay_c.Text;
            dt_C.Rows[0][2] = b_kh;
            dt_C.Rows[0][3] = b_ten_kh;
            // If dt_D has no row or no dchi column, the address becomes an empty string.
            try
            {
                dt_C.Rows[0][4] = dt_D.Rows[0]["dchi"].ToString();
            }
            catch
            {
                dt_C.Rows[0][4] = "";
            }
            // The report date is the current day formatted dd/MM/yyyy.
            dt_C.Rows[0][5] = System.DateTime.Now.ToString("dd/MM/yyyy");

            // The company name and address come from ten_dvi and dchi_dvi of the se_nsd record.
            dt_C.Rows[0][6] = P_nsd.ten_dvi;
            dt_C.Rows[0][7] = P_nsd.dchi_dvi;
            dt_C.AcceptChanges();
            dt_C.TableName = "CH";
            ds_A.Tables.Add(dt_C);
            // in file

            string nameFile = "bke_cn_ct_chon.rpt";
            // The layout starts as bke_cn_ct_chon.rpt; when P_nsd.ma_dvi is 682 and chk_cod is
            // checked, D and K each switch to a COD layout. This choice only reaches the default
            // branch, because XEM makes its own choice and E overwrites nameFile.
            if (P_nsd.ma_dvi == "682")
            {
                if (loai_dt.Value.ToString() == "D" & chk_cod.Checked)
                {
                    nameFile = "bke_cn_ct_cod_tp_chon.rpt";
                }

                if (loai_dt.Value.ToString() == "K" & chk_cod.Checked)
                {
                    nameFile = "bke_cn_ct_cod_chon.rpt";
                }
            }
            // Viewing applies the COD layouts for every unit, and for D it uses a dedicated layout
            // when the unit is 850. For example, D with chk_cod checked and unit 850 gives
            // bke_cn_ct_cod_tp_chon_850.rpt.
            if (b_kieu == "XEM")
            {
                if (loai_dt.Value.ToString() == "D" & chk_cod.Checked)
                {
                    if (P_nsd.ma_dvi == "850")
                        nameFile = "bke_cn_ct_cod_tp_chon_850.rpt";
                    else
                        nameFile = "bke_cn_ct_cod_tp_chon.rpt";
                }

                if (loai_dt.Value.ToString() == "K" & chk_cod.Checked)
                {
                    nameFile = "bke_cn_ct_cod_chon.rpt";
                }
                BC_KT B_BANG_KE = new BC_KT(ds_A, nameFile, "");
                B_BANG_KE.Show();
            }
            else
            if (b_kieu == "E")
            {
                // Export uses the base name without an extension and appends .xml for c_excelmau,
                // so the COD choices never apply to exports.
                nameFile = "bke_cn_ct_chon";
                string b_loi = "";
                try
                {
                    // All four values default to 0. A parse failure on ten_db, ten_dbo or ip
                    // leaves that value and the ones after it at 0, and b_ip_doi is always 0.
                    float b_db = 0;
                    float b_dbo = 0;
                    float b_ip = 0;
                    float b_ip_doi = 0;
                    try
                    {
                        b_db = float.Parse(P_nsd.ten_db);
                        b_dbo = float.Parse(P_nsd.ten_dbo);
                        b_ip = float.Parse(P_nsd.ip);

                    }
                    catch
                    {

                    }
                    // Exceptions thrown by InputExcel are caught and dropped, so no message
                    // appears for them; ma carries P_nsd.ten_sv.
                    try
                    {
                        string ma = P_nsd.ten_sv;
                        c_excelmau.InputExcel(ds_A, nameFile + ".xml", "output/", ref b_loi, ma, b_db, b_dbo, b_ip, b_ip_doi);
                    }
                    catch (Exception)
                    {
                    }

                }
                catch (Exception ep)
                {
                    System.Windows.Forms.MessageBox.Show(ep.Message);

                }
            }
            else
            {
                // Any other mode, including the empty string from nut1, constructs BC_KT with the
                // flag "1" and does not call Show.
                BC_KT B_BANG_KE = new BC_KT(ds_A, nameFile, "1");
            }


        }

        /// <summary>
        /// Rebinds ma_kh to the list for the chosen type. lbl_ma_kh, ma_kh_loc and tp_dtt are
        /// hidden first, so only the D branch can reveal the filter again.
        /// </summary>
        private void loai_dt_ValueChanged(object sender, EventArgs e)
        {
            DataTable dt_A = new DataTable();
            se.se_nsd P_NSD = se.Fse_KTRA();
            lbl_ma_kh.Visible = false;
            ma_kh_loc.Visible = false;
            tp_dtt.Visible = false;
            if (loai_dt.Value.ToString() == "K")
            {
                chk_phi_phat.Visible = false;
                // K delegates to chon_kh, which binds a filtered copy of se.b_dt_ma_kh.
                chon_kh();
            }
            else
            if (loai_dt.Value.ToString() == "C")
            {


                // C binds se.b_dt_cbo without copying it, unlike the K and D branches.
                dt_A = se.b_dt_cbo;
                bang.P_DOI_VTRI(ref dt_A, "ma", "ten");
                ma_kh.DataSource = dt_A;
                chk_phi_phat.Visible = false;
            }
            else
            if (loai_dt.Value.ToString() == "D")
            {
                DataTable dt_P = new DataTable();
                dt_P = se.b_dt_ma_kh.Copy();
                // For unit 370, the rows are filtered by P_BO_HANG on loai 1 and shown with ma and
                // ten_tat leading. Other units bind BP_MA_BCUOC_DT by ma and put the loai 2 rows,
                // ma then ten, into the ma_kh_loc filter.
                if (P_NSD.ma_dvi == "370")
                {
                    bang.P_BO_HANG(ref dt_P, "loai", "1");
                    bang.P_BO_COT(ref dt_P, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no" });
                    bang.P_DOI_VTRI(ref dt_P, "ma", "ten_tat");
                    ma_kh.DataSource = dt_P;
                }
                else
                {
                    // b_dt_phat is a form field, so the list fetched here stays available to other
                    // members of the class.
                    b_dt_phat = dbsql.Fdt_LKE("BP_MA_BCUOC_DT");
                    ma_kh.DataSource = b_dt_phat;
                    ma_kh.DisplayMember = "ma";
                    ma_kh.ValueMember = "ma";
                    dt_P = se.b_dt_ma_kh.Copy();
                    bang.P_BO_HANG(ref dt_P, "loai", "2");
                    // The lists given to P_BO_COT differ between branches; this one also names
                    // mat_khau, dchi_lh and email, so each combo shows a different set of columns.
                    bang.P_BO_COT(ref dt_P, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "mat_khau", "dchi_lh", "di_dong", "dien_thoai", "email" });
                    bang.P_DOI_VTRI(ref dt_P, "ma", "ten");
                    ma_kh_loc.DataSource = dt_P;
                    // Unit 682 also shows the ma_kh_loc filter. Units 680 to 685 get chk_tho and
                    // unit 590 gets chk_phi_phat. chk_tho is only set visible here and never
                    // hidden, so it stays shown after a switch of type.
                    if (P_NSD.ma_dvi == "682")
                    {
                        ma_kh_loc.Visible = true;
                        lbl_ma_kh.Visible = true;
                    }
                    if (P_NSD.ma_dvi == "680" || P_NSD.ma_dvi == "681" || P_NSD.ma_dvi == "682" || P_NSD.ma_dvi == "683" || P_NSD.ma_dvi == "684" || P_NSD.ma_dvi == "685")
                    {
                        chk_tho.Visible = true;
                    }
                    if (P_NSD.ma_dvi == "590")
                    {
                        chk_phi_phat.Visible = true;
                    }

                }
            }
        }


        /// <summary>
        /// Binds the K list: a copy of se.b_dt_ma_kh filtered on loai 2, with ma and ten_tat
        /// leading for units 370 and 520 and ma and ten for all other units. Working on a copy
        /// keeps se.b_dt_ma_kh itself unchanged.
        /// </summary>
        private void chon_kh()
        {
            DataTable dt_A = new DataTable();
            se.se_nsd P_NSD = se.Fse_KTRA();
            dt_A = se.b_dt_ma_kh.Copy();
            if (P_NSD.ma_dvi == "370" || P_NSD.ma_dvi == "520")
            {
                bang.P_BO_HANG(ref dt_A, "loai", "2");
                bang.P_BO_COT(ref dt_A, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten", "cong_no", "mat_khau", "dchi_lh" });
                bang.P_DOI_VTRI(ref dt_A, "ma", "ten_tat");


            }
            else
            {
                bang.P_BO_HANG(ref dt_A, "loai", "2");
                bang.P_BO_COT(ref dt_A, new string[] { "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai", "nnhan_hcm", "dchi_hcm", "dthoai_hcm", "nnhan_dng", "dchi_dng", "dthoai_dng", "lien_he", "kvuc", "ten_e", "ten_tat", "cong_no", "mat_khau", "dchi_lh" });
                bang.P_DOI_VTRI(ref dt_A, "ma", "ten");
            }


            ma_kh.DataSource = dt_A;
        }




        /// <summary>
        /// Replaces the typed text with the ma of the selected dropdown row; if that lookup fails
        /// for any reason, the typed text is kept.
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
        /// nut1 prints in the default mode.
        /// </summary>
        private void nut1_Click(object sender, EventArgs e)
        {
            in_phieu_thu("");
        }

        /// <summary>
        /// For payment method P, checks that every grid bill resolves through CPN_HOI_DTAC to the
        /// same nonzero bang_cuoc. It stops at the first bill with 0 or a different value and
        /// writes the shared value into ma_thu_ho.
        /// </summary>
        private void pthuc_Leave(object sender, EventArgs e)
        {
            if (pthuc.Value.ToString() == "P")
            {
                string b_ma_thu_ho = "";
                string b_ma_thu_ho_new = "";
                string b_ma_thu_ho_old = "";
                DataTable dt_A = new DataTable();
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    b_ma_thu_ho = gr_lke.Rows[i].Cells["so_id"].Value.ToString();
                    dt_A = dbsql.Fdt_LKE(b_ma_thu_ho, "CPN_HOI_DTAC");
                    // Any exception while reading a row, such as a missing row or column, silently
                    // skips that bill, and the loop continues.
                    try
                    {
                        // The first bill sets the reference value that every later bill is
                        // compared with.
                        if (i == 0)
                        {
                            b_ma_thu_ho_old = dt_A.Rows[i]["bang_cuoc"].ToString();
                            if (b_ma_thu_ho_old == "0")
                            {
                                MessageBox.Show("loi: bill " + gr_lke.Rows[0].Cells["so_hieu"].Value.ToString() + " chua khai thac");
                                return;
                            }
                        }
                        b_ma_thu_ho_new = dt_A.Rows[i]["bang_cuoc"].ToString();
                        if (b_ma_thu_ho_new == "0")
                        {
                            MessageBox.Show("loi: bill " + gr_lke.Rows[i].Cells["so_hieu"].Value.ToString() + " chua khai thac");
                            return;
                        }
                        if (b_ma_thu_ho_new != b_ma_thu_ho_old)
                        {
                            MessageBox.Show("loi: bill " + gr_lke.Rows[i].Cells["so_hieu"].Value.ToString() + " Khac doi tac");
                            return;
                        }
                        ma_thu_ho.Text = b_ma_thu_ho_old;
                    }

                    catch { }

                }
            }

        }



        /// <summary>
        /// Showing the cod column narrows ten_kh by the cod width, and hiding it widens ten_kh
        /// back, so the band width stays balanced. tp_dtt appears for K, or for D when the unit is
        /// 850. Checking COD clears chk_phi, and chk_phi_CheckedChanged clears chk_cod in turn, so
        /// the two are never both ticked.
        /// </summary>
        private void chk_cod_CheckedChanged(object sender, EventArgs e)
        {
            se.se_nsd P_NSD = se.Fse_KTRA();
            tp_dtt.Visible = false;
            if (chk_cod.Checked)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["cod"].Hidden = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width - gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width;
                if (loai_dt.Value.ToString() == "K")
                    tp_dtt.Visible = true;
                if (loai_dt.Value.ToString() == "D" && P_NSD.ma_dvi=="850")
                    tp_dtt.Visible = true;
                chk_ptc.Visible = true;
                chk_phi.Checked = false;
            }
            else
            {
                // Unchecking COD also resets the phi header caption.
                gr_lke.DisplayLayout.Bands[0].Columns["phi"].Header.Caption = "Phí";
                gr_lke.DisplayLayout.Bands[0].Columns["cod"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["cod"].Width;
            }
        }

        /// <summary>
        /// At least one of the three amount boxes must be ticked before a file can be imported.
        /// </summary>
        private void btn_nhap_file_Click(object sender, EventArgs e)
        {
            if (!chk_phi.Checked && !chk_cod.Checked && !chk_phi_phat.Checked)
            {
                MessageBox.Show("loi:Chọn ít nhất một loại tiền:loi");
                return;
            }
            String strFileName = String.Empty;
            DataTable dt_excel = new DataTable();
            dt_excel.TableName = "bill";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                strFileName = openFileDialog.FileName;
            if (strFileName == String.Empty)
            {
                return;
            }
            else
            {
                try
                {


                    System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                    // The provider is chosen by whether the path contains xlsx anywhere: ACE 12.0
                    // if it does, Jet 4.0 otherwise. HDR=NO keeps the header as data row 0, and
                    // IMEX=1 with ImportMixedTypes=Text reads mixed columns as text.
                    if (strFileName.Contains("xlsx"))
                    {
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFileName + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strFileName + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    // Only the sheet named Sheet1 is read; a workbook without it fails, and the
                    // catch below shows the error message.
                    OleDbDataAdapter oda = new OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    oda.Fill(dt_excel);
                    // Column 0 takes its name from the header cell in row 0. Later columns are
                    // removed at index 1 while the loop runs, and RemoveAt errors are ignored.
                    for (int i = 0; i < dt_excel.Columns.Count; i++)
                    {
                        if (i < 1)
                        {
                            dt_excel.Columns[i].ColumnName = dt_excel.Rows[0][i].ToString();
                        }
                        try
                        {
                            if (i > 0)
                                dt_excel.Columns.RemoveAt(1);
                        }
                        catch
                        {

                        }

                    }
                    // The header row is deleted, and AcceptChanges removes it for good, leaving
                    // only bill rows.
                    dt_excel.Rows[0].Delete();
                    dt_excel.AcceptChanges();
                    // P_MOI runs before P_LKE_EXCEL receives the imported table.
                    P_MOI();
                    P_LKE_EXCEL(dt_excel);
                }
                catch (Exception ex)
                {

                    MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// Opens the template bc\thanh_toan_mau.xls in the startup folder through the shell. If
        /// that fails, it starts the COM server for the given CLSID as an Excel Application, opens
        /// the file visible and maximised, and then rethrows the first exception.
        /// </summary>
        private void nut2_Click(object sender, EventArgs e)
        {
            se.se_nsd P_NSD = se.Fse_KTRA();
            Microsoft.Office.Interop.Excel.Application xlApp;

            string filePath = "";

            filePath = System.Windows.Forms.Application.StartupPath + "\\bc\\thanh_toan_mau.xls";

            try
            {
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception)
            {
                try
                {

                    Type objClassType;
                    // GetTypeFromCLSID with Activator.CreateInstance creates the COM object
                    // without a ProgID.
                    objClassType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));

                    //Create COM Object
                    xlApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(objClassType);
                    // Missing.Value fills every optional Workbooks.Open argument, so Excel uses
                    // its defaults.
                    Microsoft.Office.Interop.Excel.Workbook wBook = xlApp.Workbooks.Open(filePath, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    xlApp.Visible = true;
                    xlApp.ActiveWindow.Zoom = 100;
                    xlApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                    xlApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

                }
                catch (Exception)
                {

                    throw;
                }
                finally
                {

                    // The forced collection and the finalizer wait run whether or not the COM
                    // start succeeded, releasing runtime wrappers that are no longer referenced.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                throw;

            }
            finally
            {


            }
        }

        /// <summary>
        /// Enter with text looks up the bill, clears the box and sets b_so_hieu_enter to 1, so the
        /// next Leave pulls focus back. Enter on an empty box only refocuses, and any other key
        /// resets the flag to 0.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyCode == Keys.Return)
            {
                if (so_hieu.Text.Trim() != "")
                {
                    BILL_CT();
                    so_hieu.Text = "";
                    so_hieu.Focus();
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
        /// A bill already in the grid is not fetched again: its row is activated and marked X in
        /// chon. Otherwise CPN_SO_HIEU_TTOAN must return a row whose ma_tke is 0, and the bill must
        /// match the party already in ma_kh; the first accepted bill fills ma_kh when it is empty.
        /// </summary>
        private void BILL_CT()
        {
            se.se_nsd P_NSD = se.Fse_KTRA();
            // The scanned number is trimmed and upper-cased, so abc123 and ABC123 find the same
            // grid row.
            string b_so_hieu = so_hieu.Text.Trim().ToUpper();
            int viTri = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (viTri >= 0)
            {
                gr_lke.Rows[viTri].Cells["so_hieu"].Activate();
                gr_lke.Rows[viTri].Cells["chon"].Value = "X";
                return;
            }
            DataTable dt_A = new DataTable();
            object[] p = { b_so_hieu };
            DataTable dt_B = dbsql.Fdt_LKE(p, "CPN_SO_HIEU_TTOAN");
            if (dt_B.Rows.Count > 0)
            {
                // A bill whose ma_tke is anything but "0" is refused, and nothing is added.
                if (dt_B.Rows[0]["ma_tke"].ToString() != "0")
                {
                    MessageBox.Show("loi: Bill " + b_so_hieu + " chưa hoàn thành :loi");
                    so_hieu.Focus();
                    return;

                }
                // K compares ma_kh, D compares bang_cuoc and C compares ng_nhan. For example, with
                // D and an empty ma_kh, a bill with bang_cuoc 12 sets ma_kh to 12, and a later
                // bill with 15 is refused.
                if (chuyen.OBJ_S(loai_dt.Value) == "K")
                {
                    if (ma_kh.Text.Trim() == "")
                    {
                        ma_kh.Text = dt_B.Rows[0]["ma_kh"].ToString();
                    }
                    else
                    {
                        if (ma_kh.Text.Trim() != dt_B.Rows[0]["ma_kh"].ToString())
                        {
                            MessageBox.Show("loi:Bill của khách hàng khác " + dt_B.Rows[0]["ma_kh"].ToString() + ":loi");
                            so_hieu.Focus();
                            return;
                        }
                    }
                }
                if (chuyen.OBJ_S(loai_dt.Value) == "D")
                {
                    if (ma_kh.Text.Trim() == "")
                    {
                        ma_kh.Text = dt_B.Rows[0]["bang_cuoc"].ToString();
                    }
                    else
                    {
                        if (ma_kh.Text.Trim() != dt_B.Rows[0]["bang_cuoc"].ToString())
                        {
                            MessageBox.Show("loi:Bill giao cho tuyến phát khác " + dt_B.Rows[0]["bang_cuoc"].ToString() + ":loi");
                            so_hieu.Focus();
                            return;
                        }
                    }

                }
                if (chuyen.OBJ_S(loai_dt.Value) == "C")
                {
                    if (ma_kh.Text.Trim() == "")
                    {
                        ma_kh.Text = dt_B.Rows[0]["ng_nhan"].ToString();
                    }
                    else
                    {
                        if (ma_kh.Text.Trim() != dt_B.Rows[0]["ng_nhan"].ToString())
                        {
                            MessageBox.Show("loi:Người nhận khác " + dt_B.Rows[0]["ng_nhan"].ToString() + " lấy bill:loi");
                            so_hieu.Focus();
                            return;
                        }
                    }


                }
                P_LKE_BILL();

                // Moving focus to ten_tt and back raises so_hieu's Leave. At that point
                // b_so_hieu_enter still holds the value from earlier keystrokes, because
                // so_hieu_KeyDown sets it to 1 only after this method returns.
                ten_tt.Focus();
                so_hieu.Focus();
            }
            else
            {
                // An empty lookup result means the number is unknown; focus stays in so_hieu for
                // the next scan.
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }



        /// <summary>
        /// Activating a grid row sends focus back to so_hieu, so scanning can continue.
        /// </summary>
        private void gr_lke_AfterRowActivate(object sender, EventArgs e)
        {
            so_hieu.Focus();
        }

        /// <summary>
        /// Same as ma_kh_Leave: the typed text becomes the selected row's ma, and a failed lookup
        /// keeps it as typed.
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
        /// Only right after an Enter scan does leaving so_hieu pull focus back, and the flag is
        /// then cleared so the next Leave goes through.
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
        /// Uses the same width trade with ten_kh as chk_cod, for the phi_phat column. tp_dtt is
        /// shown only for K, and unlike chk_cod, nothing here hides it on uncheck.
        /// </summary>
        private void chk_phi_phat_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_phi_phat.Checked)
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Hidden = false;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width - gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Width;
                if (loai_dt.Value.ToString() == "K")
                    tp_dtt.Visible = true;
            }
            else
            {
                gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Hidden = true;
                gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width = gr_lke.DisplayLayout.Bands[0].Columns["ten_kh"].Width + gr_lke.DisplayLayout.Bands[0].Columns["phi_phat"].Width;
            }

        }

        /// <summary>
        /// nut3 runs the Excel export mode.
        /// </summary>
        private void nut3_Click(object sender, EventArgs e)
        {
            in_phieu_thu("E");
        }

        /// <summary>
        /// Ticking chk_phi clears chk_cod; chk_cod_CheckedChanged does the reverse.
        /// </summary>
        private void chk_phi_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_phi.Checked)
            {
                chk_cod.Checked = false;
            }
        }

        /// <summary>
        /// Disposes the components container, when present, before the base form disposes itself.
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
