using Cthuvien;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using DevComponents.Editors.IpAddress;
using DevComponents.Schedule;
using DevComponents.Schedule.Model;
using Infragistics.Win.UltraWinGrid;

using Infragistics.Shared;
using Infragistics.Win.UltraWinDataSource;
using System.Net.Http.Headers;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_dropship : Cthuvien.fnhap
    {      
        private void gr_lke_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            se.se_nsd b_kytu = se.Fse_KTRA();
            // The cod rule applies only to saved rows, meaning a non-empty so_id, and only for
            // unit 740.
            if (gr_lke.ActiveRow.Cells["so_id"].Value.ToString() != "")
            {
                if (b_kytu.ma_dvi == "740")
                {
                    // With the "C" permission, cod is always editable. Without it, a row that
                    // already holds a non-zero cod value is locked, so an entered COD amount
                    // cannot be changed.
                    if (lenh.FQL_HOI_Q("CPN", "NBO", "Q") == "C") 
                    {
                        gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                    else
                    {
                        // cod counts as empty when it is "0" or blank, and only then stays
                        // editable.
                        if (((gr_lke.ActiveRow.Cells["cod"].Value.ToString() != "0") && (gr_lke.ActiveRow.Cells["cod"].Value.ToString().Trim() != "")))
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.Disabled;
                        else
                            gr_lke.DisplayLayout.Bands[0].Columns["cod"].CellActivation = Activation.AllowEdit;
                    }
                }


            }
        }
        private void btn_in_nhieu_Click(object sender, EventArgs e)
        {
                bill_a5_ttiep("");
        }
        
        private void trang_thai_TextChanged(object sender, EventArgs e)
        {
            CT_TREO();
        }
        /// <summary>
        /// Sets the column checkboxes from the hold state, then pushes every checkbox to gr_lke
        /// through chon_cot. The chon_cot calls must come after the flags are set, or the grid
        /// shows the old layout.
        /// </summary>
        private void CT_TREO()
        {
            if (trang_thai.Text == "Treo")
            {
                
                bill_dtac.Checked = false;
                loai_bp.Checked = false;
                ma_kh.Checked = false;
                phong.Checked = false;
                dchi.Checked = false;
                huyen.Checked = false;
                vung_sau.Checked = false;
                ghi_chu.Checked = false;
                pt_tt.Checked = false;

                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                cod.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                


            }
            else
            {
                // When not on hold, the defaults are restored only when b_so_id_sdbs is "0".
                // Otherwise the checkbox states are left as they are.
                if (b_so_id_sdbs == "0")
                {
                    bill_dtac.Checked = true;
                    loai_bp.Checked = true;
                    ma_kh.Checked = true;
                    phong.Checked = true;
                    dchi.Checked = true;
                    huyen.Checked = true;
                    vung_sau.Checked = true;
                    ghi_chu.Checked = true;
                    pt_tt.Checked = true;
                    cuoc_bs.Enabled = true;
                    cuoc_chinh.Checked = true;
                    dthu.Enabled = true;
                    ma_nt.Enabled = true;
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        /// <summary>
        /// Switches the layout between international ("QT") and domestic. For an international
        /// batch the currency defaults to USD, except for the units in the list. A domestic batch
        /// always resets to VND.
        /// </summary>
        private void CT_QT()
        {
            se.se_nsd b_kytu = se.Fse_KTRA();
            if (tn_qt.Text == "QT")
            {
                bill_dtac.Checked = true;
                dchi.Checked = true;
                phong.Checked = false;
                vung_sau.Checked = false;
                huyen.Checked = false;
                cuoc_chinh.Checked = false;
                cuoc_bs.Checked = false;
                cuoc_chinh.Checked = false;
                dthu.Checked = false;
                gr_lke.DisplayLayout.Bands[0].Columns["vat"].CellActivation = Activation.Disabled;
                if (ma_nt.Enabled)
                {
                    if (!(b_kytu.ma_dvi == "680" || b_kytu.ma_dvi == "681" || b_kytu.ma_dvi == "682" || b_kytu.ma_dvi == "683" || b_kytu.ma_dvi == "684" || b_kytu.ma_dvi == "685" || b_kytu.ma_dvi == "533" || b_kytu.ma_dvi == "530" || b_kytu.ma_dvi == "531" || b_kytu.ma_dvi == "694"))
                    {
                        ma_nt.Text = "USD";
                    }
                }

            }
            else
            {
                bill_dtac.Checked = true;
                loai_bp.Checked = true;
                ma_kh.Checked = true;
                phong.Checked = true;
                dchi.Checked = true;
                huyen.Checked = true;
                vung_sau.Checked = true;
                ghi_chu.Checked = true;
                pt_tt.Checked = true;
                cuoc_bs.Enabled = true;
                cuoc_chinh.Checked = true;
                dthu.Enabled = true;
                ma_nt.Enabled = true;
                if (ma_nt.Enabled)
                {
                    ma_nt.Text = "VND";
                }
            }
            chon_cot(bill_dtac, gr_lke);
            chon_cot(loai_bp, gr_lke);
            chon_cot(ma_kh, gr_lke);
            chon_cot(phong, gr_lke);
            chon_cot(tinh, gr_lke);
            chon_cot(dchi, gr_lke);
            chon_cot(huyen, gr_lke);
            chon_cot(kluong, gr_lke);
            chon_cot(vung_sau, gr_lke);
            chon_cot(ghi_chu, gr_lke);
            chon_cot(pt_tt, gr_lke);
            chon_cot(cuoc_chinh, gr_lke);
            chon_cot(cuoc_bs, gr_lke);
            chon_cot(dthu, gr_lke);
            chon_cot(cod, gr_lke);
        }
        private void chk_bill_td_CheckedChanged(object sender, EventArgs e)
        {
            
               
        }

        private void ma_bcuoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When b_so_id_sdbs is not "0", changing the rate table writes -1 to cuoc_phat of the
            // first row. Rows[0] must exist, or this throws.
            if (b_so_id_sdbs != "0")
            {
                gr_lke.Rows[0].Cells["cuoc_phat"].Value = "-1";
            }
        }
        private void btn_ktra_bill_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns three tables in a fixed order: 0 holds the shipment rows, 1 the COD rows, 2 the
        /// value-added services. Callers index by position, so the order of these calls matters.
        /// </summary>
        DataSet P_CTU_CT(string b_so_id_ctu, string b_so_id)
        {
            DataSet kq_store = new DataSet();
            object[] _List = new object[] { b_so_id_ctu, b_so_id };
            DataTable dt1 = dbsql.Fdt_LK_DR(_List, "CPN_CTU_CHI_TIET_2_1_510");
            kq_store.Tables.Add(dt1);
            DataTable dt2 = dbsql.Fdt_LK_DR(_List, "CPN_CTU_CHI_TIET_1_2");
            kq_store.Tables.Add(dt2);
            DataTable dt3 = dbsql.Fdt_LK_DR(_List, "CPN_CTU_CHI_TIET_1_3");
            kq_store.Tables.Add(dt3);
            return kq_store;
        }
        void KTRA_BILL_SDBS(string b_id_ctu, string b_so_id)
        {
            try
            {
                se.se_nsd b_kytu = se.Fse_KTRA();

                int b_dem = ultraDataSource1.Rows.Count;

                gr_lke.Enabled = true;
                if (b_id_ctu == "0")
                    b_so_id_ctu = gr_ctu.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                else
                    b_so_id_ctu = b_id_ctu;
                DataSet _ChiTiet = P_CTU_CT(b_so_id_ctu, b_so_id);
                // A copy is taken so that P_DON on so_cod does not alter Tables[1], whose row
                // count is checked later.
                DataTable b_dt_don = _ChiTiet.Tables[1].Copy();
                bang.P_DON(ref b_dt_don, "so_cod");
                DataTable _dt = _ChiTiet.Tables[0];

                // This branch runs only when b_so_id_sdbs is not "0" and the data source already
                // has rows. Existing rows are kept and the new detail rows are appended through
                // bang_ultra with the extra argument 1. The else branch replaces the whole view
                // and reloads the header fields from the first detail row.
                if (b_so_id_sdbs != "0" & b_dem > 0)
                {
                    try
                    {
                        // Each append is wrapped in its own empty catch. A failure adding to
                        // se.ket_qua or se.dv_gt does not stop the grid update that follows.
                        if (_ChiTiet.Tables[1].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.ket_qua, b_dt_don);
                    }
                    catch
                    { };
                    try
                    {
                        if (_ChiTiet.Tables[2].Rows.Count > 0)
                            bang.P_THEM_HANG(ref se.dv_gt, _ChiTiet.Tables[2]);
                    }
                    catch
                    { };
                    // b_dem is already known to be above zero inside this branch, so these header
                    // inputs are always locked once rows exist.
                    if (b_dem > 0)
                    {
                        ngay_nh.Enabled = false;
                        ma_bcuoc.Enabled = false;
                        tui_so.Enabled = false;
                        ma_nt.Enabled = false;
                        tu_dvi.Enabled = false;
                    }
                    // These three columns are dropped before binding in both branches. They are
                    // either shown in header controls or not wanted as grid columns.
                    bang.P_BO_COT(ref _dt, "gio_nh");
                    bang.P_BO_COT(ref _dt, "ma_nt");
                    bang.P_BO_COT(ref _dt, "ma_tke");
                    bang.bang_ultra(ref ultraDataSource1, _dt, 1);

                }
                else
                {
                    // tên bảng kê
                    string b_ten_ctu = _dt.Rows[0]["ten_ctu"].ToString();
                    tinh_gui.Text = _dt.Rows[0]["ma_dvi_htai"].ToString();
                    #region [ VAT]
                    // A zero VAT flag still ticks chk_vat for the units in this list. Unit 640
                    // forces it on below, whatever the flag says.
                    if (_dt.Rows[0]["vat"].ToString() == "0")
                    {
                        if (b_kytu.ma_dvi == "150" || b_kytu.ma_dvi == "170" || b_kytu.ma_dvi == "171"||b_kytu.ma_dvi == "720")
                        {
                            chk_vat.Checked = true;
                        }
                        else
                        {
                            chk_vat.Checked = false;
                        }

                    }
                    else
                        chk_vat.Checked = true;
                    if (b_kytu.ma_dvi == "640") chk_vat.Checked = true;
                    #endregion
                    #region[clear data]
                    try
                    {
                        // The shared tables are cleared, then replaced with copies only when the
                        // new batch has rows. A batch with no COD or service rows leaves them
                        // empty rather than holding the previous batch.
                        se.ket_qua.Rows.Clear();
                    }
                    catch
                    { }
                    try
                    {
                        se.dv_gt.Rows.Clear();
                    }
                    catch { }
                    if (_ChiTiet.Tables[1].Rows.Count > 0)
                        se.ket_qua = b_dt_don.Copy();
                    if (_ChiTiet.Tables[2].Rows.Count > 0)
                        se.dv_gt = _ChiTiet.Tables[2].Copy();
                    #endregion
                    #region[ Nguoi nhan]
                    if (lenh.FQL_KTRA("giao_nhan") == "C")
                    {
                        nguoi_nhan.SelectedValue = _dt.Rows[0]["ng_nhan"].ToString();
                    }
                    #endregion
                    #region[currencyCode]
                    try
                    {
                        string b_code= _dt.Rows[0]["ma_nt"].ToString();
                        ma_nt.Text = b_code;
                        // A province code of exactly 2 characters marks an international batch.
                        // Setting tn_qt fires CT_QT, which may switch the currency to USD. Any
                        // other length forces VND, overriding the stored ma_nt.
                        if(_dt.Rows[0]["ma_tinh"].ToString().Length == 2)
                        {
                            tn_qt.Text = "QT";
                        }
                        else
                        {
                            ma_nt.Text = "VND";
                        }
                    }
                    catch { }
                    try
                    {
                        knoi.SelectedValue = _dt.Rows[0]["knoi"].ToString();
                    }
                    catch { }
                    #endregion
                    #region[gio nh]
                    // An empty or unreadable stored time falls back to the current clock time,
                    // formatted as HH:mm.
                    try
                    {
                        gio_nh.Text = _dt.Rows[0]["gio_nh"].ToString();
                        if (gio_nh.Text.ToString() == "")
                        {
                            gio_nh.Text = DateTime.Now.ToString("HH:mm");
                        }
                    }
                    catch
                    {
                        gio_nh.Text = DateTime.Now.ToString("HH:mm");
                    }
                    #endregion
                    #region[bo cot]
                    bang.P_BO_COT(ref _dt, "gio_nh");
                    bang.P_BO_COT(ref _dt, "ma_nt");
                    bang.P_BO_COT(ref _dt, "ma_tke");
                    #endregion
                    lbl_nsd.Text = "NSD " + chuyen.OBJ_S(_dt.Rows[0]["nsd"]);
                    if (ma_nt.Text == "USD")
                    {
                        // b_format becomes ".####.####", or ".####.##" for unit 231. It is applied
                        // to every money column when the batch is in USD.
                        string b_format = ".####";
                        if (b_kytu.ma_dvi == "231")
                            b_format += ".##";
                        else
                            b_format += ".####";
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = b_format;
                        gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = b_format;
                    }
                    ten_ctu.Text = b_ten_ctu;
                    bang.bang_ultra(ref ultraDataSource1, _dt);


                    // The grid is made editable only for batches that are not on hold. CT_TREO,
                    // run below, also disables the vat column for held batches.
                    if (trang_thai.Text != "Treo")
                    {
                        gr_sua(gr_lke);
                    }

                    ma_bcuoc.SelectedValue = _dt.Rows[0]["bang_cuoc"].ToString();
                    string b_ngay_ht = _dt.Rows[0]["ngay_ht"].ToString();
                    // ngay_ht is read as yyyyMMdd and reordered to ddMMyyyy for the date box, so
                    // 20240315 becomes 15032024. A value shorter than 8 characters throws here,
                    // and the outer catch shows the exception text.
                    ngay_nh.Text = b_ngay_ht.Substring(6, 2) + b_ngay_ht.Substring(4, 2) + b_ngay_ht.Substring(0, 4);
                    se.b_dt_dv = dbsql.Fdt_LKE(new object[] { 1 }, "BP_MA_TSC_XEM_CTIET");
                }
                // Totals and row numbering are recomputed after every load. CT_TREO then
                // re-applies column visibility for the hold state that was just loaded.
                gr_lke.DataSource = ultraDataSource1;
                chung_tu_tong(gr_lke);
                grid2.P_DAT_STT(gr_lke);

                CT_TREO();
                if (b_kytu.ma_dvi == "520")
                {
                    AN_HIEN_520();
                }
                if(b_kytu.ma_dvi == "740" || b_kytu.ma_dvi == "741")
                {
                    AN_HIEN_740();
                }
            }
            catch (Exception f)
            {
                MessageBox.Show(f.ToString());
            }

        }

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_id_sdbs != "0")
            {
                if (b_so_hieu_enter == "1")
                {
                    so_hieu.Focus();
                    b_so_hieu_enter = "0";
                }
            }
        }

        private void kluong_qd_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(kluong_qd, gr_lke);
        }

        private void ng_nhan_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_nhan, gr_lke);
        }

        private void ng_phat_CheckedChanged(object sender, EventArgs e)
        {
            chon_cot(ng_phat, gr_lke);
        }

        private void btn_mau_Click(object sender, EventArgs e)
        {
            se.se_nsd b_kytu = se.Fse_KTRA();
            string path = "";
            if (b_kytu.ma_dvi == "510" || b_kytu.ma_dvi == "511" || b_kytu.ma_dvi == "512")
            {
                path = Application.StartupPath + "\\bc\\filemau_dropship.xlsx";
            }
            else
            {
                path = Application.StartupPath + "\\bc\\file_mau.xls";
            }
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch(Exception ex)
            {
                // If the shell cannot open the template, Excel is started through Interop instead.
                // The forced collection afterwards releases the COM wrappers.
                try
                {
                        Microsoft.Office.Interop.Excel.Application excelApp1 = new Microsoft.Office.Interop.Excel.Application();
                        Microsoft.Office.Interop.Excel.Workbook excelWorkbook1 = excelApp1.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        excelApp1.Visible = true;
                        excelApp1.ActiveWindow.Zoom = 100;
                        excelApp1.ActiveWindow.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                        excelApp1.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;
                }catch(Exception ex1)
                {
                    throw;
                }
                finally
                {
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }

        }
        
            private void chk_dtac_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_dtac.Checked)
                ma_bcuoc.Visible = true;
            else
                ma_bcuoc.Visible = false;
        }


        private void tinh_gui_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ctu_moi();
            }
        }
        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            DataTable dt_them = grid2.Fdt_GRID_BANG(gr_lke);
            if (chk_bill_td.Checked == false && ten_ctu.Text.ToString().Trim() == "")
            {
                bang.P_DON(ref dt_them, "so_hieu");

            }

            // A new batch is started only when no batch is selected and the grid has at most one
            // row, which would be the blank entry row.
            if ((b_so_id_ctu == "0" && (dt_them.Rows.Count == 0 || dt_them.Rows.Count == 1)))
            {
                ctu_moi();
            }
            else
            {
                se.se_nsd b_kytu = se.Fse_KTRA();
                if(b_kytu.ma_dvi == "520")
                {
                    // For unit 520, the selected customer code is pushed onto every grid row. Each
                    // row is marked changed with ch_ct "1" and its charges are recomputed. This
                    // assumes the grid rows line up one-to-one with dt_them.
                    string b_ma_kh = ten_ctu.SelectedRow.Cells["ma"].Text;
                    if(dt_them.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_them.Rows.Count; i++)
                        {
                            gr_lke.Rows[i].Cells["ma_kh"].Value = b_ma_kh;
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
            string Path = string.Empty;
            DataTable xls = new DataTable();
            xls.TableName = "bill";
            

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx) |*.xlsx";
            openFileDialog1.Title = "Select a Excel file";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                Path = openFileDialog1.FileName;

            if (Path == string.Empty)
            {
                return;
            }
            try
            
            {
                System.Data.OleDb.OleDbConnection oledbConn = new System.Data.OleDb.OleDbConnection();
                 if (Path.Contains("xlsx"))
                    {
                    oledbConn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path + ";Extended Properties=\"Excel 12.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                }
                else
                {
                    oledbConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + ";Extended Properties=\"Excel 8.0;IMEX=1;HDR=NO;ImportMixedTypes=Text\";";
                 }

                System.Data.OleDb.OleDbDataAdapter Adapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", oledbConn);
                
                Adapter.Fill(xls);

                // With HDR=NO, the first sheet row holds the headers. The first four columns take
                // their names from it, and every further column is removed by repeatedly deleting
                // index 4. A sheet with fewer than four columns fails on the rename.
                for (int i = 0; i < xls.Columns.Count; i++)
                {
                    if (i < 4)
                    {
                        xls.Columns[i].ColumnName = xls.Rows[0][i].ToString();
                    }

                    try
                    {
                        if (i > 3)
                            xls.Columns.RemoveAt(4);

                    }
                    catch { }

                }
                
                // The header row is removed and committed before deduplicating on so_bill, so that
                // the header text is not sent as a bill.
                xls.Rows[0].Delete();
                xls.AcceptChanges();
                bang.P_DON(ref xls, "so_bill");
                DataColumnCollection columns = xls.Columns;
                string sss = bang.bang_xml(xls);
                dbsql.P_GOIHAM(sss, "CPN_BILL_DTAC_NH_EXCEL_510");
                MessageBox.Show("Cap nhat bill doi tac thanh cong");
            }
            catch (Exception f)
            {

                MessageBox.Show(f.Message);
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
            // CNG_SO returns 30000101 for an unparseable date. That value is treated as invalid
            // input.
            int b_ngay = chuyen.CNG_SO(ngay_nh.Text);
            if (b_ngay == 30000101)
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
                object[] _list = new object[] { b_so_id_ctu, b_ngay, ten_ctu.Text};
                try
                {
                    dbsql.P_GOIHAM(_list, "CPN_BKE_NGAY_SUA");
                }
                catch (Exception f)
                {
                    MessageBox.Show(f.Message);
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
            // b_enter is forced to false while checking revenue and restored afterwards, so
            // handlers that run inside ktra_dthu see no pending Enter.
            bool bb_enter = b_enter;
            b_enter = false;
            string bcol = gr_lke.ActiveCell.Column.Key;
            if (bcol == "dthu" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            if (bcol == "dthu_qd" & ma_nt.Text == "VND")
            {
                ktra_dthu(gr_lke, "dthu");
            }
            b_enter = bb_enter;
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            se.se_nsd b_kytu = se.Fse_KTRA();
            DataSet _dsx = new DataSet();
            DataTable _chu = new DataTable();
            DataTable _bk = new DataTable();
            DataTable _BKE_API = new DataTable();
            DataSet kq_store = P_CTU_CT(b_so_id_ctu, "0");
            DataTable dt = kq_store.Tables[0];
            // Units 640, 350 and 400 get a raw dump of the detail table instead of the template
            // report.
            if (b_kytu.ma_dvi == "640" || b_kytu.ma_dvi == "350" || b_kytu.ma_dvi=="400")
            {
                bang.Excel_FromDataTable(dt);
                return;
            }

            _bk = dt.Copy();
            _bk.TableName = "BK";

            DataTable _ch = new DataTable();
            _ch.TableName = "CH";
            _ch.Columns.Add("ngay_ht", typeof(string));
            _ch.Columns.Add("ten_bke", typeof(string));
            _ch.Rows.Add();
            _ch.Rows[0]["ngay_ht"] = ngay_nh.Text;
            _ch.Rows[0]["ten_bke"] = ten_ctu.Text;

            _dsx.Tables.Add(_bk);
            _dsx.Tables.Add(_ch);

            string file = "";
            string b_tt = "BKE_CT";

          
            if(b_kytu.ma_dvi == "360")
            {
                b_tt = "BKE_CT_360";
            }
            try
            {   
                float b_r = 0;
                float c_r = 0;
                try
                {
                    b_r = 0;
                    c_r = 0;
                }
                catch { };

                c_excelmau.InputExcel(_dsx, b_tt + ".xml", "output/", ref file, b_kytu.ten_sv, b_r, c_r, 0.0f, 0.0f);


            }
            catch (Exception f)
            {
                MessageBox.Show(f.Message);

            }
        }

        private void btn_xoa_bill_Click(object sender, EventArgs e)
        {
            DialogResult boCancel;
            boCancel = MessageBox.Show("Lưu ý: Xóa bưu phẩm được chọn", "Xóa bưu phẩm", MessageBoxButtons.YesNo);
            if (boCancel == DialogResult.Yes)
            {
                try
                {
                    string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString().Trim();
                    // A row with no so_id has never been saved, so it is only removed from the
                    // grid. b_xoa_dong is set to "C" around each Delete so that row-delete
                    // handlers treat the deletion as intended.
                    if (b_so_id == "")
                    {
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        return;
                    }


                    object[] _List = new object[] { b_so_id };
                    try
                    {
                        // The database delete runs first. The grid row is removed only if that
                        // call succeeds.
                        dbsql.P_GOIHAM(_List, "CPN_BILL_XOA");
                        b_xoa_dong = "C";
                        gr_lke.ActiveRow.Delete();
                        b_xoa_dong = "K";
                        MessageBox.Show("Xóa bưu phẩm thành công");

                    }
                    catch (SqlException ex)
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
                catch (Exception f)
                {
                    MessageBox.Show(f.Message);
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
            se.se_nsd b_kytu = se.Fse_KTRA();
            string Path = string.Empty;
            DataTable xls = new DataTable();


            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "XLS files (*.xls)|*.xls| (*.xlsx)|*.xlsx";
            openFileDialog1.Title = "Select a Excel file";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                Path = openFileDialog1.FileName;

            if (Path == string.Empty)
            {
                return;
            }
            try

            {
                System.Data.OleDb.OleDbConnection cn = new System.Data.OleDb.OleDbConnection();

                if (Path.Contains("xlsx"))
                {
                    cn.ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Path + ";Extended Properties=\"Excel 12.0;IMEX=1\";";
                }
                else
                {
                    cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path + ";Extended Properties=\"Excel 8.0;IMEX=1\";";
                }

                System.Data.OleDb.OleDbDataAdapter Adapter = new System.Data.OleDb.OleDbDataAdapter();

                Adapter = new System.Data.OleDb.OleDbDataAdapter("select * from  [Sheet1$]", cn);

                Adapter.Fill(xls);

                bang.P_DON(ref xls, "so_bill");

                xls.TableName = "bp";

                string d = bang.bang_xml(xls);

                DataTable dt_chua = dbsql.Fdt_LKE(d, "CPN_BP_EXCEL_PT");

                DataTable dt_ok = xls.Copy();

                DataTable dt_no = xls.Copy();

                int ak = 0;
                // Rows with ktra "1" are removed from dt_no, and all other rows from dt_ok. dt_ok
                // ends up holding the used bills and dt_no the unused ones.
                for (int i = 0; i < dt_chua.Rows.Count; i++)
                {

                    if (dt_chua.Rows[i]["ktra"].ToString() == "1")
                    {
                        bang.P_BO_HANG(ref dt_no, "so_bill", dt_chua.Rows[i]["so_bill"].ToString());
                    }
                    else
                        bang.P_BO_HANG(ref dt_ok, "so_bill", dt_chua.Rows[i]["so_bill"].ToString());
                }

                bang.P_THEM_COL(ref dt_ok, "tinh_trang", "Đã sử dụng");

                MessageBox.Show("Xuất Excel danh sách bill đã sử dụng");

                Excel_FromDataTable(dt_ok);

                MessageBox.Show("Xuất Excel danh sách bill chưa sử dụng");

                Excel_FromDataTable(dt_no);
                
                MessageBox.Show("Phân tích excel thành công!");
            }
            catch (Exception)
            {
            }

        }

        private void Excel_FromDataTable(DataTable dt)
        {
            int dongcl = dt.Rows.Count;
            double lamtron = 0;
            int foding = 0;
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelApp.Application.Workbooks.Add(true);

            int colIndex = 0;
            foreach (System.Data.DataColumn col in dt.Columns)
            {
                colIndex++;
                excelApp.Cells[1, colIndex] = col.ColumnName;
            }

            int rowIndex = 0;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                foding++;
                rowIndex++;
                colIndex = 0;
                foreach (System.Data.DataColumn col in dt.Columns)
                {
                    colIndex++;
                    excelApp.Cells[rowIndex + 1, colIndex] = row[col.ColumnName];
                }
                // phantram uses integer division before widening to double, so the Floor call does
                // not change the value. An empty table never enters this loop, so dongcl is never
                // zero here.
                double phantram = (foding * 100) / dongcl;
                lamtron = Math.Floor(phantram);

            }
            object missing = System.Reflection.Missing.Value;
            excelApp.Visible = true;
            Microsoft.Office.Interop.Excel._Worksheet workSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.ActiveSheet;

            workSheet.Activate();
        }
    }
}
