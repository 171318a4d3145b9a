using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_toancau : Cthuvien.fnhap
    {

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) ==
       DialogResult.Yes)
            {
                try
                {
                    string ma_ct = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (ma_ct == "")
                    {
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }
                    object[] pas = new object[] { ma_ct };
                    try
                    {
                        dbsql.P_GOIHAM(pas, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");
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
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                return;
            }

        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd_hien = Cthuvien.se.Fse_KTRA();
            string excelFile = String.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                excelFile = openFileDialog.FileName;

            if (excelFile == String.Empty)
                return;

            try
            {
                System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                if (excelFile.Contains("xlsx"))
                {
                    oledbconn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + excelFile + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    oledbconn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;IMEX=1\";"; ;
                }
                System.Data.OleDb.OleDbDataAdapter dbadapter = new System.Data.OleDb.OleDbDataAdapter();
                dbadapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oledbconn);
                dbadapter.Fill(dt);
                Cthuvien.bang.P_DON(ref dt, "so_bill");
                dt.TableName = "bp";
                string sSQL = Cthuvien.bang.bang_xml(dt);
                DataTable dt_cb = Cthuvien.dbsql.Fdt_LKE(sSQL, "CPN_BP_EXCEL_PT");

                System.Data.DataTable dt2 = dt.Copy();
                System.Data.DataTable dt3 = dt.Copy();
                int dem = 0;
                for (int i = 0; i < dt_cb.Rows.Count; i++)
                {
                    if (dt_cb.Rows[i]["ktra"].ToString() == "1")
                    {
                        Cthuvien.bang.P_BO_HANG(ref dt3, "so_bill", dt_cb.Rows[i]["so_bill"].ToString());
                    }
                    else
                    {
                        Cthuvien.bang.P_BO_HANG(ref dt2, "so_bill", dt_cb.Rows[i]["so_bill"].ToString());
                    }
                }
                Cthuvien.bang.P_THEM_COL(ref dt2, "tinh_trang", "Đã sử dụng");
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

        private void Excel_FromDataTable(System.Data.DataTable dt)
        {
            int rcount = dt.Rows.Count;
            double dpt = 0;
            int pt = 0;
            Microsoft.Office.Interop.Excel.Application appXL;
            Microsoft.Office.Interop.Excel.Workbook wbXl;

            appXL = new Microsoft.Office.Interop.Excel.Application();
            wbXl = appXL.Application.Workbooks.Add(true);

            int n = 0;
            foreach (System.Data.DataColumn dc in dt.Columns)
            {
                n += 1;
                appXL.Cells[1, n] = dc.ColumnName;
            }
            int i = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                pt += 1;
                i += 1;
                n = 0;
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    n += 1;
                    appXL.Cells[i + 1, n] = dr[dc.ColumnName];
                }

                double percent2 = pt * 100 / rcount;
                dpt = System.Math.Floor(percent2);
            }
            object misVal = System.Reflection.Missing.Value;

            appXL.Visible = true;
            var isheet = (Microsoft.Office.Interop.Excel.Worksheet)appXL.ActiveSheet as Microsoft.Office.Interop.Excel._Worksheet;
            isheet.Activate();

        }

        private void button4_Click(object sender, EventArgs e)
        {
            b_file_bstt = 1;
            nhap_file();
        }

        private void mau_in_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dr_kh_Leave(object sender, EventArgs e)
        {

        }

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            try
            {
                string ma_kh = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
            }
            catch
            {

            }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                if (dt.Rows[i]["ma_tinh"].ToString().Length == 3 || dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }

            string sSQL = Cthuvien.bang.bang_xml(dt);
            object[] pas = new object[] { sSQL };
            try
            {
                dbsql.P_GOIHAM(pas, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(b_so_hieu_enter=="-1")
            {
                e.Handled = true;
                so_hieu.Focus();
            }

            else e.Handled = false;
        }

        private void so_hieu_Click(object sender, EventArgs e)
        {

        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            String excelFile = String.Empty;
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.TableName = "bill";

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                excelFile = openFileDialog.FileName;

            if (excelFile == String.Empty)
                return;
            try
            {
                System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                if (excelFile.Contains("xlsx"))
                {
                    oledbconn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + excelFile + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    oledbconn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + excelFile + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";"; ;
                }
                System.Data.OleDb.OleDbDataAdapter dbadapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oledbconn);
                dbadapter.Fill(dt);

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i < 3)
                    {
                        dt.Columns[i].ColumnName = dt.Rows[0][i].ToString();
                    }
                    try
                    {
                        if (i > 2)
                            dt.Columns.RemoveAt(4);
                    }
                    catch
                    {

                    }
                }
                dt.Rows[0].Delete();
                dt.AcceptChanges();
                Cthuvien.bang.P_DON(ref dt, "so_bill");
                DataColumnCollection collection = dt.Columns;
                if (collection.Contains("cuoc"))
                {

                }
                else
                {
                    dt.Columns.Add("cuoc");
                }
                  for (int i=0;i<dt.Rows.Count;i++)
                {
                    if (dt.Rows[i]["cuoc"].ToString().Trim() == "")
                    {
                        dt.Rows[i]["cuoc"] = "0";
                    }
                    dt.Rows[i]["cuoc"] = dt.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                    try
                    {
                        dt.Rows[i]["cuoc"] = int.Parse(dt.Rows[i]["cuoc"].ToString());
                    }
                    catch
                    {
                        MessageBox.Show("lỗi cước dòng: " + i.ToString());
                        return;
                    }
                }

                string sSQL = Cthuvien.bang.bang_xml(dt);
                Cthuvien.dbsql.P_GOIHAM(sSQL, "CPN_BILL_DTAC_NH_EXCEL");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void tong_cuoc_Click(object sender, EventArgs e)
        {

        }

        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            //ngày nhận
            var ngay_nh_chon = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_nh_chon == 30000101)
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
            if (b_so_id_ctu != "0")
            {
                if (b_so_id_sdbs == "0")
                {
                    object[] pas = new object[] { this.b_so_id_ctu, ngay_nh_chon, ten_ctu.Text };
                    try
                    {
                        dbsql.P_GOIHAM(pas, "CPN_BKE_NGAY_SUA");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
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

        private void gr_lke_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool b_enter = this.b_enter;
            this.b_enter = false;
            string cot = gr_lke.ActiveCell.Column.Key;
            if (cot == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (cot == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            this.b_enter = b_enter;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd nsd_hien = Cthuvien.se.Fse_KTRA();
            DataSet ds_kem = new DataSet();
            DataTable bang = new DataTable();
            DataTable barrcode_28 = new DataTable();
            DataTable dta = new DataTable();
            DataSet ds_tam = new DataSet();



            if (nsd_hien.ma_dvi == "620")
            {
                ds_tam = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                 ds_tam = P_CTU_CT(b_so_id_ctu, "0");
            }
            DataTable dt = ds_tam.Tables[0];

            if (nsd_hien.ma_dvi == "640" || nsd_hien.ma_dvi == "350" || nsd_hien.ma_dvi=="351" || nsd_hien.ma_dvi == "400" || nsd_hien.ma_dvi == "401")
            {
                Cthuvien.bang.Excel_FromDataTable(dt);
            }
            else
            {
                bang = dt.Copy();

                bang.TableName = "BK";
                DataTable barrcode = new DataTable();
                barrcode.TableName = "CH";
                barrcode.Columns.Add("ngay_ht", typeof(System.String));
                barrcode.Columns.Add("ten_bke", typeof(System.String));
                barrcode.Columns.Add("so_bke", typeof(System.String));
                barrcode.Columns.Add("barcode", typeof(System.String));
                barrcode.Rows.Add();
                barrcode.Rows[0]["ngay_ht"] = this.gio_nh.Text.ToString() + " " + this.ngay_nh.Text;
                barrcode.Rows[0]["ten_bke"] = this.ten_ctu.Text;
                barrcode.Rows[0]["so_bke"] = this.b_so_id_ctu.ToString().Substring(8, 6);
                barrcode.Rows[0]["barcode"] = "*" + this.b_so_id_ctu.ToString().Substring(8, 6) + "*";
                ds_kem.Tables.Add(bang);
                ds_kem.Tables.Add(barrcode);
                string stam = "";
                string sfile = "BKE_CT";
                if (nsd_hien.ma_dvi == "360")
                {
                    sfile = "BKE_CT_360";
                }
                if (nsd_hien.ma_dvi == "620")
                {
                    sfile = "BKE_CT_620";
                }
                if (nsd_hien.ma_dvi == "650")
                {
                    sfile = "BKE_CT_650";
                }

                try
                {
                    float so_d = 0;
                    float so_c = 0;
                    if (nsd_hien.ma_dvi == "650")
                    {
                        string file_xuat = "";
                        Cthuvien.bang.bang_to_excel(ds_kem, sfile, ref file_xuat);
                        try
                        {
                            System.Diagnostics.Process.Start(file_xuat);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        c_excelmau.InputExcel(ds_kem, sfile + ".xml", "output/", ref stam, nsd_hien.ten_sv, so_d, so_c, 0, 0);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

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
