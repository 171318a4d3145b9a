using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ds : Cthuvien.fnhap
    {
        #region Windows Form Designer generated code

        private void button1_Click(object sender, EventArgs e)
        {
            String m = String.Empty;
            System.Data.DataTable d1 = new System.Data.DataTable();
            d1.TableName = "bill";
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK) m = theDialog.FileName;
            if (m == String.Empty)
            {
                return;
            }
            else
            {
                try
                {
                    System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                    if (m.Contains("xlsx"))
                    {
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;"
                        + "Data Source=" + m + ";"
                        + "Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                        + "Data Source=" + m + ";"
                        + "Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                    }
                    System.Data.OleDb.OleDbDataAdapter cmd = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    cmd.Fill(d1);
                    for (int i = 0; i < d1.Columns.Count; i++)
                    {
                        if (i < 3)
                        {
                            d1.Columns[i].ColumnName = d1.Rows[0][i].ToString();
                        }
                        try
                        {
                            if (i > 2)
                                d1.Columns.RemoveAt(4);
                        }
                        catch { }
                    }
                    d1.Rows[0].Delete();
                    d1.AcceptChanges();
                    Cthuvien.bang.P_DON(ref d1, "so_bill");
                    if (d1.Columns.Contains("cuoc") == false)
                    {
                        d1.Columns.Add("cuoc");
                    }

                    for (int i = 0; i < d1.Rows.Count; i++)
                    {

                        
                        if (d1.Rows[i]["cuoc"].ToString().Trim() == "")
                        {
                            d1.Rows[i]["cuoc"] = "0";
                        }
                        d1.Rows[i]["cuoc"] = d1.Rows[i]["cuoc"].ToString().Trim().Replace(",", "").Replace(".", "");
                        try
                        {
                            d1.Rows[i]["cuoc"] = int.Parse(d1.Rows[i]["cuoc"].ToString());
                        }
                        catch
                        {
                            MessageBox.Show("lỗi cước dòng: " + i.ToString());
                            return;
                        }
                    }
                    String xml = Cthuvien.bang.bang_xml(d1);
                    Cthuvien.dbsql.P_GOIHAM(xml, "CPN_BILL_DTAC_NH_EXCEL");
                    MessageBox.Show("Cap nhat bill doi tac thanh cong");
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

            int i_ngay = Cthuvien.chuyen.CNG_SO(this.ngay_nh.Text);
            if (i_ngay == 30000101)
            {
                MessageBox.Show("loi:ngay nhap bang ke:loi");
                this.ngay_nh.Focus();
                return;
            }
            else if (b_so_id_ctu == "0")
            {
                MessageBox.Show("loi:chua chon bang ke:loi");
                return;
            }
            else if (b_so_id_ctu != "0" && b_so_id_sdbs == "0")
            {
                object[] p = { b_so_id_ctu, i_ngay, ten_ctu.Text };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(p, "CPN_BKE_NGAY_SUA");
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

            bool tranvt = b_enter;
            b_enter = false;
            String ten_cot = gr_lke.ActiveCell.Column.Key;

            
            if (ten_cot == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }

            if (ten_cot == "dthu_qd" & ma_nt.Text == "VND")
            {

                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = tranvt;

        }
        private void btn_excel_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd hi_nsd = Cthuvien.se.Fse_KTRA();
            DataSet ds1 = new DataSet();
            System.Data.DataTable dt_bagnguc = new System.Data.DataTable();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            DataSet dsCT = new DataSet();

            if (hi_nsd.ma_dvi == "620")
            {
                dsCT = P_CTU_CT_EXCEL(b_so_id_ctu, "0");
            }
            else
            {
                dsCT = P_CTU_CT(b_so_id_ctu, "0");
            }
            System.Data.DataTable dt1_excel = dsCT.Tables[0];
            if (hi_nsd.ma_dvi == "640" | hi_nsd.ma_dvi == "350" | hi_nsd.ma_dvi == "351" | hi_nsd.ma_dvi == "400" | hi_nsd.ma_dvi == "401" | hi_nsd.ma_dvi=="460")
            {
                Cthuvien.bang.Excel_FromDataTable(dt1_excel);
                return;
            }
            else
            {
                dt = dt1_excel.Copy();
                dt.TableName = "BK";

                System.Data.DataTable dt2 = new System.Data.DataTable();
                dt2.TableName = "CH";
                dt2.Columns.Add("ngay_ht", typeof(String));
                dt2.Columns.Add("ten_bke", typeof(String));
                dt2.Columns.Add("so_bke", typeof(String));
                dt2.Columns.Add("barcode", typeof(String));
                dt2.Rows.Add();
                dt2.Rows[0]["ngay_ht"] = this.gio_nh.Text.ToString() + " " + this.ngay_nh.Text;
                dt2.Rows[0]["ten_bke"] = this.ten_ctu.Text;
                dt2.Rows[0]["so_bke"] = b_so_id_ctu.ToString().Substring(8, 6);
                dt2.Rows[0]["barcode"] = "*" +b_so_id_ctu.ToString().Substring(8, 6)+"*";
                ds1.Tables.Add(dt);
                ds1.Tables.Add(dt2);
                String fileout = "";
                String file_new = "BKE_CT";
                if (hi_nsd.ma_dvi == "360")
                {
                    file_new = "BKE_CT_360";
                }
                if (hi_nsd.ma_dvi == "620")
                {
                    file_new = "BKE_CT_620";
                }
                if (hi_nsd.ma_dvi == "650")
                {
                    file_new = "BKE_CT_650";
                }
                try
                {
                    float diem_la_x=0;
                    float diem_la_y=0;
                    if (hi_nsd.ma_dvi == "650")
                    {
                        try
                        {
                            diem_la_x=0;
                            diem_la_y=0;
                        }
                        catch { };

                        String duongdan = "";
                       Cthuvien.bang.bang_to_excel(ds1, file_new,ref duongdan);
                        try
                        {
                            try
                            {
                             
                                System.Diagnostics.Process.Start(duongdan);

                            }
                            catch (Exception)
                            {

                            }
                        }
                        finally
                        {

                        }
                    }
                    else
                    {
                        c_excelmau.InputExcel(ds1, file_new+".xml", "output/", ref fileout, hi_nsd.ten_sv, diem_la_x, diem_la_y, 0, 0);

                    }
  
                   
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    String so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    if (so_id == "")
                    {
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";
                        return;
                    }
                    object[] p = { so_id };
                    try
                    {
                        Cthuvien.dbsql.P_GOIHAM(p, "CPN_BILL_XOA");
                        this.b_xoa_dong = "C";
                        this.gr_lke.ActiveRow.Delete();
                        this.b_xoa_dong = "K";

                        MessageBox.Show("Xóa bưu phẩm thành công");
                    }
                    catch (SqlException xn)
                    {
                        MessageBox.Show("loi: " + xn.Message);
                        return;
                    }
                    catch (Exception xn)
                    {
                        MessageBox.Show("loi: " + xn.Message);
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
              
            }


        }

        private void tn_qt_TextChanged(object sender, EventArgs e)
        {
            CT_QT();

        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            this.b_xoa_dong = "C";
            this.gr_lke.ActiveRow.Delete();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd hi_nsd = Cthuvien.se.Fse_KTRA();
            String m = String.Empty;
            System.Data.DataTable dt1 = new System.Data.DataTable();
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            theDialog.Title = "Select a Excel file";
            if (theDialog.ShowDialog() == DialogResult.OK) m = theDialog.FileName;
            if (m == String.Empty)
            {
                return;
            }
            else
            {
                try
                {


                    System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
                    if (m.Contains("xlsx"))
                    {
                        conn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;"
                        + "Data Source=" + m + ";"
                        + "Extended Properties=\"Excel 12.0;IMEX=1\";";
                    }
                    else
                    {
                        conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;"
                        + "Data Source=" + m + ";"
                        + "Extended Properties=\"Excel 8.0;IMEX=1\";";
                    }

                    System.Data.OleDb.OleDbDataAdapter cmd = new System.Data.OleDb.OleDbDataAdapter();
                    cmd = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", conn);
                    cmd.Fill(dt1);
                    Cthuvien.bang.P_DON(ref dt1, "so_bill");
                    dt1.TableName = "bp";
                    String bp_xml = Cthuvien.bang.bang_xml(dt1);
                    System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE(bp_xml, "CPN_BP_EXCEL_PT");
                    System.Data.DataTable dt_sd = dt1.Copy();
                    System.Data.DataTable dt_chua = dt1.Copy();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i]["ktra"].ToString() == "1")
                        {
                            Cthuvien.bang.P_BO_HANG(ref dt_chua, "so_bill", dt.Rows[i]["so_bill"].ToString());
                        }
                        else
                        {
                            Cthuvien.bang.P_BO_HANG(ref dt_sd, "so_bill", dt.Rows[i]["so_bill"].ToString());
                        }
                    }
                    Cthuvien.bang.P_THEM_COL(ref dt_sd, "tinh_trang", "Đã sử dụng");
                    MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");
                    Excel_FromDataTable(dt_sd);
                    MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");
                    Excel_FromDataTable(dt_chua);
                    MessageBox.Show("Phân tích excel thành công!");
                }
                catch (Exception)
                {
                }

            }

        }

        private void Excel_FromDataTable(System.Data.DataTable dt)
        {

            //Create COM Objects. Create a COM object for everything that is referenced

            int mrecord = dt.Rows.Count;
            double muoc = 0;
            int i = 0;
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

           Microsoft.Office.Interop.Excel.Workbook excelWorkbook = excelApp.Application.Workbooks.Add(true);
            int mcol = 0;
            foreach (System.Data.DataColumn dc in dt.Columns)
            {
                mcol++;
                //Add column headings
                excelApp.Cells[1, mcol] = dc.ColumnName;
            }
            int tung = 0;
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                i++;
                tung++;
                mcol = 0;
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    mcol++;
                    //Add row info
                    excelApp.Cells[tung + 1, mcol] = dr[dc.ColumnName];
                }
                double tinh = ((i * 100) / mrecord);//Percentage in double
                muoc = Math.Floor(tinh);
            }

            excelApp.Visible = true;
            Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;
            ws.Activate();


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
                String ma_dt = dr_kh.SelectedRow.Cells["ma"].Value.ToString();
                
            }
            catch { }
        }

        private void btn_bstt_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["kluong_qd"] = dt.Rows[i]["kluong_qd"].ToString().Replace(",", "");
                dt.Rows[i]["ma_dvi_htai"] = this.tinh_gui.Text;
                if (dt.Rows[i]["ma_tinh"].ToString().Length==3|| dt.Rows[i]["ma_tinh"].ToString().Length == 4)
                {
                    MessageBox.Show("loi:sai ma tinh dòng " + (i + 1)+":loi");
                    return;
                }
            }
            String xml = Cthuvien.bang.bang_xml(dt);
            
            
            object[] p = { xml };
            try
            {
                Cthuvien.dbsql.P_GOIHAM(p, "CPN_BSTT");
                MessageBox.Show("BSTT thành công");

            }
            catch (Exception ex)
            {
                MessageBox.Show("loi:" + ex.Message + ":loi");
            }
        }

        private void so_hieu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (b_so_hieu_enter == "-1")
            {
                e.Handled = true;

                this.so_hieu.Focus();
            }
            else
                e.Handled = false;
        }

        private void so_hieu_Click(object sender, EventArgs e)
        {

        }

        #endregion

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
