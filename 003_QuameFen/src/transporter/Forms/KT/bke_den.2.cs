/*
 * Drives a WinForms screen for confirming incoming lists ("bảng kê đến"). The user picks a date
 * and a partner, and the grid gr_ctu_xn lists the saved lists for that date. Choosing a list loads
 * its bills into the upper grid gr_lke through ultraDataSource1; a list can be chosen by clicking
 * it, typing its 6-character code or scanning one of its bills. Bills are ticked in the xac_nhan
 * column by click or scan, and Save sends the grid as XML to one of three stored procedures chosen
 * by partner. The field b_so_id_ctu carries the full id of the loaded list between methods, and
 * b_dt_dvi, filled on load, must exist before any partner lookup. Export builds a two-table
 * DataSet for an Excel template or a report form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace transporter.Forms.KT
{
    public partial class bke_den : Cthuvien.fnhap
    {
        /// <summary>
        /// Full id of the loaded list; "0" means none is loaded. The so_id_ctu box shows only
        /// characters 8 to 13 of it, so calls that need the full id read this field instead.
        /// </summary>
        public string b_so_id_ctu = "0";
        public string b_so_id_sdbs = "0";
        /// <summary>
        /// Set to "1" by an Enter in so_hieu and read once by so_hieu_Leave, which puts focus back
        /// in the box and resets the flag to "0".
        /// </summary>
        public string b_so_hieu_enter = "0";
        /// <summary>
        /// Partner table filled on load and bound to ma_dtac (ten shown, ma as value). Before each
        /// call that picks a procedure by partner type, it is searched by ma to read the loai and
        /// ma_tp columns.
        /// </summary>
        public DataTable b_dt_dvi = null;
        public bke_den()
        {
            InitializeComponent();
        }

        private void nhan_bke_Load(object sender, EventArgs e)
        {
            Cthuvien.form.P_KTHUOC(this, 1366, 768);
            ngay_ht.Text = DateTime.Now.ToString("dd/MM/yyyy");
            gio.Text = DateTime.Now.ToString("HH:mm");
            // b_dt_dvi is loaded and passed through P_BO_HANG with the user's unit code before
            // ma_dtac is bound, so the combo and the later lookups work from the same table.
            b_dt_dvi = Cthuvien.dbsql.Fdt_LKE("CPN_DVI_LKE");
            Cthuvien.se.se_nsd qsd = Cthuvien.se.Fse_KTRA();
            Cthuvien.bang.P_BO_HANG(ref b_dt_dvi, "ma", qsd.ma_dvi);
            ma_dtac.DataSource = b_dt_dvi;
            ma_dtac.DisplayMember = "ten";
            ma_dtac.ValueMember = "ma";
            // Runs after ngay_ht is set above, because P_LKE_XN reads the date box text to fill
            // the lower grid.
            P_LKE_XN();
            // The default list name comes from the current time in the format MM/dd/HHmmss; at
            // 09:05:30 the part after the second slash is "090530". ten_ctu_Leave applies the same
            // default whenever the box is left blank.
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }

        /// <summary>
        /// Fills the upper grid with the rows CPN_BP_DEN_TON returns for the selected partner and
        /// the date as a number from CNG_SO. The stored id goes back to "0" because these rows
        /// belong to no loaded list. It is called from btn_ton_Click and ngay_nh_KeyDown.
        /// </summary>
        private void P_LKE() // Lưới active ở trên
        {
           b_so_id_ctu = "0";
            // ToString on SelectedValue throws if ma_dtac has nothing selected, so a partner must
            // be chosen first.
            string lma_dtac = ma_dtac.SelectedValue.ToString();
            int so_ngay =Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(new object[] { lma_dtac, so_ngay }, "CPN_BP_DEN_TON");
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt, 0);
            gr_lke.DataSource = ultraDataSource1;

           
        }

        /// <summary>
        /// Lists the saved lists for the date in gr_ctu_xn. The date goes through CNG_CSO, not
        /// CNG_SO as elsewhere, and the procedure gets that result. It runs on every TextChanged of
        /// ngay_ht as well as on Leave, so each edit of the date box triggers a query.
        /// </summary>
        private void P_LKE_XN() // Lưới active bàn kê dưới
        {
            string lngay_ht = Cthuvien.chuyen.CNG_CSO(ngay_ht.Text);
            DataTable xn = Cthuvien.dbsql.Fdt_LKE(new object[] { lngay_ht }, "CPN_BP_DEN_XN_LKE_1");
            gr_ctu_xn.DataSource = xn;
        }
        /// <summary>
        /// Loads a list picked from gr_ctu_xn. It stores the full id, shows its 6-character slice
        /// and loads the bills through CHUNG_TU_DEN. It then copies ten_ctu, ma_dtac, ngay_ht,
        /// tui_so and gio from the matching gr_ctu_xn row into the header boxes.
        /// </summary>
        private void CHUYEN_HANG(string b_so_id_ct)
        {
            b_so_id_ctu = b_so_id_ct;
            // Characters 8 to 13 form the code the user sees; for an id "1111111122222233" the box
            // shows "222222". An id shorter than 14 characters makes Substring throw, and the grid
            // click handler swallows that.
            so_id_ctu.Text = b_so_id_ct.Substring(8, 6);
            CHUNG_TU_DEN(so_id_ctu.Text);
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i = Cthuvien.bang.Fi_TIM_ROW(dt, "so_id_ctu", b_so_id_ctu);
            // If no row in gr_ctu_xn matches, the indexing fails and the catch leaves the header
            // boxes as they were.
            try
            {
                DataRow row = dt.Rows[i];
                Cthuvien.form.P_ROW_TEXT(this, row, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
            }
            catch
            {

            }
        }
        /// <summary>
        /// Loads the bills of one list into the upper grid. Callers pass the 6-character code, but
        /// the header-row lookup at the end uses the b_so_id_ctu field, so callers set that field
        /// first.
        /// </summary>
        private void CHUNG_TU_DEN(string b_so_id_ct)
        {
            string lma_dtac = ma_dtac.SelectedValue.ToString();
            Cthuvien.se.se_nsd qsd = Cthuvien.se.Fse_KTRA();
            string lloai = "0";
            string ltp = "";
            // When the partner code is not in b_dt_dvi the lookups throw and lloai stays "0",
            // which selects the ordinary procedure.
            try
            {
                lloai = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", lma_dtac)]["loai"].ToString();
                ltp = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", lma_dtac)]["ma_tp"].ToString();
            }
            catch
            {

            }

            object[] pas = new object[] { b_so_id_ct, lma_dtac };
            string sp = "CPN_CTU_DEN_CT";
            // The two tests run in sequence, so the partner-type test wins: a partner equal to the
            // user's unit with loai "1" still uses CPN_CTU_Den_CTY_KHAC_CT. Save in btn_xn_Click
            // checks in the opposite order.
            if (lma_dtac == qsd.ma_dvi)
            {
                sp = "CPN_CTU_GD_DEN_CT";
            }
            if (lloai == "1")
            {
                sp = "CPN_CTU_Den_CTY_KHAC_CT";
            }
            DataTable dt = Cthuvien.dbsql.Fdt_LKE(pas, sp);
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            DataTable xn = Cthuvien.grid2.Fdt_GRID_BANG(gr_ctu_xn);
            int i = Cthuvien.bang.Fi_TIM_ROW(xn, "so_id_ctu", b_so_id_ctu);
            try
            {
                DataRow row = xn.Rows[i];
                Cthuvien.form.P_ROW_TEXT(this, row, "ten_ctu,ma_dtac,ngay_ht,tui_so,gio");
                // so_id_ctu is locked only after a matching header row is found; P_MOI unlocks it.
                so_id_ctu.ReadOnly = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads the active row of gr_ctu_xn, not of gr_ctu, and hands its id to CHUYEN_HANG.
        /// </summary>
        private void gr_ctu_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
            CHUYEN_HANG(b_so_id_ctu);
        }

        private void ngay_kh_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Saves the confirmation of the loaded list. Three checks run before any database call:
        /// the search-mode checkbox, the date, and a 6-character list code. The ticked grid rows
        /// then go as XML to a procedure chosen by partner.
        /// </summary>
        private void btn_xn_Click(object sender, EventArgs e)
        {
            if (chk_lactuyen.Checked == true)
            {
                MessageBox.Show("loi: che do tim lac tuyen");
                return;
            }
            Cthuvien.se.se_nsd qsd = Cthuvien.se.Fse_KTRA();
            // BP
            DataTable lbp = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            // The upper grid's table goes through P_BO_HANG on xac_nhan with an empty value, then
            // through P_TENCOL_LOW. It is named "bp" before bang_xml turns it into the XML string
            // sent as the first parameter.
            Cthuvien.bang.P_BO_HANG(ref lbp, "xac_nhan", "");
            Cthuvien.bang.P_TENCOL_LOW(ref lbp);
            lbp.TableName = "bp";
            String xmldshang = Cthuvien.bang.bang_xml(lbp);
            //xml
            //CT
            int so_ngay = Cthuvien.chuyen.CNG_SO(ngay_ht.Text);
            // A CNG_SO result of 30000101 stops the save with a date error.
            if (so_ngay == 30000101)
            {
                MessageBox.Show("Lỗi: ngày nhận");
                return;
            }
            // so_id_ctu holds exactly six characters after CHUYEN_HANG or BILL_CT fill it, and is
            // empty after P_MOI or a save, so this blocks a save with no loaded list.
            if (so_id_ctu.Text.Length != 6)
            {
                MessageBox.Show("Lỗi: Chưa xác định bảng kê đến");
                return;
            }
            // Loại đối tác
            string lloai = "0";
            string ltp = "";
            string ladtac = Cthuvien.chuyen.OBJ_S(ma_dtac.SelectedValue);
            try
            {
                // A partner missing from b_dt_dvi leaves lloai at "0" and sends the save to the
                // default procedure.
                lloai = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", ladtac)]["loai"].ToString();
                ltp = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", ladtac)]["ma_tp"].ToString();
            }
            catch
            {

            }
            // Parameter order is XML, date number, partner code, 6-character list code, list name,
            // tui_so value and time text. pasbpg below is the same except that its fourth value is
            // the full id in b_so_id_ctu.
            object[] pasbp = new object[] { xmldshang, //so_id_ctu1
                        so_ngay, // ngay1
                        Cthuvien.chuyen.OBJ_S(ma_dtac.SelectedValue), //ma_dtac1
                        so_id_ctu.Text, //so_id_kh1
                        ten_ctu.Text, // ten_kh1
                        Cthuvien.chuyen.OBJ_S(tui_so.Value), //tui_so1
                        gio.Text
                };
            // Dung cho doi tac cong ty khac
            object[] pasbpg = new object[] { xmldshang, //so_id_ctu1
                        so_ngay, // ngay1
                        Cthuvien.chuyen.OBJ_S(ma_dtac.SelectedValue), //ma_dtac1
                        b_so_id_ctu, //so_id_kh1
                        ten_ctu.Text, // ten_kh1
                        Cthuvien.chuyen.OBJ_S(tui_so.Value), //tui_so1
                        gio.Text
                };

            try
            {
                string sp = "CPN_KT_XN_BP_DEN_1";
                // The own-unit test runs first, so a partner equal to the user's unit uses
                // CPN_KT_XN_BP_GD_DEN even when its loai is "1". Only other partners with loai "1"
                // get pasbpg.
                if (qsd.ma_dvi == ma_dtac.SelectedValue.ToString())
                {
                    sp = "CPN_KT_XN_BP_GD_DEN";
                    Cthuvien.dbsql.P_GOIHAM(pasbp, sp);
                }
                else if (lloai == "1")
                {
                     sp = "CPN_KT_XN_BP_DEN_CTY_KHAC";
                    Cthuvien.dbsql.P_GOIHAM(pasbpg, sp);
                }
                else
                {
                    Cthuvien.dbsql.P_GOIHAM(pasbp, sp);
                }
                
                // On success the lower grid is re-queried and the upper grid and list code are
                // cleared. A second save then stops at the six-character check until another list
                // is loaded.
                P_LKE_XN();
                ultraDataSource1.Rows.Clear();
                so_id_ctu.Text = "";
                MessageBox.Show("Xác nhận số liệu đến thành công");
            }
            catch (SqlException sqlEx)
            {
                // Database errors are caught before the general handler. Both only show the
                // message, and the grids stay as they were.
                MessageBox.Show("loi: " + sqlEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("loi: " + ex.Message);
            }


        }

        private void ngay_nh_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the date box reloads the upper grid through P_LKE.
                P_LKE();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Clears the form as btn_moi does, then re-queries the lower grid for the current
            // date.
            P_MOI();
            P_LKE_XN();
        }

        private void gr_ctu_xn_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // Same as gr_ctu_ClickCell, except that any exception, such as no active row, is
            // swallowed here.
            try
            {
                b_so_id_ctu = gr_ctu_xn.ActiveRow.Cells["so_id_ctu"].Value.ToString().Trim();
                CHUYEN_HANG(b_so_id_ctu);
            }
            catch (Exception)
            {
               
            }
           
        }

        private void btnchon_Click(object sender, EventArgs e)
        {
            // Rebuilds the upper grid from its own table after P_DON runs on the xac_nhan column,
            // then returns focus to the grid.
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            Cthuvien.bang.P_DON(ref dt, "xac_nhan");
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void btn_bo_Click(object sender, EventArgs e)
        {
            DataTable dt = Cthuvien.grid2.Fdt_GRID_BANG(gr_lke);
            // Same rebuild, with P_BO_HANG on xac_nhan and the value "X".
            Cthuvien.bang.P_BO_HANG(ref dt, "xac_nhan", "X");
            Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt);
            gr_lke.DataSource = ultraDataSource1;
            gr_lke.Focus();
        }

        private void ultraButton3_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Xóa toàn bộ bưu phẩm trong chứng từ", "Xóa Chứng từ", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // After the Yes answer, CPN_XN_DEN_XOA gets only b_so_id_ctu, which is "0" after
                // P_MOI or P_LKE. On success the upper grid is emptied and the lower grid
                // reloaded.
                object[] pas = new object[] { b_so_id_ctu };
                try
                {
                    Cthuvien.dbsql.P_GOIHAM(pas, "CPN_XN_DEN_XOA");
                    ultraDataSource1.Rows.Clear();
                    gr_lke.DataSource = ultraDataSource1;
                    btn_moi.Focus();
                    P_LKE_XN();
                }
                catch (SqlException sqlEx)
                {
                    MessageBox.Show("loi: " + sqlEx.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("loi: " + ex.Message);
                }
            }
        }

        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
        }

        /// <summary>
        /// Resets to no loaded list: stored id "0", code box empty and editable again, name empty,
        /// upper grid cleared. Focus goes to the bill box for scanning, while the date, time and
        /// partner keep their values.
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
        /// A click on a xac_nhan cell toggles "" to "X" and "X" back to ""; any other value stays
        /// as it is. Clicks on other columns do nothing here, and the designer marks xac_nhan
        /// NoEdit, so clicks and scans are how it changes.
        /// </summary>
        private void gr_lke_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (gr_lke.ActiveCell != null)
            {
                int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke);
                string col = gr_lke.ActiveCell.Column.Key;
                if (col == "xac_nhan")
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

        private void ngay_ht_Leave(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void ma_dtac_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void so_hieu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter hands the text to BILL_CT, clears the box and raises the flag for
            // so_hieu_Leave. Any other key resets the flag.
            if (e.KeyCode == Keys.Enter)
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
        /// Handles one scanned or typed bill after upper-casing it. The loaded grid is searched
        /// first, and a hit activates the row and ticks xac_nhan without any database call.
        /// Otherwise the bill's list is fetched: with no list loaded, that list is loaded and the
        /// bill ticked; with a list loaded, the bill must belong to it.
        /// </summary>
        private void BILL_CT()
        {
            string lbill = so_hieu.Text.ToUpper();
            int dong = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", lbill);
            if (dong >= 0)
            {
                gr_lke.Rows[dong].Cells["so_hieu"].Activate();
                gr_lke.Rows[dong].Cells["xac_nhan"].Value = "X";
                return;
            }
            // Lay loại dtac
            string lma_dtac = ma_dtac.SelectedValue.ToString();
            string lloai = "0";
            string ltp = "";
            try
            {
                lloai = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", lma_dtac)]["loai"].ToString();
                ltp = b_dt_dvi.Rows[Cthuvien.bang.Fi_TIM_ROW(b_dt_dvi, "ma", lma_dtac)]["ma_tp"].ToString();
            }
            catch
            {

            }
            // pas (bill, partner) serves ordinary partners; pas1 puts ma_tp between them for
            // partners with loai "1".
            object[] pas = new object[] { lbill, lma_dtac };
            // Tinh cty khac
            object[] pas1 = new object[] { lbill, ltp, lma_dtac };

            DataTable dt = null;
           if (lloai == "1")
           {
            dt = Cthuvien.dbsql.Fdt_LKE(pas1, "CPN_SO_HIEU_DEN_CTU_CTY_KHAC");
           }
            else
                dt = Cthuvien.dbsql.Fdt_LKE(pas, "CPN_SO_HIEU_DEN_CTU");
            // Only Rows[0] of the lookup is read; it supplies the bill's so_id, the full list id
            // and the list name.
            if (dt.Rows.Count > 0)
                
            {
                    string b_so_id = dt.Rows[0]["so_id"].ToString();
                string b_so_id_ctu1 = dt.Rows[0]["so_id_ctu"].ToString();
                // With no list loaded, the bill's list becomes the loaded one, using the same
                // slice as CHUYEN_HANG. The full id is stored before CHUNG_TU_DEN, which needs it
                // for the header lookup. If the reloaded grid holds the bill, it is ticked and the
                // method ends.
                if (so_id_ctu.Text == "0" || so_id_ctu.Text == "")
                    {
                        so_id_ctu.Text = b_so_id_ctu1.Substring(8, 6);
                        ten_ctu.Text = dt.Rows[0]["ten_ctu"].ToString();
                        b_so_id_ctu = b_so_id_ctu1;
                        so_id_ctu.ReadOnly = true;
                        CHUNG_TU_DEN(so_id_ctu.Text);

                        int i = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", lbill);
                        if (i >= 0)
                        {
                            gr_lke.Rows[i].Cells["so_hieu"].Activate();
                            gr_lke.Rows[i].Cells["xac_nhan"].Value = "X";
                            return;
                        }
                    }
                    if (so_id_ctu.Text != "0" || so_id_ctu.Text != "" )
                    {
                        // A bill whose list slice differs from the loaded code is rejected with a
                        // message. For example, with "222222" loaded, a bill whose list id yields
                        // "333333" is rejected.
                        if (so_id_ctu.Text != b_so_id_ctu1.Substring(8, 6))
                        {
                            MessageBox.Show("Loi: Bill " + lbill + " khác bảng kê đến");
                        }
                        else
                        {
                            object[] pas2 = new object[] { b_so_id, lma_dtac };
                            DataTable dt2 = new DataTable();
                            // Only partners whose loai is not "1" reach this step. For loai "1", a
                            // matching bill that is not already in the grid causes no change and
                            // no message.
                            if (lloai != "1")
                            {

                                if (!chk_lactuyen.Checked)
                                {
                                    // Rows from CPN_BILL_DEN_CT go to bang_ultra with 1 as the
                                    // third argument. An empty result is reported as already
                                    // processed ("đã khai thác").
                                    dt2 = Cthuvien.dbsql.Fdt_LKE(pas2, "CPN_BILL_DEN_CT");
                                    if (dt2.Rows.Count > 0)
                                    {
                                        Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt2, 1);
                                        gr_lke.DataSource = ultraDataSource1;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Loi: Bill " + lbill +" đã khai thác");
                                    }
                                    
                                }
                                else
                                {
                                    // In search mode the bill's list id and numeric date come from
                                    // CPN_BILL_DI_TIM. The date box is set through CSO_CNG, which
                                    // also re-queries the lower grid via TextChanged, and the list
                                    // is loaded through CHUYEN_HANG.
                                    dt2 = Cthuvien.dbsql.Fdt_LKE(pas2, "CPN_BILL_DI_TIM");
                                    b_so_id_ctu = dt2.Rows[0]["so_id_ctu"].ToString();
                                    string lngay = dt2.Rows[0]["ngay_ht"].ToString();
                                    ngay_ht.Text = Cthuvien.chuyen.CSO_CNG(lngay);
                                    CHUYEN_HANG(b_so_id_ctu);
                                    int dong1 = Cthuvien.grid2.Fi_TIM_ROW(gr_lke, "so_hieu", so_hieu.Text);
                                    gr_lke.Rows[dong1].Activate();

                                }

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

        private void so_hieu_Leave(object sender, EventArgs e)
        {
            // Right after an Enter in so_hieu, focus is pulled back so the next bill can be
            // scanned without clicking.
            if (b_so_hieu_enter == "1")
            {
                so_hieu.Focus();
                b_so_hieu_enter = "0";
            }
            
        }

        private void btn_ton_Click(object sender, EventArgs e)
        {
            P_LKE();
        }

        private void ten_ctu_Leave(object sender, EventArgs e)
        {
            if (ten_ctu.Text.Trim() == "")
            {
                ten_ctu.Text = DateTime.Now.ToString("MM/dd/HHmmss");
            }
        }

        private void ngay_ht_TextChanged(object sender, EventArgs e)
        {
            P_LKE_XN();
        }

        private void so_id_ctu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter loads a list by its typed code; errors from CHUNG_TU_DEN, such as no partner
            // selected, are swallowed.
            if (e.KeyCode == Keys.Enter)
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
            // Exports to Excel ("E") with the extended column set (1), using the visible code as
            // the list number.
            bd3_doitac01("E", 1, so_id_ctu.Text);
        }
        /// <summary>
        /// Builds a report DataSet for the loaded list. BK holds its rows reshaped into fixed
        /// columns, with ma_kh taken from ten_kh, and CH holds one header row. Output goes to Excel
        /// when b_kieu_in is "E" and to a report form otherwise.
        /// </summary>
        private void bd3_doitac(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd qsd = Cthuvien.se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataSet ds_bc = new DataSet();
            DataTable dt_bc = new DataTable();
            DataTable dt_bp = new DataTable();
            string ltap = ma_dtac.SelectedValue.ToString();
            object[] pas = new object[] { so_id_ctu.Text, ltap };
            try
            {
                string sp = "CPN_CTU_DEN_CT";
                if (qsd.ma_dvi == "650" || qsd.ma_dvi == "651")
                {
                    sp = "CPN_CTU_DEN_CT_excel";
                }
                // An empty result or an exception shows a message and ends the method before any
                // DataSet is built.
                ds_bc = Cthuvien.dbsql.Fds_LKE(pas, sp);
                dt_bc = ds_bc.Tables[0];
                if (dt_bc.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message); return;
            }
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("stt", typeof(string));
            dt1.Columns.Add("so_hieu", typeof(string));
            dt1.Columns.Add("ma_kh", typeof(string));
            dt1.Columns.Add("kluong", typeof(string));
            dt1.Columns.Add("tinh", typeof(string));
            dt1.Columns.Add("ghi_chu", typeof(string));
            // The first listed units get bill_dtac and dchi as columns 6 and 7; units 650 and 651
            // also get ttdn and dvu as columns 8 and 9. The loop below fills these positions by
            // index, so the order added here must match.
            if ((qsd.ma_dvi == "200" || qsd.ma_dvi == "141" || qsd.ma_dvi == "148" || qsd.ma_dvi == "142" || qsd.ma_dvi == "210" || qsd.ma_dvi == "230" || qsd.ma_dvi == "250" || qsd.ma_dvi == "251" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255" || qsd.ma_dvi == "530" || qsd.ma_dvi == "531" || qsd.ma_dvi == "630" || qsd.ma_dvi == "631") && b_so_cot == 1)
            {
                dt1.Columns.Add("bill_dtac", typeof(string));
                dt1.Columns.Add("dchi", typeof(string));
            }
            if ((qsd.ma_dvi == "650" || qsd.ma_dvi == "651") && b_so_cot == 1)
            {
                dt1.Columns.Add("bill_dtac", typeof(string));
                dt1.Columns.Add("dchi", typeof(string));
                dt1.Columns.Add("ttdn", typeof(int));
                dt1.Columns.Add("dvu", typeof(string));
            }

            int so_dong = dt_bc.Rows.Count;
            for (int i = 0; i < so_dong; i++)
            {
                DataRow dr = dt1.NewRow();
                // stt numbers rows from 1: the first row gets 1 and the tenth gets 10.
                dr[0] = i + 1;
                dr[1] = dt_bc.Rows[i]["so_hieu"].ToString();
                dr[2] = dt_bc.Rows[i]["ten_kh"].ToString();
                dr[3] = dt_bc.Rows[i]["kluong"].ToString();
                dr[4] = dt_bc.Rows[i]["tinh"].ToString();
                dr[5] = dt_bc.Rows[i]["ghi_chu"].ToString();
                if (qsd.ma_dvi == "200" || qsd.ma_dvi == "210" || qsd.ma_dvi == "230" || qsd.ma_dvi == "141" || qsd.ma_dvi == "148" || qsd.ma_dvi == "142" || qsd.ma_dvi == "250" || qsd.ma_dvi == "251" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255" || qsd.ma_dvi == "531" || qsd.ma_dvi == "530" || qsd.ma_dvi == "630" || qsd.ma_dvi == "631")
                {
                    dr[6] = dt_bc.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt_bc.Rows[i]["dchi"].ToString();
                }
                if (qsd.ma_dvi == "650" || qsd.ma_dvi == "651")
                {
                    dr[6] = dt_bc.Rows[i]["bill_dtac"].ToString();
                    dr[7] = dt_bc.Rows[i]["dchi"].ToString();
                    dr[8] = dt_bc.Rows[i]["ttdn"].ToString();
                    dr[9] = dt_bc.Rows[i]["dvu"].ToString();
                }
                dt1.Rows.Add(dr);
                dt1.AcceptChanges();
            }
            DataTable bk = new DataTable();
            // For unit 560 the fetched table itself is used instead of dt1, with its first column
            // overwritten by 1, 2, 3 and so on as strings.
            if (qsd.ma_dvi == "560")
            {
                for (int i = 0; i < dt_bc.Rows.Count; i++)
                {
                    dt_bc.Rows[i][0] = (i + 1).ToString();
                }
                bk = dt_bc.Copy();
            }
            else
                bk = dt1.Copy();

            bk.TableName = "BK";
            ds.Tables.Add(bk);
            string ld_tac = ma_dtac.Text;
            DataTable ch = new DataTable();

            ch.TableName = "CH";
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            // CH columns 0 to 4 always exist. nv_phat and dtac are added only for units 200 and
            // 210, which are not in the list below, so for the listed units so_bke to barcode sit
            // at positions 5 to 9 as the assignments expect.
            if (qsd.ma_dvi == "200" || qsd.ma_dvi == "210")
            {
                ch.Columns.Add("nv_phat", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
            }
            if ((qsd.ma_dvi == "560" || qsd.ma_dvi == "141" || qsd.ma_dvi == "230" || qsd.ma_dvi == "148" || qsd.ma_dvi == "142" || qsd.ma_dvi == "250" || qsd.ma_dvi == "251" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255" || qsd.ma_dvi == "531" || qsd.ma_dvi == "530" || qsd.ma_dvi == "630" || qsd.ma_dvi == "631" || qsd.ma_dvi == "650" || qsd.ma_dvi == "651") && b_so_cot == 1)
            {
                ch.Columns.Add("so_bke", typeof(string));
                ch.Columns.Add("tong_kl", typeof(string));
                ch.Columns.Add("tong_sl", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
                ch.Columns.Add("barcode", typeof(string));
            }
            ch.Rows.Add();
            ch.Rows[0][0] = ld_tac;
            // tong is the count of fetched rows, not of BK rows.
            ch.Rows[0][1] = dt_bc.Rows.Count;
            ch.Rows[0][2] = ngay_ht.Text;
            ch.Rows[0][3] = qsd.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if ((qsd.ma_dvi == "560" || qsd.ma_dvi == "141" || qsd.ma_dvi == "230" || qsd.ma_dvi == "142" || qsd.ma_dvi == "148" || qsd.ma_dvi == "251" || qsd.ma_dvi == "250" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255" || qsd.ma_dvi == "530" || qsd.ma_dvi == "531" || qsd.ma_dvi == "630" || qsd.ma_dvi == "631" || qsd.ma_dvi == "650" || qsd.ma_dvi == "651") && b_so_cot == 1)
            {
                ch.Rows[0][5] = b_so_bke;
                ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt_bc, "kluong");
                ch.Rows[0][7] = dt_bc.Rows.Count;
                ch.Rows[0][8] = ld_tac;
                // The barcode text wraps the list number in asterisks, so "222222" becomes
                // "*222222*".
                ch.Rows[0][9] = "*" + b_so_bke + "*";

            }
            ds.Tables.Add(ch);
            // The template name defaults to "bd3_dtac". PBP_KIEU_BC is asked with "BD3_DTAC_DEN"
            // for units 250 to 255 and "BD3_DTAC" for all others, and any failure keeps the
            // default.
            string ten_bc = "bd3_dtac";
            try
            {
                if (qsd.ma_dvi == "250" || qsd.ma_dvi == "251" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255")
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    ten_bc = dt.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    ten_bc = dt.Rows[0]["ten_bc"].ToString();
                }
            }
            catch
            {

            }
            string duong_dan = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    // le and re stay 0 when ten_db or ten_dbo do not parse as float. InputExcel
                    // gets them with ten_sv, the template ten_bc plus ".xml" and the folder
                    // "output/", and returns the path in duong_dan.
                    float le = 0, re = 0;
                    try
                    {
                        le = float.Parse(qsd.ten_db);
                        re = float.Parse(qsd.ten_dbo);
                    }
                    catch
                    {

                    }
                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref duong_dan, qsd.ten_sv, le, re, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Non-Excel output opens BC_KT with the same DataSet and ten_bc plus ".rpt".
                QuameFen.BC_KT frm = new QuameFen.BC_KT(ds, ten_bc + ".rpt", "");
                frm.Show();
            }
        }
        /// <summary>
        /// Gives the same output as bd3_doitac, but BK is a plain copy of the fetched rows with
        /// their own columns. Units 640 to 643 get their own procedure and typed totals in CH, and
        /// btn_excel uses this version.
        /// </summary>
        private void bd3_doitac01(string b_kieu_in, int b_so_cot, string b_so_bke)
        {
            Cthuvien.se.se_nsd qsd = Cthuvien.se.Fse_KTRA();

            DataSet ds = new DataSet();
            DataSet ds_bc = new DataSet();
            DataTable dt_bc = new DataTable();
            DataTable dt_bp = new DataTable();
            string ld_tbc = ten_ctu.Text;
            string ltap = ma_dtac.SelectedValue.ToString();

            object[] pas = new object[] { so_id_ctu.Text, ltap };
            try
            {
                string sp = "CPN_CTU_DEN_CT";
                if (qsd.ma_dvi == "650" || qsd.ma_dvi == "651")
                {
                    sp = "CPN_CTU_DEN_CT_excel";
                }
                // The 640-group test follows the 650/651 one; the groups do not overlap, so each
                // unit gets one procedure.
                if (qsd.ma_dvi == "640" || qsd.ma_dvi == "641" || qsd.ma_dvi == "642" || qsd.ma_dvi == "643")
                {
                    sp = "CPN_CTU_DEN_CT_640";
                }
                ds_bc = Cthuvien.dbsql.Fds_LKE(pas, sp);
                dt_bc = ds_bc.Tables[0];
                if (dt_bc.Rows.Count == 0)
                {
                    MessageBox.Show("Không có số liệu"); return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi: " + ex.Message); return;
            }
            dt_bp = dt_bc.Copy();
            dt_bp.TableName = "BK";
            ds.Tables.Add(dt_bp);
            string ld_tac = ma_dtac.Text;
            DataTable ch = new DataTable();

            ch.TableName = "CH";
            ch.Columns.Add("tinh", typeof(string));
            ch.Columns.Add("tong", typeof(string));
            ch.Columns.Add("ngay_ht", typeof(string));
            ch.Columns.Add("ten_dvi", typeof(string));
            ch.Columns.Add("ten_bc", typeof(string));
            if (qsd.ma_dvi == "200" || qsd.ma_dvi == "210")
            {
                ch.Columns.Add("nv_phat", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
            }

            if ((qsd.ma_dvi == "560" || qsd.ma_dvi == "141" || qsd.ma_dvi == "230" || qsd.ma_dvi == "148" || qsd.ma_dvi == "142" || qsd.ma_dvi == "250" || qsd.ma_dvi == "251" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255" || qsd.ma_dvi == "531" || qsd.ma_dvi == "530" || qsd.ma_dvi == "630" || qsd.ma_dvi == "631" || qsd.ma_dvi == "650" || qsd.ma_dvi == "651") && b_so_cot == 1)
            {
                ch.Columns.Add("so_bke", typeof(string));
                ch.Columns.Add("tong_kl", typeof(string));
                ch.Columns.Add("tong_sl", typeof(string));
                ch.Columns.Add("dtac", typeof(string));
                ch.Columns.Add("barcode", typeof(string));
            }
            // For units 640 to 643 the totals are float columns set by name. tong_kl, tong_thu and
            // tong_cod are sums of kluong, dthu and tien_cod from Fn_TIM_TONG, and tong_sl is the
            // row count. These units are not in the list above, so tong_kl and tong_sl are never
            // added twice.
            if (qsd.ma_dvi == "640" || qsd.ma_dvi == "641" || qsd.ma_dvi == "642" || qsd.ma_dvi == "643")
            {
                ch.Columns.Add("tong_kl", typeof(float));
                ch.Columns.Add("tong_sl", typeof(float));
                ch.Columns.Add("tong_thu", typeof(float));
                ch.Columns.Add("tong_cod", typeof(float));
            }
            ch.Rows.Add();
            ch.Rows[0][0] = ld_tac;
            ch.Rows[0][1] = dt_bc.Rows.Count;
            ch.Rows[0][2] = ngay_ht.Text;
            ch.Rows[0][3] = qsd.ten_dvi;
            ch.Rows[0][4] = "BẢN KÊ ĐỐI TÁC";
            if ((qsd.ma_dvi == "560" || qsd.ma_dvi == "141" || qsd.ma_dvi == "230" || qsd.ma_dvi == "142" || qsd.ma_dvi == "148" || qsd.ma_dvi == "251" || qsd.ma_dvi == "250" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255" || qsd.ma_dvi == "530" || qsd.ma_dvi == "531" || qsd.ma_dvi == "630" || qsd.ma_dvi == "631" || qsd.ma_dvi == "650" || qsd.ma_dvi == "651") && b_so_cot == 1)
            {
                ch.Rows[0][5] = b_so_bke;
                ch.Rows[0][6] = Cthuvien.bang.Fn_TIM_TONG(dt_bc, "kluong");
                ch.Rows[0][7] = dt_bc.Rows.Count;
                ch.Rows[0][8] = ld_tac;
                ch.Rows[0][9] = "*" + b_so_bke + "*";

            }
            if (qsd.ma_dvi == "640" || qsd.ma_dvi == "641" || qsd.ma_dvi == "642" || qsd.ma_dvi == "643")
            {
                ch.Rows[0]["tong_kl"] = Cthuvien.bang.Fn_TIM_TONG(dt_bc, "kluong");
                ch.Rows[0]["tong_sl"] = dt_bc.Rows.Count;
                ch.Rows[0]["tong_thu"] = Cthuvien.bang.Fn_TIM_TONG(dt_bc, "dthu");
                ch.Rows[0]["tong_cod"] = Cthuvien.bang.Fn_TIM_TONG(dt_bc, "tien_cod");
                
            }
            ds.Tables.Add(ch);
            string ten_bc = "bd3_dtac";
            try
            {
                if (qsd.ma_dvi == "250" || qsd.ma_dvi == "251" || qsd.ma_dvi == "252" || qsd.ma_dvi == "253" || qsd.ma_dvi == "254" || qsd.ma_dvi == "255")
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC_DEN", "PBP_KIEU_BC");
                    ten_bc = dt.Rows[0]["ten_bc"].ToString();
                }
                else
                {
                    DataTable dt = Cthuvien.dbsql.Fdt_LKE("BD3_DTAC", "PBP_KIEU_BC");
                    ten_bc = dt.Rows[0]["ten_bc"].ToString();
                }

            }
            catch
            {

            }
            string duong_dan = "";
            if (b_kieu_in == "E")
            {
                try
                {
                    float le = 0, re = 0;
                    try
                    {
                        le = float.Parse(qsd.ten_db);
                        re = float.Parse(qsd.ten_dbo);
                    }
                    catch
                    {

                    }

                    c_excelmau.InputExcel(ds, ten_bc + ".xml", "output/", ref duong_dan, qsd.ten_sv, le, re, 0, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                QuameFen.BC_KT frm = new QuameFen.BC_KT(ds, ten_bc + ".rpt", "");
                frm.Show();
            }
        }
    }
}
