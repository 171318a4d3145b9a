/*
 * A batch-printing form for customer bills and labels built on Crystal Reports. The user picks a
 * customer code, either a count or a from/to number range, and a prefix and suffix. Then one of
 * two buttons runs. The "In" button calls bill_a5_ttiep, which reads the customer's details and
 * sends one report per bill. The "In Tem" button calls bill_tem_ttiep, which builds label rows of
 * three codes each, with barcode text from GetCode128B, and sends them as one report. Both paths
 * check the count first and decide between preview and printing from the kind string they are
 * given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Cthuvien;
using System.Drawing.Printing;
using Newtonsoft.Json;

namespace QuameFen.Forms
{
    public partial class ac_in : fnhap
    {   
        public ac_in()
        {
            InitializeComponent();
        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void nhom_cp_Load(object sender, EventArgs e)
        {
           
            
        }

        /// <summary>
        /// Pressing Escape closes the form.
        /// </summary>
        private void nhom_cp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }                  
        }

        private void lbl1_Click(object sender, EventArgs e)
        {
           
        }
        private void CHUYEN_HANG()
        {
           

        }
       

        private void gr_ctu_Click(object sender, EventArgs e)
        {
            
            CHUYEN_HANG();
        }

        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            
            CHUYEN_HANG();
          
        }

        /// <summary>
        /// Passes a kind other than "xem", so bill_a5_ttiep takes the branch that hands the chosen
        /// printer name to BC_KT_printname.
        /// </summary>
        private void btn_nhap_Click_1(object sender, EventArgs e)
        {
            bill_a5_ttiep("");
        }

        /// <summary>
        /// Fetches the selected customer's details into row 0 of ldt_bill and picks a report name
        /// from the user's unit code. It then builds and sends one report per bill, so a count of 5
        /// creates 5 separate report objects.
        /// </summary>
        private void bill_a5_ttiep(string b_kieu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet lds_bill = new DataSet();
            DataTable ldt_bill = new DataTable();           
            DataTable ldt_bill_items = new DataTable();
            DataTable ldt_dt_mavd = new DataTable();
            string s_printer_name = "";
            // If the dialog is cancelled, s_printer_name stays empty and the method still goes on.
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                s_printer_name = printDocument1.PrinterSettings.PrinterName;
            }
            int n_so_luong = chuyen.OBJ_I(so_luong.Value);         
          
            // A non-zero "from" number overrides the count field; for example, from 100 to 104
            // gives 104 - 100 + 1 = 5 bills.
            if (tu_so.Value.ToString() != "0")
            {
                n_so_luong = int.Parse(den_so.Value.ToString()) - int.Parse(tu_so.Value.ToString()) + 1;
                if (n_so_luong < 0)
                { MessageBox.Show("loi:số không hợp lệ:loi"); }
            }
            // A count of zero stops here, before any database call.
            if (n_so_luong == 0)
            {
                MessageBox.Show("Lỗi: Số lượng bill!");
                return;
            }
            // The customer code is checked against the cached customer table that ac_in_Load
            // filled; a negative index means the code is not in it.
            int n_kh = bang.Fi_TIM_ROW(se.b_dt_ma_kh, "ma", ma.Text);
            if (n_kh < 0)
            {
                MessageBox.Show("Lỗi: Mã khách hàng!");
                return;
            }
            object[] args = { ma.Text };
            // Units 120, 730 and 550 read customer data through a separate procedure; all later
            // steps write only to row 0 of the result.
            if (b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "730" || b_nsd.ma_dvi == "550")
                ldt_bill = dbsql.Fdt_LKE(args, "PHD_MA_KH_TT_120");
            else ldt_bill = dbsql.Fdt_LKE(args, "PHD_MA_KH_TT");
            if (b_nsd.ma_dvi == "120" || b_nsd.ma_dvi == "550")
            {
                ldt_bill.Columns.Add("ma_kh", typeof(string));
                ldt_bill.Rows[0]["ma_kh"] = ma.Text;
            }                      
            if (b_nsd.ma_dvi == "250")
            {
                ldt_bill.Columns.Remove("dien_thoai");
            }
            // Courier name and delivery address come from the form fields and are added as extra
            // columns, so the report can show them next to the database fields.
            ldt_bill.Columns.Add("ten_nv", typeof(string));
            ldt_bill.Rows[0]["ten_nv"] = ten_nv.Text;
            ldt_bill.Columns.Add("dchi_phat", typeof(string));
            ldt_bill.Rows[0]["dchi_phat"] = dchi.Text;

            string s_bc = "phieu_thu";
            try
            {
                if (b_nsd.ma_dvi == "540")
                {
                    s_bc = "phieu_thu_win_540";
                }
                    else if (b_nsd.ma_dvi == "550")
                {
                    s_bc = "phieu_thu_win_550";
                }
                else if (b_nsd.ma_dvi == "160")
                {
                    s_bc = "phieu_thu_win_160";
                }
                   else if (b_nsd.ma_dvi == "730")
                {
                    s_bc = "phieu_thu_730_1";
                }
                else if (b_nsd.ma_dvi == "840")
                {
                    s_bc = "phieu_thu_win_840";
                }
                else if (b_nsd.ma_dvi == "330")
                {
                    s_bc = "phieu_thu_win_330";
                }
                else
                {
                    // For any unit not listed above, the report name is read from the ten_bc
                    // column of the first row returned for PHIEU_THU_2.
                    DataTable dt = dbsql.Fdt_LKE("PHIEU_THU_2", "PBP_KIEU_BC");
                    s_bc = dt.Rows[0]["ten_bc"].ToString();
                }
            }
            catch (Exception er)
            {
                // If the lookup fails, s_bc keeps "phieu_thu" and printing goes on with that
                // report.
                MessageBox.Show("loi:"+er.Message);
            }

            for (int i = 0; i < n_so_luong; i++)
            {
                try
                {
                    ldt_bill.TableName = "TSO";
                    if (b_nsd.ma_dvi == "730")
                    {
                        // The columns are added only on the first pass, because adding a DataTable
                        // column with an existing name throws.
                        if (i == 0)
                        {
                            ldt_bill.Columns.Add("so_hieu", typeof(string));
                            ldt_bill.Columns.Add("barcode", typeof(string));
                        }                      
                        // Each bill gets its own number, the prefix plus (from + i); prefix "AB",
                        // from 100 and i = 2 give "AB102", and its barcode text is "*AB102*".
                        ldt_bill.Rows[0]["so_hieu"] = seri.Text.Trim() + (int.Parse(tu_so.Value.ToString()) + i).ToString();
                        ldt_bill.Rows[0]["barcode"] = "*" + seri.Text.Trim() + (int.Parse(tu_so.Value.ToString()) + i).ToString() + "*";
                    }
                    if (b_nsd.ma_dvi == "840")
                    {
                        if (i == 0)
                        {
                            ldt_bill.Columns.Add("dt_nnhan", typeof(string));
                            ldt_bill.Columns.Add("tinh", typeof(string));
                        }
                        ldt_bill.Rows[0]["tinh"] = "Hà Nội";
                    }
                    // A new DataSet made of copies is built on each pass, because a DataTable can
                    // belong to only one DataSet at a time. ldt_dt_mavd is still an empty table
                    // here.
                    DataSet ds = new DataSet();                   
                    ds.Tables.Add(ldt_dt_mavd.Copy());
                    ds.Tables.Add(ldt_bill.Copy());
                    // "xem" opens a preview window; any other kind passes the printer name from
                    // the dialog.
                    if (b_kieu == "xem")
                    {
                        BC_KT frm = new BC_KT(ds, s_bc + ".rpt", "");
                        frm.Show();
                    }
                    else
                    {                        
                        BC_KT_printname frm = new BC_KT_printname(ds, s_bc + ".rpt", "1", s_printer_name);
                    }


                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Builds one label table in which each row holds three consecutive codes, each as text,
        /// Code128B barcode text and customer code. All rows go into a single report, which is
        /// previewed or passed to the chosen printer.
        /// </summary>
        private void bill_tem_ttiep(string b_kieu)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            
            DataSet lds_bill = new DataSet();
            DataTable ldt_bill = new DataTable();
            DataTable ldt_bill_items = new DataTable();
            DataTable ldt_dt_mavd = new DataTable();
            string s_printer_name = "";
            printDialog1.Document = printDocument1;
            DialogResult result = printDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                s_printer_name = printDocument1.PrinterSettings.PrinterName;
            }

            // Columns 0–2, 3–5 and 6–8 hold the first, second and third code of a row; the loop
            // below fills them by index.
            ldt_dt_mavd.Columns.Add("so_bill");
            ldt_dt_mavd.Columns.Add("barcode");
            ldt_dt_mavd.Columns.Add("ma_kh");
            ldt_dt_mavd.Columns.Add("so_bill_1");
            ldt_dt_mavd.Columns.Add("barcode_1");
            ldt_dt_mavd.Columns.Add("ma_kh_1");
            ldt_dt_mavd.Columns.Add("so_bill_2");
            ldt_dt_mavd.Columns.Add("barcode_2");
            ldt_dt_mavd.Columns.Add("ma_kh_2");




            int n_tu = 0, n_den = 0;
            int n_so_luong = chuyen.OBJ_I(so_luong.Value);

            if (tu_so.Value.ToString() != "0")
            {
                // Same count rule as in bill_a5_ttiep; here the count is used only for the zero
                // check and the limit for unit 615, while the loop runs over the from/to bounds
                // themselves.
                n_so_luong = int.Parse(den_so.Value.ToString()) - int.Parse(tu_so.Value.ToString()) + 1;
                if (n_so_luong < 0)
                { MessageBox.Show("loi:số không hợp lệ:loi"); }
            }
            if (n_so_luong == 0)
            {
                MessageBox.Show("Lỗi: Số lượng bill!");
                return;
            }
            n_tu = int.Parse(tu_so.Value.ToString());
            n_den = int.Parse(den_so.Value.ToString());
            string s_seri = seri.Text;
            string s_ma_c = ma_c.Text.Trim();
            int i_row = 0;
            string s_bc_len ="";
            

            // Unit 615 cannot print more than 21 labels in one run.
            if (b_nsd.ma_dvi == "615" & (n_so_luong > 21))
            {
                MessageBox.Show("Lỗi: Số lượng bill không quá 21!");
                return;
            }
           
            string s_ma_kh = ma.Value.ToString();

            // Each pass uses three numbers: the two inner i++ plus the loop's own. With from 1 and
            // to 6 this gives row 0 = 1,2,3 and row 1 = 4,5,6; with prefix "AB" and suffix "X" the
            // first code is "AB1X".
            for (int i = n_tu; i <= n_den; i++)
            {
                ldt_dt_mavd.Rows.Add();

                ldt_dt_mavd.Rows[i_row][0] = s_seri + i.ToString() + s_ma_c;
                s_bc_len = GetCode128B(ldt_dt_mavd.Rows[i_row][0].ToString());
                ldt_dt_mavd.Rows[i_row][1] = s_bc_len;
                ldt_dt_mavd.Rows[i_row][2] = s_ma_kh;
                i++;

                ldt_dt_mavd.Rows[i_row][3] = s_seri + i.ToString() + s_ma_c;
                s_bc_len = GetCode128B(ldt_dt_mavd.Rows[i_row][3].ToString());
                ldt_dt_mavd.Rows[i_row][4] = s_bc_len;
                ldt_dt_mavd.Rows[i_row][5] = s_ma_kh;
                i++;

                ldt_dt_mavd.Rows[i_row][6] = s_seri + i.ToString() + s_ma_c;
                s_bc_len = GetCode128B(ldt_dt_mavd.Rows[i_row][6].ToString());
                ldt_dt_mavd.Rows[i_row][7] = s_bc_len;
                ldt_dt_mavd.Rows[i_row][8] = s_ma_kh;

                i_row++;
            }


            // Unit 200 uses its own label report and all other units use the 350 one; ldt_bill
            // stays an empty table named TSO.
            string s_bc = "PHIEU_THU_350_WIN";
            if (b_nsd.ma_dvi == "200")
            {
                s_bc = "PHIEU_THU_200_WIN";
            }

            try
            {
                ldt_bill.TableName = "TSO";
                DataSet ds = new DataSet();
                ds.Tables.Add(ldt_dt_mavd.Copy());
                ds.Tables.Add(ldt_bill.Copy());
                if (b_kieu == "xem")
                {
                    BC_KT frm = new BC_KT(ds, s_bc + ".rpt", "");
                    frm.Show();
                }
                else
                {                    
                    BC_KT_printname frm = new BC_KT_printname(ds, s_bc + ".rpt", "1", s_printer_name);
                }

            }
            catch (Exception)
            {
            }

        }
        // Encode data with Code128B used in Barcode Font
        public string GetCode128B(string inputData)
        {
            // Works out the Code 128 check symbol as a position-weighted sum of character values
            // and returns the input wrapped for the barcode font.
            string result = "";

            int check_sum ;
            int offset = 1;

            // 104 is the Start B value in Code 128; it starts the checksum with weight 1.
            int value = 104;

            for (int i = 0; i < inputData.Length; i++)
            {
                // calc value character: if space(32) == char  -> get idx value
                if (inputData[i] >= 32)
                    value += (int)((inputData[i] - 32) * (i + 1));
                else value += (int)((inputData[i] + 64) * (i + 1));
            }
            // Continuing the example, 205 % 103 = 102.
            check_sum = value % 103;

            // Checksum values below 95 map to the character at value + 32, so 34 becomes 'B';
            // values from 95 up map to value + 100, so 102 becomes character 202.
            if (check_sum<95)
            {
                check_sum = check_sum + 32;
            }

            else
            {
                check_sum+=100;
            }

            // For input "A" the sum is 104 + 33 = 137, and 137 % 103 = 34 becomes 'B'; the result
            // is char 204, "A", "B", char 206.
            result = Convert.ToChar(204).ToString() + inputData.ToString() + Convert.ToChar(check_sum).ToString() + Convert.ToChar(206).ToString();

            return result;
        }


        /// <summary>
        /// Fills the customer drop-down. The shared customer table is loaded only when it is empty,
        /// so later openings reuse it. Only unit 150 sees the label button.
        /// </summary>
        private void ac_in_Load(object sender, EventArgs e)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            if (se.b_dt_ma_kh.Rows.Count < 1)
                se.b_dt_ma_kh = dbsql.Fdt_LKE("CPN_MA_KH_DS");
            // The filtering and column steps below act on a copy, so the shared table that
            // bill_a5_ttiep searches keeps all its rows and columns.
            DataTable ldt_ma_kh = se.b_dt_ma_kh.Copy();
            bang.P_BO_HANG(ref ldt_ma_kh, "loai", "2");
            bang.P_BO_HANG(ref ldt_ma_kh, "loai", "3");
            bang.P_BO_COT(ref ldt_ma_kh, "ma_dvi", "dchi", "mst", "so_dt", "cmt", "ma_nh", "tk_nh", "ck", "ma_ct", "hoahong", "ten_npt", "bang_cuoc", "mabc", "giaonhan", "loai","nnhan_hcm","dchi_hcm", "dthoai_hcm","nnhan_dng", "dchi_dng", "dthoai_dng","lien_he","kvuc","ten_e","cong_no","dchi_lh","ten_tat","mat_khau");
            bang.P_DOI_VTRI(ref ldt_ma_kh, "ma", "ten");
            ma.DataSource = ldt_ma_kh;
          
            if (b_nsd.ma_dvi == "150")
            {
                btn_tem.Visible = true;
            }
        }
        
        /// <summary>
        /// When the customer box loses focus, it copies the selected row's "ma" cell into the text.
        /// If reading the selected row throws, the user gets a message and the text stays as typed.
        /// </summary>
        private void ma_Leave(object sender, EventArgs e)
        {
            try
            {
               
                    ma.Text = ma.SelectedRow.Cells["ma"].Text;
                
            }
            catch
            {
                MessageBox.Show("lỗi: chưa chọn mã kh");
            }
        }

        private void nut1_Click(object sender, EventArgs e)
        {
            // Passes a kind other than "xem", so the label report takes the non-preview branch.
            bill_tem_ttiep("");
        }
    }
}
