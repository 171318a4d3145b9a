using Cthuvien;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien : fnhap
    {
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked)
            {
            }
            else if (ten_ctu.Text.ToString().Trim() == "")
            {
                bang.P_DON(ref dataTable, "so_hieu");
            }
            if (b_so_id_ctu == "0" & (dataTable.Rows.Count == 0 || dataTable.Rows.Count == 1))
            {
                ctu_moi();
            }
            else
            {
                se.se_nsd nSD = se.Fse_KTRA();
                if (nSD.ma_dvi == "520")
                {
                    string ma = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if (dataTable.Rows.Count > 0)
                    {
                        int num = dataTable.Rows.Count - 1;
                        for (int i = 0; i <= num; i++)
                        {
                            gr_lke.Rows[i].Cells["ma_kh"].Value = ma;
                            gr_lke.Rows[i].Cells["ch_ct"].Value = "1";
                            cuoc_chinh_dong(i);
                            cuoc_bs_dong(i);
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string text = string.Empty;
            DataTable mDataTable = new DataTable();
            mDataTable.TableName = "bill";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                text = openFileDialog.FileName;
            if (!(text == string.Empty))
            {
                try
                {
                    System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection();
                    if (text.Contains("xlsx"))
                    {
                        oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + text +
                                                           ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + text +
                                                           ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
                    oleDbDataAdapter.Fill(mDataTable);
                    int num = mDataTable.Columns.Count - 1;
                    for (int i = 0; i <= num; i++)
                    {
                        if (i < 3)
                        {
                            mDataTable.Columns[i].ColumnName = mDataTable.Rows[0][i].ToString();
                        }
                        try
                        {
                            if (i > 2)
                                mDataTable.Columns.RemoveAt(4);
                        }
                        catch
                        {
                        }
                    }
                    mDataTable.Rows[0].Delete();
                    mDataTable.AcceptChanges();
                    bang.P_DON(ref mDataTable, "so_bill");
                    DataColumnCollection columns = mDataTable.Columns;
                    if (!columns.Contains("cuoc"))
                    {
                        mDataTable.Columns.Add("cuoc");
                    }
                    num = mDataTable.Rows.Count - 1;
                    checked
                    {
                        for (int i = 0; i <= num; i++)
                        {
                            if (mDataTable.Rows[i]["cuoc"].ToString().Trim() == "")
                            {
                                mDataTable.Rows[i]["cuoc"] = "0";
                            }
                            mDataTable.Rows[i]["cuoc"] = mDataTable.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                            try
                            {
                                mDataTable.Rows[i]["cuoc"] = int.Parse(mDataTable.Rows[i]["cuoc"].ToString());
                            }
                            catch
                            {
                                MessageBox.Show("lỗi cước dòng: " + i.ToString());
                                return;
                            }
                        }
                        string com = bang.bang_xml(mDataTable);
                        dbsql.P_GOIHAM(com, "CPN_BILL_DTAC_NH_EXCEL");
                        MessageBox.Show("Cap nhat bill doi tac thanh cong");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void so_hieu_TextChanged(object sender, EventArgs e)
        {
        }

        private void tong_cuoc_Click(object sender, EventArgs e)
        {
        }

        private void btn_ngay_bke_Click(object sender, EventArgs e)
        {
            int num = chuyen.CNG_SO(ngay_nh.Text);
            if (num == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
            }
            else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                object[] parameter = new object[3]
                {
                    b_so_id_ctu,
                    num,
                    ten_ctu.Text
                };
                try
                {
                    dbsql.P_GOIHAM(parameter, "CPN_BKE_NGAY_SUA");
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

        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            bool mb_enter = b_enter;
            b_enter = false;
            string key = gr_lke.ActiveCell.Column.Key;
            if (key == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (key == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = mb_enter;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd nSD = se.Fse_KTRA();
            DataSet dataSet = new DataSet();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            DataTable dataTable3 = new DataTable();
            DataSet dataSet2 = new DataSet();
            dataSet2 = ((!(nSD.ma_dvi == "620")) ? P_CTU_CT(b_so_id_ctu, "0") : P_CTU_CT_EXCEL(b_so_id_ctu, "0"));
            DataTable dataTable4 = dataSet2.Tables[0];
            if (!(!(nSD.ma_dvi == "640") && !(nSD.ma_dvi == "350") && !(nSD.ma_dvi == "400")) || nSD.ma_dvi == "401")
            {
                bang.Excel_FromDataTable(dataTable4);
                return;
            }
            dataTable2 = dataTable4.Copy();
            dataTable2.TableName = "BK";
            DataTable dataTable5 = new DataTable();
            dataTable5.TableName = "CH";
            dataTable5.Columns.Add("ngay_ht", typeof(string));
            dataTable5.Columns.Add("ten_bke", typeof(string));
            dataTable5.Columns.Add("so_bke", typeof(string));
            dataTable5.Columns.Add("barcode", typeof(string));
            dataTable5.Rows.Add();
            dataTable5.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
            dataTable5.Rows[0]["ten_bke"] = ten_ctu.Text;
            dataTable5.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
            dataTable5.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
            dataSet.Tables.Add(dataTable2);
            dataSet.Tables.Add(dataTable5);
            string mstr_dir = "";
            string text = "BKE_CT";
            checked
            {
                if (nSD.ma_dvi == "360")
                {
                    text = "BKE_CT_360";
                }
                if (nSD.ma_dvi == "620")
                {
                    text = "BKE_CT_620";
                }
                if (nSD.ma_dvi == "170")
                {
                    text = "BKE_CT_170";
                }
                try
                {
                    float num = 0f;
                    float num2 = 0f;
                    try
                    {
                        num = 0f;
                        num2 = 0f;
                    }
                    catch
                    {
                    }
                    c_excelmau.InputExcel(dataSet, text + ".xml", "output/", ref mstr_dir, nSD.ten_sv, num, num2, 0f, 0f);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            checked
            {
                if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim() == "")
                        {
                            b_xoa_dong = "C";
                            gr_lke.ActiveRow.Delete();
                            b_xoa_dong = "K";
                        }
                        else
                        {
                            object[] parameter = new object[1]
                            {
                                gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim()
                            };
                            try
                            {
                                dbsql.P_GOIHAM(parameter, "CPN_BILL_XOA");
                                b_xoa_dong = "C";
                                gr_lke.ActiveRow.Delete();
                                b_xoa_dong = "K";
                                MessageBox.Show("Xóa bưu phẩm thành công");
                            }
                            catch (SqlException ex2)
                            {
                                MessageBox.Show("loi: " + ex2.Message);
                                return;
                            }
                            catch (Exception ex3)
                            {
                                MessageBox.Show("loi: " + ex3.Message);
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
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
            se.se_nsd nSD = se.Fse_KTRA();
            string text = string.Empty;
            DataTable mDataTable = new DataTable();
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select a Excel file";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                text = openFileDialog.FileName;
            if (!(text == string.Empty))
            {
                try
                {
                    System.Data.OleDb.OleDbConnection oleDbConnection = new System.Data.OleDb.OleDbConnection();
                    if (text.Contains("xlsx"))
                    {
                        oleDbConnection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + text +
                                                           ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        oleDbConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + text +
                                                           ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
                    oleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oleDbConnection);
                    oleDbDataAdapter.Fill(mDataTable);
                    bang.P_DON(ref mDataTable, "so_bill");
                    mDataTable.TableName = "bp";
                    string mstrGoi = bang.bang_xml(mDataTable);
                    DataTable dataTable = dbsql.Fdt_LKE(mstrGoi, "CPN_BP_EXCEL_PT");
                    DataTable dataTable2 = mDataTable.Copy();
                    DataTable dataTable3 = mDataTable.Copy();
                    int num = 0;
                    checked
                    {
                        int num2 = dataTable.Rows.Count - 1;
                        for (int i = 0; i <= num2; i++)
                        {
                            if (dataTable.Rows[i]["ktra"].ToString() == "1")
                            {
                                bang.P_BO_HANG(ref dataTable3, "so_bill", dataTable.Rows[i]["so_bill"].ToString());
                            }
                            else
                            {
                                bang.P_BO_HANG(ref dataTable2, "so_bill", dataTable.Rows[i]["so_bill"].ToString());
                            }
                        }
                        bang.P_THEM_COL(ref dataTable2, "tinh_trang", "Đã sử dụng");
                        MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                        Excel_FromDataTable(dataTable2);
                        MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                        Excel_FromDataTable(dataTable3);
                        MessageBox.Show("Phân tích excel thành công!");
                    }
                }
                catch
                {
                }
            }
        }

        private void Excel_FromDataTable(DataTable dt)
        {
            checked
            {
                int count = dt.Rows.Count;
                double num = 0.0;
                int num2 = 0;
                Microsoft.Office.Interop.Excel.Application application = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                Microsoft.Office.Interop.Excel.Workbook workbook = application.Application.Workbooks.Add(true);
                int num3 = 0;
                foreach (DataColumn column in dt.Columns)
                {
                    num3++;
                    application.Cells[1, num3] = column.ColumnName;
                }
                int num4 = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    num2++;
                    num4++;
                    num3 = 0;
                    foreach (DataColumn column2 in dt.Columns)
                    {
                        num3++;
                        application.Cells[num4 + 1, num3] = dr[column2.ColumnName];
                    }

                    double d = num2 * 100 / count;
                    num = Math.Floor(d);
                }
                object missing = Type.Missing;
                application.Visible = true;
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)application.ActiveSheet;
                worksheet.Activate();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            ctu_moi();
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
            string val = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            DataTable dataTable = grid2.Fdt_GRID_BANG(gr_lke);
            dataTable.TableName = "bp";
            checked
            {
                int num = dataTable.Rows.Count - 1;
                for (int i = 0; i <= num; i++)
                {
                    dataTable.Rows[i]["kluong_qd"] = dataTable.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                    dataTable.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                    if (dataTable.Rows[i]["ma_tinh"].ToString().Length == 3 || dataTable.Rows[i]["ma_tinh"].ToString().Length == 4)
                    {
                        MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                        return;
                    }
                }
                string com = bang.bang_xml(dataTable);
                object[] parameter = new object[1]
                {
                    com
                };
                try
                {
                    dbsql.P_GOIHAM(parameter, "CPN_BSTT_920_1");
                    MessageBox.Show("BSTT thành công!");
                }
                catch (SqlException ex2)
                {
                    MessageBox.Show("loi: " + ex2.Message);
                }
            }
        }

        private void ma_can_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_can, gr_lke);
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
