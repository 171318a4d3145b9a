/*
 * Partial class of the van_tai_nhap form (derived from fnhap) that holds its event handlers for
 * the payment fields, the Excel import of trips, the customer check and the receipt print. Field
 * handlers keep tien_tt, dthu and giamgia consistent with the payment method in pthuc, and the
 * Enter keys and selection changes call TINH_KLUONG_QD and TINH_CUOC. nhap_file reads Sheet1 of a
 * workbook, normalises each row, checks plates against b_dt_xe, customers against the ma_kh rows
 * and the kho_hang column, then sends the table as XML to VTAI_CHUYEN_XE_NH_EXCEL_230 and
 * refreshes with P_MOI and Get_Data. ktra_kh validates the chosen customer and loads its contact,
 * drop points, warehouses and, for some codes, default sender data. Form fields such as
 * b_tong_cuoc, b_dt_xe, b_dt_luu, b_so_id_ctu and b_thoat carry state between these handlers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using QuameFen;
using System.Data.OracleClient;
using System.Data.SqlClient;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        private void kluong_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Acts only while trang_thai shows "Đối soát". The paid amount may not exceed dthu minus
        /// giamgia. For example, with dthu 500000 and giamgia 50000, a tien_tt of 460000 shows an
        /// error and puts focus back on tien_tt, while 450000 is accepted.
        /// </summary>
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            if (trang_thai.Text == "Đối soát")
            {
                if (chuyen.OBJ_I(tien_tt.Value) > chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value))
                {
                    MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                    tien_tt.Focus();
                    return;
                }
                else
                {
                    // A paid amount of exactly zero does not clear revenue; it puts the stored
                    // total b_tong_cuoc back into dthu.
                    if (chuyen.OBJ_I(tien_tt.Value) == 0)
                    {
                        dthu.Value = b_tong_cuoc;

                    }
                }
            }
        }

        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
           
        }

        /// <summary>
        /// Calls CHUYEN_HANG on every key release in the grid, navigation keys included, so it runs
        /// many times while the user moves through rows.
        /// </summary>
        private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }

        /// <summary>
        /// Payment method "T" locks tien_tt at 0. Any other method sets it to dthu minus giamgia
        /// but leaves its ReadOnly state as it is. If pthuc has no selection,
        /// SelectedValue.ToString() throws and the empty catch drops the change.
        /// </summary>
        private void giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                if (pthuc.SelectedValue.ToString() == "T")//TIỀN MẶT
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else
                    tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            }
            catch { }
        }

        /// <summary>
        /// Reads the grid into a DataTable, removes the listed internal and price columns with
        /// bang.P_BO_COT (passed by ref, so dt itself is changed), and hands the rest to
        /// bang.Excel_FromDataTable.
        /// </summary>
        private void btnbosung_Click(object sender, EventArgs e)
        {
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_COT(ref dt, new[] { "so_id", "dchi_gui", "nnhan_nhan", "dthoai_nhan", "bang_cuoc", "tien_tt", "cuoc_chinh", "dvu_db", "ma_tke", "bill_dtac", "cuoc_lx", "pp_lx", "tong_lx", "ten_ctu" });
            bang.Excel_FromDataTable(dt);

        }
     
        /// <summary>
        /// Imports trips from the first sheet of a workbook. It runs in a fixed order: pick the
        /// file, fill dt, normalise and validate row by row, then rename columns, serialise to XML
        /// and send to the database. Any validation failure shows one message and returns before
        /// anything is sent.
        /// </summary>
        private void nhap_file()
        {

            try
            {
                // Resets the document id before the import so later saves start from "0".
                b_so_id_ctu = "0";
                // The *_xet and *_bao flags use "K" for no problem and "C" for a problem found.
                // bien_kh, ma_kh_ch and noi_dong_ch keep the offending value for the message.
                string bien_xet = "K";
                string bien_kh = "";
                string ma_kh_xet = "";
                string ma_kh_bao = "K";
                string ma_kh_ch = "";
                string noi_dong_xet = "K";
                string noi_dong_ch = "";
                string connString = string.Empty;
                DataTable dt = new DataTable();
                //ktra có nhập thiếu file không
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
                dlg.Title = "Select a Excel file";
                if (dlg.ShowDialog() == DialogResult.OK)
                    connString = dlg.FileName;
                // A cancelled dialog leaves connString empty, so the method returns without
                // reading anything.
                if (connString == string.Empty)
                {
                    return;
                }
               
                try
                {
                    
                    System.Data.OleDb.OleDbConnection excelConnection = new System.Data.OleDb.OleDbConnection();
                    // The path text decides the OLE DB provider: ACE for any path containing
                    // "xlsx", Jet otherwise. IMEX=1 with ImportMixedTypes=Text makes columns with
                    // mixed content come back as text, which the string comparisons below rely on.
                    if (connString.Contains("xlsx"))
                    {
                        excelConnection.ConnectionString =
                     "Provider=Microsoft.ACE.OLEDB.12.0;Data Source="
                     + connString
                     + ";Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        excelConnection.ConnectionString =
                     "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                     + connString
                     + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }

                    System.Data.OleDb.OleDbDataAdapter oleAdapter = new System.Data.OleDb.OleDbDataAdapter();

                    // Only a sheet named Sheet1 is read. Fill opens the closed connection itself
                    // and closes it again afterwards.
                    oleAdapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", excelConnection);
                    oleAdapter.Fill(dt);
                    
                    dt.TableName = "bill";

                    try {
                        // Rows with an empty ten_diem_rot are skipped entirely: they get no stt
                        // and no checks.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["ten_diem_rot"].ToString() != "")
                            {
                                // stt is the 1-based position in the sheet and counts skipped rows
                                // too. If the first row is blank, the second row gets stt 2.
                                dt.Rows[i]["stt"] = i + 1;
                                if(dt.Rows[i]["kenh"].ToString()== "Không")
                                {
                                    dt.Rows[i]["kenh"] = "0";
                                }
                                // Blank numeric cells become "0" so the database receives a number
                                // instead of an empty string.
                                if (dt.Rows[i]["so_kien"].ToString() == "")
                                {
                                    dt.Rows[i]["so_kien"] = "0";
                                }
                                if (dt.Rows[i]["km_psinh"].ToString() == "")
                                {
                                    dt.Rows[i]["km_psinh"] = "0";
                                }
                                if (dt.Rows[i]["don_gia"].ToString() == "")
                                {
                                    dt.Rows[i]["don_gia"] = "0";
                                }
                                if (dt.Rows[i]["pho_cam"].ToString() == "")
                                {
                                    dt.Rows[i]["pho_cam"] = "0";
                                }
                                if (dt.Rows[i]["boc_xep"].ToString() == "")
                                {
                                    dt.Rows[i]["boc_xep"] = "0";
                                }
                                // Each load label is matched exactly after Trim and replaced with
                                // a numeric string, for example "3.5T" becomes "3.50". A label not
                                // in this list passes through unchanged, and a blank one becomes
                                // "0".
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "0.8T")
                                {
                                    dt.Rows[i]["trong_tai"] = "0.8";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "1T")
                                {
                                    dt.Rows[i]["trong_tai"] = "1.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "1.25T")
                                {
                                    dt.Rows[i]["trong_tai"] = "1.25";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "1.4T")
                                {
                                    dt.Rows[i]["trong_tai"] = "1.40";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "1.5T")
                                {
                                    dt.Rows[i]["trong_tai"] = "1.50";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "2T")
                                {
                                    dt.Rows[i]["trong_tai"] = "1.25";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "2.5T")
                                {
                                    dt.Rows[i]["trong_tai"] = "2.50";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "3T")
                                {
                                    dt.Rows[i]["trong_tai"] = "3.0";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "3.5T")
                                {
                                    dt.Rows[i]["trong_tai"] = "3.50";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "4T")
                                {
                                    dt.Rows[i]["trong_tai"] = "4.0";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "5T")
                                {
                                    dt.Rows[i]["trong_tai"] = "5.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "6T")
                                {
                                    dt.Rows[i]["trong_tai"] = "6.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "7T")
                                {
                                    dt.Rows[i]["trong_tai"] = "7.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "8T")
                                {
                                    dt.Rows[i]["trong_tai"] = "8.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "9T")
                                {
                                    dt.Rows[i]["trong_tai"] = "9.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "10T")
                                {
                                    dt.Rows[i]["trong_tai"] = "10.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "11T")
                                {
                                    dt.Rows[i]["trong_tai"] = "11.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "12T")
                                {
                                    dt.Rows[i]["trong_tai"] = "12.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "13T")
                                {
                                    dt.Rows[i]["trong_tai"] = "13.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "14T")
                                {
                                    dt.Rows[i]["trong_tai"] = "14.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "15T")
                                {
                                    dt.Rows[i]["trong_tai"] = "15.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "16T")
                                {
                                    dt.Rows[i]["trong_tai"] = "16.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "17T")
                                {
                                    dt.Rows[i]["trong_tai"] = "17.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "18T")
                                {
                                    dt.Rows[i]["trong_tai"] = "18.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "19T")
                                {
                                    dt.Rows[i]["trong_tai"] = "19.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "20T")
                                {
                                    dt.Rows[i]["trong_tai"] = "20.00";
                                }
                                if (dt.Rows[i]["trong_tai"].ToString().Trim() == "")
                                {
                                    dt.Rows[i]["trong_tai"] = "0";
                                }
                                string so_hieu = dt.Rows[i]["bien_xe"].ToString();


                                //ktra biển xe
                                if (so_hieu != "")
                                {
                                    // Only a positive row index from bang.Fi_TIM_ROW counts as a
                                    // declared plate. An undeclared plate is recorded and the loop
                                    // is left at once, so only the first bad row is reported. A
                                    // blank plate skips this check.
                                    int row = bang.Fi_TIM_ROW(b_dt_xe, "ma", so_hieu);
                                    if (row > 0)
                                    {
                                        bien_xet = "K";
                                    }
                                    else
                                    {
                                        bien_xet = "C";
                                        bien_kh = so_hieu;
                                        break;
                                    }

                                }

                                //ktra mã khách hàng
                                ma_kh_xet = dt.Rows[i]["ma_kh"].ToString();
                                // The flag is reset for each row. The loop then scans the ma_kh
                                // dropdown rows for a "ma" cell equal to the sheet's code.
                                ma_kh_bao = "K";
                                for (int j = 0; j < ma_kh.Rows.Count; j++)
                                {
                                    if (ma_kh.Rows[j].Cells["ma"].Value.ToString() == ma_kh_xet)
                                    {
                                        ma_kh_bao = "C";
                                        break;
                                    }
                                }
                                // An unknown customer code is kept in ma_kh_ch and the scan stops.
                                // The message below tests ma_kh_ch rather than the flag, so a
                                // blank code stops the scan without showing a message.
                                if (ma_kh_bao == "K")
                                {
                                    ma_kh_ch = ma_kh_xet;
                                    break;
                                }


                                //ktra noi dong
                                if (dt.Rows[i]["kho_hang"].ToString() == "#N/A"|| dt.Rows[i]["kho_hang"].ToString() == "")
                                {
                                    noi_dong_xet = "C";
                                    noi_dong_ch = dt.Rows[i]["noi_dong"].ToString();
                                    break;
                                }
                            }
                        }
                        // Commits the edits made above so every row is in the Unchanged state
                        // before serialising.
                        dt.AcceptChanges();

                        // The checks are reported in this order: plate, customer, place. Each one
                        // returns, and the loop stops at its first failure, so at most one of them
                        // is usually set.
                        if (bien_xet == "C")
                        {
                            MessageBox.Show("loi:Biển xe chưa khai báo : " + bien_kh + " :loi");
                            return;
                        }

                        if (ma_kh_ch != "")
                        {
                            MessageBox.Show("loi:Khách hàng chưa khai báo : " + ma_kh_ch + " :loi");
                            return;
                        }
                        if (noi_dong_xet == "C")
                        {
                            MessageBox.Show("loi:Nơi đóng hàng chưa khai báo : " + noi_dong_ch + " :loi");
                            return;
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }


                    try
                    {
                        // Renames six sheet headers before the table is turned into XML. These six
                        // are the only headers changed; all other columns keep their sheet names.
                        bang.P_DOI_TENCOL(ref dt, "tinh_xa_nhat", "tinh");
                        bang.P_DOI_TENCOL(ref dt, "huyen_xa_nhat", "huyen");
                        bang.P_DOI_TENCOL(ref dt, "bien_xe", "bienxe");
                        bang.P_DOI_TENCOL(ref dt, "ten_lai_xe", "laixe");
                        bang.P_DOI_TENCOL(ref dt, "lai_xe", "ma_dtac");
                        bang.P_DOI_TENCOL(ref dt, "boc_xep", "bocxep");

                        string str = bang.bang_xml(dt);

                        // The procedure receives the entry date converted by chuyen.CNG_SO and the
                        // whole table as one XML string.
                        object[] dt7 = { chuyen.CNG_SO(ngay_adung.Text), str };

                        DataTable dt6 = dbsql.Fdt_LKE(dt7, "VTAI_CHUYEN_XE_NH_EXCEL_230");

                        // Only "1" in the first cell of the first row counts as success, and then
                        // the form is reset and reloaded. Any other value shows nothing. An empty
                        // result throws an IndexOutOfRangeException, which is not a SqlException
                        // and so ends in the silent outer catch.
                        if (dt6.Rows[0][0].ToString() == "1")
                        {
                            MessageBox.Show("Thêm mới thành công!");
                            P_MOI();

                            Get_Data();
                        }

                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                        b_thoat = "C";
                        return;
                    }


                }
                catch (Exception)
                {

                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Calls VTAI_LO_HANG_XOA once per row of b_dt_luu with its so_id. The try is outside the
        /// loop, so the first failing call silently skips all remaining rows.
        /// </summary>
        private void P_XOA_EXCEL()
        {

            try
            {
                for (int i = 0; i < b_dt_luu.Rows.Count; i++)
                {
                    object[] dt4 = { b_dt_luu.Rows[i]["so_id"].ToString() };
                    dbsql.P_GOIHAM(dt4, "VTAI_LO_HANG_XOA");
                }

            }
            catch (Exception)
            { }

        }

        /// <summary>
        /// Keeps ma_kh in step with ret_ma_kh as the user types.
        /// </summary>
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            ma_kh.Text = ret_ma_kh.Text;
        }

        private void ddl_noiphat_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ddl_noiphat_Leave(object sender, EventArgs e)
        {

        }
        private void ma1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in any of the three dimension fields (dai, rong, cao) recalculates the converted
        /// weight.
        /// </summary>
        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void rong_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        private void cao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
            }
        }

        /// <summary>
        /// Enter in the converted weight field recalculates the fare from it.
        /// </summary>
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_CUOC();
            }
        }
        
        /// <summary>
        /// For method "P", tien_tt becomes cuoc_chinh minus giamgia and is locked. pthuc_Leave
        /// later sets the same field from dthu, so once focus leaves pthuc the dthu-based value is
        /// the one that stays.
        /// </summary>
        private void pthuc_ValueChanged(object sender, EventArgs e)
        {
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(cuoc_chinh.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
            }
        }

        private void pthuc_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tien_tt_ValueChanged(object sender, EventArgs e)
        {

        }

        private void dr_kh1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving the customer control runs the full customer check.
        /// </summary>
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
            ktra_kh();
        }
        #region
        /// <summary>
        /// Checks the customer code in ma_kh and, if it is valid, loads the data that depends on
        /// it. An empty code returns at once. A code that is not in the list shows an error and
        /// returns focus. txtmakh is written only on the success path.
        /// </summary>
        void ktra_kh()
        {
            if (ma_kh.Text != "")
            {
                string ma_tim = ma_kh.Text;
                string so_tra = "";
                //KTRA MA THEO DANH SÁCH
                try
                {
                    try
                    {
                        // If no row is selected, reading SelectedRow.Cells throws, and the typed
                        // text is used as the code instead.
                        so_tra = ma_kh.SelectedRow.Cells["ma"].Text.Trim();
                    }
                    catch
                    {
                        so_tra = ma_tim;
                    }

                    //XET KH
                    string ktra_ma = "K";
                    // A blank code just returns focus to ma_kh without a message.
                    if (so_tra != "")
                    {
                        // A linear scan over the dropdown rows. On a match the control text is set
                        // to the exact stored code.
                        for (int i = 0; i < ma_kh.Rows.Count; i++)
                        {
                            if (ma_kh.Rows[i].Cells["ma"].Value.ToString() == so_tra)
                            {
                                ktra_ma = "C";
                                ma_kh.Text = so_tra;
                                break;
                            }
                        }
                        if (ktra_ma == "C")
                        {
                            if (ma_kh.Text != "")
                            {
                                // Contact, drop points and warehouses are loaded in this order,
                                // and only after the code has been confirmed.
                                ma_kh_lhe();

                                //XÉT ĐIỂM RÓT
                                P_LKE_DIEM_ROT();

                                //XÉT KHO
                                P_LKE_KHO();

                                //Nơi nhận mặc định
                                if (so_hieu.Text == "")
                                {
                                    if (ma_kh.Text == "DKSH")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "TTT";
                                            kluong.Value = "1";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            // If the procedure returns no rows, Rows[0] throws,
                                            // and the catch clears kh_gui, sets kluong to "0" and
                                            // empties the data source. The first block alone also
                                            // sets kluong to 1 and ky_thue to index 3.
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                            ky_thue.SelectedIndex = 3;
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    // Same pattern as the block above, but kluong is not set on
                                    // success; it is reset to "0" only on failure.
                                    if (ma_kh.Text == "SCHENKERDECATHLON")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "BNH";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "Vinfa")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "VSP";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "WOOJIN")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "BNH";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "SCKHB01")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "BNH";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "SCKNU01")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "VSP";
                                            DataTable dt63 = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");
                                            bang.bang_ultra(ref ultraDataSource2, dt63);
                                            ddl_noiphat.Value = dt63.Rows[0]["tinh"].ToString();
                                        }
                                        catch
                                        {
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("lỗi:Sai mã khách hàng:lỗi");
                                ma_kh.Focus();
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("lỗi:Sai mã khách hàng:lỗi");
                            ma_kh.Focus();
                            return;
                        }
                    }
                    else
                    {
                        ma_kh.Focus();
                        return;
                    }

                    txtmakh.Text = so_tra;
                }
                catch
                {

                }
            }
            else
            {
                return;
            }
        }
        #endregion
        private void ma_kh_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ma_kh.Text != "")
                {
                }
            }
        }

        /// <summary>
        /// Enter in the parcel count runs TINH_KLUONG_QD before TINH_CUOC, the same order as when
        /// the dimension and kluong_qd Enter handlers are used one after the other.
        /// </summary>
        private void sokien_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                TINH_CUOC();

            }
        }

        private void label28_Click(object sender, EventArgs e)
        {

        }

        private void dvu_db_Leave(object sender, EventArgs e)
        {

        }

        private void cu(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Moves focus to dvu_db as soon as the converted weight field is left.
        /// </summary>
        private void kluong_qd_Leave(object sender, EventArgs e)
        {
            dvu_db.Focus();

        }

        private void sokien_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nv_gn_TextChanged(object sender, EventArgs e)
        {

        }

        private void sokien_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The print button and the preview button share bill_a5. Only the argument "xem" shows the
        /// report window.
        /// </summary>
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }
       
        /// <summary>
        /// Builds the receipt report for the selected item. It loads the main data from
        /// CPN_BC_HK_230 and the receipt data from CPN_PHIEU_THU_SK_179, then puts copies of both
        /// into dsIN as tables CH and TSO for phieu_thu_230.rpt.
        /// </summary>
        private void bill_a5(string b_kieu)
        {

            DataSet dS = new DataSet();
            DataTable dt = new DataTable(), dtCtu = new DataTable(), dtPhieu = new DataTable();
            DataSet dsIN = new DataSet();
            // soid "0" means no item is selected, so nothing is queried.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }

            int ngay = 0;

            // Text containing "/" has its first 10 characters passed to chuyen.CNG_SO. Any other
            // text is treated as eight digits ddMMyyyy: characters 4–7, then 2–3, then 0–1 are
            // joined and parsed as the integer yyyyMMdd.
            if (ngay_adung.Text.Contains("/"))
            {
                ngay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                ngay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }

            object[] dt2 = { ngay.ToString(), soid.Text, ma_kh.Text };
            dt = dbsql.Fdt_LKE(dt2, "CPN_BC_HK_230");

            /////////DATA PHIẾU THU


            object[] dt11 = { soid.Text };
            string strsql = "CPN_PHIEU_THU_SK_179";
            DataTable dt51 = new DataTable();
            dt51 = dbsql.Fdt_LKE(dt11, strsql);

            // When no receipt row exists, a placeholder row is added with "1" in the first column
            // and blanks in the next five, so the report still has one row. This needs the result
            // to have at least six columns.
            if (dt51.Rows.Count == 0)
            {
                DataRow dr = dt51.NewRow();
                dr[0] = "1";
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";
                dt51.Rows.Add(dr);
            }
            // Copies go into dsIN, so dt51 and dt stay outside that DataSet. The table names TSO
            // and CH are the names the DataSet exposes to the report.
            dt51.TableName = "TSO";
            dsIN.Tables.Add(dt51.Copy());

            dt.TableName = "CH";
            dsIN.Tables.Add(dt.Copy());

            if (b_kieu == "xem")
            {
                BC_KT frm = new BC_KT(dsIN, "phieu_thu_230.rpt", "");
                frm.Show();
            }
            else
            {
                BC_KT frm = new BC_KT(dsIN, "phieu_thu_230.rpt", "");
            }
        }

        /// <summary>
        /// First recalculates the fare when kluong parses to a positive number; a parse failure is
        /// ignored. Then tien_tt is set by method: "P" gives dthu minus giamgia, locked (dthu
        /// 300000 with giamgia 20000 gives 280000); "T" gives 0, locked; any other method unlocks
        /// the field.
        /// </summary>
        private void pthuc_Leave(object sender, EventArgs e)
        {
            double kluong_qd_xet = 0;
            try
            {
                kluong_qd_xet = double.Parse(kluong.Value.ToString());
                if (kluong_qd_xet > 0)
                {
                    TINH_CUOC();
                }
            }
            catch { }

            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;

            }
            else if (pthuc.SelectedValue.ToString() == "T")//TIỀN MẶT
            {
                tien_tt.ReadOnly = true;
                tien_tt.Value = 0;
            }
            else
            {
                tien_tt.ReadOnly = false;
            }

        }

        /// <summary>
        /// Moves focus on to kluong after the delivery field.
        /// </summary>
        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {
            kluong.Focus();
        }

        private void giamgia_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving the selection reloads with Get_Data and then clears the entry fields with P_MOI.
        /// This is the reverse of the order used after a successful import.
        /// </summary>
        private void chon_Leave(object sender, EventArgs e)
        {
            Get_Data();
            P_MOI();
        }

        private void gio_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// F1 opens the add-on service window. If form2.Ff_MO returns null, a new instance is built
        /// with blank arguments and a tong_lx of "0". Setting Owner to this keeps the window above
        /// the form, and Activate brings it to the front.
        /// </summary>
        private void gio_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode== Keys.Return)
            {
            }
            if (e.KeyCode == Keys.F1)
            {
                string bien_xe = "", noi_phat = "", noi_den = "", dai_tac = "", b_sobay = "", b_ma_tke = "", b_mdp = "", b_tong_lx = "0", b_kenh = "", b_nguoi_gn = "", b_lxe = "", b_biensoxe = "";

                frm_dvgt_vtai fFrom = (frm_dvgt_vtai)form2.Ff_MO("frm_dvgt_vtai");
                if (fFrom == null) fFrom = new frm_dvgt_vtai(bien_xe, noi_phat, noi_den, dai_tac, b_sobay, b_ma_tke, b_mdp, b_tong_lx, b_kenh, b_nguoi_gn, b_lxe, b_biensoxe);

                fFrom.Owner = this;
                fFrom.Show();
                fFrom.Activate();


            }
        }

        private void gio_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changing the origin selection recalculates the fare only when kluong already parses to a
        /// positive number; errors are ignored.
        /// </summary>
        private void ddl_noiphat_SelectionChanged(object sender, EventArgs e)
        {
            double kluong_qd_xet = 0;
            try
            {
                kluong_qd_xet = double.Parse(kluong.Value.ToString());
                if (kluong_qd_xet > 0)
                {
                    TINH_CUOC();
                }
            }
            catch { }
        }

        private void gio_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the date field reloads the list for the date and then clears the entry fields.
        /// </summary>
        private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Get_Data();
                P_MOI();
            }
        }

        private void ddl_noiphat_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
    }
}
