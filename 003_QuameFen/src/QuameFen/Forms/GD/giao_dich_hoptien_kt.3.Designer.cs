using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_hoptien_kt : Cthuvien.fnhap
    {
        private void ten_ctu_Leave(object sender, System.EventArgs e)
        {
            DataTable dt1 = new DataTable();
            dt1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked == true)
            {

            }
            else if (ten_ctu.Text.ToString().Trim() == "")
            {
                Cthuvien.bang.P_DON(ref dt1, "so_hieu");
            }

            if (b_so_id_ctu == "0" &&
                (dt1.Rows.Count == 0 || dt1.Rows.Count == 1))
            { ctu_moi(); }
            else
            {
                Cthuvien.se.se_nsd lc = Cthuvien.se.Fse_KTRA();
                if (lc.ma_dvi == "520")
                {
                    string ma = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if (dt1.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt1.Rows.Count; i++)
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

        private void button1_Click(object sender, System.EventArgs e)
        {
            var filepath = string.Empty;
            DataTable dt1 = new DataTable();
            dt1.TableName = "bill";
            var openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog1.Title = "Select a Excel file";

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                filepath = openFileDialog1.FileName;

            if (filepath == string.Empty)
            { }
            else
            {
                try
                {
                    System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection();
                    if (filepath.Contains("xlsx"))
                    {
                        connection.ConnectionString =
                        "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        connection.ConnectionString =
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }

                    System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]",
                        connection);
                    adapter.Fill(dt1);
                    for (int i = 0; i < dt1.Columns.Count; i++)
                    {
                        if (i < 3)
                        {

                            dt1.Columns[i].ColumnName = dt1.Rows[0][i].ToString();
                        }
                        try
                        {
                            if (i > 2) dt1.Columns.RemoveAt(4);
                        }
                        catch { }
                    }

                    dt1.Rows[0].Delete();
                    dt1.AcceptChanges();
                    Cthuvien.bang.P_DON(ref dt1, "so_bill");
                    DataColumnCollection cols = dt1.Columns;
                    if (cols.Contains("cuoc")) { }
                    else dt1.Columns.Add("cuoc");
                    // ktra int
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        if (dt1.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            dt1.Rows[i]["cuoc"] = "0";
                        }


                        dt1.Rows[i]["cuoc"] = dt1.Rows[i]["cuoc"].ToString().Trim().Replace(",", "")
                            .Replace(".", "");

                        try
                        {
                            dt1.Rows[i]["cuoc"] = int.Parse(dt1.Rows[i]["cuoc"].ToString());


                        }
                        catch
                        {
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }




                    }
                    string mang_tt = Cthuvien.bang.bang_xml(dt1);
                    Cthuvien.dbsql.P_GOIHAM(mang_tt, "CPN_BILL_DTAC_NH_EXCEL");
                    MessageBox.Show("Cap nhat bill doi tac thanh cong");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }
        private void so_hieu_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void tong_cuoc_Click(object sender, System.EventArgs e)
        {

        }

        private void btn_ngay_bke_Click(object sender, System.EventArgs e)
        {
            int ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_nh.Text);
            if (ngay_ht == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                ngay_nh.Focus();
            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
            }
            else if (b_so_id_ctu != "0"
                && b_so_id_sdbs == "0")
            {
                object[] tthi = new object[] { b_so_id_ctu, ngay_ht,ten_ctu.Text };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(tthi, "CPN_BKE_NGAY_SUA");
                }
                catch (System.Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
        }

        private void cod_CheckedChanged(object sender, System.EventArgs e)
        {
            chon_cot(cod, gr_lke);
        }

        private void gr_lke_Leave(object sender, System.EventArgs e)
        {
           
        }

        private void gr_lke_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            bool a = b_enter;
            b_enter = false;
            string cot = gr_lke.ActiveCell.Column.Key;
            if (cot == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            if (cot == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            b_enter = a;
        }

        private void btn_excel_Click(object sender, System.EventArgs e)
        {

            Cthuvien.se.se_nsd n = Cthuvien.se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataTable bk = new DataTable();
            DataTable ch = new DataTable();
            DataTable dt4 = new DataTable();
            DataSet ds_kq = new DataSet();
            if (n.ma_dvi == "620") ds_kq = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            else ds_kq = P_CTU_CT(b_so_id_ctu, "0");
            DataTable dt = ds_kq.Tables[0];
            if (n.ma_dvi == "640" || n.ma_dvi == "350" || n.ma_dvi == "400" || n.ma_dvi == "401")
            {
                Cthuvien.bang.Excel_FromDataTable(dt);
            }
            else
            {
                bk = dt.Copy();
                bk.TableName = "BK";

                DataTable ch_tamp = new DataTable();
                ch_tamp.TableName = "CH";
                ch_tamp.Columns.Add("ngay_ht", typeof(string));
                ch_tamp.Columns.Add("ten_bke", typeof(string));
                ch_tamp.Columns.Add("so_bke", typeof(string));
                ch_tamp.Columns.Add("barcode", typeof(string));
                ch_tamp.Rows.Add();
                ch_tamp.Rows[0]["ngay_ht"] = gio_nh.Text.ToString() + " " + ngay_nh.Text;
                ch_tamp.Rows[0]["ten_bke"] = ten_ctu.Text;
                ch_tamp.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);

                ch_tamp.Rows[0]["barcode"] = "*" + b_so_id_ctu.ToString().Substring(8, 6) + "*";
                ds.Tables.Add(bk);
                ds.Tables.Add(ch_tamp);
                string name_excel = "";
                string l_name_excel = "BKE_CT";
                if (n.ma_dvi == "360") l_name_excel = "BKE_CT_360";
                if (n.ma_dvi == "620") l_name_excel = "BKE_CT_620";
                if (n.ma_dvi == "170") l_name_excel = "BKE_CT_170";
                try
                {
                    float so_col = 0;
                    float so_row = 0;

                    try
                    {
                        so_col = 0;
                        so_row = 0;
                    }
                    catch
                    { }
                    c_excelmau.InputExcel(ds, l_name_excel + ".xml", "output/", 
                        ref name_excel, 
                        n.ten_sv,so_col,so_row,0,0);

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btn_xoa_bill_Click(object sender, System.EventArgs e)
        {
            DialogResult dlr = System.Windows.Forms.MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo);

            if (dlr == DialogResult.Yes)
            {
                try
                {
                    string ma = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (ma == "")
                    {
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                    }
                    else
                    {
                        object[] tthi = new object[] { ma};
                        try
                        {
                            Cthuvien.dbsql.P_GOIHAM(tthi, "CPN_BILL_XOA");
                            b_xoa_dong = "C";
                            gr_lke.ActiveRow.Delete();
                            b_xoa_dong = "K";
                            MessageBox.Show("Xóa bưu phẩm thành công");
                        }
                        catch (System.Data.SqlClient.SqlException err)
                        {
                            MessageBox.Show("loi: " + err.Message);
                            return;
                        }
                        catch (System.Exception err)
                        {
                            MessageBox.Show("loi: " + err.Message);
                            return;
                        }
                    }
                }
                catch (System.Exception err)
                {
                    MessageBox.Show(err.Message);
                }
            }
            else
            {
                return;
            }
        }

        private void tn_qt_TextChanged(object sender, System.EventArgs e)
        {
            CT_QT();
        }

        private void btnchon_Click(object sender, System.EventArgs e)
        {
            b_xoa_dong = "C";
            gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            Cthuvien.se.se_nsd xx = Cthuvien.se.Fse_KTRA();
            var filepath = string.Empty;
            DataTable dt1 = new DataTable();

            var openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog1.Title = "Select a Excel file";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                filepath = openFileDialog1.FileName;

            if (filepath == string.Empty)
            { }
            else
            {
                try
                {

                    System.Data.OleDb.OleDbConnection connection = new System.Data.OleDb.OleDbConnection();
                    if (filepath.Contains("xlsx"))
                    {
                        connection.ConnectionString =
                        "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        connection.ConnectionString =
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filepath + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter();
                    adapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", connection);
                    adapter.Fill(dt1);
                    Cthuvien.bang.P_DON(ref dt1, "so_bill");
                    dt1.TableName = "bp";
                    string mang_tt = Cthuvien.bang.bang_xml(dt1);
                    DataTable dt_ctu = Cthuvien.dbsql.Fdt_LKE(mang_tt, "CPN_BP_EXCEL_PT");

                    DataTable dt2 = dt1.Copy();
                    DataTable dt3 = dt1.Copy();
                    int dem = 0;
                    for (int i = 0; i < dt_ctu.Rows.Count; i++)
                    {
                        if ((dt_ctu.Rows[i]["ktra"].ToString() == "1"))
                        {
                            //bill sử dụng
                            Cthuvien.bang.P_BO_HANG(ref dt3, "so_bill", dt_ctu.Rows[i]["so_bill"].ToString());

                        }
                        else
                        {
                            //chưa sử dụng
                            Cthuvien.bang.P_BO_HANG(ref dt2, "so_bill", dt_ctu.Rows[i]["so_bill"].ToString());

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
        }
        private void Excel_FromDataTable(DataTable dt)
        {
            int iIndex = dt.Rows.Count;
            double iCounter = 0;
            int dem = 0;
            Microsoft.Office.Interop.Excel.Application oExcel = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook oBook = (Microsoft.Office.Interop.Excel.Workbook)oExcel.Application.Workbooks.Add(true);
            int iCol = 0;
            foreach (DataColumn c in dt.Columns)
            {
                iCol++;
                oExcel.Cells[1, iCol] = c.ColumnName;
            }
            int iRow = 0;
            foreach (DataRow dr in dt.Rows)
            {
                dem++;
                iRow++;

                iCol = 0;
                foreach (DataColumn dc in dt.Columns)
                {
                    iCol++;
                    oExcel.Cells[iRow + 1, iCol] = dr[dc.ColumnName];
                }
                double dblPercentage = (dem * 100) / iIndex;
                iCounter = System.Math.Floor(dblPercentage);
            }
            object misValue = System.Reflection.Missing.Value;

            oExcel.Visible = true;
            ((Microsoft.Office.Interop.Excel.Worksheet)oExcel.ActiveSheet).Activate();
        }
        private void button4_Click(object sender, System.EventArgs e)
        {
            ctu_moi();
            b_file_bstt = 1;

            nhap_file();
            b_file_bstt = 0;
        }

        private void mau_in_ValueChanged(object sender, System.EventArgs e)
        {

        }

        private void dr_kh_Leave(object sender, System.EventArgs e)
        {
            
        }

        private void dr_kh_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            string ma = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
        }
        private void btn_bstt_Click(object sender, System.EventArgs e)
        {
            DataTable dt1 = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt1.TableName = "bp";

            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                dt1.Rows[i]["kluong_qd"] = dt1.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt1.Rows[i]["ma_dvi_htai"] = tinh_gui.Text;
                if (dt1.Rows[i]["ma_tinh"].ToString().Length == 3 || dt1.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1).ToString() + ":loi");
                    return;
                }
            }
            string mang_tt = Cthuvien.bang.bang_xml(dt1);
            object[] tthi = new object[] { mang_tt };
            try
            {
                Cthuvien.dbsql.P_GOIHAM(tthi,"CPN_BSTT_920_1");
                MessageBox.Show("BSTT thành công!");


            }
            catch (System.Data.SqlClient.SqlException err)
            {
                MessageBox.Show("loi: " + err.Message);
                return;
            }

        }

        private void ma_can_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ma_can, gr_lke);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
