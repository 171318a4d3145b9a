/*
 * Looks up a typed bill number and prints receipts or labels for bills chosen in the gr_lke grid.
 * BILL_CT searches the grid before asking the database, and only on a database hit does it set
 * b_so_id_sdbs, show btnchon and call KTRA_BILL_SDBS. Both print methods follow one path: the
 * chosen grid rows are cut down to their so_id, wrapped as a table named "bp" and sent as XML to a
 * stored procedure. The rows that come back go to lenh.InDetailMaVachA5, with progressBar1 running
 * while this happens. Tem_API_NOCrystal also packs the records three to a printed row before
 * printing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using System.Collections.Generic;
using Cthuvien;
using static Cthuvien.se;
using ClosedXML.Excel;

using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

using System.Drawing.Printing;
using Infragistics.Shared;
using System.Threading.Tasks;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad : Cthuvien.fnhap
    {

        /// <summary>
        /// Resolves the bill number in so_hieu, either by jumping to its grid row or by loading it
        /// from the database.
        /// </summary>
        private void BILL_CT()
        {
            String so_hieu_ = this.so_hieu.Text;
            // Blank or whitespace-only input does nothing.
            if (so_hieu_.Trim() != "")
            {

                // The grid is searched with the upper-cased number, but the database call below
                // gets the text as typed; a negative index means the grid has no such row.
                int row_index = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu_.ToUpper());
                if (row_index < 0)
                {
                    object[] b_gtri = { so_hieu_ };
                    // Only the first row returned by CPN_SO_HIEU_CTU is used, even if several come
                    // back.
                    DataTable b_dt = dbsql.Fdt_LKE(b_gtri, "CPN_SO_HIEU_CTU");
                    if (b_dt.Rows.Count > 0)
                    {
                        String b_so_id = b_dt.Rows[0]["so_id"].ToString();
                        String b_so_id_ctu = b_dt.Rows[0]["so_id_ctu"].ToString();
                        // The id is kept in the form field so it outlives this call, and btnchon
                        // is shown before KTRA_BILL_SDBS runs.
                        this.b_so_id_sdbs = b_dt.Rows[0]["so_id"].ToString();
                        this.btnchon.Visible = true;

                        KTRA_BILL_SDBS(b_so_id_ctu, b_so_id);
                    }
                    else
                    {
                        // No match in either place: the user is told and focus returns to so_hieu
                        // for another try.
                        MessageBox.Show("loi: Bill khong ton tai :loi");
                        so_hieu.Focus();
                    }
                   

                }
                else
                {
                    // A bill already in the grid is not queried again; its cell is activated and
                    // put into edit mode instead.
                    gr_lke.Rows[row_index].Cells["so_hieu"].Activate();
                    gr_lke.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }


        /// <summary>
        /// Prints receipts for the chosen bills through the fixed template "phieu_thu_400_ghep_a5";
        /// b_ten_file is not passed on.
        /// </summary>
        private async System.Threading.Tasks.Task bill_detail_NOCrystalAsync(string b_ten_file)
        {
            se_nsd b_se = se.Fse_KTRA();

            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            List<string> b_bill_pdf = new List<string>();

            String b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";

            // The table starts with the grid's columns and is then filled by grid2.P_THEM_CHON; a
            // row count of zero afterwards is read as nothing chosen.
            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = this.so_in.Value.ToString();

            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            progressBar1.Visible = true;

            progressBar1.Style = ProgressBarStyle.Marquee;


            // Works on a copy so that removing columns leaves b_chon unchanged.
            DataTable b_dt_id_chon = b_chon.Copy();
            

            bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            // The table name "bp" goes into the XML that the stored procedure reads.
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);
            object[] b_gtri = { b_xml_id };
            string b_pro_in = "CPN_PHIEU_THU_DS";

            DataTable b_dt_in= dbsql.Fdt_LKE(b_gtri, b_pro_in);

            if(b_dt_in.Rows.Count > 0)
            {
                try
                {

                    // The progress bar is hidden only after the awaited print call returns.
                    var result = await lenh.InDetailMaVachA5(b_dt_in, b_se.ma_dvi, b_se.nsd, b_se.pas, "phieu_thu_400_ghep_a5", b_se.ten_db);

                    this.progressBar1.Visible = false;

                    // A failed result shows its ThongBao text, and any exception ends the method
                    // with no message.
                    if (!result.ThanhCong)
                    {
                        MessageBox.Show(result.ThongBao, "Lỗi hệ thống", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } catch (Exception ex) { }
            }


        }

        /// <summary>
        /// Prints address labels for the chosen bills, three records per printed row, using
        /// b_ten_file as the template name.
        /// </summary>
        private async System.Threading.Tasks.Task Tem_API_NOCrystal(string b_ten_file)
        {
            se_nsd b_se = se.Fse_KTRA();

            DataSet b_kq = new DataSet();
            DataTable b_dt = new DataTable();
            DataTable b_dt1 = new DataTable();
            DataTable b_dt0 = new DataTable();
            DataTable b_dt2 = new DataTable();
            DataTable b_dt3 = new DataTable();
            DataTable dt = new DataTable();
            List<string> b_bill_pdf = new List<string>();

            String b_print = "";
            string b_ghep_pdf = "K";
            string b_a4 = "K";
            string b_a5 = "K";

            DataTable b_chon = grid2.Fdt_CTRUC_BANG(gr_lke);
            grid2.P_THEM_CHON(ref b_chon, gr_lke);
            string b_so_lien = this.so_in.Value.ToString();

            if (b_chon.Rows.Count == 0)
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            progressBar1.Visible = true;

            progressBar1.Style = ProgressBarStyle.Marquee;


            DataTable b_dt_id_chon = b_chon.Copy();


            bang.P_BO_COT(ref b_dt_id_chon, new string[] { "so_id" }, 1);
            b_dt_id_chon.TableName = "bp";
            string b_xml_id = bang.bang_xml(b_dt_id_chon);
            object[] b_gtri = { b_xml_id };
            string b_pro_in = "CPN_PHIEU_THU_DS";
            // Unit "500" gets its rows from a separate procedure; every other unit uses
            // CPN_PHIEU_THU_DS.
            if (b_se.ma_dvi == "500")
            {
                b_pro_in = "CPN_PHIEU_THU_DS_TEM_API";
            }

            DataTable b_dt_bill = dbsql.Fdt_LKE(b_gtri, b_pro_in);

            progressBar1.Value= 2;
            string b_so_hieu = "";

            // Each output row has three slots: columns 0–3, 4–7 and 8–11, each holding nguoinhan,
            // diachi, sohieu and ghichu.
            DataTable b_dt_in = new DataTable();
            b_dt_in.Columns.Add("nguoinhan");
            b_dt_in.Columns.Add("diachi");
            b_dt_in.Columns.Add("sohieu");
            b_dt_in.Columns.Add("ghichu");
            b_dt_in.Columns.Add("nguoinhan_1");
            b_dt_in.Columns.Add("diachi_1");
            b_dt_in.Columns.Add("sohieu_1");
            b_dt_in.Columns.Add("ghichu_1");
            b_dt_in.Columns.Add("nguoinhan_2");
            b_dt_in.Columns.Add("diachi_2");
            b_dt_in.Columns.Add("sohieu_2");
            b_dt_in.Columns.Add("ghichu_2");
            int b_dem_in=0;
            string b_mavach="";
            string b_qrcode="";
            // b_j also moves inside the body, so one pass uses up to three records. For 5 records
            // the rows are (0,1,2) and (3,4,blank); for 4 records they are (0,1,2) and
            // (3,blank,blank).
            for (int b_j = 0; b_j < b_dt_bill.Rows.Count; b_j++)
            {
                try
                {
                    b_dt_in.Rows.Add();

                    
                    b_so_hieu = b_dt_bill.Rows[b_j]["sohieu"].ToString();

                    //tao bill tmoi

                    b_dt_in.Rows[b_dem_in][0] = b_dt_bill.Rows[b_j]["nguoinhan"];
                    b_dt_in.Rows[b_dem_in][1] = b_dt_bill.Rows[b_j]["diachi"];
                    b_dt_in.Rows[b_dem_in][2] = b_dt_bill.Rows[b_j]["sohieu"];
                    b_dt_in.Rows[b_dem_in][3] = b_dt_bill.Rows[b_j]["ghichu"];
                    

                    // The second slot takes the next record if one exists, and b_j moves onto it.
                    if ((b_j+1) < b_dt_bill.Rows.Count)
                    {
                        b_dt_in.Rows[b_dem_in][4] = b_dt_bill.Rows[b_j+1]["nguoinhan"];
                        b_dt_in.Rows[b_dem_in][5] = b_dt_bill.Rows[b_j+1]["diachi"];
                        b_dt_in.Rows[b_dem_in][6] = b_dt_bill.Rows[b_j+1]["sohieu"];
                        b_dt_in.Rows[b_dem_in][7] = b_dt_bill.Rows[b_j+1]["ghichu"];

                        b_j++;
                    }
                    else
                    {
                        // This branch runs only when b_j is the last record. Both increments just
                        // push b_j past the end so the loop stops, and the third slot is blanked
                        // here as well.
                        b_dt_in.Rows[b_dem_in][4] = "";
                        b_dt_in.Rows[b_dem_in][5] = "";
                        b_dt_in.Rows[b_dem_in][6] = "";
                        b_dt_in.Rows[b_dem_in][7] = "";
                        b_j++;

                        b_dt_in.Rows[b_dem_in][8] = "";
                        b_dt_in.Rows[b_dem_in][9] = "";
                        b_dt_in.Rows[b_dem_in][10] = "";
                        b_dt_in.Rows[b_dem_in][11] = "";
                        b_j++;
                    }
                    //bill thu3
                    if ((b_j + 1) < b_dt_bill.Rows.Count)
                    {
                        b_dt_in.Rows[b_dem_in][8] = b_dt_bill.Rows[b_j + 1]["nguoinhan"];
                        b_dt_in.Rows[b_dem_in][9] = b_dt_bill.Rows[b_j + 1]["diachi"];
                        b_dt_in.Rows[b_dem_in][10] = b_dt_bill.Rows[b_j + 1]["sohieu"];
                        b_dt_in.Rows[b_dem_in][11] = b_dt_bill.Rows[b_j + 1]["ghichu"];
                        b_j++;
                    }
                    else
                    {
                        b_dt_in.Rows[b_dem_in][8] = "";
                        b_dt_in.Rows[b_dem_in][9] = "";
                        b_dt_in.Rows[b_dem_in][10] = "";
                        b_dt_in.Rows[b_dem_in][11] = "";
                    }

                    b_dem_in++;
                }
                catch (Exception ex)
                {
                }
            }


            try
            {
                progressBar1.Value = 3;
            }
            catch { }

            // Printing is skipped when the procedure returned no bills, since no output row was
            // added.
            if (b_dt_in.Rows.Count > 0)
            {
                try
                {

                    var result = await lenh.InDetailMaVachA5(b_dt_in, b_se.ma_dvi, b_se.nsd, b_se.pas, b_ten_file, b_se.ten_db);

                    this.progressBar1.Visible = false;

                    if (!result.ThanhCong)
                    {
                        MessageBox.Show(result.ThongBao, "Lỗi hệ thống", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex) { }
            }

            
        }


        
    }
}
