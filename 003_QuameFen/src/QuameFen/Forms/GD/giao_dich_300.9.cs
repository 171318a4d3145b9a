/*
 * Event handlers for a form that manages a bill list: importing partner bills from Excel, checking
 * an Excel bill list against the database, changing a list's date, checking the revenue cell in
 * the grid, and exporting a list. They share the form field b_so_id_ctu, where "0" means no list
 * is selected and any other value is the id sent to the stored procedures. They also share the
 * controls ten_ctu, ngay_nh and gio_nh and the grid gr_lke. Each handler reads the form, builds a
 * DataTable, and passes it as XML or an object array to a named procedure through Cthuvien.dbsql.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using Excel = Microsoft.Office.Interop.Excel;
using ComboBox = System.Windows.Forms.ComboBox;
using Control = System.Windows.Forms.Control;
using DataTable = System.Data.DataTable;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using TextBox = System.Windows.Forms.TextBox;
using System.Net.Http;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_300 : Cthuvien.fnhap
    {




        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            // Works on the grid rows as a table, so the row count below reflects what is currently
            // in gr_lke.
            DataTable _bang = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            // With chk_bill_td ticked, the name check is skipped, but the new-list step below can
            // still run.
            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "")
                Cthuvien.bang.P_DON(ref _bang, "so_hieu");
            if (b_so_id_ctu == "0")
            {
                // The new-list path runs only while no list is selected and the grid has at most
                // one row, so leaving the name box on a filled grid never calls ctu_moi.
                if (_bang.Rows.Count == 0 || _bang.Rows.Count == 1)
                {
                    ctu_moi();
                }
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;
            DataTable dt_filename = new DataTable();
            dt_filename.TableName = "bill";
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            open.Title = "Select a Excel file";
            if (open.ShowDialog() == DialogResult.OK)
                filePath = open.FileName;

            // Cancelling the dialog leaves filePath empty and ends the import before any
            // connection is built.
            if (filePath == string.Empty) { return; }
            try
            {
                System.Data.OleDb.OleDbConnection MyConnection;

                MyConnection = new System.Data.OleDb.OleDbConnection();

                // Any path containing "xlsx" uses the ACE 12.0 provider; other paths use Jet 4.0.
                // HDR=NO keeps the header line as data row 0, and ImportMixedTypes=Text reads
                // mixed cells as text.
                if (filePath.Contains("xlsx"))
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }

                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                MyCommand.Fill(dt_filename);
                for (int i = 0; i < dt_filename.Columns.Count; i++)
                {
                    // Only the first three columns take their names from row 0. A "cuoc" column
                    // therefore exists after this loop only if one of those three header cells
                    // reads "cuoc"; otherwise it is added empty below.
                    if (i < 3)
                    {
                        dt_filename.Columns[i].ColumnName = dt_filename.Rows[0][i].ToString();
                    }
                    // From i = 3 on, each pass removes whatever column sits at index 4, and any
                    // exception from that removal is ignored.
                    try
                    {
                        if (i > 2)
                            dt_filename.Columns.RemoveAt(4);
                    }
                    catch
                    {

                    }
                }
                // The header row is deleted and AcceptChanges commits the deletion, so row 0
                // afterwards is the first bill.
                dt_filename.Rows[0].Delete();
                dt_filename.AcceptChanges();
                Cthuvien.bang.P_DON(ref dt_filename, "so_bill");
                DataColumnCollection _col = dt_filename.Columns;
                if (_col.Contains("cuoc"))
                {
                }
                else
                {
                    dt_filename.Columns.Add("cuoc");
                }
                for (int i = 0; i < dt_filename.Rows.Count; i++)
                {
                    // Blank charges become "0" before parsing, so an empty cell counts as a zero
                    // charge and is not an error.
                    if (dt_filename.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt_filename.Rows[i]["cuoc"] = "0";
                    }
                    // Both comma and dot are dropped as separators; for example "1,250,000" and
                    // "1.250.000" both become "1250000", which int.Parse turns into 1250000.
                    dt_filename.Rows[i]["cuoc"] = dt_filename.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        // A value that is not numeric, or is above int.MaxValue (2,147,483,647),
                        // throws here.
                        dt_filename.Rows[i]["cuoc"] = int.Parse(dt_filename.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        // The reported index counts from 0 after the header removal, and returning
                        // here means nothing is sent to the database.
                        MessageBox.Show("lỗi cước dòng: " + i);
                        return;
                    }
                }
                string s_bill = Cthuvien.bang.bang_xml(dt_filename);
                // The whole sheet is sent in one call only after every charge has parsed.
                Cthuvien.dbsql.P_GOIHAM(s_bill, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int i_sngayht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            // The value 30000101 from CNG_SO is treated as a rejected date, and focus goes back to
            // the date box.
            if (i_sngayht == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
                return;
            }
            if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
                return;
            }
            // The date is saved only when a list is selected and b_so_id_sdbs is "0". In any other
            // case the click does nothing and shows no message.
            if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                // The procedure receives the list id, the numeric date and the current list name,
                // in that order.
                object[] _p = new object[] {
                    b_so_id_ctu,
                    i_sngayht, ten_ctu.Text
                };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(_p, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception loi)
                {
                    MessageBox.Show(loi.Message);
                }
            }

        }


        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // b_enter is cleared while the revenue check runs and its earlier value is restored
            // afterwards, so the check never leaves the flag changed.
            var ben_t = b_enter;

            b_enter = false;
            string key = this.gr_lke.ActiveCell.Column.Key;

            // Both dthu and dthu_qd trigger ktra_dthu on the "dthu" column, and only when ma_nt
            // shows VND.
            if (key == "dthu" && ((Control)this.ma_nt).Text == "VND")
            {

                this.ktra_dthu(gr_lke, "dthu");
            }
            if (key == "dthu_qd" && ((Control)this.ma_nt).Text == "VND")
            {
                this.ktra_dthu(gr_lke, "dthu");
            }

            b_enter = ben_t;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd _kt = Cthuvien.se.Fse_KTRA();
            DataSet gui_email = new DataSet();
            DataTable dt_qt = new DataTable();
            DataSet _dt = new DataSet();
            // Unit 620 loads its rows through P_CTU_CT_EXCEL and every other unit through
            // P_CTU_CT, both with the selected id and "0". Only the first returned table is used.
            if (_kt.ma_dvi == "620")
            {
                _dt = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                _dt = P_CTU_CT(b_so_id_ctu, "0");
            }
            DataTable dt_1 = _dt.Tables[0];
            // These six units get the raw rows in a plain sheet, without the header table or a
            // template.
            if (_kt.ma_dvi == "640" || _kt.ma_dvi == "350" || _kt.ma_dvi == "351" || _kt.ma_dvi == "400" || _kt.ma_dvi == "401" 
                || _kt.ma_dvi == "460")
            {
                Cthuvien.bang.Excel_FromDataTable(dt_1);
            }
            else
            {

                // The template input is a DataSet with table "BK", a copy of the rows, and table
                // "CH", a single header row.
                dt_qt = dt_1.Copy();
                dt_qt.TableName = "BK";
                DataTable barcode1 = new DataTable();
                barcode1.TableName = "CH";
                barcode1.Columns.Add("ngay_ht", typeof(string));
                barcode1.Columns.Add("ten_bke", typeof(string));
                barcode1.Columns.Add("so_bke", typeof(string));
                barcode1.Columns.Add("barcode", typeof(string));
                barcode1.Rows.Add();
                barcode1.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                barcode1.Rows[0]["ten_bke"] = ten_ctu.Text;
                // b_so_id_ctu must be at least 14 characters long. For example, id
                // "00000000123456" gives so_bke "123456" and barcode "*123456*".
                barcode1.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8,6);
                barcode1.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";

                gui_email.Tables.Add(dt_qt);
                gui_email.Tables.Add(barcode1);
                string chuoi_a = "";
                // The template name defaults to BKE_CT, and units 360, 620 and 650 each switch to
                // their own template.
                string mau_in = "BKE_CT";
                if (_kt.ma_dvi == "360")
                {
                    mau_in = "BKE_CT_360";
                }
                if (_kt.ma_dvi == "620")
                {
                    mau_in = "BKE_CT_620";
                }
                if (_kt.ma_dvi == "650")
                {
                    mau_in = "BKE_CT_650";
                }
                try
                {
                    float left = 0;
                    float right = 0;
                    // Unit 650 has bang_to_excel fill in the path of the generated file and then
                    // opens that file with its associated program. A failure to open it is
                    // ignored.
                    if (_kt.ma_dvi == "650")
                    {
                        try
                        {
                            left = 0; right = 0;
                        }
                        catch
                        {
                        }
                        string _pdf = "";
                        Cthuvien.bang.bang_to_excel(gui_email, mau_in, ref _pdf);
                        try
                        {
                            System.Diagnostics.Process.Start(_pdf);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // All other units fill the XML template into the "output/" folder through
                        // c_excelmau, with both margins left at 0.
                        c_excelmau.InputExcel(gui_email, mau_in + ".xml", "output/", ref chuoi_a, _kt.ten_sv, left, right, 0, 0);


                    }
                }
                catch (Exception _loi)
                {
                    MessageBox.Show(_loi.Message);
                }

            }


        }




        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd _kt = Cthuvien.se.Fse_KTRA();

            string filePath = string.Empty;
            DataTable dt_filename = new DataTable();

            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            open.Title = "Select a Excel file";
            if (open.ShowDialog() == DialogResult.OK)
                filePath = open.FileName;

            if (filePath == string.Empty) { return; }
            try
            {
                System.Data.OleDb.OleDbConnection MyConnection;

                MyConnection = new System.Data.OleDb.OleDbConnection();

                if (filePath.Contains("xlsx"))
                {
                    // Unlike the partner import, these strings do not set HDR=NO. With the OLE DB
                    // default, the sheet's first row supplies the column names, and one of them
                    // must be so_bill.
                    MyConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    MyConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }
                System.Data.OleDb.OleDbDataAdapter MyCommand = new System.Data.OleDb.OleDbDataAdapter();

                MyCommand = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", MyConnection);
                MyCommand.Fill(dt_filename);
                Cthuvien.bang.P_DON(ref dt_filename, "so_bill");
                dt_filename.TableName = "bp";
                string s_bill = Cthuvien.bang.bang_xml(dt_filename);
                // The procedure returns rows with so_bill and ktra, where ktra is "1" or something
                // else.
                DataTable kq_c = Cthuvien.dbsql.Fdt_LKE(s_bill, "CPN_BP_EXCEL_PT");
                DataTable dt_bsung = dt_filename.Copy();
                DataTable dt_bu= dt_filename.Copy();

                // Each result row is handled in exactly one of the two copies. A row with ktra "1"
                // is passed to P_BO_HANG on dt_bu, and any other row to P_BO_HANG on dt_bsung.
                for (int i=0;i<kq_c.Rows.Count;i++)
                {
                    if(kq_c.Rows[i]["ktra"].ToString()=="1")
                    {
                        Cthuvien.bang.P_BO_HANG(ref dt_bu, "so_bill",kq_c.Rows[i]["so_bill"].ToString());
                    }
                    else
                        {
                        Cthuvien.bang.P_BO_HANG(ref dt_bsung, "so_bill", kq_c.Rows[i]["so_bill"].ToString());
                    }
                }
                // dt_bsung gets the tinh_trang column with the "used" label and is exported first,
                // under the used-bills message. dt_bu is exported second, under the unused-bills
                // message.
                Cthuvien.bang.P_THEM_COL(ref dt_bsung, "tinh_trang","Đã sử dụng");
                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                Excel_FromDataTable(dt_bsung);
                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                Excel_FromDataTable(dt_bu);
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch(Exception)
            { 
            }
        }



        






        #region "auto_generated_code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>


        #endregion

    }
}
