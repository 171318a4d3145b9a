/*
 * Runs the screen's reports by calling stored procedures through dbsql with filters read from the
 * form's controls: the date range, partner, delivery status and, for bills, customer, complaint
 * status and bill number. Each result's first table is either bound to a grid or exported. For
 * export it is copied into a DataSet as table "BK", next to a one-row header table "CH". That
 * DataSet goes to c_excelmau.InputExcel when the print kind is "E"; any other kind opens it in a
 * BC_KT report form. Small dispatchers send an empty print kind to the on-screen view and any
 * other kind to the export path. A click handler on the timesheet grid toggles an "X" in day
 * columns d01 to d31 and keeps the row's tong_ngay count in step with each toggle. The methods
 * share no fields and depend only on the controls' current values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Cthuvien;
using DevComponents.DotNetBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace QuameFen.Forms
{
    /// <summary>
    /// Form xem báo cáo khai thác (di/đến theo bưu cục, bill chờ XN, tình trạng cuộc gọi…).
    /// </summary>
    public partial class xem_bao_cao_khai_thac : fnhap
    {
        /// <summary>
        /// Shows the detail list in gr_sl_xn_den_ct. It passes start date, end date, partner, kind
        /// and delivery status to CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1, numbers the rows, and binds
        /// the first returned table. Any failure from the procedure or a missing table is not
        /// caught here, so it reaches the caller.
        /// </summary>
        private void sl_khai_thac_den_d_ct_2_xem(string b_kieu_in)
        {
            DataSet c_dset = new DataSet(), b_dset = new DataSet();
            DataTable b_dr = new DataTable(), c_dr = new DataTable();

            // Tham số
            string ma_dt = "";
            // A combo with no value makes ToString throw. The empty catch then leaves ma_dt as "",
            // so the procedure is called with a blank partner rather than the screen failing.
            try { ma_dt = ((UltraCombo)this.ma_dt).Value.ToString(); } catch { }
            string kieu_tinh = "K";
            if (chk_cnhanh.Checked == true) kieu_tinh = "C";
            kieu_tinh = "C";
            // This sends the editor's selected position as text, not its item value, so the
            // procedure gets "2" for the third item. Reordering the editor's items changes what
            // the filter means.
            string tt_phat = ((UltraComboEditor)this.tt_phat).SelectedIndex.ToString();

            // The procedure reads these parameters by position, so this order must match the excel
            // variant and the procedure itself. chuyen.CNG_SO turns the typed dates into the
            // numeric form passed here.
            object[] b_tso = { chuyen.CNG_SO(ngay_d.Text), chuyen.CNG_SO(ngay_c.Text), ma_dt, kieu_tinh, tt_phat };
            b_dset = dbsql.Fds_LKE(b_tso, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1");

            // Assumes the procedure returns at least one table; there is no catch around this.
            b_dr = b_dset.Tables[0];
            // Overwrites the first column with a 1-based running number in the order the rows came
            // back. Three rows get 1, 2 and 3, whatever that column held before.
            for (int i = 0; i < b_dr.Rows.Count; i++)
                b_dr.Rows[i][0] = i + 1;

            // Keep this column list in step with the procedure's column names. It is passed to
            // bang.P_BO_COT with the flag 1 before the table is bound.
            bang.P_BO_COT(ref b_dr,
                "stt,ngay_ht,so_hieu,dtac,ten_bp,ma_kh,kluong,tinh,ngay_kt_di,trang_thai,ghi_chu,gio_nh,gio_kt_di,ngay_bphat,gio_bphat,dvi_kt_di,ngay_cn_kt_di,gio_kt_di_cn,ngay_dk_den_cn,dntt", 1);

            ((UltraGridBase)gr_sl_xn_den_ct).DataSource = b_dr;
        }

        /// <summary>
        /// Export twin of the view above. It runs the same procedure with the same positional
        /// parameters, then builds the "BK" detail table and the "CH" header table that the Excel
        /// template and the report file both read.
        /// </summary>
        private void sl_khai_thac_den_d_ct_2_excel(string b_kieu_in)
        {
            DataSet dataSet1 = new DataSet(), dataSet2 = new DataSet();
            DataTable dataTable1 = new DataTable(), dataTable2 = new DataTable();
            string ma_dt = "";
            try { ma_dt = ((UltraCombo)this.ma_dt).Value.ToString(); } catch { }
            string loaigia = "K";
            if (chk_cnhanh.Checked == true) loaigia = "C";
            loaigia = "C";
            string tt_phat = ((UltraComboEditor)this.tt_phat).SelectedIndex.ToString();

            object[] objArray = new object[5]
            { chuyen.CNG_SO(this.ngay_d.Text), chuyen.CNG_SO(this.ngay_c.Text), ma_dt, loaigia, tt_phat };

            dataSet2 = dbsql.Fds_LKE(objArray, "CPN_KTHAC_DEN_DI_TDO_PHAT_CT_CN_1");
            dataTable1 = dataSet2.Tables[0];
            // The procedure's table already belongs to dataSet2, and a DataTable can sit in only
            // one DataSet. Adding it to dataSet1 needs this copy; without it, Tables.Add throws.
            dataTable2 = dataTable1.Copy();
            dataTable2.TableName = "BK";
            // The same 1-based numbering as the view, written as index minus one. With two rows,
            // row 0 gets 1 and row 1 gets 2.
            for (int index = 1; index <= dataTable2.Rows.Count; ++index)
                dataTable2.Rows[index - 1][0] = (object)index;

            dataSet1.Tables.Add(dataTable2);

            // The header table "CH" has exactly one row. It holds the dates as typed, the partner
            // code and the user's unit name. The template and report bind these by column name, so
            // renaming a column breaks them.
            DataTable dataTable3 = new DataTable();
            dataTable3.Columns.Add("ngay_d", typeof(string));
            dataTable3.Columns.Add("ngay_c", typeof(string));
            dataTable3.Columns.Add("buu_dien", typeof(string));
            dataTable3.Columns.Add("ten_cty", typeof(string));
            dataTable3.Rows.Add();
            // The session object supplies the unit name here, and later the server name and the
            // two numeric settings for Excel export.
            se.se_nsd se_nsd = se.Fse_KTRA();
            dataTable3.Rows[0][0] = (object)this.ngay_d.Text;
            dataTable3.Rows[0][1] = (object)this.ngay_c.Text;
            dataTable3.Rows[0][2] = (object)ma_dt;
            dataTable3.Rows[0][3] = (object)se_nsd.ten_dvi;
            dataTable3.AcceptChanges();
            dataTable3.TableName = "CH";
            dataSet1.Tables.Add(dataTable3);
            // This name is used only for the Excel template. The report file name on the .rpt line
            // below is written out separately, so a rename must change both.
            string source = "tke_kthac_di_den_dvi_ct";
            string resultFormula = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float donvi = 0.0f, dienthoai = 0.0f;
                    // If ten_db parses but ten_dbo does not, the first value is kept and the
                    // second stays 0. For example, "2" and "x" give 2 and 0. If ten_db fails
                    // first, both stay 0.
                    try
                    {
                        donvi = float.Parse(se_nsd.ten_db);
                        dienthoai = float.Parse(se_nsd.ten_dbo);
                    }
                    catch { }
                    // Takes the two-table DataSet, the template file, the "output/" folder and the
                    // session's ten_sv, with the last two numeric arguments fixed at 0.
                    // resultFormula is passed by reference and is not read afterwards.
                    c_excelmau.InputExcel(dataSet1, source + ".xml", "output/", ref resultFormula, se_nsd.ten_sv, donvi, dienthoai, 0f, 0f);
                }
                catch (Exception ex)
                {
                    // Any export failure is shown to the user as its message and goes no further.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Any print kind other than "E" opens the same two tables in a report form instead
                // of writing a file.
                BC_KT bc_kt = new BC_KT(dataSet1, "tke_kthac_di_den_dvi_ct.rpt", "");
                bc_kt.Show();
            }
        }

        /// <summary>
        /// Toggles a day mark on the timesheet. It finds the row through grid2.Fi_TIM_ROW and the
        /// column from the active cell's key. For d01 to d31, it swaps the cell between "" and "X"
        /// and moves tong_ngay by one the same way. For example, tong_ngay 5 with an empty d03
        /// becomes "X" and 6; a second click gives "" and 5.
        /// </summary>
        private void gr_cham_cong_ClickCell(object sender, ClickCellEventArgs e)
        {
            if  (gr_cham_cong.ActiveCell != null)
            {
                int r = grid2.Fi_TIM_ROW(gr_cham_cong);
                string d_key = gr_cham_cong.ActiveCell.Column.Key;
                // tong_ngay must hold integer text. An empty, null or non-numeric value makes
                // int.Parse or ToString throw, and the click is then not handled.
                int tong = int.Parse(gr_cham_cong.Rows[r].Cells["tong_ngay"].Value.ToString());
                // Every branch below runs the same toggle and differs only in the column key, so a
                // change to the toggle rule has to be made in all 31 branches.
                if (d_key == "d01")
                {
                    // Only an exact "" counts as unmarked. Any other text, even a space, is
                    // treated as marked: it is cleared and the count goes down by one. A null
                    // Value throws on ToString.
                    if (gr_cham_cong.Rows[r].Cells["d01"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d01"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d01"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d02")
                {
                    if (gr_cham_cong.Rows[r].Cells["d02"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d02"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d02"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d03")
                {
                    if (gr_cham_cong.Rows[r].Cells["d03"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d03"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d03"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d04")
                {
                    if (gr_cham_cong.Rows[r].Cells["d04"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d04"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d04"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d05")
                {
                    if (gr_cham_cong.Rows[r].Cells["d05"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d05"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d05"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d06")
                {
                    if (gr_cham_cong.Rows[r].Cells["d06"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d06"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d06"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d07")
                {
                    if (gr_cham_cong.Rows[r].Cells["d07"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d07"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d07"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d08")
                {
                    if (gr_cham_cong.Rows[r].Cells["d08"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d08"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d08"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d09")
                {
                    if (gr_cham_cong.Rows[r].Cells["d09"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d09"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d09"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d10")
                {
                    if (gr_cham_cong.Rows[r].Cells["d10"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d10"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d10"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d11")
                {
                    if (gr_cham_cong.Rows[r].Cells["d11"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d11"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d11"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d12")
                {
                    if (gr_cham_cong.Rows[r].Cells["d12"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d12"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d12"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d13")
                {
                    if (gr_cham_cong.Rows[r].Cells["d13"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d13"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d13"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d14")
                {
                    if (gr_cham_cong.Rows[r].Cells["d14"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d14"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d14"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d15")
                {
                    if (gr_cham_cong.Rows[r].Cells["d15"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d15"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d15"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d16")
                {
                    if (gr_cham_cong.Rows[r].Cells["d16"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d16"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d16"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d17")
                {
                    if (gr_cham_cong.Rows[r].Cells["d17"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d17"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d17"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d18")
                {
                    if (gr_cham_cong.Rows[r].Cells["d18"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d18"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d18"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d19")
                {
                    if (gr_cham_cong.Rows[r].Cells["d19"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d19"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d19"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d20")
                {
                    if (gr_cham_cong.Rows[r].Cells["d20"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d20"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d20"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d21")
                {
                    if (gr_cham_cong.Rows[r].Cells["d21"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d21"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d21"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d22")
                {
                    if (gr_cham_cong.Rows[r].Cells["d22"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d22"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d22"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d23")
                {
                    if (gr_cham_cong.Rows[r].Cells["d23"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d23"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d23"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d24")
                {
                    if (gr_cham_cong.Rows[r].Cells["d24"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d24"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d24"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d25")
                {
                    if (gr_cham_cong.Rows[r].Cells["d25"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d25"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d25"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d26")
                {
                    if (gr_cham_cong.Rows[r].Cells["d26"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d26"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d26"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d27")
                {
                    if (gr_cham_cong.Rows[r].Cells["d27"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d27"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d27"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d28")
                {
                    if (gr_cham_cong.Rows[r].Cells["d28"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d28"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d28"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d29")
                {
                    if (gr_cham_cong.Rows[r].Cells["d29"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d29"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d29"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d30")
                {
                    if (gr_cham_cong.Rows[r].Cells["d30"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d30"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d30"].Value = "";
                        tong = tong - 1;
                    }
                }
                else if (d_key == "d31")
                {
                    // d31 is the last branch. A click on any column not named d01 to d31 matches
                    // no branch and leaves the marks as they were.
                    if (gr_cham_cong.Rows[r].Cells["d31"].Value.ToString()=="")
                    {
                        gr_cham_cong.Rows[r].Cells["d31"].Value = "X";
                        tong = tong + 1;
                    }
                    else
                    {
                        gr_cham_cong.Rows[r].Cells["d31"].Value = "";
                        tong = tong - 1;
                    }
                }
                // Always written back, even when no day column was clicked. The parse-and-format
                // round trip then normalises the text, so "05" is stored as "5".
                gr_cham_cong.Rows[r].Cells["tong_ngay"].Value = tong.ToString();
            }
        }

        /// <summary>
        /// An empty print kind shows the bill status on screen; any other kind goes to the export
        /// method unchanged.
        /// </summary>
        private void tinh_hinh_bill_ctiet(string b_kieu)
        {
            if  (b_kieu == "")
            {
                tinh_hinh_bill_ctiet_xem("");
            }
            else tinh_hinh_bill_ctiet_excel(b_kieu);
        }

        /// <summary>
        /// Same routing for bills awaiting confirmation: "" views on screen, any other kind
        /// exports.
        /// </summary>
        private void bill_cho_xac_nhan_ctiet(string b_kieu)
        {
            if  (b_kieu == "")
            {
                bill_cho_xac_nhan_ctiet_xem("");
            }
            else bill_cho_xac_nhan_ctiet_excel(b_kieu);
        }

        /// <summary>
        /// Same routing for the call history: "" views on screen, any other kind exports.
        /// </summary>
        private void tinh_trang_cuoc_goi_ctiet(string b_kieu)
        {
            if (b_kieu == "")
            {
                tinh_trang_cuoc_goi_ctiet_xem("");
            }
            else tinh_trang_cuoc_goi_ctiet_excel(b_kieu);
        }

        /// <summary>
        /// Shows the call history in gr_lich_su_goi. It sends dates, partner and a server flag to
        /// CPN_LICH_SU_GOI_XEM and makes the grid visible even when the query fails.
        /// </summary>
        private void tinh_trang_cuoc_goi_ctiet_xem(string b_kieu_in)
        {
            se.se_nsd fse_ktra = se.Fse_KTRA();
            DataSet b_dset = new DataSet(), c_dset = new DataSet();
            DataTable b_dr = new DataTable(), c_dr = new DataTable();

            string ma_dt = "";
            // This reads the combo's displayed Text, not its Value as the shipment report does, so
            // the procedure gets whatever the control shows.
            try { ma_dt = this.ma_dt.Text; } catch { }
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);

            // This connection is never opened here. It exists only so its DataSource property can
            // read the server name out of the connection string that kenh.Fdr_TSO_KNOI returns for
            // the session's dns.
            SqlConnection sqlConnection = new SqlConnection();
            DataRow dr_knoi = kenh.Fdr_TSO_KNOI(fse_ktra.dns);
            string ma_dvi = chuyen.OBJ_S(dr_knoi["ma_dvi"]);
            sqlConnection.ConnectionString = chuyen.OBJ_S(dr_knoi["kn_s"]);

            string loai_ip = "";
            try
            {
                string datasource = sqlConnection.DataSource.ToString();
                // loai_ip is "" when the server name equals this fixed address and "1" for any
                // other server. If reading the data source throws, it stays "".
                if (datasource == "203.0.113.10")
                    loai_ip = "";
                else loai_ip = "1";
            }
            catch { }

            // Positional parameters for the procedure: start date, end date, partner text, server
            // flag.
            object[] hh = { ngay_d, ngay_c, ma_dt, loai_ip };
            // If the call or Tables[0] fails, c_dr stays the empty table made above, and the grid
            // below is bound to that with no rows.
            try
            {
                c_dset = dbsql.Fds_LKE(hh, "CPN_LICH_SU_GOI_XEM");
                c_dr = c_dset.Tables[0];
            }
            catch { }

            // The column list is passed to bang.P_BO_COT with flag 1; keep it in line with the
            // procedure's result columns.
            bang.P_BO_COT(
                ref c_dr,
                "stt,ma_kh,ten_kh,sdt,nguoi_nhan,ma_dtac,ngay_ht, tgian_bdau,tgia_kthuc",1
            );

            ((UltraGridBase)gr_lich_su_goi).DataSource = c_dr;
            ((Control)gr_lich_su_goi).Visible = true;
        }


        /// <summary>
        /// Export twin of the call-history view. It runs the same query, puts a copy of the result
        /// in "BK" and the two typed dates in a one-row "CH", and chooses the template or report by
        /// a name looked up in the database.
        /// </summary>
        private void tinh_trang_cuoc_goi_ctiet_excel(string b_kieu_in)
        {
            se.se_nsd fse_ktra = se.Fse_KTRA();
            DataSet b_dset = new DataSet(), c_dset = new DataSet();
            DataTable b_dr = new DataTable(), c_dr = new DataTable();

            string ma_dt = "";
            // Same displayed-text rule for the partner as in the view, so export and screen filter
            // alike.
            try { ma_dt = this.ma_dt.Text; } catch { }
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);

            SqlConnection sqlConnection = new SqlConnection();
            DataRow dr_knoi = kenh.Fdr_TSO_KNOI(fse_ktra.dns);
            string _ma_dvi = chuyen.OBJ_S(dr_knoi["ma_dvi"]);
            sqlConnection.ConnectionString = chuyen.OBJ_S(dr_knoi["kn_s"]);

            string loai_ip = "";
            // Must pick loai_ip exactly as the view does, so the exported rows match what the
            // screen showed.
            try
            {
                string datasource = sqlConnection.DataSource.ToString();
                if (datasource == "203.0.113.10")
                    loai_ip = "";
                else loai_ip = "1";
            }
            catch { }

            object[] hh = { ngay_d, ngay_c, ma_dt, loai_ip };
            // A failed query leaves c_dr empty, so the export still runs and produces a file or
            // report with no detail rows.
            try
            {
                c_dset = dbsql.Fds_LKE(hh, "CPN_LICH_SU_GOI_XEM");
                c_dr = c_dset.Tables[0];
            }
            catch { }

            // A copy is required because the fetched table already belongs to c_dset, and a
            // DataTable can sit in only one DataSet.
            DataTable c_dr2 = c_dr.Copy();
            c_dr2.TableName = "BK";
            b_dset.Tables.Add(c_dr2);

            // This "CH" table carries only the two date strings, unlike the shipment export's
            // header, which also has the partner and unit.
            DataTable c_dr3 = new DataTable();
            c_dr3.TableName = "CH";
            c_dr3.Columns.Add("ngay_d", typeof(string));
            c_dr3.Columns.Add("ngay_c", typeof(string));
            c_dr3.Rows.Add();
            c_dr3.Rows[0]["ngay_d"] = this.ngay_d.Text;
            c_dr3.Rows[0]["ngay_c"] = this.ngay_c.Text;
            b_dset.Tables.Add(c_dr3);

            // "lich_su_goi" is the fallback. The first row's ten_bc from PBP_KIEU_BC replaces it,
            // and if the lookup throws or returns no rows, the fallback stays. The same name picks
            // both the .xml template and the .rpt file.
            string ten_bc = "lich_su_goi";
            try
            {
                DataTable dt_b_dr = dbsql.Fdt_LKE("lich_su_goi", "PBP_KIEU_BC");
                ten_bc = dt_b_dr.Rows[0]["ten_bc"].ToString();
            }
            catch { }

            string result = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float donvi = 0, dienthoai = 0;
                    // Same parse rule as the shipment export. A value that fails to parse stays 0,
                    // and a failure in the first parse leaves the second at 0 as well.
                    try { donvi = float.Parse(fse_ktra.ten_db); dienthoai = float.Parse(fse_ktra.ten_dbo); } catch { }
                    c_excelmau.InputExcel(b_dset, ten_bc + ".xml", "output/", ref result, fse_ktra.ten_sv, donvi, dienthoai, 0f, 0f);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            else
            {
                // Any kind other than "E" opens the report form with the looked-up file name.
                BC_KT bc_kt = new BC_KT(b_dset, ten_bc + ".rpt", "");
                bc_kt.Show();
            }
        }


        /// <summary>
        /// Hiển thị "Tình hình bill chi tiết" (grid gr_tt_bill).
        /// </summary>
        private void tinh_hinh_bill_ctiet_xem(string b_kieu_in)
        {
            // Fetches bills with CPN_BP_TT_BILL_DLAY_XEM_moi, shows their count and the sums of
            // the charge and cash-on-delivery columns in lbltong, then binds the result to
            // gr_tt_bill.
            se.se_nsd fse_ktra = se.Fse_KTRA();
            DataSet b_dset = new DataSet(), c_dset = new DataSet();
            DataTable b_dr = new DataTable(), c_dr = new DataTable();

            string ma_kh = "";
            try { ma_kh = this.ma_kh.Text; } catch { }
            string ma_dt = "";
            try { ma_dt = this.ma_dt.Text; } catch { }
            int ngay_d = chuyen.CNG_SO(this.ngay_d.Text);
            int ngay_c = chuyen.CNG_SO(this.ngay_c.Text);
            // Here the delivery status is the editor's Value, defaulting to "0" when it is empty.
            // The shipment report sends the selected position instead, so the two filters do not
            // read the same property.
            string tt_phat = "0";
            try { tt_phat = ((UltraComboEditor)this.tt_phat).Value.ToString(); } catch { }

            // Buu cục checkbox
            string buu_cuc = "";
            foreach (UltraGridRow ultraGridRow2 in ((UltraCombo)ddl_buu_cuc).CheckedRows)
            {
                buu_cuc = buu_cuc + ultraGridRow2.Cells["ma"].Value.ToString() + '/';
            }

            string tt_knai = "";
            try { tt_knai = ((UltraComboEditor)this.tt_knai).Value.ToString(); } catch { }

            // A failed call leaves c_dset with no tables. Tables[0] below then throws inside its
            // own try, so the label keeps its earlier text and visibility, and the grid gets an
            // empty table.
            try
            {
                // Seven positional parameters: start date, end date, customer, partner, delivery
                // status, complaint status, and the bill number text as typed.
                object[] hh = { ngay_d, ngay_c, ma_kh, ma_dt, tt_phat, tt_knai, so_hieu.Text };
                c_dset = dbsql.Fds_LKE(hh, "CPN_BP_TT_BILL_DLAY_XEM_moi");
            }
            catch { }

            // Tổng bill, cước, COD
            try
            {
                c_dr = c_dset.Tables[0];
                // With no rows the label is hidden instead of showing zeros.
                if (c_dr.Rows.Count > 0)
                {
                    // The row count is kept as a float so all three totals use the same format.
                    // "{0:0,0}" rounds to a whole number with the current culture's group
                    // separator and always shows at least two digits. For example, 1234567.6
                    // becomes 1,234,568 with a comma separator, and 5 becomes 05.
                    float tong_bill = c_dr.Rows.Count;
                    // bang.Fn_TIM_TONG sums the dthu and cod columns. The result is parsed back
                    // through its text form, so a total that does not parse as a float leaves the
                    // label unchanged.
                    float tong_cuoc = float.Parse(bang.Fn_TIM_TONG(c_dr, "dthu").ToString());
                    float tong_cod = float.Parse(bang.Fn_TIM_TONG(c_dr, "cod").ToString());
                    ((Control)lbltong).Text = "Tổng bill: "
                        + string.Format("{0:0,0}", tong_bill)
                        + "   -   Tổng cước: "
                        + string.Format("{0:0,0}", tong_cuoc)
                        + "   -   Tổng cod: "
                        + string.Format("{0:0,0}", tong_cod);
                    ((Control)lbltong).Visible = true;
                }
                else
                {
                    ((Control)lbltong).Visible = false;
                }
            }
            catch { }
            // This list must name the columns the procedure returns. It is passed to bang.P_BO_COT
            // with flag 1 before the table is bound, and the grid is shown even when the table is
            // empty.
            bang.P_BO_COT(ref c_dr, "stt,ngay_ht,so_hieu,ma_kh,phong,loai_bp,kluong,tinh, ten_nnhan, dien_thoai, dchi, vung_sau, ghi_chu, trang_thai, ngay_nhan, nguoi_nhan, gio_nhan, ngay_nkho, gio_nkho, nsd_nkho,ngay_bta_xn,ten_bc,cod,dthu,ngan_hang,tk_nh,chu_khoan,pt_tt,ten_bc_phat,thanh_toan,ghichu_phat,tgian_phat", 1);
            ((UltraGridBase)gr_tt_bill).DataSource = c_dr;
            ((Control)gr_tt_bill).Visible = true;
        }

    }
}
