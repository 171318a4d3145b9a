/*
 * Detailed report screens on the form: each reader collects filter values from the form's
 * controls, converts the date boxes ngay_d and ngay_c to numbers with chuyen.CNG_SO, and calls a
 * stored procedure through dbsql.Fds_LKE with a positional parameter array. The _xem methods bind
 * the first returned table to a grid on the form. The _excel methods copy that table into a
 * DataSet as "BK", add a one-row header table "CH" holding the printed parameters, and then either
 * export it with c_excelmau.InputExcel when the kind is "E" or open a BC_KT report viewer. Three
 * small dispatchers pick between these two paths from the kind string. A cell-click handler on the
 * attendance grid toggles day marks and keeps the row's day total in step.
 */
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Data;
using System.Windows.Forms;

namespace QuameFen.Forms
{
    public partial class xem_bao_cao_khai_thac : fnhap
    {
        /// <summary>
        /// Loads the detail rows from CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1 for the chosen date range,
        /// customer code, branch flag and delivery-status position. It renumbers the first column
        /// and binds the result to gr_sl_xn_den_ct for on-screen viewing.
        /// </summary>
        private void sl_khai_thac_den_d_ct_2_xem(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable BK = new DataTable();

            // ma_kh stays empty when ma_dt.Value is null, because calling ToString on null throws
            // and the empty catch swallows it. The procedure then receives "" as the customer
            // code.
            string ma_kh = "";
            try
            {
                ma_kh = ma_dt.Value.ToString();
            }
            catch
            {
            }

            string chk_cn = "K";
            if (chk_cnhanh.Checked) chk_cn = "C";
            chk_cn = "C";

            // The status is sent as the position of the selected entry, not its display text, so
            // the procedure depends on the order of the entries in tt_phat.
            string tt_phat_s = tt_phat.SelectedIndex.ToString();

            // The procedure reads its parameters by position: start date, end date, customer code,
            // branch flag, status. Reordering this array changes the meaning of each value.
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, chk_cn, tt_phat_s };
            ds1 = dbsql.Fds_LKE(p, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1");
            dt = ds1.Tables[0];
            // Overwrites column 0 with a 1-based serial in the order the rows came back. For
            // example, three rows get 1, 2 and 3, whatever that column held before.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i][0] = i + 1;
            }
            // dt is passed by reference, so the grid is bound to whatever table P_BO_COT leaves in
            // dt after processing this column list.
            bang.P_BO_COT(ref dt, "stt,ngay_ht,so_hieu,dtac,ten_bp,ma_kh,kluong,tinh,ngay_kt_di,trang_thai,ghi_chu,gio_nh,gio_kt_di,ngay_bphat,gio_bphat,dvi_kt_di,ngay_cn_kt_di,gio_kt_di_cn,ngay_dk_den_cn,dntt", 1);
            gr_sl_xn_den_ct.DataSource = dt;
        }



        /// <summary>
        /// Runs the same query as sl_khai_thac_den_d_ct_2_xem, then packages the rows for printing.
        /// The detail rows go into table "BK" and a one-row parameter header into table "CH", both
        /// in ds. Kind "E" exports through the Excel template; any other kind opens the
        /// Crystal-style report viewer.
        /// </summary>
        private void sl_khai_thac_den_d_ct_2_excel(string b_kieu_in)
        {
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();

            DataTable BK = new DataTable();
            string ma_kh = "";
            try
            {
                // Same fallback as the view method: a null Value leaves ma_kh empty instead of
                // failing.
                ma_kh = ma_dt.Value.ToString();
            }
            catch
            {
            }
            string chk_cn = "K";
            if (chk_cnhanh.Checked) chk_cn = "C";
            chk_cn = "C";
            string tt_phat_s = tt_phat.SelectedIndex.ToString();
            object[] p = new object[] { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_kh, chk_cn, tt_phat_s };
            ds1 = dbsql.Fds_LKE(p, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1");
            dt = ds1.Tables[0];
            // A DataTable that already belongs to one DataSet (ds1) cannot be added to another;
            // DataSet.Tables.Add would throw. The copy gives ds its own table, renamed "BK" so the
            // template can find it by name.
            BK = dt.Copy();
            BK.TableName = "BK";

            // Same 1-based numbering as the view method, written with a 1..Count loop and a
            // shifted index.
            for (int i = 1; i <= BK.Rows.Count; i++)
            {
                BK.Rows[i - 1][0] = i;
            }
            ds.Tables.Add(BK);
            // Header table read by the template: date texts exactly as typed, the customer code
            // stored under the buu_dien column, and the unit name from the current session in
            // ten_cty.
            DataTable CH = new DataTable();
            CH.Columns.Add("ngay_d", typeof(string));
            CH.Columns.Add("ngay_c", typeof(string));
            CH.Columns.Add("buu_dien", typeof(string));
            CH.Columns.Add("ten_cty", typeof(string));

            CH.Rows.Add();
            // The session object supplies ten_dvi for the header here, and later ten_db, ten_dbo
            // and ten_sv for the Excel export.
            se.se_nsd se_ = se.Fse_KTRA();
            CH.Rows[0][0] = ngay_d.Text;
            CH.Rows[0][1] = ngay_c.Text;
            CH.Rows[0][2] = ma_kh;
            CH.Rows[0][3] = se_.ten_dvi;
            // AcceptChanges moves the new header row from Added to Unchanged before the table
            // joins the DataSet.
            CH.AcceptChanges();

            CH.TableName = "CH";
            ds.Tables.Add(CH);
            // The template base name is fixed here for the Excel path; the report path below uses
            // the same name with ".rpt".
            string mau = "tke_kthac_di_den_dvi_ct";
            string path = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Both values default to 0. They are parsed in order, so if ten_db parses (say
                    // "1.5") but ten_dbo does not, tdo_le keeps 1.5 and tdo_ngang stays 0.
                    float tdo_le = 0;
                    float tdo_ngang = 0;
                    try
                    {
                        tdo_le = float.Parse(se_.ten_db);
                        tdo_ngang = float.Parse(se_.ten_dbo);
                    }
                    catch
                    {
                    }
                    // Fills the template mau + ".xml" with ds and writes into the "output/"
                    // folder. path is passed by reference for InputExcel to set.
                    c_excelmau.InputExcel(ds, mau + ".xml", "output/", ref path, se_.ten_sv, tdo_le, tdo_ngang);
                }
                catch (Exception ex1)
                {
                    // Any export failure is shown to the user as a message box and not rethrown,
                    // so the caller continues normally.
                    MessageBox.Show(ex1.Message);
                }
            }
            else
            {
                // Any kind other than "E" shows the same DataSet in a BC_KT viewer window with the
                // .rpt template.
                BC_KT dd = new BC_KT(ds, "tke_kthac_di_den_dvi_ct.rpt");
                dd.Show();
            }
        }

        /// <summary>
        /// Toggles a day mark in the clicked cell of gr_cham_cong and updates the row's tong_ngay
        /// total to match. r comes from grid2.Fi_TIM_ROW, and the column key picks the day.
        /// int.Parse throws if tong_ngay is empty or not an integer, and nothing in this handler
        /// catches it.
        /// </summary>
        private void gr_cham_cong_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_cham_cong.ActiveCell != null)
            {
                int r = grid2.Fi_TIM_ROW(gr_cham_cong);
                string key = gr_cham_cong.ActiveCell.Column.Key;
                int tong_ngay = int.Parse(gr_cham_cong.Rows[r].Cells["tong_ngay"].Value.ToString());
                // Each branch d01 to d31 follows one rule: an empty cell becomes "X" and adds one
                // day; any non-empty value is cleared and subtracts one. For example, with
                // tong_ngay 12, clicking an empty d05 sets "X" and gives 13; clicking it again
                // clears it and gives 12.
                if (key == "d01")
                {
                    if (gr_cham_cong.Rows[r].Cells["d01"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d01"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d01"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d02")
                {
                    if (gr_cham_cong.Rows[r].Cells["d02"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d02"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d02"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d03")
                {
                    if (gr_cham_cong.Rows[r].Cells["d03"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d03"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d03"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d04")
                {
                    if (gr_cham_cong.Rows[r].Cells["d04"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d04"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d04"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d05")
                {
                    if (gr_cham_cong.Rows[r].Cells["d05"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d05"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d05"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d06")
                {
                    if (gr_cham_cong.Rows[r].Cells["d06"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d06"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d06"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d07")
                {
                    if (gr_cham_cong.Rows[r].Cells["d07"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d07"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d07"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d08")
                {
                    if (gr_cham_cong.Rows[r].Cells["d08"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d08"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d08"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d09")
                {
                    if (gr_cham_cong.Rows[r].Cells["d09"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d09"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d09"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d10")
                {
                    if (gr_cham_cong.Rows[r].Cells["d10"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d10"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d10"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d11")
                {
                    if (gr_cham_cong.Rows[r].Cells["d11"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d11"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d11"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d12")
                {
                    if (gr_cham_cong.Rows[r].Cells["d12"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d12"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d12"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d13")
                {
                    if (gr_cham_cong.Rows[r].Cells["d13"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d13"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d13"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d14")
                {
                    if (gr_cham_cong.Rows[r].Cells["d14"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d14"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d14"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d15")
                {
                    if (gr_cham_cong.Rows[r].Cells["d15"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d15"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d15"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d16")
                {
                    if (gr_cham_cong.Rows[r].Cells["d16"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d16"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d16"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d17")
                {
                    if (gr_cham_cong.Rows[r].Cells["d17"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d17"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d17"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d18")
                {
                    if (gr_cham_cong.Rows[r].Cells["d18"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d18"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d18"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d19")
                {
                    if (gr_cham_cong.Rows[r].Cells["d19"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d19"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d19"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d20")
                {
                    if (gr_cham_cong.Rows[r].Cells["d20"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d20"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d20"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d21")
                {
                    if (gr_cham_cong.Rows[r].Cells["d21"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d21"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d21"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d22")
                {
                    if (gr_cham_cong.Rows[r].Cells["d22"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d22"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d22"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d23")
                {
                    if (gr_cham_cong.Rows[r].Cells["d23"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d23"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d23"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d24")
                {
                    if (gr_cham_cong.Rows[r].Cells["d24"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d24"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d24"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d25")
                {
                    if (gr_cham_cong.Rows[r].Cells["d25"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d25"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d25"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d26")
                {
                    if (gr_cham_cong.Rows[r].Cells["d26"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d26"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d26"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d27")
                {
                    if (gr_cham_cong.Rows[r].Cells["d27"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d27"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d27"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d28")
                {
                    if (gr_cham_cong.Rows[r].Cells["d28"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d28"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d28"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d29")
                {
                    if (gr_cham_cong.Rows[r].Cells["d29"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d29"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d29"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d30")
                {
                    if (gr_cham_cong.Rows[r].Cells["d30"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d30"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d30"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                else if (key == "d31")
                {
                    if (gr_cham_cong.Rows[r].Cells["d31"].Value.ToString() == "")
                    {
                        gr_cham_cong.Rows[r].Cells["d31"].Value = "X";
                        tong_ngay += 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d31"].Value = "";
                        tong_ngay -= 1;
                    }
                }
                // Runs for every active cell. For a column outside d01 to d31, the total is
                // rewritten unchanged, and it is stored back as text.
                gr_cham_cong.Rows[r].Cells["tong_ngay"].Value = tong_ngay.ToString();
            }
        }

        /// <summary>
        /// An empty kind shows rows in the on-screen grid. Any other value, including null or "E",
        /// goes to the _excel variant.
        /// </summary>
        private void tinh_hinh_bill_ctiet(string b_kieu)
        {
            if (b_kieu == "")
                tinh_hinh_bill_ctiet_xem(b_kieu);
            else
                tinh_hinh_bill_ctiet_excel(b_kieu);
        }

        /// <summary>
        /// Same dispatch rule: an empty string views on screen, anything else goes to the _excel
        /// variant.
        /// </summary>
        private void bill_cho_xac_nhan_ctiet(string b_kieu)
        {
            if (b_kieu == "")
                bill_cho_xac_nhan_ctiet_xem(b_kieu);
            else
                bill_cho_xac_nhan_ctiet_excel(b_kieu);
        }

        /// <summary>
        /// Same dispatch rule for the call-history report: an empty string goes to the grid,
        /// anything else goes to export or print.
        /// </summary>
        private void tinh_trang_cuoc_goi_ctiet(string b_kieu)
        {
            if (b_kieu == "")
                tinh_trang_cuoc_goi_ctiet_xem(b_kieu);
            else
                tinh_trang_cuoc_goi_ctiet_excel(b_kieu);
        }

        /// <summary>
        /// Shows call history from CPN_LICH_SU_GOI_XEM in gr_lich_su_goi. The fourth parameter
        /// depends on which database server the session's connection string points to.
        /// </summary>
        private void tinh_trang_cuoc_goi_ctiet_xem(string b_kieu_in)
        {
            se.se_nsd se_ = se.Fse_KTRA();
            System.Data.DataSet dsCha = new System.Data.DataSet();
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable BK = new System.Data.DataTable();
            string ma_kh = "";
            try
            {
                // Unlike the methods above, the customer code here is the control's Text, not its
                // Value.
                ma_kh = ma_dt.Text;
            }
            catch
            {
            }
            int _ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int _ngay_c = chuyen.CNG_SO(ngay_c.Text);
            System.Data.SqlClient.SqlConnection cnSource = new System.Data.SqlClient.SqlConnection();
            // kenh.Fdr_TSO_KNOI returns the connection row for the session's dns. Its kn_s column
            // holds the connection string used only to learn the server name.
            System.Data.DataRow drSo_knoi = kenh.Fdr_TSO_KNOI(se_.dns);
            string ma_cnhanh = chuyen.OBJ_S(drSo_knoi["ma_dvi"]);
            // An invalid kn_s throws when assigned here, outside any try, and ends the method.
            cnSource.ConnectionString = chuyen.OBJ_S(drSo_knoi["kn_s"]);
            string pp = "";

            try
            {
                // SqlConnection.DataSource reads the server from the connection string without
                // opening a connection. pp is empty for the one server address written below and
                // "1" for every other server.
                string _server = cnSource.DataSource.ToString();
                if (_server == "203.0.113.10")
                {
                    pp = "";
                }
                else
                {
                    pp = "1";
                }
            }
            catch
            {
            }

            // Parameter order is start date, end date, customer code, server flag pp.
            object[] p = new object[] { _ngay_d, _ngay_c, ma_kh, pp };
            // If the call fails, dt keeps the empty table created at the top, so the grid is bound
            // to an empty table rather than left stale.
            try
            {
                ds = dbsql.Fds_LKE(p, "CPN_LICH_SU_GOI_XEM");
                dt = ds.Tables[0];
            }
            catch
            {
            }
            bang.P_BO_COT(ref dt, "stt,ma_kh,ten_kh,sdt,nguoi_nhan,ma_dtac,ngay_ht, tgian_bdau,tgia_kthuc", 1);
            gr_lich_su_goi.DataSource = dt;
            // The grid is shown only after it has been bound.
            gr_lich_su_goi.Visible = true;
        }

        /// <summary>
        /// Export and print version of the call-history report. It fetches the same rows, packages
        /// them as "BK" with a two-column date header "CH" in dsCha, and picks the template name
        /// from configuration.
        /// </summary>
        private void tinh_trang_cuoc_goi_ctiet_excel(string b_kieu_in)
        {
            se.se_nsd se_ = se.Fse_KTRA();
            System.Data.DataSet dsCha = new System.Data.DataSet();
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable BK = new System.Data.DataTable();
            string ma_kh = "";
            try
            {
                ma_kh = ma_dt.Text;
            }
            catch
            {
            }
            int _ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int _ngay_c = chuyen.CNG_SO(ngay_c.Text);
            System.Data.SqlClient.SqlConnection cnSource = new System.Data.SqlClient.SqlConnection();
            System.Data.DataRow drSo_knoi = kenh.Fdr_TSO_KNOI(se_.dns);
            string ma_cnhanh = chuyen.OBJ_S(drSo_knoi["ma_dvi"]);
            cnSource.ConnectionString = chuyen.OBJ_S(drSo_knoi["kn_s"]);
            string pp = "";

            try
            {
                string _server = cnSource.DataSource.ToString();
                if (_server == "203.0.113.10")
                {
                    pp = "";
                }
                else
                {
                    pp = "1";
                }
            }
            catch
            {
            }

            object[] p = new object[] { _ngay_d, _ngay_c, ma_kh, pp };
            try
            {
                ds = dbsql.Fds_LKE(p, "CPN_LICH_SU_GOI_XEM");
                dt = ds.Tables[0];
            }
            catch
            {
            }

            // Copying keeps BK independent of ds, which already owns dt. This still works when the
            // fetch failed and dt is the fresh empty table.
            BK = dt.Copy();
            BK.TableName = "BK";
            dsCha.Tables.Add(BK);

            // This header carries only the two date texts; there is no customer or company column,
            // unlike the other export.
            DataTable CH = new System.Data.DataTable();
            CH.TableName = "CH";
            CH.Columns.Add("ngay_d", typeof(System.String));
            CH.Columns.Add("ngay_c", typeof(System.String));
            CH.Rows.Add();
            CH.Rows[0]["ngay_d"] = ngay_d.Text;
            CH.Rows[0]["ngay_c"] = ngay_c.Text;
            dsCha.Tables.Add(CH);

            // The template name defaults to "lich_su_goi". A PBP_KIEU_BC lookup keyed by that name
            // can replace it with the ten_bc of the first row; if there are no rows or the call
            // fails, the catch keeps the default.
            string mau = "lich_su_goi";
            try
            {
                System.Data.DataTable pbp_bc = dbsql.Fdt_LKE("lich_su_goi", "PBP_KIEU_BC");
                mau = pbp_bc.Rows[0]["ten_bc"].ToString();
            }
            catch { }
            string path = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float tdo_le = 0;
                    float tdo_ngang = 0;
                    try
                    {
                        // Same margin parsing as the other export: whichever value fails to parse
                        // stays 0.
                        tdo_le = float.Parse(se_.ten_db);
                        tdo_ngang = float.Parse(se_.ten_dbo);
                    }
                    catch
                    {
                    }
                    // The configured name is used for both the ".xml" Excel template here and the
                    // ".rpt" report below.
                    c_excelmau.InputExcel(dsCha, mau + ".xml", "output/", ref path, se_.ten_sv, tdo_le, tdo_ngang);
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(ex1.Message);
                }
            }
            else
            {
                // Any non-"E" kind reaching this method prints through BC_KT with the configured
                // report name.
                BC_KT dd = new BC_KT(dsCha, mau + ".rpt");
                dd.Show();
            }
        }

        /// <summary>
        /// Shows bill status detail from CPN_BP_TT_BILL_DLAY_XEM_moi in gr_tt_bill. It also shows a
        /// totals line with the bill count, charge sum and COD sum when any rows come back.
        /// </summary>
        private void tinh_hinh_bill_ctiet_xem(string b_kieu_in)
        {
            se.se_nsd se_ = se.Fse_KTRA();
            System.Data.DataSet dsCha = new System.Data.DataSet();
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable BK = new System.Data.DataTable();
            string ma_kh = "";
            try
            {
                ma_kh = this.ma_kh.Text;
            }
            catch { }
            // The local ma_dt hides the control of the same name, so the control is reached
            // through this.ma_dt.
            string ma_dt = "";
            try
            {
                ma_dt = this.ma_dt.Text;
            }
            catch { }
            int _ngay_d = chuyen.CNG_SO(ngay_d.Text);
            int _ngay_c = chuyen.CNG_SO(ngay_c.Text);
            // ps stays "0" when tt_phat has no value, because ToString on a null Value throws and
            // is caught.
            string ps = "0";
            try
            {
                ps = tt_phat.Value.ToString();
            }
            catch
            {
            }
            string buu_cuc = "";
            foreach (UltraGridRow ultraGridRow in ddl_buu_cuc.CheckedRows)
            {
                buu_cuc += ultraGridRow.Cells["ma"].Value.ToString() + "/";
            }

            // kiem_tra stays empty when tt_knai has no value.
            string kiem_tra = "";
            try
            {
                kiem_tra = tt_knai.Value.ToString();
            }
            catch
            {
            }
            try
            {
                // Seven positional parameters: start date, end date, customer, ma_dt text, status,
                // check flag, and the so_hieu text as typed.
                object[] p = new object[] { _ngay_d, _ngay_c, ma_kh, ma_dt, ps, kiem_tra, so_hieu.Text };
                ds = dbsql.Fds_LKE(p, "CPN_BP_TT_BILL_DLAY_XEM_moi");
            }
            catch
            {
            }

            // If the procedure failed, ds has no tables, so Tables[0] throws. The catch then
            // leaves lbltong unchanged and dt as the empty table.
            try
            {
                dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    // The bill count is the row count. The charge and COD totals are column sums
                    // from bang.Fn_TIM_TONG over dthu and cod.
                    float tong_bill = dt.Rows.Count;
                    float tong_cuoc = float.Parse(bang.Fn_TIM_TONG(dt, "dthu").ToString());
                    float tong_cod = float.Parse(bang.Fn_TIM_TONG(dt, "cod").ToString());
                    // "{0:0,0}" adds group separators and pads to at least two digits. For
                    // example, 1234567 becomes "1,234,567" under an English culture, and 5 becomes
                    // "05".
                    lbltong.Text = "Tổng bill: " + string.Format("{0:0,0}", tong_bill) + "   -   Tổng cước: " + string.Format("{0:0,0}", tong_cuoc) + "   -   Tổng cod: " + string.Format("{0:0,0}", tong_cod);
                    lbltong.Visible = true;
                }
                else
                {
                    // The totals line is hidden when the query returns no rows, so old totals are
                    // not left showing.
                    lbltong.Visible = false;
                }
            }
            catch
            {
            }
            // As in the other view methods, the grid is bound to whatever table P_BO_COT leaves in
            // dt for this column list.
            bang.P_BO_COT(ref dt, "stt,ngay_ht,so_hieu,ma_kh,phong,loai_bp,kluong,tinh, ten_nnhan, dien_thoai, dchi, vung_sau, ghi_chu, trang_thai, ngay_nhan, nguoi_nhan, gio_nhan, ngay_nkho, gio_nkho, nsd_nkho,ngay_bta_xn,ten_bc,cod,dthu,ngan_hang,tk_nh,chu_khoan,pt_tt,ten_bc_phat,thanh_toan,ghichu_phat,tgian_phat", 1);
            gr_tt_bill.DataSource = dt;
            gr_tt_bill.Visible = true;
        }
    }
}
