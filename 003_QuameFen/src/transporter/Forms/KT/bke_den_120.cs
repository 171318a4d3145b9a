/*
 * Confirms arriving items against an arrival slip. On load it fills the partner-unit list and the
 * list of slips confirmed on the chosen date. The user then scans or lists bills into the main
 * grid, marks rows with "X", and saves them through a stored procedure, deletes a whole slip, or
 * exports it. Two pieces of state are shared across handlers: b_so_id_ctu holds the full id of the
 * open slip, and the so_id_ctu box holds its six-character short code. b_dt_dvi supplies each
 * unit's "loai" and "ma_tp", and these pick which procedure variant every database call uses. The
 * Load handler must run first, because the other handlers read b_dt_dvi and ma_dtac.SelectedValue.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Cthuvien;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
 
namespace transporter.Forms.KT
{
    public partial class bke_den_120 : fnhap
    {
        #region Khai bao
        /// <summary>
        /// Full id of the slip being worked on, with "0" meaning none. CHUYEN_HANG and BILL_CT set
        /// it, P_LKE and P_MOI reset it, and the save (loai "1" path) and delete handlers send it
        /// to the database.
        /// </summary>
        public String b_so_id_ctu = "0";
        public String b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" after Enter in so_hieu, so that so_hieu_Leave pulls focus back once and
        /// scanning can continue without clicking.
        /// </summary>
        public string b_so_hieu_enter = "0";

        /// <summary>
        /// Unit list loaded on form load. Its "loai" and "ma_tp" columns are looked up by unit code
        /// "ma" to choose procedure variants and extra parameters.
        /// </summary>
        public DataTable b_dt_dvi = null;
        #endregion
        /*---------------------- khoi tao form --------------------*/
 
        public bke_den_120()
        {
            InitializeComponent();
        }
 
        private void nhan_bke_Load(object sender, EventArgs e)
        {
            form.P_KTHUOC(this,  1366, 768);
            // Setting the text fires ngay_ht_TextChanged, so the confirmed-slip list is already
            // loaded once for today before the unit list exists. P_LKE_XN does not need the unit
            // list, so this order works.
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            b_dt_dvi = dbsql.Fdt_LKE("CPN_DVI_LKE");
            se.se_nsd b_nsd = se.Fse_KTRA();

            // The table is passed through bang.P_BO_HANG on "ma" with the user's own unit code
            // before it is bound to the combo.
            bang.P_BO_HANG(ref b_dt_dvi, "ma", b_nsd.ma_dvi);
            ma_dtac.DataSource = b_dt_dvi;
            // The value member "ma" is what every later ma_dtac.SelectedValue read returns as the
            // unit code.
            ma_dtac.DisplayMember = "ten"; ma_dtac.ValueMember = "ma";
            P_LKE_XN();
            // The slip name gets a default from the current date and time when nothing is entered;
            // ten_ctu_Leave applies the same rule.
            if(ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }
        }
        /// <summary>
        /// Lists the outstanding bills for the selected unit and date in the main grid. b_so_id_ctu
        /// goes back to "0" first, so the list is not tied to any open slip.
        /// </summary>
        private void P_LKE()
        {
            b_so_id_ctu = "0";
            // SelectedValue.ToString() throws when no unit is selected; the same holds in
            // CHUNG_TU_DEN, BILL_CT and bd3_doitac.
            string b_ma_dtac = ma_dtac.SelectedValue.ToString();
            int b_ngay1 = chuyen.CNG_SO(ngay_ht.Text);

            DataTable dt = dbsql.Fdt_LKE(new object[] { b_ma_dtac, b_ngay1 }, "CPN_BP_DEN_TON");
            bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;
        }
 
        /// <summary>
        /// Lists the slips confirmed on the chosen date in the right-hand grid. The date is sent in
        /// the string form from CNG_CSO, while P_LKE uses the integer form from CNG_SO. This grid
        /// is bound straight to the DataTable rather than to an UltraDataSource.
        /// </summary>
        private void P_LKE_XN()
        {
            string b_ngay1 = chuyen.CNG_CSO(ngay_ht.Text);
            DataTable dt = dbsql.Fdt_LKE(new object[] { b_ngay1 }, "CPN_BP_DEN_XN_LKE_1");
            gr_ctu_xn.DataSource = dt;
        }
        /// <summary>
        /// Opens a slip by its full id. It stores the id, shows its short code, loads its items,
        /// then copies the header fields from the matching row of gr_ctu_xn.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu =b_so_id_ct;
            // The short code is the six characters starting at index 8; for a 14-character id that
            // is its last six. A shorter id throws here, outside the try.
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            CHUNG_TU_DEN(so_id_ctu.Text);
            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i1 = bang.Fi_TIM_ROW(dt1, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr1 = dt1.Rows[i1];

                // Copies the listed columns of the found row onto the form's fields of the same
                // names. When the lookup yields no usable row, the exception is swallowed and the
                // fields keep their values.
                form.P_ROW_TEXT(this, dr1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
            }
            catch { }
        }
        
        /// <summary>
        /// Loads one slip's items into the main grid. The default procedure is CPN_CTU_DEN_CT. The
        /// own-unit variant is used when the selected unit is the user's unit, and a unit with loai
        /// "1" overrides both. For example, a loai "1" unit that is also the user's unit gets
        /// CPN_CTU_Den_CTY_KHAC_CT.
        /// </summary>
        private void CHUNG_TU_DEN(string b_so_id_ct)
        {
            string b_ma_dtac = ma_dtac.SelectedValue.ToString();
            se.se_nsd b_nsd = se.Fse_KTRA();
            String b_loai = "0";
            string b_ma_tp = "";
            try
            {
                // If the unit is not found in b_dt_dvi, the empty catch leaves b_loai at "0", so
                // the default procedures apply.
                b_loai = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi,"ma" ,b_ma_dtac)]["loai"].ToString();
                b_ma_tp = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", b_ma_dtac)]["ma_tp"].ToString();
            }
            catch { }
            object[] obj = new object[] {
                b_so_id_ct,
                b_ma_dtac
            };
            string cuu_ho = "CPN_CTU_DEN_CT";
            if (b_ma_dtac == b_nsd.ma_dvi)
            {
                cuu_ho = "CPN_CTU_GD_DEN_CT";
            }
            if (b_loai == "1")
            {
                cuu_ho = "CPN_CTU_Den_CTY_KHAC_CT";
            }

            DataTable dt = dbsql.Fdt_LKE(obj,cuu_ho);
            bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            // The header row is found by the full id in b_so_id_ctu, not by the code passed in. So
            // when this runs from so_id_ctu_KeyDown, the header refreshes only if b_so_id_ctu
            // already names that slip.
            DataTable dt1 = grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i1 = bang.Fi_TIM_ROW(dt1, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow dr1 = dt1.Rows[i1];

                form.P_ROW_TEXT(this, dr1, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                // The code box is locked once a header is loaded and stays locked until P_MOI
                // unlocks it.
                so_id_ctu.ReadOnly = true;
            }
            catch { }
        }

        /// <summary>
        /// Handles clicks on the hidden gr_ctu grid but reads the active row of gr_ctu_xn. With no
        /// try, a missing active row throws here.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }
        #region su kien nhan
        
        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion
        /*--------- xac nhan dua vao CSDL ------------*/

        private void btn_xn_Click(object sender, EventArgs e)
        {
            // Saving is refused while the lost-route search box is checked; the designer keeps
            // that box hidden.
            if(chk_lactuyen.Checked)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            se.se_nsd b_nsd = se.Fse_KTRA();
            // The grid is rebuilt as a table, filtered by bang.P_BO_HANG on xac_nhan with an empty
            // value, given lower-case column names, and named "bp" before it is serialized to XML
            // for the procedure.
            DataTable dt = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt, "xac_nhan", "");
            bang.P_TENCOL_LOW(ref dt);
            dt.TableName = "bp";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Blank so_id cells are sent as "0" instead of empty text.
                if (dt.Rows[i]["so_id"].ToString().Trim() == "")
                {
                    dt.Rows[i]["so_id"] = "0";
                }
            }
            string b_data = bang.bang_xml(dt);
            
            int b_ngay = chuyen.CNG_SO(ngay_ht.Text);
            // A conversion result of 30000101 is rejected as an invalid receive date.
            if(b_ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            // A six-character slip code is required. CHUYEN_HANG and BILL_CT put one there through
            // Substring(8, 6), and so does a successful save's reset path via P_MOI.
            if(so_id_ctu.Text.Length != 6)
            {
                MessageBox.Show("Lỗi: Chưa xác định bảng kê đến");
                return;
            }    
            string b_loai = "0";
            string b_ma_tp = "";
            string b_ma_dtac = chuyen.OBJ_S(ma_dtac.SelectedValue);
            try
            {
                b_loai = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", b_ma_dtac)]["loai"].ToString();
                b_ma_tp = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", b_ma_dtac)]["ma_tp"].ToString();
            }
            catch { }
            // mang1 and mang2 differ only in the fourth value. mang1 sends the short code from the
            // box, and mang2 sends the full id in b_so_id_ctu.
            object[] mang1 = new object[]
                            { b_data, b_ngay,
             chuyen.OBJ_S(ma_dtac.SelectedValue),
            so_id_ctu.Text,ten_ctu.Text,
            chuyen.OBJ_S(tui_so.Value),gio.Text};
            object[] mang2 = new object[]
                            { b_data,
                            b_ngay,
                            chuyen.OBJ_S(ma_dtac.SelectedValue),
                            b_so_id_ctu,
                            ten_ctu.Text,
                            chuyen.OBJ_S(tui_so.Value),
            gio.Text
            };

            try
            {
                // Here the own-unit test comes before the loai "1" test, the reverse of the order
                // in CHUNG_TU_DEN. So a loai "1" unit that is the user's own unit is saved through
                // CPN_KT_XN_BP_GD_DEN with mang1.
                string cuu_ho = "CPN_KT_XN_BP_DEN_1";
                if(b_nsd.ma_dvi == ma_dtac.SelectedValue.ToString())
                {
                    cuu_ho = "CPN_KT_XN_BP_GD_DEN";
                    dbsql.P_GOIHAM(mang1, cuu_ho);
                }    
                else if (b_loai == "1")
                {
                    cuu_ho = "CPN_KT_XN_BP_DEN_CTY_KHAC";
                    dbsql.P_GOIHAM(mang2, cuu_ho);
                }
                else 
                {
                    dbsql.P_GOIHAM(mang1, cuu_ho);
                }
                // After success, the slip list is refreshed, the grid emptied and the code box
                // cleared, so the next save needs a slip opened again. ReadOnly on the box is left
                // as it was.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                so_id_ctu.Text = "";
                MessageBox.Show("Xác nhận số liệu đến thành công");
            }

            catch (SqlException e2)
            {
                // SqlException is caught before Exception because C# requires the more specific
                // catch to come first.
                MessageBox.Show("loi: " + e2.Message);
            }
            catch (Exception e1)
            {
                MessageBox.Show("loi: " + e1.Message);
            }
        }
        
        /*--------- cau thu tuc ----------*/
        private void ngay_nh_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter reloads the outstanding-bill list for the current unit and date.
            if (e.KeyCode == Keys.Return)
            {
                P_LKE();
            }
        }
        
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            P_MOI();
            P_LKE_XN();
        }
        #region su kien luoi
        /// <summary>
        /// Opens the slip clicked in the confirmed list. Any failure is swallowed, for example no
        /// active row or an id shorter than 14 characters.
        /// </summary>
        private void gr_ctu_xn_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the grid's rows as a table, applies bang.P_DON to the xac_nhan column, and
        /// rebinds the grid to the result before returning focus to it.
        /// </summary>
        private void btnchon_Click(object sender, EventArgs e)
        {
            DataTable dt_gr = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_DON(ref dt_gr, "xac_nhan");
            bang.bang_ultra(ref ultraDataSource1, dt_gr);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        /// <summary>
        /// Counterpart of btnchon_Click: the grid is rebuilt after bang.P_BO_HANG on xac_nhan with
        /// "X", then rebound.
        /// </summary>
        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt_gr = grid2.Fdt_GRID_BANG(gr_lke);
            bang.P_BO_HANG(ref dt_gr, "xac_nhan", "X");
            bang.bang_ultra(ref ultraDataSource1, dt_gr);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }
        #endregion

        /// <summary>
        /// Deletes every item of the open slip, identified by the full id b_so_id_ctu, after a Yes
        /// answer. The procedure depends only on loai "1"; unlike save and load, there is no
        /// own-unit variant.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", 
                "Xóa Chứng từ", MessageBoxButtons.YesNo)== DialogResult.Yes)
            {
              
                object[] mang = new object[] {
                b_so_id_ctu
            };

                try
                {
                    string b_loai = "0";
                    string b_ma_tp = "";
                    string b_ma_dtac = chuyen.OBJ_S(ma_dtac.SelectedValue);
                    try
                    {
                        b_loai = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", b_ma_dtac)]["loai"].ToString();
                        b_ma_tp = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", b_ma_dtac)]["ma_tp"].ToString();
                    }
                    catch { }
                    if (b_loai == "1")
                        dbsql.P_GOIHAM(mang, "CPN_XN_DEN_CTY_KHAC_XOA");
                    else 
                        dbsql.P_GOIHAM(mang, "CPN_XN_DEN_XOA");
                    // On success, the grid is emptied, focus goes to the New button and the
                    // confirmed-slip list is refreshed. On failure, the grid keeps its rows.
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                }
                catch (SqlException e2)
                {
                    MessageBox.Show("loi: " + e2.Message);
                }
                catch (Exception e1)
                {
                    MessageBox.Show("loi: " + e1.Message);
                }
            }     
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }
        /// <summary>
        /// Resets to "no slip open". The full id goes back to "0", the code box is emptied and made
        /// editable again, the name is blanked (ten_ctu_Leave refills it) and the grid is cleared.
        /// Focus then moves to the scan box.
        /// </summary>
        private void P_MOI()
        {
            b_so_id_ctu = "0";
            so_id_ctu.Text = "";
            so_id_ctu.ReadOnly = false;
            ten_ctu.Text = "";
            ultraDataSource1.Rows.Clear();
            gr_lke.DataSource = ultraDataSource1;
            so_hieu.Focus();
        }

        /// <summary>
        /// Toggles the "X" mark in xac_nhan when that cell is clicked. The column is NoEdit, so
        /// clicks, scans and the select/drop buttons are the only ways marks change. Any value
        /// other than "" or "X" is left as it is.
        /// </summary>
        private void gr_lke_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int i = grid2.Fi_TIM_ROW(gr_lke);
                String b_key1 = gr_lke.ActiveCell.Column.Key;
                if (b_key1 == "xac_nhan")
                {
                    if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "")
                    {
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";


                    }
                    else if (gr_lke.Rows[i].Cells["xac_nhan"].Value.ToString() == "X")
                    {
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "";
                    }
                    
                }
            }
        }
        #region phan so hieu

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Enter processes the scanned bill, clears the box and keeps focus there. Any other key
        /// clears the flag that so_hieu_Leave checks.
        /// </summary>
        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BILL_CT();
                so_hieu.Text = "";
                so_hieu.Focus();
                b_so_hieu_enter = "1";
            }
            else
            {
                b_so_hieu_enter = "0";
            }
        }
        /// <summary>
        /// Handles one scanned bill. If the bill is already in the grid, it is only activated and
        /// marked. Otherwise the bill's slip is looked up. With no slip open, that slip is adopted
        /// and loaded. A bill from a different slip is rejected. Otherwise the bill's detail rows
        /// are fetched, or, in lost-route mode, the form jumps to the date and slip where the bill
        /// was found.
        /// </summary>
        private void BILL_CT()
        {
            // Bill numbers are compared and sent in upper case.
            string b_so_hieu = so_hieu.Text.ToUpper();
            int i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
            if (i >= 0)
            {
                gr_lke.Rows[i].Cells["so_hieu"].Activate();
                gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                return;
            }
            String b_ma_dtac = ma_dtac.SelectedValue.ToString();
            String b_loai = "0";
            string b_ma_tp = "";
            try
            {
                b_loai = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi,"ma" ,b_ma_dtac)]["loai"].ToString();
                b_ma_tp = b_dt_dvi.Rows[bang.Fi_TIM_ROW(b_dt_dvi, "ma", b_ma_dtac)]["ma_tp"].ToString();
            }
            catch { }
            object[] mang = new object[] {b_so_hieu,b_ma_dtac};
            object[] mang1 = new object[] { b_so_hieu,b_ma_tp,b_ma_dtac };
            DataTable dt = null;
            // For loai "1" units, the lookup also sends the unit's ma_tp from b_dt_dvi.
            if(b_loai == "1")
            {
                dt = dbsql.Fdt_LKE(mang1, "CPN_SO_HIEU_DEN_CTU_CTY_KHAC");
            }    
            else dt = dbsql.Fdt_LKE(mang, "CPN_SO_HIEU_DEN_CTU");
            if (dt.Rows.Count > 0)
            {
                String b_so_id = dt.Rows[0]["so_id"].ToString();
                String b_so_id_ctu1 = dt.Rows[0]["so_id_ctu"].ToString();
                
                // Both "0" and "" mean no slip is open, so the bill's own slip is adopted.
                if (so_id_ctu.Text == "0" || so_id_ctu.Text == "")
                {
                    so_id_ctu.Text = b_so_id_ctu1.Substring(8, 6);
                    ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                    b_so_id_ctu = b_so_id_ctu1;
                    so_id_ctu.ReadOnly = true;
                    CHUNG_TU_DEN(so_id_ctu.Text);

                    // If the reloaded slip contains the bill, it is marked and processing stops.
                    // If not, the code now in the box equals the bill's slip code, so control
                    // falls through to the detail fetch below.
                    i = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", b_so_hieu);
                    if (i >= 0)
                    {
                        gr_lke.Rows[i].Cells["so_hieu"].Activate();
                        gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                        return;
                    }
                   
                }
                // Shows an error when the open slip's code differs from characters 8 to 13 of the
                // bill's slip id. For example, with "000123" in the box and a bill whose slip id
                // has "000456" there, nothing is marked.
                if ((so_id_ctu.Text != "0" || so_id_ctu.Text != "") && 
                    so_id_ctu.Text != b_so_id_ctu1.Substring(8,6))
                {
                    MessageBox.Show("Loi: Bill " + b_so_hieu + " khác bảng kê đến");
                    return;
                }
                else
                {
                    object[] mang2 = new object[] { b_so_id,b_ma_dtac};
                    DataTable dt1 = new DataTable();
                    // For loai "1" units, nothing more happens after the slip check passes.
                    if (b_loai != "1")
                    {
                        if (!chk_lactuyen.Checked)
                        {
                            dt1 = dbsql.Fdt_LKE(mang2, "CPN_BILL_DEN_CT");

                            if (dt1.Rows.Count > 0)
                            {
                                // The detail rows go into the grid through bang.bang_ultra with
                                // mode 1. An empty result means the procedure returned nothing for
                                // this bill, reported as already processed.
                                bang.bang_ultra(ref ultraDataSource1, dt1, 1);
                                gr_lke.DataSource = ultraDataSource1;

                                return;
                            }
                            else
                            {
                                MessageBox.Show("Loi: Bill " + b_so_hieu + " đã khai thác");
                            }
                        }
                        else
                        {
                             // In lost-route mode, CPN_BILL_DI_TIM supplies the bill's slip id and
                             // date. Setting the date fires TextChanged, which refreshes the slip
                             // list for that date before CHUYEN_HANG looks up the header in it. An
                             // empty result makes Rows[0] throw, and this method does not catch
                             // it.
                             dt1 = dbsql.Fdt_LKE(mang2, "CPN_BILL_DI_TIM");
                            b_so_id_ctu = dt1.Rows[0]["so_id_ctu"].ToString();
                            string b_ngay = dt1.Rows[0]["ngay_ht"].ToString();
                            ngay_ht.Text = chuyen.CSO_CNG(b_ngay);
                            CHUYEN_HANG(b_so_id_ctu);
                            // The row is searched by the text still in so_hieu, which
                            // so_hieu_KeyDown clears only after this method returns.
                            int j = grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text);
                            gr_lke.Rows[j].Activate();
                        }

                    }
                }

            }
            else
            {
                MessageBox.Show("loi: Bill khong ton tai :loi");
                so_hieu.Focus();
            }
        }

        /// <summary>
        /// Pulls focus back once after an Enter-triggered scan, then clears the flag so the next
        /// Leave proceeds normally.
        /// </summary>
        private void so_hieu_Leave(object sender, EventArgs e)
        {
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus(); b_so_hieu_enter = "0";
            }
        }
        #endregion

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if(ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHMMss");
            }    
        }

        /// <summary>
        /// Every change of the date text reloads the confirmed-slip list, including each keystroke
        /// and the assignments in Load and BILL_CT.
        /// </summary>
        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        /// <summary>
        /// Enter loads the slip whose short code was typed. Any error, such as no selected unit, is
        /// swallowed.
        /// </summary>
        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                try
                {
                    CHUNG_TU_DEN(so_id_ctu.Text);
                }
                catch
                {

                }
            }    
        }

        private void btn_excel_Click(object sender, EventArgs e)
        {
            // Exports to Excel ("E") with the extended column set (1) for the slip code in the
            // box.
            bd3_doitac("E", 1, so_id_ctu.Text);
        }
        /// <summary>
        /// Builds a DataSet holding a "BK" table of item rows and a one-row "CH" header table. It
        /// then fills an Excel template or opens a report form. Which extra columns exist depends
        /// on the user's unit code and b_so_cot, and the template name comes from PBP_KIEU_BC.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            se.se_nsd b_nsd = se.Fse_KTRA();
            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt_bke = new DataTable();
            DataTable dt_bke_xuat = new DataTable();
            string b_ma_dtac = ma_dtac.SelectedValue.ToString();
           
            object[] mang = new object[] { so_id_ctu.Text ,
            b_ma_dtac
            };
            try
            {
                string cuu_ho = "CPN_CTU_DEN_CT";
                // For unit codes 650 and 651, the _excel procedure variant supplies the rows,
                // including the ttdn and dvu columns read later.
                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651")
                {
                    cuu_ho = "CPN_CTU_DEN_CT_excel";
                }
                ds1 = dbsql.Fds_LKE(mang, cuu_ho);
                dt_bke = ds1.Tables[0];
                // An empty slip stops here with a message; nothing is exported.
                if (dt_bke.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message);
                return;
            }
           

            DataTable dt = new DataTable();
            #region khai báo cot bang ke
            // The six base columns are filled by position below, so the order of these Add calls
            // must match the indexes dr[0] to dr[9].
            dt.Columns.Add("stt", typeof(string));
            dt.Columns.Add("so_hieu", typeof(string));
            dt.Columns.Add("ma_kh", typeof(string));
            dt.Columns.Add("kluong", typeof(string));           
            dt.Columns.Add("tinh", typeof(string));
            dt.Columns.Add("ghi_chu", typeof(string));
            #region because
            // This code list must stay in step with the one in the row loop. dr[6] and dr[7] are
            // written there, and those columns exist only when this block added them, which also
            // needs b_so_cot 1.
            if (((b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "141"
                    || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142"
                    || b_nsd.ma_dvi == "210" || b_nsd.ma_dvi == "230"
                    || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251"
                    || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253"
                    || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255"
                    || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "531"
                    ||b_nsd.ma_dvi == "630" ||b_nsd.ma_dvi == "631")
                     && b_so_cot == 1))
            {
                dt.Columns.Add("bill_dtac", typeof(string));
                dt.Columns.Add("dchi", typeof(string));
            }
            #endregion

                if ((b_nsd.ma_dvi == "650"
                    || b_nsd.ma_dvi == "651")
                    && b_so_cot == 1)
            {
                dt.Columns.Add("bill_dtac", typeof(string));
                dt.Columns.Add("dchi", typeof(string));
                dt.Columns.Add("ttdn", typeof(int));
                dt.Columns.Add("dvu", typeof(string));
            }
            
            #endregion

            #region tao hang trong bang ke
            int b_dem = dt_bke.Rows.Count;
            for (int i = 0; i < b_dem; i++)
            {
                DataRow dr = dt.NewRow();               
                // Row numbers start at 1. The int is stored in the string column as text, so the
                // first row gets "1".
                dr[0] = i + 1;
                dr[1] = dt_bke.Rows[i]["so_hieu"].ToString();                
                dr[2] = dt_bke.Rows[i]["ten_kh"].ToString();
                dr[3] = dt_bke.Rows[i]["kluong"].ToString();
                dr[4] = dt_bke.Rows[i]["tinh"].ToString();
                dr[5] = dt_bke.Rows[i]["ghi_chu"].ToString();

                #region because
                if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210"
                            || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "141"
                            || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "142"
                            || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251"
                            || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253"
                            || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255"
                            || b_nsd.ma_dvi == "531" || b_nsd.ma_dvi == "530"
                            || b_nsd.ma_dvi == "630" || b_nsd.ma_dvi == "631")
                {
                    dr[6] = dt_bke.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt_bke.Rows[i]["dchi"].ToString();
                    
                }
               
                #endregion

                if (b_nsd.ma_dvi == "650" || b_nsd.ma_dvi == "651"
                           )
                {
                    dr[6] = dt_bke.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt_bke.Rows[i]["dchi"].ToString();
                    dr[8] = dt_bke.Rows[i]["ttdn"].ToString();
                    dr[9] = dt_bke.Rows[i]["dvu"].ToString();
                }
                
                // AcceptChanges marks each added row as unchanged before the copy below.
                dt.Rows.Add(dr); dt.AcceptChanges();
            }
            #endregion
            // For unit 560, the procedure's own table is exported instead. Its first column is
            // overwritten with row numbers 1, 2, 3 and so on.
            if (b_nsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt_bke.Rows.Count; i++)
                {
                    dt_bke.Rows[i][0] = (i + 1).ToString();
                }
                dt_bke_xuat = dt_bke.Copy();
            }
            else dt_bke_xuat = dt.Copy();
            // "BK" and "CH" are the names under which the item and header tables go into the
            // DataSet handed to the export or report.
            dt_bke_xuat.TableName = "BK";
            ds.Tables.Add(dt_bke_xuat);

            #region bao cao

            string b_ten_dtac = ma_dtac.Text;
           
            // The single header row holds the partner name, the item count, the date, the user's
            // unit name and the report title.
            DataTable dt1 = new DataTable(); dt1.TableName = "CH";  
            dt1.Columns.Add("tinh", typeof(string));
            dt1.Columns.Add("tong", typeof(string));
            dt1.Columns.Add("ngay_ht", typeof(string));
            dt1.Columns.Add("ten_dvi", typeof(string));
            dt1.Columns.Add("ten_bc", typeof(string));
            if (b_nsd.ma_dvi == "200" || b_nsd.ma_dvi == "210")
            {
                dt1.Columns.Add("nv_phat", typeof(string));
                dt1.Columns.Add("dtac", typeof(string));
            }
            
            if (((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141"
                         || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "142"
                         || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "251"
                          || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "252"
                          || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254"
                          || b_nsd.ma_dvi == "255" || b_nsd.ma_dvi == "531"
                         || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "630"
                         || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650")
                        && b_so_cot == 1)|| (b_nsd.ma_dvi == "651")
                         && b_so_cot == 1)
            {
                dt1.Columns.Add("so_bke", typeof(string));
                dt1.Columns.Add("tong_kl", typeof(string));
                dt1.Columns.Add("tong_sl", typeof(string));
                dt1.Columns.Add("dtac", typeof(string));
                dt1.Columns.Add("barcode", typeof(string));
            }
            dt1.Rows.Add();
            dt1.Rows[0][0] = b_ten_dtac;
            dt1.Rows[0][1] = dt_bke.Rows.Count;
            dt1.Rows[0][2] = ngay_ht.Text;
            dt1.Rows[0][3] = b_nsd.ten_dvi;
            dt1.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";            
            // Filled only when the code block above added columns 5 to 9, using the same code and
            // b_so_cot test. The total weight comes from summing "kluong", and a code "000123"
            // gives "*000123*" in the barcode column.
            if (((b_nsd.ma_dvi == "560" || b_nsd.ma_dvi == "141"
                    || b_nsd.ma_dvi == "230" || b_nsd.ma_dvi == "142"
                        || b_nsd.ma_dvi == "148" || b_nsd.ma_dvi == "251"
                    || b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "252"
                    || b_nsd.ma_dvi == "253" || b_nsd.ma_dvi == "254"
                    || b_nsd.ma_dvi == "255"  || b_nsd.ma_dvi == "531"
                        || b_nsd.ma_dvi == "530" || b_nsd.ma_dvi == "630"
                        || b_nsd.ma_dvi == "631" || b_nsd.ma_dvi == "650")
                       && b_so_cot == 1)|| (b_nsd.ma_dvi == "651" 
                       && b_so_cot == 1))
            {
                dt1.Rows[0][5] = b_so_bke;
                dt1.Rows[0][6] = bang.Fn_TIM_TONG(dt_bke, "kluong");
                    dt1.Rows[0][7] = dt_bke.Rows.Count;
                    dt1.Rows[0][8] = b_ten_dtac;
                    dt1.Rows[0][9] = "*" + b_so_bke + "*";
            }
            ds.Tables.Add(dt1);
            // Default template name. If the PBP_KIEU_BC lookup fails or returns no rows, the empty
            // catch keeps "bd3_dtac". Units 250 to 255 look up under the BD3_DTAC_DEN key instead.
            string cuu_ho1 = "bd3_dtac";
            try
            {
                if (b_nsd.ma_dvi == "250" || b_nsd.ma_dvi == "251"
                          || b_nsd.ma_dvi == "252" || b_nsd.ma_dvi == "253"
                          || b_nsd.ma_dvi == "254" || b_nsd.ma_dvi == "255")
                {
                    DataTable dt_cn = dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    cuu_ho1 = dt_cn.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dt_cn = dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    cuu_ho1 = dt_cn.Rows[0]["ten_bc"].ToString();
                }

            }
            catch { }
            #endregion
            #region Xuat excel
            string file_name = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // Values parsed from the session's ten_db and ten_dbo. A parse failure leaves
                    // the unparsed value at 0 and does not stop the export.
                    float b_db = 0, b_dbo = 0;
                    try
                    {
                        b_db = float.Parse(b_nsd.ten_db);
                        b_dbo = float.Parse(b_nsd.ten_dbo);
                    }
                    catch { }

                        // Fills the template cuu_ho1 + ".xml" from the DataSet into the "output/"
                        // folder; the created file's name comes back through file_name.
                        c_excelmau.InputExcel(ds, cuu_ho1 + ".xml", "output/", ref file_name, b_nsd.ten_sv, b_db, b_dbo, 0f, 0f);
                    
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
            #endregion
            #region Bao cao
            else
            {
                // Any kind other than "E" shows the same DataSet in a report form using the .rpt
                // template of the same name.
                QuameFen.BC_KT frm = new QuameFen.BC_KT(ds, cuu_ho1 + ".rpt", "");
                frm.Show();
            }
            #endregion
        }
    }
}
