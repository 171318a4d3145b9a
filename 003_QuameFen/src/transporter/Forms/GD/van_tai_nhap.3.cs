/*
 * Runs the event logic of the shipment entry form. Leave and Enter-key handlers chain the
 * converted-weight, freight and amount-paid calculations, and ktra_kh checks the customer code and
 * fills default pickup points. nhap_file reads trip rows from the sheet named Sheet1 of a chosen
 * Excel workbook. It normalises blank numbers and tonnage labels, checks each row's vehicle,
 * customer and warehouse against data the form has already loaded, then sends the table as XML to
 * a stored procedure. The payment mode in pthuc decides whether tien_tt is computed and locked or
 * left open for typing. bill_a5 collects two result sets into a DataSet for the receipt report,
 * and btnbosung exports the list grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;

namespace transporter.Forms.GD
{
    public partial class van_tai_nhap : fnhap
    {
        private void kluong_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Checks the amount paid only while trang_thai reads "Đối soát". In any other state, any
        /// value is accepted here.
        /// </summary>
        private void tien_tt_Leave(object sender, EventArgs e)
        {
            if (trang_thai.Text == "Đối soát")
            {
                // The amount paid may not exceed revenue minus discount. For example, with dthu
                // 1,000,000 and giamgia 100,000, the ceiling is 900,000, so 950,000 is rejected
                // and focus goes back to tien_tt.
                if (chuyen.OBJ_I(tien_tt.Value) > chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value))
                {
                    MessageBox.Show("loi:Tổng cước thanh toán không hợp lệ:loi");
                    tien_tt.Focus();
                    return;
                }
                // A zero amount paid resets dthu to the stored b_tong_cuoc, so a cleared payment
                // also restores the full freight total.
                if (chuyen.OBJ_I(tien_tt.Value) == 0)
                {
                    dthu.Value = b_tong_cuoc;
                }
            }
        }
        private void gr_lke_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// CHUYEN_HANG runs after every key release in the list grid, including navigation keys
        /// such as the arrows, not only after edits.
        /// </summary>
        private void gr_lke_KeyUp(object sender, KeyEventArgs e)
        {
            CHUYEN_HANG();
        }
        /// <summary>
        /// Recomputes the amount paid once the discount is left. For example, dthu 500,000 and
        /// giamgia 50,000 gives tien_tt 450,000, unless the mode is "T".
        /// </summary>
        private void giamgia_Leave(object sender, EventArgs e)
        {
            try
            {
                // Mode "T" forces the amount paid to zero and locks the field. With no mode
                // selected, SelectedValue is null, ToString throws, and the empty catch leaves
                // tien_tt unchanged.
                if (pthuc.SelectedValue.ToString() == "T")
                {
                    tien_tt.ReadOnly = true;
                    tien_tt.Value = 0;
                }
                else
                    tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
            }
            catch
            {
            }
        }
        private void btnbosung_Click(object sender, EventArgs e)
        {
            // Builds a DataTable from the rows of gr_lke so the list can be written to Excel.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);

            // Drops these fourteen columns from the table before export, so the spreadsheet
            // carries only the remaining grid columns.
            bang.P_BO_COT(ref dt, new string[] { "so_id", "dchi_gui", "nnhan_nhan", "dthoai_nhan", "bang_cuoc", "tien_tt", "cuoc_chinh", "dvu_db", "ma_tke", "bill_dtac", "cuoc_lx", "pp_lx", "tong_lx", "ten_ctu" });
            bang.Excel_FromDataTable(dt);
        }

        /// <summary>
        /// Imports a trip list from Excel. Rows are checked one at a time, and the first row with
        /// an unknown vehicle, an unknown customer or a missing warehouse stops the scan. Nothing
        /// is sent to the database until every checked row passes.
        /// </summary>
        private void nhap_file()
        {
            try
            {
                // b_so_id_ctu is reset to "0" before the file dialog opens, so it is reset even
                // when the user cancels.
                b_so_id_ctu = "0";

                #region Báo lỗi
                // Each check keeps a flag pair, "K" for passed and "C" for failed, plus the
                // offending value for the error message.
                string kt_bien_xe_tthai = "K";
                string b_bien_xe_raxd = "";

                string kt_makh_tthai = "K";
                string b_ma_kh_raxd = "";

                string kt_noidong_tthai = "K";
                string b_noi_dong_raxd = "";
                #endregion

                String _path = string.Empty;
                DataTable dt = new DataTable();
                OpenFileDialog ofd = new OpenFileDialog();
                // Offers both legacy .xls and .xlsx workbooks. The provider is chosen from the
                // path further down.
                ofd.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
                ofd.Title = "Select a Excel file";
                if (ofd.ShowDialog() == DialogResult.OK)
                    _path = ofd.FileName;
                // Get the name of the file
                if (_path == string.Empty)
                {
                    return;

                }

                try
                {
                    OleDbConnection connection = new OleDbConnection();
                    // A path containing "xlsx" anywhere uses the ACE 12.0 provider, and all other
                    // paths use Jet 4.0. IMEX=1 with ImportMixedTypes=Text makes mixed-type
                    // columns come back as text, which is why the checks below compare strings.
                    if (_path.Contains("xlsx"))
                    {
                        connection.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;" +
                                    "Data Source=" + _path + ";" + "Extended Properties=\"Excel 12.0;IMEX=1;ImportMixedTypes=Text\";";
                    }
                    else
                    {
                        connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                                   + _path + ";Extended Properties=\"Excel 8.0;IMEX=1;TypeGuessRows=100;ImportMixedTypes=Text\";";
                    }



                    OleDbDataAdapter adapter = new OleDbDataAdapter();
                    // Only a sheet named Sheet1 is read. A workbook without that sheet throws
                    // inside Fill.
                    adapter = new OleDbDataAdapter("select * from  [Sheet1$]", connection);

                    // Fill opens and closes the connection itself, so the connection is never
                    // opened here.
                    adapter.Fill(dt);
                    dt.TableName = "bill";
                    try
                    {
                        // A missing expected column, such as ten_diem_rot or kho_hang, makes the
                        // indexer throw. The catch below then shows that message and stops the
                        // import.
                        for (int t = 0; t < dt.Rows.Count; t++)
                        {
                            // Rows with a blank ten_diem_rot are skipped for both numbering and
                            // checking. stt takes the table position plus one, so if rows 0 and 2
                            // are filled and row 1 is blank, they get stt 1 and 3.
                            if (dt.Rows[t]["ten_diem_rot"].ToString() != "")
                            {
                                dt.Rows[t]["stt"] = t + 1;

                                // The text "Không" in kenh is stored as "0". Any other value
                                // passes through unchanged.
                                if (dt.Rows[t]["kenh"].ToString() == "Không")
                                {
                                    dt.Rows[t]["kenh"] = "0";
                                }

                                // Blank numeric cells become "0" so the stored procedure receives
                                // a number rather than an empty string.
                                if (dt.Rows[t]["so_kien"].ToString() == "")
                                {
                                    dt.Rows[t]["so_kien"] = "0";
                                }

                                if (dt.Rows[t]["km_psinh"].ToString() == "")
                                {
                                    dt.Rows[t]["km_psinh"] = "0";
                                }

                                if (dt.Rows[t]["don_gia"].ToString() == "")
                                {
                                    dt.Rows[t]["don_gia"] = "0";
                                }

                                if (dt.Rows[t]["pho_cam"].ToString() == "")
                                {
                                    dt.Rows[t]["pho_cam"] = "0";
                                }

                                if (dt.Rows[t]["boc_xep"].ToString() == "")
                                {
                                    dt.Rows[t]["boc_xep"] = "0";
                                }

                                // Tonnage labels from 0.8T to 20T are turned into plain numbers.
                                // For example, "2.5T" becomes "2.50" and "3T" becomes "3.0". A
                                // label not in this list, such as "21T", is sent unchanged.
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "0.8T")
                                {
                                    dt.Rows[t]["trong_tai"] = "0.8";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "1T")
                                {
                                    dt.Rows[t]["trong_tai"] = "1.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "1.25T")
                                {
                                    dt.Rows[t]["trong_tai"] = "1.25";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "1.4T")
                                {
                                    dt.Rows[t]["trong_tai"] = "1.40";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "1.5T")
                                {
                                    dt.Rows[t]["trong_tai"] = "1.50";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "2T")
                                {
                                    dt.Rows[t]["trong_tai"] = "2.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "2.5T")
                                {
                                    dt.Rows[t]["trong_tai"] = "2.50";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "3T")
                                {
                                    dt.Rows[t]["trong_tai"] = "3.0";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "3.5T")
                                {
                                    dt.Rows[t]["trong_tai"] = "3.50";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "4T")
                                {
                                    dt.Rows[t]["trong_tai"] = "4.0";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "5T")
                                {
                                    dt.Rows[t]["trong_tai"] = "5.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "6T")
                                {
                                    dt.Rows[t]["trong_tai"] = "6.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "7T")
                                {
                                    dt.Rows[t]["trong_tai"] = "7.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "8T")
                                {
                                    dt.Rows[t]["trong_tai"] = "8.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "9T")
                                {
                                    dt.Rows[t]["trong_tai"] = "9.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "10T")
                                {
                                    dt.Rows[t]["trong_tai"] = "10.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "11T")
                                {
                                    dt.Rows[t]["trong_tai"] = "11.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "12T")
                                {
                                    dt.Rows[t]["trong_tai"] = "12.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "13T")
                                {
                                    dt.Rows[t]["trong_tai"] = "13.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "14T")
                                {
                                    dt.Rows[t]["trong_tai"] = "14.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "15T")
                                {
                                    dt.Rows[t]["trong_tai"] = "15.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "16T")
                                {
                                    dt.Rows[t]["trong_tai"] = "16.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "17T")
                                {
                                    dt.Rows[t]["trong_tai"] = "17.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "18T")
                                {
                                    dt.Rows[t]["trong_tai"] = "18.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "19T")
                                {
                                    dt.Rows[t]["trong_tai"] = "19.00";
                                }
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "20T")
                                {
                                    dt.Rows[t]["trong_tai"] = "20.00";
                                }
                                // A blank tonnage becomes "0", the same as the other blank numeric
                                // columns.
                                if (dt.Rows[t]["trong_tai"].ToString().Trim() == "")
                                {
                                    dt.Rows[t]["trong_tai"] = "0";
                                }

                                // A non-blank plate must be found in the "ma" column of b_dt_xe.
                                // Only a result above zero counts as found. A blank plate skips
                                // this check.
                                string sBien_xe = dt.Rows[t]["bien_xe"].ToString();
                                if (sBien_xe != "")
                                {
                                    int iposx = bang.Fi_TIM_ROW(b_dt_xe, "ma", sBien_xe);
                                    if (iposx > 0)
                                    {
                                        kt_bien_xe_tthai = "K";
                                    }
                                    else
                                    {
                                        kt_bien_xe_tthai = "C";
                                        b_bien_xe_raxd = sBien_xe;
                                        // The break stops the scan at the first failing row, so
                                        // only one problem is reported per import attempt.
                                        break;
                                    }
                                }

                                // The customer code must equal, as an exact case-sensitive string,
                                // the "ma" cell of some row in the ma_kh combo grid.
                                string b_ma_kh = dt.Rows[t]["ma_kh"].ToString();
                                kt_makh_tthai = "K";
                                for (int i = 0; i < ma_kh.Rows.Count; i++)
                                {
                                    if (ma_kh.Rows[i].Cells["ma"].Value.ToString() == b_ma_kh)
                                    {
                                        kt_makh_tthai = "C";

                                        break;
                                    }
                                }
                                if (kt_makh_tthai == "K")
                                {
                                    b_ma_kh_raxd = b_ma_kh;
                                    break;
                                }

                                // "#N/A" is the text Excel shows for a failed lookup formula.
                                // Either that or a blank kho_hang is treated as an undeclared
                                // loading point, and the message names the row's noi_dong.
                                if (dt.Rows[t]["kho_hang"].ToString() == "#N/A" || dt.Rows[t]["kho_hang"].ToString() == "")
                                {
                                    kt_noidong_tthai = "C";
                                    b_noi_dong_raxd = dt.Rows[t]["noi_dong"].ToString();
                                    break;
                                }

                            }


                        }
                        // Commits the normalised values so the table holds them as unchanged rows
                        // before the XML is built.
                        dt.AcceptChanges();
                        // When several flags are set, only the first message in the order vehicle,
                        // customer, warehouse is shown, and the import returns.
                        if (kt_bien_xe_tthai == "C")
                        {
                            MessageBox.Show("loi:Biển xe chưa khai báo : " + b_bien_xe_raxd + " :loi");
                            return;
                        }
                        if (b_ma_kh_raxd != "")
                        {
                            MessageBox.Show("loi:Khách hàng chưa khai báo : " + b_ma_kh_raxd + " :loi");
                            return;
                        }

                        if (kt_noidong_tthai == "C")
                        {
                            MessageBox.Show("loi:Nơi đóng hàng chưa khai báo : " + b_noi_dong_raxd + " :loi");
                            return;
                        }
                    }
                    catch(Exception ex)
                    {
                        // This catch also receives column-not-found errors from the row loop, so a
                        // mistyped header in the sheet surfaces here.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    
                    try
                    {
                        // Renames the Excel headers to the column names used in the XML sent to
                        // VTAI_CHUYEN_XE_NH_EXCEL_230. This happens after validation because the
                        // checks above read the original names, such as bien_xe and boc_xep.
                        bang.P_DOI_TENCOL(ref dt, "tinh_xa_nhat", "tinh");
                        bang.P_DOI_TENCOL(ref dt, "huyen_xa_nhat", "huyen");
                        bang.P_DOI_TENCOL(ref dt, "bien_xe", "bienxe");
                        bang.P_DOI_TENCOL(ref dt, "ten_lai_xe", "laixe");
                        bang.P_DOI_TENCOL(ref dt, "lai_xe", "ma_dtac");
                        bang.P_DOI_TENCOL(ref dt, "boc_xep", "bocxep");

                        // The whole sheet goes in one call, as XML plus the working date converted
                        // by chuyen.CNG_SO.
                        string b_xml = bang.bang_xml(dt);
                        object[] _params = new object[] { chuyen.CNG_SO(ngay_adung.Text), b_xml };
                        DataTable dt_CT = dbsql.Fdt_LKE(_params, "VTAI_CHUYEN_XE_NH_EXCEL_230");

                        // Only a first cell of "1" counts as success. In that case the entry
                        // fields are cleared and then the list is reloaded. Any other result shows
                        // nothing.
                        if (dt_CT.Rows[0][0].ToString() == "1")
                        {
                            MessageBox.Show("Thêm mới thành công!");
                            P_MOI();
                            Get_Data();
                        }
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show(ex.Message);

                        // b_thoat is set to "C" only when the database raises a SqlException.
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
        /// Calls VTAI_LO_HANG_XOA once for each so_id in b_dt_luu. The empty catch means the first
        /// failure ends the loop, leaves later rows unprocessed and shows no message.
        /// </summary>
        private void P_XOA_EXCEL()
        {
            try
            {
                for (int i = 0; i < b_dt_luu.Rows.Count; i++)
                {
                    object[] _params = new object[] { b_dt_luu.Rows[i]["so_id"].ToString() };
                    dbsql.P_GOIHAM(_params, "VTAI_LO_HANG_XOA");
                }
            }
            catch(Exception)
            {
            }
        }
        private void ret_ma_kh_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the text typed into ret_ma_kh into the ma_kh combo.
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
        /// Pressing Enter in a length, width or height box recomputes the converted weight through
        /// TINH_KLUONG_QD.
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
        private void kluong_qd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the converted-weight box recomputes freight from the value now shown.
                TINH_CUOC();
            }
        }
        private void pthuc_ValueChanged(object sender, EventArgs e)
        {
            // For mode "P", the amount paid is cuoc_chinh minus giamgia and is locked. pthuc_Leave
            // recomputes it from dthu instead, so the value can change when the field is left.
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
        private void dr_kh1_Leave(object sender, EventArgs e)
        {
            // The customer is checked when focus leaves dr_kh1.
            ktra_kh();
        }
        /// <summary>
        /// Checks the customer code against the rows of the ma_kh grid. On a match it loads the
        /// customer's contact details, drop points and warehouses. For a new shipment with one of
        /// six listed customer codes, it also fills the sender, default pickup points and origin.
        /// </summary>
        void ktra_kh()
        {
            if (ma_kh.Text != "")
            {

                string ma = ma_kh.Text;
                string ma_hang="";

                try
                {
                    try
                    {
                        // SelectedRow is null when nothing was picked from the list. The resulting
                        // exception falls back to the typed text.
                        ma_hang = ma_kh.SelectedRow.Cells["ma"].Text.Trim();
                    }
                    catch
                    {
                        ma_hang = ma;
                    }

                    string kt = "K";
                    if (ma_hang != "")
                    {
                        // An exact match in the "ma" column also rewrites ma_kh.Text to the
                        // matched code.
                        for (int i = 0; i < ma_kh.Rows.Count; i++)
                        {
                            if (ma_kh.Rows[i].Cells["ma"].Value.ToString() == ma_hang)
                            {
                                kt = "C";
                                ma_kh.Text = ma_hang;
                                break;
                            }
                        }
                        if (kt == "C")
                        {
                            if (ma_kh.Text != "")
                            {
                                // These three loads run before the defaults below, and always for
                                // a matched customer, whether or not the shipment is new.
                                ma_kh_lhe();
                                P_LKE_DIEM_ROT();
                                P_LKE_KHO();

                                // An empty so_hieu means a new, unsaved shipment. Defaults are
                                // applied only then, so existing shipments keep their saved sender
                                // and pickup data.
                                if (so_hieu.Text == "")
                                {

                                    // Each of the six listed customer codes sets a fixed kh_gui
                                    // value and loads the customer's default pickup points into
                                    // ultraDataSource2. The first block also sets kluong to "1"
                                    // and ky_thue to index 3.
                                    if (ma_kh.Text == "DKSH")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "TTT";
                                            kluong.Value = "1";
                                            // ddl_noiphat takes the "tinh" of the first row
                                            // returned. If no rows come back, Rows[0] throws and
                                            // the catch below clears the defaults.
                                            DataTable dt_dd_gung = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");

                                            bang.bang_ultra(ref ultraDataSource2, dt_dd_gung);

                                            ddl_noiphat.Value = dt_dd_gung.Rows[0]["tinh"].ToString();
                                            ky_thue.SelectedIndex = 3;
                                        }
                                        catch
                                        {
                                            // On any failure the sender is blanked, weight is set
                                            // to "0" and the pickup list is emptied, so no partial
                                            // defaults remain.
                                            kh_gui.Value = "";
                                            kluong.Value = "0";
                                            ultraDataSource2.Rows.Clear();
                                        }
                                    }

                                    if (ma_kh.Text == "SCHENKERDECATHLON")
                                    {
                                        try
                                        {
                                            kh_gui.Value = "BNH";

                                            DataTable dt_dd_gung = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");

                                            bang.bang_ultra(ref ultraDataSource2, dt_dd_gung);

                                            ddl_noiphat.Value = dt_dd_gung.Rows[0]["tinh"].ToString();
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

                                            DataTable dt_dd_gung = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");

                                            bang.bang_ultra(ref ultraDataSource2, dt_dd_gung);

                                            ddl_noiphat.Value = dt_dd_gung.Rows[0]["tinh"].ToString();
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

                                            DataTable dt_dd_gung = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");

                                            bang.bang_ultra(ref ultraDataSource2, dt_dd_gung);

                                            ddl_noiphat.Value = dt_dd_gung.Rows[0]["tinh"].ToString();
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

                                            DataTable dt_dd_gung = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");

                                            bang.bang_ultra(ref ultraDataSource2, dt_dd_gung);

                                            ddl_noiphat.Value = dt_dd_gung.Rows[0]["tinh"].ToString();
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

                                            DataTable dt_dd_gung = dbsql.Fdt_LKE(new[] { ma_kh.Text }, "VTAI_DIEM_NHAN_LKE_MACDINH");

                                            bang.bang_ultra(ref ultraDataSource2, dt_dd_gung);

                                            ddl_noiphat.Value = dt_dd_gung.Rows[0]["tinh"].ToString();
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
                        // An empty code after trimming returns focus to ma_kh with no message.
                        ma_kh.Focus();
                        return;
                    }

                    // txtmakh is updated only on the success path, because every failure branch
                    // returns first.
                    txtmakh.Text = ma_hang;
                }
                catch
                {
                }

            }
            else
            {
              
            }
        }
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
        /// Enter in the parcel count updates the converted weight first, then freight, so TINH_CUOC
        /// sees the new weight.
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
        private void kluong_qd_Leave(object sender, EventArgs e)
        {
            // Leaving the converted-weight box moves focus straight to dvu_db.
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
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }
        /// <summary>
        /// Builds the receipt DataSet from two result sets. The "xem" argument opens the
        /// phieu_thu_230.rpt report in a window.
        /// </summary>
        private void bill_a5(string b_kieu)
        {

            DataSet ds1 = new DataSet();
            DataTable dt = new DataTable();
            DataTable dt_mai = new DataTable();
            DataTable dt1 = new DataTable();
            DataSet ds = new DataSet();

            // A soid of "0" means no shipment is selected.
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
                return;
            }
            int songay = 0;
            // A date containing "/" has its first ten characters converted by chuyen.CNG_SO.
            // Otherwise the text is read as eight ddMMyyyy digits and rearranged to yyyyMMdd.
            // Shorter text throws from Substring.
            if (ngay_adung.Text.Contains("/"))
            {
                songay = chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                songay = int.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }
            object[] _params = new[] { 
                songay.ToString(),
                soid.Text,
                ma_kh.Text
            };
            // The shipment detail comes from the working date, soid and customer code, and becomes
            // the report table "CH".
            dt = dbsql.Fdt_LKE(_params, "CPN_BC_HK_230");

            object[] _params1 = new[] { 
                soid.Text
            };
            string gd = "CPN_PHIEU_THU_SK_179";
            DataTable dtp = new DataTable();
            dtp = dbsql.Fdt_LKE(_params1, gd);
            // With no receipt record, a placeholder row holds "1" in the first column and empty
            // strings in the next five. This needs the result to have at least six columns and
            // keeps the report from receiving an empty "TSO" table.
            if (dtp.Rows.Count == 0)
            {
                DataRow dr = dtp.NewRow();
                dr[0] = "1";
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";

                dtp.Rows.Add(dr);

            }


            // The table names "TSO" and "CH" are the names the DataSet passes to the report.
            // Copies are added so the DataSet holds its own tables, separate from dt and dtp.
            dtp.TableName = "TSO";
            ds.Tables.Add(dtp.Copy());

            dt.TableName = "CH";
            ds.Tables.Add(dt.Copy());

            if (b_kieu == "xem")
            {
                QuameFen.BC_KT f2 = new QuameFen.BC_KT(ds, "phieu_thu_230.rpt", "");
                f2.Show();
            }
            else
            {
                QuameFen.BC_KT f2 = new QuameFen.BC_KT(ds, "phieu_thu_230.rpt", "");
            }
        }

        private void pthuc_Leave(object sender, EventArgs e)
        {
            // Freight is recomputed only when kluong parses as a number above zero. A blank or
            // non-numeric weight is skipped silently.
            double kluong_qd = 0;
            try
            {
                kluong_qd = Double.Parse(kluong.Value.ToString());
                if (kluong_qd > 0)
                {
                    TINH_CUOC();
                }
            }
            catch
            {
            }
            // Mode "P" locks tien_tt at dthu minus giamgia, and "T" locks it at zero. Any other
            // mode unlocks tien_tt for typing.
            if (pthuc.SelectedValue.ToString() == "P")
            {
                tien_tt.Value = chuyen.OBJ_I(dthu.Value) - chuyen.OBJ_I(giamgia.Value);
                tien_tt.ReadOnly = true;
            }
            else if (pthuc.SelectedValue.ToString() == "T")
            {
                tien_tt.ReadOnly = true;
                tien_tt.Value = 0;
            }
            else
            {
                tien_tt.ReadOnly = false;
            }
        }
        private void dr_giaonhan_Leave(object sender, EventArgs e)
        {
            // Leaving dr_giaonhan moves focus to the weight box.
            kluong.Focus();
        }
        private void giamgia_ValueChanged(object sender, EventArgs e)
        {

        }
        private void chon_Leave(object sender, EventArgs e)
        {
            // Reloads the list first and then clears the entry fields. nhap_file calls these two
            // in the opposite order.
            Get_Data();
            P_MOI();
        }
        private void gio_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// F1 opens the value-added service form owned by this form. Enter has no action.
        /// </summary>
        private void gio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
            if (e.KeyCode == Keys.F1)
            {
                // An already open instance is reused. Otherwise a new one is created with twelve
                // arguments, all empty except "0" in the eighth.
                frm_dvgt_vtai frm_chedo1 = (frm_dvgt_vtai)form2.Ff_MO("frm_dvgt_vtai");
                if (frm_chedo1 == null)
                {
                    frm_chedo1 = new frm_dvgt_vtai("", "", "", "", "", "", "", "0", "", "", "", "");
                }
                // Setting Owner keeps the service form above this one, and Activate brings a
                // reused instance to the front.
                frm_chedo1.Owner = this;
                frm_chedo1.Show();
                frm_chedo1.Activate();
            }
        }
        private void gio_SelectionChanged(object sender, EventArgs e)
        {

        }
        private void ddl_noiphat_SelectionChanged(object sender, EventArgs e)
        {
            // Changing the origin recomputes freight only when a weight above zero has already
            // been entered.
            double kluong_qd = 0;
            try
            {
                kluong_qd = Double.Parse(kluong.Value.ToString());
                if (kluong_qd > 0)
                {
                    TINH_CUOC();
                }
            }
            catch
            {

            }

        }
        private void gio_Click(object sender, EventArgs e)
        {

        }
        private void ngay_adung_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Enter in the date box reloads the list for that date and then clears the entry
            // fields.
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
